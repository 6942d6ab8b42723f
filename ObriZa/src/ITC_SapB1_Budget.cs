/*
 * Lists the budgets found in the SQL Server databases on the configured server and reads the
 * chosen budget as ledger totals. A settings change copies the credentials from the form, rebuilds
 * the budget list and then calls AdministratiesChanged. The private dictionary is shared state:
 * GetAdministraties fills it with keys shaped "database/absid". ConnectionString and Inlezen find
 * the selected display text in it and split its key to get the database name and the budget id.
 * Inlezen therefore needs a selection that the last GetAdministraties run produced, or the lookup
 * throws.
 */
namespace ObriZa
{
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Klasse voor Budget
    /// </summary>
    public class ITC_SapB1_Budget : SQLServerPakketkoppelingBudget
    {
        /// <summary>
        /// Cached settings form, created on first access to Formulier and reset to null when it is
        /// disposed.
        /// </summary>
        private Forms.FrmSapB1 formulier;
        /// <summary>
        /// Maps "database/absid" keys to display texts of the form "company name (database/budget
        /// name)". The selected Administratie holds one of these display texts, not a key, so
        /// lookups search the values.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region --  Properties  --

        /// <summary>
        /// Builds the form lazily and hooks its events once per instance, so every access returns
        /// the same form until it is disposed.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new Forms.FrmSapB1();
                    this.formulier.Disposed += this.formulier_Disposed;
                    this.formulier.OnSettingsChanged += this.formulier_OnSettingsChanged;
                    // Seeds the new form with the stored credentials so that it shows the current
                    // login.
                    this.formulier.Gebruikersnaam = this.Username;
                    this.formulier.Wachtwoord = this.Password;
                }

                return this.formulier;
            }
        }

        /// <summary>
        /// Wordt uitgevoerd bij het wijzigen van een relevant settingsveld
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Copies the credentials first, because GetAdministraties connects with Username and
            // Password. AdministratiesChanged is called only after the list has been rebuilt.
            this.Username = this.formulier.Gebruikersnaam;
            this.Password = this.formulier.Wachtwoord;

            this.GetAdministraties();
            this.AdministratiesChanged();
        }

        /// <summary>
        /// Wordt uitgevoerd bij het sluiten van het formulier
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes the next Formulier access create and wire a new form
            // instead of returning a disposed one.
            this.formulier = null;
        }

        /// <summary>
        /// ConnectionString voor sql database op basis van gekozen database
        /// </summary>
        private string ConnectionString
        {
            get
            {
                // Both checks run before the lookup below, so a missing selection or server gives
                // a readable message rather than a lookup failure.
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(this.DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                // First throws InvalidOperationException when no value equals Administratie, for
                // example after the list was rebuilt without that budget. The part before '/' is
                // the database name, so a key "DB1/3" gives the catalog "DB1".
                string databaseYear = this.administraties.First(a => a.Value.Equals(Administratie)).Key;
                string[] splittedKVPKey = databaseYear.Split('/');
                string database = splittedKVPKey[0];

                System.Data.SqlClient.SqlConnectionStringBuilder sb = new System.Data.SqlClient.SqlConnectionStringBuilder();
                sb.DataSource = this.DBServer;
                sb.InitialCatalog = database;

                // With PersistSecurityInfo set, the password stays readable in the connection's
                // ConnectionString after the connection is opened.
                sb.PersistSecurityInfo = true;

                // Windows authenticatie of sql authenticatie?
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    sb.UserID = this.Username;
                    sb.Password = this.Password;
                }
                else
                {
                    sb.IntegratedSecurity = true;
                }

                // The same SQLTimeout value is used as the connect timeout here and as the command
                // timeout in Inlezen.
                sb.ConnectTimeout = SQLTimeout;
                return sb.ConnectionString;
            }
        }

        #endregion

        #region --  Overrides  --

        /// <summary>
        /// SQL-server
        /// </summary>
        private string DBServer
        {
            get
            {
                // The server name comes from the global settings, not from this instance, so every
                // budget link of this type shares it.
                return SettingsDBKoppeling.SapSQLServer;
            }
        }

        /// <summary>
        /// De pakketkoppeling is beschikbaar
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // True when the licence list contains the ITCSAPB1 type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.ITCSAPB1);
            }
        }

        /// <summary>
        /// Geeft aan of er gebruikersnaam en wachtwoord nodig zijn
        /// Geeft NULL terug als de pakketkoppeling zelf kan bepalen of er gebruikersnaam en wachtwoord nodig zijn
        /// </summary>
        public override bool? RequieresLogin
        {
            get
            {
                // Returning null leaves it to this link to decide whether a login is needed. Empty
                // credentials make it fall back to Windows authentication.
                return null;
            }
        }

        /// <summary>
        /// Lijst met administraties
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Returns the display texts in alphabetical order. A settings list bound to this
                // sees names, which is why selection lookups search the values.
                return this.administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// Financieel softwarepakket
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                return "Sap B1 ITC";
            }
        }

        /// <summary>
        /// ID van deze pakketkoppeling
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "ITC_SapB1_sql";
            }
        }

        /// <summary>
        /// DataTable met Budget-gegevens ophalen
        /// </summary>
        /// <returns>DataTable met Budget-gegevens</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // All six columns are strings, so the amounts are added as text too.
            DataTable dtJournaal = new DataTable();
            dtJournaal.Columns.AddRange(
            new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // The part after '/' is the budget id (obgs.absid), which is passed as @instance. A
            // key "DB1/3" yields "3".
            string databaseYear = this.administraties.First(a => a.Value.Equals(Administratie)).Key;
            string[] splittedKVPKey = databaseYear.Split('/');
            string company = splittedKVPKey[1];

            // Sums the debit minus credit per account for the chosen budget and financial year. It
            // keeps only lines whose line_id is below the requested period, so the result is a
            // total over the periods before that bound, grouped by account.
            string sqlText = "SELECT t1.acctcode, t2.acctname, SUM(t1.debltotal - t1.credltotal) " +
                "FROM bgt1 t1 " +
                "JOIN oact t2 ON t2.acctcode = t1.acctcode " +
                "JOIN obgs t3 ON t3.absid = t1.instance " +
                "WHERE t1.instance = @instance " +
                "AND YEAR(t3.financyear) = @jaar " +
                "AND t1.line_id < @periode " +
                "GROUP BY t1.acctcode, t2.acctname " +
                "ORDER BY t1.acctcode";

            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(this.ConnectionString))
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand sql_cmnd = new System.Data.SqlClient.SqlCommand(sqlText, connection);
                sql_cmnd.CommandTimeout = this.SQLTimeout;
                // The values are passed as parameters rather than joined into the SQL text. The
                // budget id is sent as a string even though it comes from a numeric column.
                sql_cmnd.Parameters.AddWithValue("@instance", company);
                sql_cmnd.Parameters.AddWithValue("@jaar", jaar);
                sql_cmnd.Parameters.AddWithValue("@periode", periode);

                System.Data.SqlClient.SqlDataReader reader = sql_cmnd.ExecuteReader();

                while (reader.Read())
                {
                    // Supplies the values that the customer's format strings can refer to. Code
                    // "a" is the account code and "b" the account name, and "c" and "d" are empty
                    // because this query returns no cost-centre data.
                    List<ValbeVel.Opmaakgegeven> list = new List<ValbeVel.Opmaakgegeven>();
                    list.Add(new ValbeVel.Opmaakgegeven() { Code = "a", Waarde = reader[0].ToString().Trim() });
                    list.Add(new ValbeVel.Opmaakgegeven() { Code = "b", Waarde = reader[1].ToString().Trim() });
                    list.Add(new ValbeVel.Opmaakgegeven() { Code = "c", Waarde = string.Empty });
                    list.Add(new ValbeVel.Opmaakgegeven() { Code = "d", Waarde = string.Empty });

                    // Each of the four output columns is produced by applying the matching format
                    // string from KlantRelatie to the same value list.
                    string grootboeknr = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, list);
                    string omschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, list);
                    string kostenplaats = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, list);
                    string kostenplaatsomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, list);

                    decimal bedrag = 0;
                    string strBedrag = reader[2].ToString().Trim();
                    // If parsing fails, bedrag keeps the value 0 and the row is skipped below.
                    decimal.TryParse(strBedrag, out bedrag);

                    bedrag = Math.Round(bedrag, 2);

                    // A positive amount goes to Debet and anything else to Credit as an absolute
                    // value. For example, -123.456 rounds to -123.46 and gives Debet "0" and
                    // Credit "123.46".
                    string bedragDebet = bedrag > 0 ? bedrag.ToString() : "0";
                    string bedragCredit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    // Accounts whose rounded total is zero produce no row.
                    if (bedrag != 0)
                    {
                        dtJournaal.Rows.Add(grootboeknr, omschrijving, kostenplaats, kostenplaatsomschrijving, bedragDebet, bedragCredit);
                    }
                }
            }

            return dtJournaal;
        }

        /// <summary>
        /// Validatie van de gemaakte instellingen
        /// </summary>
        public override string  Validate()
        {
            // Returns null when the settings are usable, otherwise a message key. Only the server
            // is checked here, because the budget is selected only after the server is known.
            string melding = null;
           
            // Controleer of een server is opgegeven
            if (string.IsNullOrEmpty(this.DBServer))
            {
                melding = "GeenSapServerOpgegeven";
            }

            return melding;
        }

        #endregion

        #region --  Voorbereiding  --

        /// <summary>
        /// Alle beschikbare instances ophalen
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared first, so a failed reload leaves an empty list instead of stale entries from
            // a previous server.
            this.administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    // One builder points at master to list the databases. The other is reused for
                    // each user database by changing only its InitialCatalog.
                    System.Data.SqlClient.SqlConnectionStringBuilder sbMaster = new System.Data.SqlClient.SqlConnectionStringBuilder();
                    System.Data.SqlClient.SqlConnectionStringBuilder sbDatabase = new System.Data.SqlClient.SqlConnectionStringBuilder();
                    sbMaster.DataSource = this.DBServer;
                    sbMaster.InitialCatalog = "master";
                    sbMaster.PersistSecurityInfo = true;
                    sbDatabase.DataSource = this.DBServer;
                    sbDatabase.PersistSecurityInfo = true;

                    // Windows authenticatie of sql authenticatie?
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        sbMaster.UserID = this.Username;
                        sbMaster.Password = this.Password;
                        sbDatabase.UserID = this.Username;
                        sbDatabase.Password = this.Password;
                    }
                    else
                    {
                        sbMaster.IntegratedSecurity = true;
                        sbDatabase.IntegratedSecurity = true;
                    }

                    sbMaster.ConnectTimeout = SQLTimeout;
                    sbDatabase.ConnectTimeout = SQLTimeout;

                    using (System.Data.SqlClient.SqlConnection master_cnn = new System.Data.SqlClient.SqlConnection(sbMaster.ConnectionString))
                    {
                        master_cnn.Open();
                      
                        // sp_databases returns one row per database, with the name in the first
                        // column.
                        System.Data.SqlClient.SqlCommand cmndDatabases = new System.Data.SqlClient.SqlCommand("sp_databases", master_cnn);
                        cmndDatabases.CommandTimeout = this.SQLTimeout;

                        cmndDatabases.CommandType = CommandType.StoredProcedure;
                        System.Data.SqlClient.SqlDataReader dr = cmndDatabases.ExecuteReader();

                        while (dr.Read())
                        {
                            string databaseNaam = dr[0].ToString();

                            // The system databases are skipped. Every other database is probed and
                            // contributes entries only if its queries succeed.
                            if (!databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                    !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                    !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                    !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A failure in one database is logged and the loop goes on with
                                // the next, so a single database that is unreachable or lacks
                                // these tables does not empty the whole list.
                                try
                                {
                                    string administratie = string.Empty;

                                    sbDatabase.InitialCatalog = databaseNaam;

                                    using (System.Data.SqlClient.SqlConnection cnnDatabase = new System.Data.SqlClient.SqlConnection(sbDatabase.ConnectionString))
                                    {

                                        if (cnnDatabase.State == ConnectionState.Closed)
                                        {
                                            cnnDatabase.Open();
                                        }

                                        // Administratie ophalen
                                        System.Data.SqlClient.SqlCommand cmndAdm = new System.Data.SqlClient.SqlCommand("SELECT compnyname FROM oadm", cnnDatabase);
                                        cmndAdm.CommandTimeout = this.SQLTimeout;

                                        using (cmndAdm)
                                        {
                                            System.Data.SqlClient.SqlDataReader dread = cmndAdm.ExecuteReader();
                                            while (dread.Read())
                                            {
                                                // Only the last company name read is kept. If oadm
                                                // is empty, the name stays empty and the display
                                                // texts start with " (".
                                                administratie = dread[0].ToString().Trim();
                                            }

                                            dread.Close();
                                        }

                                        #region "Begroting"
                                        // Begroting ophalen
                                        System.Data.SqlClient.SqlCommand cmndBegroting = new System.Data.SqlClient.SqlCommand("SELECT absid, name FROM obgs", cnnDatabase);
                                        #endregion
                                        cmndBegroting.CommandTimeout = this.SQLTimeout;

                                        using (cmndBegroting)
                                        {
                                            System.Data.SqlClient.SqlDataReader dread = cmndBegroting.ExecuteReader();

                                            while (dread.Read())
                                            {
                                                string instance = dread[0].ToString();
                                                string begroting = dread[1].ToString();
                                                // The key keeps the database name and the budget id
                                                // that Inlezen needs. The value is shown to the
                                                // user, with the company name first and then the
                                                // database and budget name.
                                                string key = string.Format("{0}/{1}", databaseNaam, instance);
                                                // Add throws on a duplicate key. That exception is
                                                // caught per database, so entries of that database
                                                // added before the duplicate stay and the rest of it
                                                // is skipped.
                                                administraties.Add(key, string.Format("{0} ({1}/{2})", administratie, databaseNaam, begroting));
                                            }

                                            dread.Close();
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    Logger.Write(exception);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Reached when master cannot be opened or listed. The user is warned in a message
                // box owned by the form, which creates the form if it does not exist yet, and the
                // error is logged.
                MessageBox.Show(this.Formulier, exception.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(exception);
            }

            // Toon de eerste (alfabetisch) administratie als er nog niks is ingesteld
            if (administraties.Count > 0)
            {
                // An existing selection is kept even if it is no longer in the list. Only an empty
                // selection is set, to the first value the dictionary enumerates.
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    this.Administratie = this.administraties.Values.First();
                }
            }
        }

        #endregion
    }
}
