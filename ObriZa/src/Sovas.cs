/*
 * Reads net ledger balances over an ODBC DSN, and the DSN also serves as the sole administration.
 * A lazily built settings form supplies the DSN, user and password. When the settings change,
 * Validate runs; if it returns no message key, GetAdministraties stores the DSN in the map and
 * AdministratiesChanged is raised. Inlezen sums debit minus credit per ledger and treats ledgers
 * marked 'J' and 'N' in the balans column differently across years.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;

#endregion

namespace ObriZa
{
    public class Sovas : PakketKoppelingBase
    {
        /// <summary>
        /// ConnectionString, Validate and GetAdministraties read this field directly, so Formulier
        /// must have been read first.
        /// </summary>
        private FrmSovas formulier;
        private string administratie;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmSovas();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // A stored administration is written back as the DSN, because the two hold the
                    // same string.
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        formulier.SovasDSN = Administratie;
                    }
                }
                return formulier;
            }
        }

        /// <summary>
        /// A non-empty message key is translated through Taalmodule for this PakketID and shown,
        /// and the map is left unchanged.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            var melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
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
            get
            {
                // Rebuilt from the current form fields on every read; an empty user or password
                // gives an empty UID or PWD value.
                return "DSN=" + formulier.SovasDSN + ";UID=" + formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";";
            }
        }

        /// <summary>
        /// Key and value are both the DSN, so the map holds at most one entry.
        /// </summary>
        private readonly Dictionary<string, string> administraties = new Dictionary<string, string>();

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
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Sovas"; }
        }

        public override string PakketID
        {
            get { return "Sovas_db"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available with either of the two licence types tested.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSOVAS || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            var ret = new DataTable();
            ret.Columns.AddRange(new[]
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string)),
            });

            // AND binds tighter than OR, so the first part reads as ('J' ledger and year before
            // jaar) or (year jaar and period up to periode), and the second part adds 'N' ledgers
            // of jaar up to periode. As a result, 'J' ledgers include all earlier years plus jaar
            // to date, while every other ledger gets only jaar to date. Null amounts count as 0.
            var query = string.Format("SELECT t1.grootboek, t2.omschrijving, SUM(ISNULL(d_bedrag, 0) - ISNULL(c_bedrag, 0)) " +
                                      "FROM dba.mutaties t1 JOIN dba.grootboek t2 ON t2.Grootboek = t1.grootboek JOIN dba.periode t3 ON t3.per_inr = t1.per_inr " +
                                      "WHERE (t2.balans = 'J' AND t3.jaar < {0} OR (t3.jaar = {0} AND t3.periode <= {1})) OR (t2.balans = 'N' AND t3.jaar = {0} AND t3.periode <= {1}) " +
                                      "GROUP BY t1.grootboek, t2.omschrijving " +
                                      "ORDER BY t1.grootboek", jaar, periode);

            using (var Connection = new OdbcConnection(ConnectionString))
            {
                Connection.Open();

                OdbcCommand cmdDatabase = new OdbcCommand(query, Connection);
                OdbcDataReader myReader = cmdDatabase.ExecuteReader();

                while (myReader.Read())
                {
                    var grootboekcode = myReader[0].ToString().Trim();
                    var grootboeknaam = myReader[1].ToString().Trim();
                    var bedrag = (decimal) 0;
                    var saldo = myReader[2].ToString().Trim();
                    // An unparseable or null sum leaves bedrag at 0 and drops the row. A positive
                    // total goes to Debet and the rest to Credit as an absolute value, so -7.5
                    // gives Debet "0" and Credit "7.5".
                    Decimal.TryParse(saldo, out bedrag);
                    bedrag = Math.Round(bedrag, 2);
                    var debet = bedrag > 0 ? bedrag.ToString() : "0";
                    var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
                    if (bedrag != 0)
                    {
                        ret.Rows.Add(grootboekcode, grootboeknaam, debet, credit);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns a message key or null. A missing DSN gives GeenSovasServer. The test query runs
        /// only when both user and password are filled in, and any failure maps to
        /// GeenSovasVerbinding.
        /// </summary>
        public override string Validate()
        {
            var melding = default(string);

            if (string.IsNullOrEmpty(melding) && string.IsNullOrEmpty(formulier.SovasDSN))
                melding = "GeenSovasServer";

            if (string.IsNullOrEmpty(melding) && !string.IsNullOrEmpty(formulier.Gebruiker) && !string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                try
                {
                    using (var Connection = new OdbcConnection(ConnectionString))
                    {
                        Connection.Open();

                        var cmdDatabase = new OdbcCommand("SELECT * FROM dba.periode", Connection);
                        var myReader = cmdDatabase.ExecuteReader();
                    }
                }
                catch 
                {
                    melding = "GeenSovasVerbinding";
                }
            }

            return melding;
        }

        /// <summary>
        /// The DSN is added only after the connection opens and dba.periode can be queried; any
        /// exception is swallowed, leaving the map empty.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (var Connection = new OdbcConnection(ConnectionString))
                {
                    Connection.Open();

                    var cmdDatabase = new OdbcCommand("SELECT * FROM dba.periode", Connection);
                    var myReader = cmdDatabase.ExecuteReader();

                    administraties.Add(formulier.SovasDSN, formulier.SovasDSN);
                }
            }
            catch
            {
            }
        }
    }
}
