/*
 * Reads office-level general-ledger balances from an Aderant database on SQL Server and returns
 * them as a six-column table of formatted values with debit and credit amounts. Formulier creates
 * the settings form on first use. When its settings change, the credentials are copied back and,
 * if Validate finds a server, GetAdministraties scans the server's databases and
 * AdministratiesChanged is raised. A database is kept as an administration when a query on
 * hbl_office returns at least one row, and it is stored under its own name. ConnectionString and
 * GetAdministraties both use a SQL login only when username and password are both set, and
 * integrated security otherwise.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using ValbeVel;
using ObriZa.Forms;
using System.Data.SqlClient;
#endregion

namespace ObriZa
{
    /// <summary>
    /// 
    /// </summary>
    public class Trip_Aderant : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Maps each database name to itself. Filled by GetAdministraties.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Settings form, created by Formulier and set back to null when it is disposed.
        /// </summary>
        private FrmAderant formulier;

        /// <summary>
        /// 
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // Built once per lifetime. Its events are hooked, and it is pre-filled with the
                // stored credentials.
                if (formulier == null)
                {
                    formulier = new FrmAderant();

                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Credentials are stored before validation. When Validate returns a key, the localized
        /// message is shown, and the list is neither reloaded nor announced.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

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

        /// <summary>
        /// Throws when no administration or no server is set. Otherwise it builds a SQL Server
        /// connection string for the database behind the selected name.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
                b.DataSource = DBServer;
                // If the selected name is not in the list, for example before the list was loaded,
                // the name itself is used as the database name.
                b.InitialCatalog = administraties.Where(a => a.Value.Equals(Administratie)).Select(a => a.Key).DefaultIfEmpty(Administratie).First();
                // With this set, the password stays readable in the connection's ConnectionString
                // after it is opened.
                b.PersistSecurityInfo = true;

                // If either value is missing, Windows integrated security is used instead of a SQL
                // login.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    b.UserID = Username;
                    b.Password = Password;
                }
                else
                {
                    b.IntegratedSecurity = true;
                }

                // The same SQLTimeout is also used as the command timeout in Inlezen and
                // GetAdministraties.
                b.ConnectTimeout = SQLTimeout;
                return b.ConnectionString;
            }
        }

        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.AderantSQLServer;
            }
        }

        #region RequieresLogin
        /// <summary>
        /// 
        /// </summary>
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }
        #endregion

        #region Administraties
        /// <summary>
        /// 
        /// </summary>
        public override List<String> Administraties
        {
            get
            {
                // Returned in alphabetical order.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }
        #endregion

        #region Pakket
        /// <summary>
        /// 
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                return "Aderant Trip";
            }
        }
        #endregion

        #region PakketID
        /// <summary>
        /// 
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "AderantTrip_sql";
            }
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // Available only with the TRIPADER licence.
                return SettingsDBKoppeling.Licentie.Any(t => t.Equals(SettingsDBKoppeling.LicentieType.TRIPADER));
            }
        }

        #region Inlezen
        /// <summary>
        /// 
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <returns></returns>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), 
                                                           new DataColumn("Omschrijving", typeof(string)),
                                                           new DataColumn("Kostenplaatscode", typeof(string)),
                                                           new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                           new DataColumn("Debet", typeof(string)),
                                                           new DataColumn("Credit", typeof(string)) });

            // Periods are yyyyPP numbers, so jaar 2023 with periode 3 selects period 202300
            // through 202303, which is cumulative year to date. Only accounts with inactive 'N'
            // and acct_type 'D' are included, and account 10181 is kept only for office MTS.
            string query = string.Format("SELECT t2.acct_code, t2.acct_desc, t1.offc, t3.offc_desc, SUM(t1.debit - t1.credit) " +
                                             "FROM glt_jrnl t1 " +
                                             "JOIN glm_chart t2 ON t2.acct_uno = t1.acct_uno " +
                                             "JOIN hbl_office t3 ON t3.offc_code = t1.offc " +
                                             "WHERE t1.period >= {0} AND t1.period <= {1} " +
                                             "AND t2.inactive = 'N' AND t2.acct_type = 'D' " +
                                             "AND (t2.acct_code <> '10181' OR (t2.acct_code = '10181' AND t1.offc = 'MTS'))" +
                                             "GROUP BY t2.acct_code, t2.acct_desc, t1.offc, t3.offc_desc " +
                                             "ORDER BY t2.acct_code, t1.offc",
                                             jaar.ToString() + "00",
                                             jaar.ToString() + periode.ToString("00"));

            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(query, connection) { CommandTimeout = SQLTimeout };
                SqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // Tags the four text columns a to d (account code, account description, office
                    // code, office description) for the customer's format expressions.
                    List<Opmaakgegeven> gegevens = new List<Opmaakgegeven>();

                    gegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = reader[0].ToString().Trim() });
                    gegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = reader[1].ToString().Trim() });
                    gegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = reader[2].ToString().Trim() });
                    gegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = reader[3].ToString().Trim() });

                    string waardeRekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, gegevens);
                    string waardeRekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, gegevens);
                    string waardeKostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, gegevens);
                    string waardeKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, gegevens);

                    // An amount that cannot be parsed counts as 0. The result is rounded to two
                    // decimals.
                    decimal bedrag = new decimal(0);
                    string temp = reader[4].ToString().Trim();
                    decimal.TryParse(temp, out bedrag);
                    bedrag = Math.Round(bedrag, 2);

                    // A positive net fills Debet. Otherwise Credit holds the absolute value, so
                    // -40 gives Debet "0" and Credit 40.
                    string debet = bedrag > 0 ? bedrag.ToString() : "0";
                    string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    // Rows whose net amount is zero are left out of the table.
                    if (bedrag != 0)
                    {
                        dt.Rows.Add(waardeRekeningnummer, waardeRekeningomschrijving, waardeKostenplaatscode, waardeKostenplaatsomschrijving, debet, credit);
                    }
                }

                //zet, bij de 10181, midofi op MTS
                dt.Rows.Add("10181", "Voorschot resultaat", "MTS", "Maatschap", 0, 0);
            }

            // The returned table always ends with the fixed 10181/MTS row with zero amounts, even
            // when the query finds nothing.
            return dt;
        }
        #endregion

        #region Validate

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            // Checks only that a server is configured. It returns a message key, or null when
            // valid.
            string ret = null;

            if (string.IsNullOrEmpty(DBServer))
            {
                ret = "GeenAderantServerOpgegeven";
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Builds the administration list by asking master for every database, then probing each
        /// one for hbl_office. Errors from a single database are logged and skipped. Other errors
        /// show a warning owned by the form, which Formulier creates if needed, and keep whatever
        /// was found so far.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    //Stap 1: Maak connectie met master om de administraties te zoeken
                    SqlConnectionStringBuilder mstrConnection = new SqlConnectionStringBuilder();
                    // Shares server, credentials and timeout with the master connection. Its
                    // catalog is switched to each candidate database inside the loop.
                    SqlConnectionStringBuilder adminConnection = new SqlConnectionStringBuilder();

                    mstrConnection.DataSource = DBServer;
                    // sp_databases is run against master to list the databases on the server.
                    mstrConnection.InitialCatalog = "master";
                    mstrConnection.PersistSecurityInfo = true;

                    adminConnection.DataSource = DBServer;
                    adminConnection.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        mstrConnection.UserID = Username;
                        mstrConnection.Password = Password;

                        adminConnection.UserID = Username;
                        adminConnection.Password = Password;
                    }
                    else
                    {
                        mstrConnection.IntegratedSecurity = true;
                        adminConnection.IntegratedSecurity = true;
                    }

                    mstrConnection.ConnectTimeout = SQLTimeout;
                    adminConnection.ConnectTimeout = SQLTimeout;

                    SqlConnection connection = new SqlConnection(mstrConnection.ConnectionString);
                    connection.Open();

                    SqlCommand command = new SqlCommand("sp_databases", connection) { CommandTimeout = SQLTimeout };
                    command.CommandType = System.Data.CommandType.StoredProcedure;

                    SqlDataReader reader;
                    reader = command.ExecuteReader();

                    int num = 0;
                    string str = "gevonden databases: ";
                    while (reader.Read())
                    {
                        num++;
                        string database = reader[0].ToString();
                        str = str + database + ", ";
                        // The system databases master, model, msdb and tempdb are skipped,
                        // compared without regard to case.
                        if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A database without hbl_office, or one that cannot be opened, throws
                            // here. It is logged, and the scan moves on to the next database.
                            try
                            {
                                string naam = string.Empty;
                                string code = string.Empty;

                                adminConnection.InitialCatalog = database;
                                using (SqlConnection adminConn = new SqlConnection(adminConnection.ConnectionString))
                                {
                                    if (adminConn.State == System.Data.ConnectionState.Closed)
                                    {
                                        adminConn.Open();
                                    }
                                    SqlCommand adminCommand = new SqlCommand("SELECT offc_code, offc_desc FROM hbl_office", adminConn) { CommandTimeout = SQLTimeout };
                                    using (SqlDataReader adminReader = adminCommand.ExecuteReader())
                                    {
                                        // Added only when hbl_office has at least one row. An
                                        // empty table leaves the database out.
                                        if (adminReader.Read()) administraties.Add(database, database);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Write(ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the server or master cannot be used, for example when the server
                // cannot be reached.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // When nothing is selected yet, the first dictionary value is picked. Dictionary order
            // is not guaranteed to be sorted, so it may differ from the first entry of the sorted
            // Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
