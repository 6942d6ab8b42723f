/*
 * Connects a ledger package to a SQL Server database: it finds a usable database and reads
 * per-account balances for a period range. A settings form is created lazily and pushes
 * credentials back through its settings-changed event. The handler for that event validates the
 * server setting, then rebuilds the database map and signals the change. The map is keyed by
 * database name and holds a display value, and it feeds both the Administraties list and the
 * connection string. So GetAdministraties must have filled it, and Administratie must match one of
 * its values, before Inlezen can run.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
    public class DravaLia_Aderant : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Backing field for Formulier; it is null until first access and is reset to null when the
        /// form is disposed.
        /// </summary>
        private FrmAderant formulier;
        public override Form Formulier
        {
            get
            {
                // Creates the form once, wires its events and seeds it with the current
                // credentials; after disposal the next access builds a fresh form.
                if(this.formulier == null)
                {
                    this.formulier = new FrmAderant();
                    this.formulier.Disposed += formulier_Disposed;
                    this.formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    this.formulier.Gebruikersnaam = this.Username;
                    this.formulier.Wachtwoord = this.Password;
                }

                return this.formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied back before validating because GetAdministraties reads
            // Username and Password to build its connections.
            this.Username = this.formulier.Gebruikersnaam;
            this.Password = this.formulier.Wachtwoord;

            // A non-null result is a message key translated through Taalmodule for this PakketID,
            // and in that case nothing is reloaded.
            string foutmelding = this.Validate();
            if(!String.IsNullOrEmpty(foutmelding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, foutmelding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The map is rebuilt before AdministratiesChanged so listeners see the refreshed
                // entries.
                this.GetAdministraties();
                this.AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }
        private string ConnectionString
        {
            get
            {
                // Both checks throw before a builder is made, so Inlezen fails before opening any
                // connection when either setting is missing.
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(this.DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                System.Data.SqlClient.SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder();
                connectionString.DataSource = this.DBServer;
                // Maps the selected display name back to its database name; First throws when no
                // value matches, for instance when the map is empty because GetAdministraties
                // found no database.
                string administratieCatalog = this.administraties.First(a => a.Value.Equals(Administratie)).Key;




                connectionString.InitialCatalog = administratieCatalog;
                connectionString.PersistSecurityInfo = true;
                // SQL authentication needs both fields non-empty; if either is empty, integrated
                // Windows security is used and a lone username or password is ignored.
                if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password)) //sql account
                {
                    connectionString.UserID = this.Username;
                    connectionString.Password = this.Password;
                }
                else //windows account
                {
                    connectionString.IntegratedSecurity = true;
                }
                connectionString.ConnectTimeout = this.SQLTimeout;



                return connectionString.ConnectionString;
            }
        }
        private string DBServer
        {
            get
            {
                // The server name comes from shared settings, not from the form, so editing the
                // form cannot change it.
                return SettingsDBKoppeling.AderantSQLServer;
            }
        }

        /// <summary>
        /// Geeft aan dat de pakketkoppeling administratieve gegevens bevat en inlogcredentials vereist
        /// </summary>
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Geeft een lijst met de administraties van de gekoppelde database terug
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Returns a new sorted copy of the display names, so callers cannot alter the map
                // through this list.
                return (new List<string>(this.administraties.Values.OrderBy(naam => naam)));
            }
        }
        public override string FinancieelPakket
        {
            get
            {
                return "Aderant DravaLia";
            }
        }

        public override string PakketID
        {
            get
            {
                return "DravaLia_Aderant_sql";
            }
        }



        /// <summary>
        /// Maps database name (key) to display name (value); only GetAdministraties fills it.
        /// </summary>
        private Dictionary<String, String> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Geeft aan dat de pakketkoppeling beschikbaar is voor gebruik
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // True only when the licence list holds the BLSZADERNT type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BLSZADERNT);
            }
        }

        /// <summary>
        /// haalt op basis van een periode de rekeningen en bedraggen op uit de database van het financieel pakket
        /// </summary>
        /// <param name="periode">Periode waarover inlezen moet worden gedaan</param>
        /// <param name="jaar">Jaar waarover inlezen moet worden gedaan</param>
        /// <returns>een datatable met de rekeningnummers en de bedragen</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable innerListData = new DataTable();

            // All four columns are strings, including the amounts.
            innerListData.Columns.AddRange(new DataColumn[]{
                    new DataColumn("GrootboekNr", typeof(String)),
                    new DataColumn("Omschrijving", typeof(String)),
                    new DataColumn("Debet", typeof(String)),
                    new DataColumn("Credit", typeof(String))});

            string queryHead = "SELECT t2.acct_code, t2.acct_desc, SUM(t1.debit - t1.credit) ";
            string tableHead = "FROM glt_jrnl t1 JOIN glm_chart t2 ON t2.acct_uno = t1.acct_uno ";

            // The period bounds are text built from the year and a two-digit period: jaar 2000 and
            // periode 7 give 200000 to 200007. Every journal period from the start of that year up
            // to the requested one is summed per account, limited to active accounts of type D.
            string queryTail = string.Format("WHERE t1.period >= {1} AND t1.period <= {2}  AND t2.inactive = 'N' AND t2.acct_type = 'D' GROUP BY t2.acct_code, t2.acct_desc ORDER BY t2.acct_code",
                "", jaar.ToString() + "00", jaar.ToString() + periode.ToString("00"));
            string queryMiddle = "";
            string lastQuery = queryHead + tableHead + queryMiddle + queryTail;

            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();

                SqlCommand cmd = new SqlCommand(lastQuery, conn);
                cmd.CommandTimeout = this.SQLTimeout;
                SqlDataReader dataReader = cmd.ExecuteReader();

                while (dataReader.Read())
                {
                    string rekening = dataReader[0].ToString().Trim(),
                        omschrijving = dataReader[1].ToString().Trim();

                    // A NULL or unparsable sum leaves bedrag at 0.
                    decimal bedrag = 0;
                    string bedragText = dataReader[2].ToString().Trim();
                    decimal.TryParse(bedragText, out bedrag);
                    // Math.Round on decimal rounds midpoints to even, so -12.345 becomes -12.34.
                    bedrag = Math.Round(bedrag, 2);

                    // Positive balances go to Debet and anything else to Credit as an absolute
                    // value: -12.34 gives Debet "0" and Credit "12.34", and zero gives "0" in
                    // both.
                    string debet = (bedrag > 0) ? bedrag.ToString() : "0",
                        credit = (bedrag > 0) ? "0" : Math.Abs(bedrag).ToString();

                    innerListData.Rows.Add(new object[] { rekening, omschrijving, debet, credit });
                }
                
                }

            return innerListData;
        }

        /// <summary>
        /// voert een test uit om na te kijken in hoeverre de url naar de database correct werkt
        /// </summary>
        /// <returns>een lijst met foutmeldingen</returns>
        public override string Validate()
        {
            // Returns null when a server is configured; the only other result is the message key
            // that the settings handler translates.
            string error = null;

            if(String.IsNullOrEmpty(this.DBServer))
            {
                error = "GeenAderantServerOpgegeven";
            }
            return (error);
        }


        /// <summary>
        /// Rebuilds the map by listing the server's databases and keeping the first one that has
        /// the hbl_office table, then selects it if nothing is selected yet.
        /// </summary>
        private void GetAdministraties()
        {
            // Clearing first means a failure below leaves the map empty rather than holding
            // entries from an earlier server or login.
            this.administraties.Clear();
            try
            {
                if (!String.IsNullOrEmpty(this.DBServer))
                {
                    SqlConnectionStringBuilder masterConnectionString = new SqlConnectionStringBuilder();
                    // Two builders share the server, credentials and timeout; one targets master
                    // for listing, the other is repointed at each candidate database.
                    SqlConnectionStringBuilder aderantConnectionString = new SqlConnectionStringBuilder();

                    masterConnectionString.DataSource = DBServer;
                    masterConnectionString.InitialCatalog = "master";
                    masterConnectionString.PersistSecurityInfo = true;
                    aderantConnectionString.DataSource = DBServer;
                    aderantConnectionString.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password)) //sql account
                    {
                        masterConnectionString.UserID = this.Username;
                        masterConnectionString.Password = this.Password;
                        aderantConnectionString.UserID = this.Username;
                        aderantConnectionString.Password = this.Password;
                    }
                    else //windows account
                    {
                        masterConnectionString.IntegratedSecurity = true;
                        aderantConnectionString.IntegratedSecurity = true;
                    }
                    masterConnectionString.ConnectTimeout = this.SQLTimeout;
                    aderantConnectionString.ConnectTimeout = this.SQLTimeout;

                    using (SqlConnection conn = new SqlConnection(masterConnectionString.ConnectionString))
                    {
                        conn.Open();

                        // sp_databases is run against master only to enumerate the database names.
                        SqlCommand cmd = new SqlCommand("sp_databases", conn);
                        cmd.CommandTimeout = this.SQLTimeout;
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataReader dataReader = cmd.ExecuteReader();

                        while (dataReader.Read())
                        {
                            var database = dataReader[0].ToString();
                            // System databases are skipped before probing.
                            if (
                                !database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Each candidate is probed by opening it and querying hbl_office;
                                // an exception means it lacks that table or cannot be opened, so
                                // it is logged and the next database is tried.
                                try
                                {
                                    //als hieronder geen error komt is dit de goede database,
                                    //dit omdat veel databases ook voorkomen aan de server die later niet voldoen aan de benodigde tabellen
                                    aderantConnectionString.InitialCatalog = database;
                                    using (SqlConnection aderantConn = new SqlConnection(aderantConnectionString.ConnectionString))
                                    {
                                        if(aderantConn.State == ConnectionState.Closed)
                                        {
                                            aderantConn.Open();
                                        }
                                        SqlCommand aderantCMD = new SqlCommand("SELECT offc_code, offc_desc FROM hbl_office", aderantConn);
                                        aderantCMD.CommandTimeout = this.SQLTimeout;
                                        SqlDataReader aderantDataReader = aderantCMD.ExecuteReader(); //als deze niet faalt is het de database die we willen hebben
                                        // The first database that answers is added with the fixed
                                        // display name, and break leaves the loop, so the map
                                        // holds at most one entry and Add cannot meet a duplicate
                                        // key.
                                        administraties.Add(database, "Alle administraties");
                                        break;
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
            }
            catch (Exception ex)
            {
                // Errors outside the per-database probe, such as failing to reach master, are
                // shown with the form as owner; reading Formulier creates the form if none exists.
                MessageBox.Show(this.Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }

            // A found database is selected only when nothing is selected yet, so an existing
            // choice is kept even if it no longer matches any map value.
            if (this.administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
            {
                this.Administratie = this.administraties.Values.First();
            }
        }
    }
}
