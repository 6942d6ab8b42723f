/*
 * Connects the application to a PRO/Staal database through an ODBC file DSN and reads its ledger
 * balances. The settings form supplies the DSN file name. A settings change runs Validate, then
 * GetAdministraties refills the firm list, and AdministratiesChanged announces it. Inlezen maps
 * the selected display name back to its "dsn/firm" key and queries amounts and quantities per
 * ledger account up to a period. It returns amount rows, quantity rows under prefixed account
 * numbers, and one offsetting row for the quantities.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using ValbeVel;
using BelvaRix;

namespace ObriZa
{
    public class PROStaal : PakketKoppelingBase
    {
        #region Class ProStaalItem
        /// <summary>
        /// One result row of the Inlezen query. Saldo holds the summed amount and Gewicht the
        /// summed quantity, both rounded to two decimals.
        /// </summary>
        private class ProStaalItem
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public decimal Saldo { get; set; }
            public decimal Gewicht { get; set; }
        }
        #endregion

        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed, so the next
        /// access builds a fresh form.
        /// </summary>
        private FrmPROStaal formulier = null;
        private string administratie = null;

        #region Properties
        public override Form Formulier
        {
            get 
            {
                if (formulier == null)
                {
                    formulier = new FrmPROStaal();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        // Administratie has the display form "naam (dsn/firm)" built by
                        // GetAdministraties. The text between the last '(' and the last '/' is the
                        // DSN file name. For example, "Firma A (staal.dsn/3)" gives "staal.dsn",
                        // which preselects it on a new form.
                        int begin = Administratie.LastIndexOf('(');
                        int eind = Administratie.LastIndexOf('/');
                        if (begin != 0 && eind > begin)
                            formulier.PROStaalDSN = Administratie.Substring(begin + 1, eind - begin - 1);
                    }
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key or null. A failure shows the localized message and
            // leaves the firm list untouched. Success reloads the firms and notifies listeners.
            string valid = Validate();
            if (!string.IsNullOrEmpty(valid))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, valid), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            // Reads the form field directly, so Formulier must have created the form before this
            // runs. The DSN file name is resolved against the configured DSN directory.
            get { return "FILEDSN=" + Path.Combine(SettingsDBKoppeling.ProStaalDSNDirectory, formulier.PROStaalDSN) + ";"; }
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
            // Returns the display names sorted alphabetically. Inlezen later looks up the key by
            // exact match on one of these names.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "PRO/Staal"; }
        }

        public override string PakketID
        {
            get { return "PROStaal_db"; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBPROSTAAL || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }
        #endregion


        /// <summary>
        /// Builds a four-column table of strings: account, description, debit and credit. A
        /// positive value goes to Debet with Credit "0". Zero or a negative value gives Debet "0"
        /// and the absolute value in Credit.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
            string grootboeknr = "";
            string omschrijving = "";
            string debetSaldo = "";
            string creditSaldo = "";
            List<ProStaalItem> ProStaalItems = new List<ProStaalItem>();
            // First throws if Administratie matches no loaded display name, so GetAdministraties
            // must have run first. The key "dsn/firm" yields the firm code only when it splits
            // into exactly two parts; otherwise firm stays empty.
            String grootboek = administraties.First(a => a.Value.Equals(Administratie)).Key;
            String[] temp = grootboek.Split('/');
            String firm = "";
            if (temp.Count() == 2)
                firm = temp[1];
            

            // Sums amounts and quantities per account for the firm and year, over all periods up
            // to and including the requested one. This gives cumulative balances.
            String query = string.Format("SELECT t1.\"c-grbk\", t2.omsc, SUM(t1.\"bedr-hfl\"), SUM(t1.\"aantal\") FROM mutg t1 JOIN grbk t2 " +
                    "ON t2.\"c-firm\" = t1.\"c-firm\" AND t2.\"c-jaar\" = t1.\"c-jaar\" AND t2.\"c-grbk\" = t1.\"c-grbk\" " +
                    "WHERE t1.\"c-firm\" = {0} AND t1.\"c-jaar\" = {1} AND t1.\"c-peri\" <= {2} GROUP BY t1.\"c-grbk\", t2.omsc ORDER BY t1.\"c-grbk\"", firm, jaar, periode);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                conn.Open();
                OdbcCommand command = new OdbcCommand(query, conn) { CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout };
                OdbcDataReader data = command.ExecuteReader();

                while (data.Read())
                {
                    grootboeknr = data[0].ToString().Trim();
                    omschrijving = data[1].ToString().Trim();
                    Decimal saldo = new Decimal();
                    string saldoString = data[2].ToString().Trim();

                    // When parsing fails, TryParse sets the value to zero, so an unreadable sum
                    // counts as 0 rather than stopping the read.
                    Decimal.TryParse(saldoString, out saldo);
                    saldo = Math.Round(saldo, 2);

                    Decimal gewicht = new Decimal();
                    string gewichtString = data[3].ToString().Trim();

                    Decimal.TryParse(gewichtString, out gewicht);
                    gewicht = Math.Round(gewicht, 2);

                    ProStaalItems.Add(new ProStaalItem() { GrootboekNr = grootboeknr, Omschrijving = omschrijving, Saldo = saldo, Gewicht = gewicht });
                }
            }

            // First block: one row per account with its amount balance, zero balances included.
            foreach (ProStaalItem item in ProStaalItems)
            {
                grootboeknr = item.GrootboekNr;
                omschrijving = item.Omschrijving;

                debetSaldo = item.Saldo > 0 ? item.Saldo.ToString() : "0";
                creditSaldo = item.Saldo > 0 ? "0" : Math.Abs(item.Saldo).ToString();

                tabel.Rows.Add(new object[] { grootboeknr, omschrijving, debetSaldo, creditSaldo });
            }

            // Second block: the same accounts with their quantity instead of the amount.
            foreach (ProStaalItem item in ProStaalItems)
            {
                grootboeknr = item.GrootboekNr;
                omschrijving = item.Omschrijving;

                debetSaldo = item.Gewicht > 0 ? item.Gewicht.ToString() : "0";
                creditSaldo = item.Gewicht > 0 ? "0" : Math.Abs(item.Gewicht).ToString();

                // A char plus a string concatenates, so account "4000" becomes "1" + "004000" =
                // "1004000". This keeps quantity rows apart from amount rows.
                tabel.Rows.Add(new object[] { '1' + grootboeknr.Trim().PadLeft(6, '0'), omschrijving, debetSaldo, creditSaldo });
            }

            // Negating the quantity total makes the quantity rows plus this row sum to zero. For
            // example, quantities 10 and -4 total 6, so this row gets Credit "6". The row is added
            // only when the total is non-zero.
            var tegengewicht = ProStaalItems.Sum(x => x.Gewicht) * -1;

            grootboeknr = "1999999";
            omschrijving = "Tegengewicht";

            debetSaldo = tegengewicht > 0 ? tegengewicht.ToString() : "0";
            creditSaldo = tegengewicht > 0 ? "0" : Math.Abs(tegengewicht).ToString();

            if (tegengewicht != 0)
                tabel.Rows.Add(new object[] { grootboeknr, omschrijving, debetSaldo, creditSaldo });

            return tabel;
        }

        /// <summary>
        /// Returns a message key for Taalmodule, or null when the DSN is set and a connection to it
        /// opens. Like ConnectionString, it needs the form to exist.
        /// </summary>
        public override String Validate()
        {
            String result = null;

            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.PROStaalDSN))
            {
                result = "GeenPROStaalServer";
            }

            if (string.IsNullOrEmpty(result))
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
                    result = "GeenPROStaalVerbinding";
                }
            }


            return result;
        }


        /// <summary>
        /// Maps the key "dsn/firmcode" to the display name "naam (dsn/firmcode)". Inlezen reverses
        /// this lookup.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private void GetAdministraties()
        {
            // The list is cleared first. Any failure, such as an unreachable DSN or a repeated key
            // making Add throw, ends the fill silently and leaves the list empty or partial.
            administraties.Clear();

            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();

                    OdbcCommand deCommand = new OdbcCommand("SELECT \"c-firm\", naam FROM firm", conn);
                    OdbcDataReader deData = deCommand.ExecuteReader();

                    while (deData.Read())
                    {
                        string entryKey = deData[0].ToString().Trim();
                        string entryValue = deData[1].ToString().Trim();
                        string key = string.Format("{0}/{1}", formulier.PROStaalDSN, entryKey);

                        administraties.Add(key, string.Format("{0} ({1})", entryValue, key));
                    }
                }
            }
            catch
            {
            }
        }
    }
}
