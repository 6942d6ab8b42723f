/*
 * Reads trial-balance data from SQL Server, where each administration is one office inside one
 * database on the configured server. GetAdministraties connects to master, lists the databases,
 * skips the system ones, and reads the offices of each database. It stores keys of the form
 * "database/office" mapped to display names "description (database/office)". The selected
 * Administratie is such a display name, and ConnectionString and Inlezen look up its key to get
 * the database (before the slash) and the office code (after it). Credentials come from the base
 * Username/Password; when either is empty, integrated Windows security is used instead.
 */
namespace ObriZa
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using ValbeVel;
    using ObriZa.Forms;


    public class Aderant : SQLServerPakketkoppeling
    {
        #region private field

        private FrmAderant formulier;
        /// <summary>
        /// Key is "database/officecode" and value is the display name shown and selected by the
        /// user. Keys must be unique.
        /// </summary>
        private Dictionary<String, string> administraties = new Dictionary<string, string>();

        #endregion

        #region property

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAderant();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // The new form is prefilled with the stored credentials.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied before validating so that GetAdministraties connects with the
            // values just entered.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            string validationResult = Validate();

            if (!String.IsNullOrEmpty(validationResult))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, validationResult),
                                String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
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

        /// <summary>
        /// Throws when no administration is selected or no server is configured. First throws
        /// InvalidOperationException when the selected display name is not in the dictionary, for
        /// example before the list has been loaded.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (String.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                SqlConnectionStringBuilder csBuilder = new SqlConnectionStringBuilder();
                csBuilder.DataSource = DBServer;

                string dbServer = administraties.First(a => a.Value.Equals(Administratie)).Key;
                string dbVestiging = "";
                // The catalog is the part before the slash, so key "FinDB/01" gives database
                // "FinDB". Keys built by GetAdministraties always contain a slash.
                if (dbServer.Contains('/')) dbVestiging = dbServer.Split('/').First();

                csBuilder.InitialCatalog = dbVestiging;
                csBuilder.PersistSecurityInfo = true;

                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                {
                    csBuilder.UserID = Username;
                    csBuilder.Password = Password;
                }
                else
                {
                    csBuilder.IntegratedSecurity = true;
                }

                // The same SQLTimeout from the base class is used for connecting and for commands.
                csBuilder.ConnectTimeout = SQLTimeout;

                return csBuilder.ConnectionString;
            }
        }

        private String DBServer
        {
            get
            {
                return SettingsDBKoppeling.AderantSQLServer;
            }
        }

        public override Boolean? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Aderant";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Aderant_sql";
            }
        }

        public override Boolean Beschikbaar
        {
            get
            {
                // True when the licence list holds the Aderant licence or the licence that covers
                // all packages.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBADERANT || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }
        #endregion

        #region public methods

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtSaldi = new DataTable();
            dtSaldi.Columns.AddRange(new DataColumn[] 
                { new DataColumn("GrootboekNr", typeof(string)), 
                  new DataColumn("Omschrijving", typeof(string)), 
                  new DataColumn("Debet", typeof(string)), 
                  new DataColumn("Credit", typeof(string)) });
            
            string dbServer = administraties.First(a => a.Value.Equals(Administratie)).Key;
            string dbVestiging = "";
            // The office code is the part after the last slash, so "FinDB/01" gives "01".
            if (dbServer.Contains('/')) dbVestiging = dbServer.Split('/').Last();

            // Periods are compared as yyyyPP numbers. For jaar 2023 and periode 3 the range is
            // 202300 to 202303, so totals run from the start of that year only, with no earlier
            // years included. Only active accounts of acct_type 'D' are included. The office code
            // is passed as a parameter, while the period bounds are formatted into the text.
            string sql = String.Format("SELECT t2.acct_code, t2.acct_desc, SUM(t1.debit - t1.credit) FROM glt_jrnl t1 JOIN glm_chart t2 ON t2.acct_uno = t1.acct_uno WHERE t1.offc = @offc AND t1.period >= {0} AND t1.period <= {1}  AND t2.inactive = 'N' AND t2.acct_type = 'D' GROUP BY t2.acct_code, t2.acct_desc ORDER BY t2.acct_code", jaar + "00", jaar + periode.ToString("00"));

            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();

                SqlCommand command = new SqlCommand(sql, connection) { CommandTimeout = SQLTimeout };
                command.Parameters.AddWithValue("@offc", dbVestiging);
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string sGrootboekNr = reader[0].ToString().Trim();
                    string sOmschrijving = reader[1].ToString().Trim();
                    decimal saldo = 0;
                    string saldoString = reader[2].ToString().Trim();
                    // A failed parse leaves saldo at 0. Rounding to cents happens before the zero
                    // check, so tiny residues are dropped.
                    decimal.TryParse(saldoString, out saldo);
                    saldo = Math.Round(saldo, 2);
                    // A positive total goes to Debet, and zero or negative totals go to Credit as
                    // an absolute value. For example, -80 gives Debet "0" and Credit "80".
                    string sDebet = saldo > 0 ? saldo.ToString() : "0";
                    string sCredit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    if (saldo != 0)
                    {
                        dtSaldi.Rows.Add(new Object[] { sGrootboekNr, sOmschrijving, sDebet, sCredit });
                    }
                }
            }

            return dtSaldi;
        }

        /// <summary>
        /// Checks only that a server name is configured and opens no connection, so login or
        /// network errors surface later in GetAdministraties.
        /// </summary>
        public override string Validate()
        {
            string resultaat = null;
            
            if (String.IsNullOrEmpty(DBServer))
            {
                resultaat = "GeenAderantServerOpgegeven";
            }

            return resultaat;
        }

        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                if (!String.IsNullOrEmpty(DBServer))
                {
                    // Two builders share server, credentials and timeout. The first stays on
                    // master to list databases, and the second has its catalog switched to each
                    // database in turn.
                    SqlConnectionStringBuilder csBuilderMaster = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder csBuilder = new SqlConnectionStringBuilder();

                    csBuilderMaster.DataSource = DBServer;
                    csBuilderMaster.InitialCatalog = "master";
                    csBuilderMaster.PersistSecurityInfo = true;
                    csBuilder.DataSource = DBServer;
                    csBuilder.PersistSecurityInfo = true;

                    if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                    {
                        csBuilderMaster.UserID = Username;
                        csBuilderMaster.Password = Password;
                        csBuilder.UserID = Username;
                        csBuilder.Password = Password;
                    }
                    else
                    {
                        csBuilderMaster.IntegratedSecurity = true;
                        csBuilder.IntegratedSecurity = true;
                    }
                    csBuilderMaster.ConnectTimeout = SQLTimeout;
                    csBuilder.ConnectTimeout = SQLTimeout;

                    using (SqlConnection connectionMaster = new SqlConnection(csBuilderMaster.ConnectionString))
                    {
                    connectionMaster.Open();

                    SqlCommand commandSysDatabases = new SqlCommand("sp_databases", connectionMaster) { CommandTimeout = SQLTimeout };
                    commandSysDatabases.CommandType = CommandType.StoredProcedure;
                    SqlDataReader readerSysDatabases = commandSysDatabases.ExecuteReader();

                    int aantal = 0;
                    string gevonden = "gevonden databases: ";
                    while (readerSysDatabases.Read())
                    {
                        aantal++;

                        string scMo_databases = readerSysDatabases[0].ToString();
                        gevonden = gevonden + scMo_databases + ", ";

                        // Skips the four SQL Server system databases, compared case-insensitively.
                        if (!scMo_databases.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !scMo_databases.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !scMo_databases.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !scMo_databases.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Each database is tried on its own. A database without hbl_office, or
                            // one the login cannot open, is logged and skipped while the loop goes
                            // on.
                            try
                            {
                                string officeCode = String.Empty;
                                string officeDesc = String.Empty;
                                csBuilder.InitialCatalog = scMo_databases;

                                using (SqlConnection connection = new SqlConnection(csBuilder.ConnectionString))
                                {
                                if (connection.State == ConnectionState.Closed)
                                {
                                    connection.Open();
                                }

                                SqlCommand commandContact = new SqlCommand("SELECT offc_code, offc_desc FROM hbl_office", connection) { CommandTimeout = SQLTimeout };
                                SqlDataReader readerContact = commandContact.ExecuteReader();
                                while (readerContact.Read())
                                {
                                    officeCode = readerContact[0].ToString().Trim();
                                    officeDesc = readerContact[1].ToString().Trim();
                                    string naam = String.Format("{0}/{1}", scMo_databases, officeCode);
                                    // A repeated office code within one database makes Add throw.
                                    // The per-database catch then logs it and skips that
                                    // database's remaining offices.
                                    administraties.Add(naam, String.Format("{0} ({1})", officeDesc, naam));
                                }
                                }
                            }
                            catch (Exception x)
                            {
                                Logger.Write(x);
                            }
                        }
                    }
                    }
                }

            }
            catch (Exception e)
            {
                // Passing Formulier as owner creates the form if it did not yet exist.
                MessageBox.Show(Formulier, e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(e);
            }
            //QuickFix Administratie kan niet op Update gezet worden voor er eerst een administratie is geselecteerd.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }

        }

        #endregion
    }
}
