/*
 * Reads ledger balances per account and profit centre for one period from an SAP B1 SQL Server
 * company database into a DataTable of debit and credit rows. GetAdministraties scans the server
 * and treats every non-system database whose OADM table can be read as one company. It stores each
 * database name against a display text made of company name and database. When a connection string
 * is built, the selected display text (Administratie) is mapped back to its database name. Inlezen
 * then runs a single query on that database, filtering on period codes built from the year and
 * period number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using TorroNia;
using System.Windows.Forms;
using ObriZa.Forms;
using BelvaRix;
using ValbeVel;

namespace ObriZa
{
    public class SapB1_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Settings form, created lazily by Formulier and cleared when disposed, so the next access
        /// builds a new one.
        /// </summary>
        private FrmSapB1 formulier;
        #region Formulier behandeling
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmSapB1();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // The stored credentials are copied into a new form once; edits come back
                    // through OnSettingsChanged.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;

                }
                return formulier;
            }
        }
        // gebruikersnaam of wachtwoord is veranderd
        // verder naar AdmistratiesChanged sturen
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are taken over before the rescan, because the connection strings built
            // in GetAdministraties read Username and Password; listeners are told afterwards so
            // they see the new company list.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        #endregion
        #region Connection
        // connectionstring
        private string ConnectionString
        {
            get
            {
                // Throws a readable message when no company or server is set. The database is the
                // key whose display text equals Administratie; First throws an
                // InvalidOperationException when no scanned company has that text.
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                SqlConnectionStringBuilder result = new SqlConnectionStringBuilder();
                result.DataSource = DBServer;
                result.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                result.PersistSecurityInfo = true;
                // A SQL login is used only when both username and password are filled, otherwise
                // Windows integrated security.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    result.UserID = Username;
                    result.Password = Password;
                }
                else
                {
                    result.IntegratedSecurity = true;
                }
                result.ConnectTimeout = SQLTimeout;

                return result.ConnectionString;
            }
        }
        #endregion
        #region Settings
        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.SapSQLServer;
            }
        }
        #endregion
        #region Properties
        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list holds either the SAP B1 licence or the
                // all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSAPB1 || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }
        // logon vereist ten einde administraties op te kunnen halen
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }
        // succesvol administraties kunnen ophalen...
        public override List<string> Administraties
        {
            get
            {
                // The display texts of all scanned companies, sorted; these texts, not the
                // database names, are what Administratie holds.
                return administraties.Values.OrderBy(naam => naam).ToList<string>();
            }
        }
        // controlevraag naar het gekozen financiele pakket
        public override string FinancieelPakket
        {
            get
            {
                return "Sap B1";
            }
        }
        public override string PakketID
        {
            get
            {
                return "SapB1_sql";
            }
        }
        #endregion
        // grootboekmutaties ophalen
        public override DataTable Inlezen(int periode, int jaar)
        {
            RetrieveKostenplaatsen();
            // datatable waarin de geimporteerde grootboekmutaties worden gestopt en die het brabevex-inframe gegevens zal vullen
            DataTable result = new DataTable();
            // Debet and Credit are filled as text; each added row carries its amount in one of
            // them while the other holds "0".
            result.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

                // bepalen imp_fp: einde van boekjaar in opgegeven jaar
                // om hiervan (algebraisch) af te leiden of het nodig is bepaalde periodes op te tellen ten einde gewenste periode te bereiken
                int imp_fp = periode;
                // imp_fp is the last period code to include. When the requested period equals the
                // key of KlantRelatie.AantalPeriodes, it becomes 16 so that all codes up to 16 in
                // that year are taken in; otherwise it is the period itself. Example with key 12
                // and jaar 2023: periode 3 gives codes 2023-01 to 2023-03, and periode 12 gives
                // 2023-01 to 2023-16.
                if (KlantRelatie.AantalPeriodes.Key == periode)
                    imp_fp = 16;

                // The codes are compared as text in the query, which orders correctly for codes of
                // the same layout because the year comes first and the period part is padded to
                // two digits.
                string startdatum = jaar.ToString() + "-01";
                string einddatum = jaar.ToString() + '-' + imp_fp.ToString().PadLeft(2, '0');

                // Accounts of type 'N' are summed over every period code up to the end code, so
                // earlier years count too. All other accounts are summed from the start code to
                // the end code, and only for entries with transtype above 0. The amount is debit
                // minus credit, with missing values counted as 0. The LEFT JOIN keeps entries
                // without a profit centre, whose name then comes back empty.
                string Query = String.Format(@"SELECT t1.account,  t2.acctName, t1.profitcode, t4.prcname, SUM(ISNULL(t1.debit, 0) - ISNULL(t1.credit, 0)) FROM jdt1 t1 JOIN oact t2 ON t2.acctcode = t1.Account JOIN ofpr t3 ON t3.absentry = t1.finncpriod LEFT JOIN oprc t4 ON t4.prccode = t1.profitcode WHERE (t2.acttype = 'N' AND t3.code <= '{1}') OR (t2.acttype <> 'N' AND t3.code >= '{0}' AND t3.code <= '{1}' AND t1.transtype > 0) GROUP BY t1.account, t2.acctname, t1.profitcode, t4.prcname ORDER BY t1.account, t1.profitcode ", startdatum, einddatum);

                using (SqlConnection con = new SqlConnection(ConnectionString))
                {
                    con.Open();

                    SqlCommand command = new SqlCommand(Query, con) { CommandTimeout = SQLTimeout };
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var grootboekNr = reader[0].ToString().Trim();
                            var omschrijving1 = reader[1].ToString().Trim();
                            var kostenplaatscode = reader[2].ToString().Trim();
                            var kostenplaatsomschrijving = reader[3].ToString().Trim();
                            // An amount that does not parse leaves saldo at 0, so that row is
                            // dropped instead of stopping the import. After rounding to two
                            // decimals, a positive amount goes to Debet and anything else to
                            // Credit as its absolute value: -125.456 gives Debet "0" and Credit
                            // "125.46".
                            decimal saldo = 0;
                            var saldostring = reader[4].ToString().Trim();
                            decimal.TryParse(saldostring, out saldo);
                            saldo = Math.Round(saldo, 2);
                            var debet = saldo > 0 ? saldo.ToString() : "0";
                            var credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                            // Rows whose rounded amount is 0 are left out.
                            if (saldo != 0)
                            {
                                result.Rows.Add(grootboekNr, omschrijving1, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                            }
                        }
                    }
                }
                return result;
        }
        public override string Validate()
        {
            string resultaat = null;
            // Returns a message key when no SQL server is configured and null otherwise.
            if (string.IsNullOrEmpty(DBServer))
            {
                resultaat = "GeenSapServerOpgegeven";
            }
            return resultaat;
        }
        // administraties ophalen uit Sap...
        /// <summary>
        /// De kostenplaatsen (OPRC) van de administratie: code met naam.
        /// </summary>
        private Dictionary<string, string> RetrieveKostenplaatsen()
        {
            // Reads every OPRC row into a dictionary of code to name, where a repeated code keeps
            // the last name read. It builds its own connection through ConnectionString, so it
            // needs a selected company like any other query.
            var kostenplaatsen = new Dictionary<string, string>();
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                using (SqlDataReader reader = new SqlCommand("SELECT prccode, prcname FROM oprc", con) { CommandTimeout = SQLTimeout }.ExecuteReader())
                    while (reader.Read()) kostenplaatsen[reader[0].ToString().Trim()] = reader[1].ToString().Trim();
            }
            return kostenplaatsen;
        }
        /// <summary>
        /// Database name mapped to the display text "company (database)"; filled by
        /// GetAdministraties and read by Administraties and ConnectionString.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private void GetAdministraties()
        {
            // Each scan starts from an empty dictionary, so companies that can no longer be read
            // disappear.
            administraties.Clear();

            try
            {
                if (!String.IsNullOrEmpty(DBServer))
                {
                    // builder points at master to list the databases; builder1 carries the same
                    // server and credentials, and its InitialCatalog is switched to each database
                    // in turn.
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder builder1 = new SqlConnectionStringBuilder();
                    builder.DataSource = DBServer;
                    builder.InitialCatalog = "master";
                    builder.PersistSecurityInfo = true;
                    builder1.DataSource = DBServer;
                    builder1.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        builder.UserID = Username;
                        builder.Password = Password;
                        builder1.UserID = Username;
                        builder1.Password = Password;
                    }
                    else
                    {
                        builder.IntegratedSecurity = true;
                        builder1.IntegratedSecurity = true;
                    }
                    builder.ConnectTimeout = SQLTimeout;
                    builder1.ConnectTimeout = SQLTimeout;

                    using (var conn = new SqlConnection(builder.ConnectionString))
                    {
                        conn.Open();

                        SqlCommand command = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        SqlDataReader reader = command.ExecuteReader();
                        int i = 0;
                        string db = "gevonden databases: ";
                        while (reader.Read())
                        {
                            i++;
                            string databasename = reader[0].ToString();
                            db += databasename + ", ";
                            if (!databasename.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !databasename.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !databasename.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !databasename.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A database counts as a company when reading OADM succeeds. If
                                // OADM returns several rows, the last name wins; if it returns
                                // none, the name stays empty but the database is still added.
                                try
                                {
                                    string companyname = string.Empty;
                                    builder1.InitialCatalog = databasename;
                                    using (var conn1 = new SqlConnection(builder1.ConnectionString))
                                    {
                                        if (conn1.State == System.Data.ConnectionState.Closed)
                                        {
                                            conn1.Open();
                                        }
                                        SqlCommand command1 = new SqlCommand("SELECT compnyname FROM oadm", conn1) { CommandTimeout = SQLTimeout };
                                        using (SqlDataReader reader1 = command1.ExecuteReader())
                                        {
                                            while (reader1.Read())
                                            {
                                                companyname = reader1[0].ToString().Trim();
                                            }
                                        }
                                    }

                                    administraties.Add(databasename, string.Format("{0} ({1})", companyname, databasename));
                                }
                                catch (Exception ex)
                                {
                                    // Any failure for one database, including a missing OADM
                                    // table, is logged and the scan continues.
                                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors opening master or listing databases are shown as a warning and logged,
                // leaving whatever companies were already found.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            // An existing choice is kept; only when none is set is the first display text
            // enumerated taken.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
