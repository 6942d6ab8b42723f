/*
 * Reads ledger balances over ODBC and returns them as a table with the string columns GrootboekNr,
 * Omschrijving, Debet and Credit. The settings form supplies the DSN, user name and password. When
 * the settings change, Validate test-opens a connection; on success, GetAdministraties refills the
 * dictionary that Administraties shows and that Inlezen uses to resolve the selected
 * Administratie. ConnectionString reads the form's fields, so Formulier must have been created
 * before Validate, GetAdministraties or Inlezen run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using ObriZa.Forms;
using ValbeVel;

namespace ObriZa
{
    /// <summary>
    /// Connector that fills the shared key/display-text dictionary from f0010 and, in Inlezen, sums
    /// period columns from f0902 for the company part of the selected key.
    /// </summary>
    public class JDEdwards : PakketKoppelingBase
    {
        /// <summary>
        /// Created on first access to Formulier and set back to null when the form is disposed, so
        /// the next access builds and wires a fresh form.
        /// </summary>
        FrmJDEdwards formulier;
        String administratie;
        /// <summary>
        /// Maps a key "DSN/code" to the display text "name (DSN/code)". Callers see and select
        /// values, and the key is found again by looking up its value.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region Publieke eigenschappen

        public override Form Formulier
        {
            // On first access creates the form, hooks its events and, when an Administratie is
            // already set, fills the form's DSN from the display text. Later calls return the same
            // instance.
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmJDEdwards();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    if (!String.IsNullOrEmpty(Administratie))
                    {
                        // The DSN sits between the last '(' and the last '/'. For example, "Foo
                        // (MYDSN/00100)" gives '(' at 4 and '/' at 10, so Substring(5, 5) yields
                        // "MYDSN". The DSN is only set when a '/' follows that '('.
                        int startPosition = Administratie.LastIndexOf('(');
                        int stopPosition = Administratie.LastIndexOf('/');
                        if (startPosition != 0 && stopPosition > startPosition)
                            formulier.JDEdwardsDSN = Administratie.Substring(startPosition + 1, stopPosition - startPosition - 1);
                    }
                }

                return formulier;
            }
        }

        /// <summary>
        /// A non-null result from Validate is a message key, such as "GeenJDEdwardsServer". It is
        /// shown through Taalmodule together with PakketID, and the list is kept as it is. Only
        /// when validation passes are the companies reloaded and listeners notified.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string message = Validate();
            if (!String.IsNullOrEmpty(message))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, message), string.Empty,
								MessageBoxButtons.OK, MessageBoxIcon.Error,
								MessageBoxDefaultButton.Button1);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Built anew from the form's current values on each call. For example, DSN "X", user "u"
        /// and password "p" give "DSN=X;UID=u;PWD=p;".
        /// </summary>
        string ConnectionString
        {
            get { return "DSN=" + formulier.JDEdwardsDSN + ";UID=" + formulier.JDEdwardsGebruikersnaam + ";PWD=" + formulier.JDEdwardsWachtwoord + ";"; }
        }

        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            // Returns the display texts sorted with the default string comparer. The keys are not
            // exposed.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "JD Edwards"; }
        }

        public override string PakketID
        {
            get { return "JDEdwards_db"; }
        }

        public override bool Beschikbaar
        {
            // Available when the licence list holds either DBJDE or DBALLES.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBJDE || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        #endregion

        #region Publieke methoden

        /// <summary>
        /// Resolves the company code, then looks up the result account and sums period amounts per
        /// account for periods 1 through periode. Accounts that sort before the result account also
        /// get the summed gbapyc value. Only accounts with a non-zero outcome become rows.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tbl = new DataTable();
            tbl.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)) 
            }
            );

            // First throws InvalidOperationException when no display text equals Administratie, so
            // a selection from the current list is required.
            string syscode = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // For the key "MYDSN/00100" this gives afdeling "00100". A key without exactly one '/'
            // leaves afdeling empty.
            string[] afdelings = syscode.Split('/');
            string afdeling = "";
            if (afdelings.Count() == 2)
                afdeling = afdelings[1];

            // Splits the year into its first two digits and its last two. For example, 2023 gives
            // cc 20 and yy 23, which fill gbctry and gbfy. The year needs at least two digits for
            // Substring.
            int cc = int.Parse(jaar.ToString().Substring(0, 2));
            int yy = jaar % 100;

            // resultaatrekening ophalen
            string qry = "SELECT kgobj FROM f0012 WHERE kgitem = 'GLG6' AND (kgco = '00000' OR kgco = ?) ORDER BY CASE WHEN kgco = '00000' THEN 1 ELSE 0 END";
            // The query puts a company-specific kgco row before the '00000' row, and only the
            // first row is read. resAccount stays empty when there are no rows.
            string resAccount = "";

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();

                OdbcCommand cmd = new OdbcCommand(qry, conn);
                // ODBC binds '?' placeholders by position, so the name given here is only a label.
                cmd.Parameters.AddWithValue("kgco", afdeling);
                using (OdbcDataReader rdr = cmd.ExecuteReader())
                    if (rdr.Read())
                        resAccount = rdr[0].ToString().Trim();
            }

            // gegevens inlezen uit database
            string sql = "SELECT t2.gmobj, t2.gmdl01, SUM(t1.gbapyc), SUM(";

            // Adds one term per period. For example, periode 3 gives "SUM( + t1.gban01 + t1.gban02
            // + t1.gban03)", where the leading '+' acts as a unary plus.
            for (int pyc = 1; pyc <= periode; pyc++)
            {
                sql = sql + " + t1.gban" + pyc.ToString("00");
            }

            sql = sql + ") FROM f0902 t1 " +
                        "JOIN f0901 t2 ON t2.gmaid = t1.gbaid " +
                        "JOIN f0025 t3 ON t3.lhlt = t1.gblt " +
                        "WHERE t1.gbco = ? " +
                        "AND t1.gbctry = {0} " +
                        "AND t1.gbfy = {1} " +
                        "AND t3.lhglga = '1' " +
                        "GROUP BY t2.gmobj, t2.gmdl01 " +
                        "ORDER BY t2.gmobj ";

            // Puts cc and yy straight into the SQL text. gbco is the only bound parameter.
            sql = string.Format(sql, cc, yy);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();

                OdbcCommand cmd = new OdbcCommand(sql, conn);
                cmd.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                cmd.Parameters.AddWithValue("gbco", afdeling);

                // Each row holds one account: number, description, summed gbapyc and the summed
                // period columns.
                OdbcDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    string reknr = rdr[0].ToString().Trim();
                    string rekomschr = rdr[1].ToString().Trim();

                    decimal jrSaldo = new decimal(0);
                    string jrRead = rdr[2].ToString().Trim();
                    // A failed TryParse leaves the value at 0. Parsing uses the current culture.
                    decimal.TryParse(jrRead, out jrSaldo);
                    // The stored amounts are divided by 100 and rounded to two decimals. For
                    // example, 123456 becomes 1234.56.
                    jrSaldo = Math.Round((jrSaldo / 100), 2);

                    decimal rekSaldo = new decimal(0);
                    string saldoRead = rdr[3].ToString().Trim();
                    decimal.TryParse(saldoRead, out rekSaldo);
                    rekSaldo = Math.Round((rekSaldo / 100), 2);

                    // String.Compare is culture-sensitive. With result account "8000", account
                    // "4000" sorts before it and gets jrSaldo added, while "9000" does not. An
                    // empty resAccount sorts before every non-empty number, so no account gets it.
                    decimal saldo = rekSaldo;

                    // staat de rekening voor of na de resultaat rekening
                    if (String.Compare(reknr, resAccount) < 0)
                    {
                        //rekening staat eerder dan resultaat rekening, vorig jaar er bij
                        saldo = saldo + jrSaldo;
                    }

                    // A positive balance goes to Debet and anything else goes to Credit as its
                    // absolute value. For example, -250.00 gives Debet "0" and Credit "250.00".
                    string debSaldo = saldo > 0 ? saldo.ToString() : "0";
                    string credSaldo = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    if (saldo != 0)
                    {
                        tbl.Rows.Add(reknr, rekomschr, debSaldo, credSaldo);
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Returns null when the DSN is filled in and a connection opens. Otherwise it returns the
        /// key of the first failing check. Any exception during the test open becomes
        /// "GeenJDEdwardsVerbinding".
        /// </summary>
        public override string Validate()
        {
            string message = null;

            if (String.IsNullOrEmpty(message) && String.IsNullOrEmpty(formulier.JDEdwardsDSN))
            {
                message = "GeenJDEdwardsServer";
            }

            if (String.IsNullOrEmpty(message))
            {
                try
                {
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    message = "GeenJDEdwardsVerbinding";
                }
            }
            return message;
        }

        #endregion

        #region Privé methoden

        /// <summary>
        /// Clears the dictionary, then adds one entry per f0010 row. Any exception, including
        /// ArgumentException from Add on a repeated code, ends the load quietly and leaves a
        /// partial or empty list.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand("SELECT ccco, ccname FROM f0010", conn);
                    OdbcDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        string code = rdr[0].ToString().Trim();
                        string naam = rdr[1].ToString().Trim();

                        // For DSN "MYDSN", code "00100" and name "Main", this gives the key
                        // "MYDSN/00100" and the display text "Main (MYDSN/00100)", the form that
                        // Formulier parses back.
                        string administratieKey = String.Format("{0}/{1}", formulier.JDEdwardsDSN, code);
                        administraties.Add(administratieKey, String.Format("{0} ({1})", naam, administratieKey));
                    }
                }
            }
            catch { }
        }

        #endregion
    }
}
