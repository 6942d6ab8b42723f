/*
 * Reads ledger balances from a Vantage database through a named ODBC DSN and a password taken from
 * the settings form. After a settings change, Validate checks that a DSN is set and that a
 * connection opens. GetAdministraties then loads every company and maps "DSN/company" keys to
 * "name (DSN/company)" display strings. Inlezen resolves the selected display name to its key and
 * takes the company code after the slash. It sums glperbal amounts per account up to the given
 * year and period. A new form gets its DSN back from the stored Administratie text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;

namespace ObriZa
{
    public class Vantage : PakketKoppelingBase
    {
        /// <summary>
        /// Lazily created; ConnectionString, Validate and GetAdministraties read the DSN and
        /// password from it.
        /// </summary>
        private Forms.FrmVantage formulier;
        private string administratie;
        /// <summary>
        /// Key "DSN/company", value "name (DSN/company)"; Inlezen and the form both parse these
        /// formats.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmVantage();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Recovers the DSN between the last '(' and the last '/'; "Acme (VDSN/01)"
                    // gives dbStart 5, dbIndicator 10 and Substring(6, 4) = "VDSN".
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        var dbStart = Administratie.LastIndexOf('(');
                        var dbIndicator = Administratie.LastIndexOf('/');
                        if (dbStart != 0 && dbIndicator > dbStart)
                            formulier.VantageDSN = Administratie.Substring(dbStart + 1, dbIndicator - dbStart - 1);
                    }
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key, which Taalmodule translates for this PakketID; on
            // failure the company list is not reloaded.
            var valid = Validate();
            if (!string.IsNullOrEmpty(valid))
            {
                MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, valid), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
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

        private string ConnectionString
        {
            get
            {
                // The DSN and password come straight from the form, so both reflect its current
                // fields at each call.
                return string.Format("DSN={0};PWD={1};", formulier.VantageDSN, formulier.VantageWachtwoord);
            }
        }

        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set
            {
                administratie = value;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBVANTAGE ||
                                         t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Only display names are returned, sorted; Inlezen maps the chosen name back to
                // its key.
                var result = administraties
                    .Values
                    .OrderBy(naam => naam)
                    .ToList();
                return result;

            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Vantage";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Vantage_db";
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            var mutaties = new DataTable();
            mutaties.Columns.AddRange(new[] {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))});

            // Throws InvalidOperationException when no company carries the current Administratie
            // name.
            string dataBase = administraties.First(a => a.Value.Equals(Administratie)).Key;
            var infoDB = dataBase.Split('/');
            string databaseName = "";
            // Only a key with exactly one '/' yields a company code; otherwise the code stays
            // empty and matches no company.
            if (infoDB.Count() == 2)
                databaseName = infoDB[1];
            // Accounts of type 'B' sum all earlier fiscal years plus this year's periods up to
            // periode; other types sum only this year up to periode. For jaar 2023 and periode 3,
            // a 'B' account includes all of 2022 and periods 1–3 of 2023. {0} is not used in the
            // text; the company goes in through the ? parameter.
            string sql = string.Format("SELECT t1.chart, t2.acctdesc, SUM(t1.debitamt + t1.creditamt) FROM glperbal t1 JOIN glacct t2 ON t2.company = t1.company AND t2.chart = t1.chart WHERE t1.company = ? AND ((t2.type = 'B' AND (t1.fiscalyear < {1} OR (t1.fiscalyear = {1} AND t1.fiscalperiod <= {2}))) OR (t2.type <> 'B' AND t1.fiscalyear = {1} AND t1.fiscalperiod <= {2})) GROUP BY t1.chart, t2.acctdesc ORDER BY t1.chart", databaseName, jaar, periode);
            using (OdbcConnection sqlConnection = new OdbcConnection(ConnectionString))
            {
                sqlConnection.Open();
                OdbcCommand sqlCommand = new OdbcCommand(sql, sqlConnection);
                // ODBC binds parameters by position, not by name, so this single value fills the
                // only ?.
                sqlCommand.Parameters.AddWithValue("company", databaseName);
                OdbcDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    var grboekkRek = reader[0].ToString().Trim();
                    var omschrijving = reader[1].ToString().Trim();
                    var balransPositie = 0M;
                    var bedrag = reader[2].ToString().Trim();
                    // An unparsable sum leaves 0, which drops the row below.
                    decimal.TryParse(bedrag, out balransPositie);
                    balransPositie = Math.Round(balransPositie, 2);
                    // A positive sum is debit and any other sum is credit, with its absolute
                    // value.
                    var amountD = balransPositie > 0 ? balransPositie.ToString() : "0";
                    var amountC = balransPositie > 0 ? "0" : Math.Abs(balransPositie).ToString(); ;
                    if (balransPositie != 0)
                    {
                        mutaties.Rows.Add(new[] { grboekkRek, omschrijving, amountD, amountC });
                    }
                }
            }
            return mutaties;
        }

        public override string Validate()
        {
            // The checks run in order and stop at the first failure, returning a Taalmodule
            // message key or null.
            string result = null;

            if (string.IsNullOrEmpty(result))
                if (string.IsNullOrEmpty(formulier.VantageDSN))
                {
                    result = "GeenVantageServer";
                }

            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    // Opening and then closing a connection tests both the DSN and the password;
                    // any exception is reported as GeenVantageVerbinding.
                    using (OdbcConnection sqlConnection = new OdbcConnection(ConnectionString))
                    {
                        sqlConnection.Open();
                        sqlConnection.Close();
                    }
                }
                catch (Exception)
                {
                    result = "GeenVantageVerbinding";
                }
            }
            return result;
        }

        private void GetAdministraties()
        {
            // Clearing first means that a failed load leaves no stale companies.
            administraties.Clear();
            try
            {
                using (OdbcConnection sqlConnection = new OdbcConnection(ConnectionString))
                {
                    sqlConnection.Open();
                    OdbcCommand sqlCommand = new OdbcCommand("SELECT company, name FROM company", sqlConnection);
                    OdbcDataReader reader = sqlCommand.ExecuteReader();
                    while (reader.Read())
                    {
                        var base1 = reader[0].ToString().Trim();
                        var naam = reader[1].ToString().Trim();
                        var admin = string.Format("{0}/{1}", formulier.VantageDSN, base1);
                        // A duplicate key makes Add throw. The empty catch then ends the load
                        // silently, keeping the companies added so far.
                        administraties.Add(admin, string.Format("{0} ({1})", naam, admin));
                    }
                }
            }
            catch { }
        }
    }
}
