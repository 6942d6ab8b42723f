/*
 * Builds ledger balances for a chosen CCS Evroren company from a SQL Server named in the settings.
 * GetAdministraties connects to master, lists the databases with sp_databases, and reads the
 * bedrijf table of each non-system database into a dictionary keyed "database/companynumber". The
 * selected Administratie is a display value of that dictionary, and it is mapped back to its key.
 * The part before the slash becomes the initial catalog, and the part after it becomes the company
 * filter in Inlezen. The settings form shares Username and Password with this class, and every
 * settings change rebuilds the company list, so GetAdministraties must have run before
 * ConnectionString or Inlezen can find the selection.
 */
using static ObriZa.SettingsDBKoppeling;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ObriZa.Forms;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    public class CCS_Evroren : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created on first use by Formulier and reset to null when the form is disposed, so at
        /// most one form instance exists at a time.
        /// </summary>
        FrmCCS_Evroren formulier;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmCCS_Evroren();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Credentials are copied into the form only when it is created; edits made in
                    // the form come back through formulier_OnSettingsChanged.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials are copied back before the company list is rebuilt, because
            // GetAdministraties connects with Username and Password. AdministratiesChanged is
            // raised only after the new list is in place.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes the next Formulier access build a new form that is
            // filled with the current credentials.
            formulier = null;
        }

        private string ConnectionString
        {
            get 
            {
                // These checks throw before any connection attempt, so callers get a readable
                // message instead of a SqlClient error.
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(this.DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder();
                connectionStringBuilder.DataSource = this.DBServer;
                // Maps the selected display value back to its dictionary key. First throws
                // InvalidOperationException when no entry matches, for example when
                // GetAdministraties has not filled the dictionary yet.
                var key = administraties.First(a => a.Value.Equals(Administratie)).Key;
                // For the key "db/5" the catalog becomes "db".
                var database = key.Split('/').First();
                connectionStringBuilder.InitialCatalog = database;

                connectionStringBuilder.PersistSecurityInfo = true;
                // SQL Server authentication is used only when both the user name and the password
                // are non-empty. Otherwise the connection uses integrated Windows security.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    connectionStringBuilder.UserID = Username;
                    connectionStringBuilder.Password = Password;
                }
                else
                {
                    connectionStringBuilder.IntegratedSecurity = true;
                }
                // The same SQLTimeout value also serves as the command timeout in Inlezen and
                // GetAdministraties.
                connectionStringBuilder.ConnectTimeout = SQLTimeout;
                return connectionStringBuilder.ConnectionString;
            }
        }

        private string DBServer
        {
            get { return SettingsDBKoppeling.CCS_Evroren_SQLServer; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.SCHOUTCCS); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// The key is "database/companynumber" and the value is "companyname (key)". Only
        /// GetAdministraties fills this dictionary.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override List<string> Administraties
        {
            get
            {
                // The display values are returned sorted by name. A selected Administratie must
                // equal one of them exactly for the key lookups to succeed.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "CCS Evroren Zekerheid"; }
        }

        public override string PakketID
        {
            get { return "CCS_Evroren_sql"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            var key = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // The part after the last slash is the company number, so "db/5" gives "5". It is
            // passed as the @bedrijf parameter.
            var administratieNr = key.Split('/').Last();
            // The query sums bookings per ledger account from month 1 through the given month of
            // the given year, so the balance is cumulative for the year. The inner join keeps only
            // accounts that have a description row with nr_nivo = 1.
            var query = string.Format("SELECT t1.nr_grb, t2.omschr, SUM(t1.bedrag) FROM fin_grbk t1 " + 
                "JOIN fin_grbnr t2 ON t2.nr_grb = t1.nr_grb AND t2.nr_nivo = 1 "+
                "WHERE t1.nr_bedrijf = @bedrijf AND YEAR(t1.dt_boekdat) = {0} AND MONTH(t1.dt_boekdat) <= {1} " + 
                "GROUP BY t1.nr_grb, t2.omschr ORDER BY t1.nr_grb", jaar, periode);
            // Reading ConnectionString can throw when no administratie is selected or no server is
            // configured.
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlCommand command = new SqlCommand(query, conn){
                    CommandTimeout = SQLTimeout
                };
                command.Parameters.AddWithValue("@bedrijf", administratieNr);
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var grootboekNr = reader[0].ToString().Trim();
                    var omschrijving = reader[1].ToString().Trim();

                    decimal bedrag = new decimal(0);
                    var bedragText = reader[2].ToString().Trim();
                    // An empty or unparsable amount, such as a DBNull sum, leaves bedrag at 0.
                    decimal.TryParse(bedragText, out bedrag);
                    bedrag = Math.Round(bedrag, 2);
                    // A positive balance goes to Debet and any other balance goes to Credit as an
                    // absolute value. For example, 123.456 rounds to 123.46 and gives Debet
                    // "123.46" with Credit "0". A balance of -50.5 gives Debet "0" with Credit
                    // "50.5", and zero gives "0" in both columns.
                    var debet = bedrag > 0 ? bedrag.ToString() : "0";
                    var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    result.Rows.Add(grootboekNr, omschrijving, debet, credit);
                }
            }
            return result;
        }

        public override string Validate()
        {
            string validateText = null;
            // Returns null when a server is configured; otherwise it returns a fixed identifier
            // instead of readable text.
            if (string.IsNullOrEmpty(this.DBServer))
            {
                validateText = "GeenCCSServerOpgegeven";
            }
            return validateText;
        }

        private void GetAdministraties()
        {
            // The list is cleared first, so a failed refresh leaves no companies rather than stale
            // ones.
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(this.DBServer))
                {
                    SqlConnectionStringBuilder connectionStringBuilderMaster = new SqlConnectionStringBuilder();
                    // The master builder serves the database listing. The second builder is
                    // reused, and its InitialCatalog is switched for every database found.
                    SqlConnectionStringBuilder connectionStringBuilderDatabase = new SqlConnectionStringBuilder();

                    connectionStringBuilderMaster.DataSource = this.DBServer;
                    connectionStringBuilderMaster.InitialCatalog = "master";
                    connectionStringBuilderMaster.PersistSecurityInfo = true;
                    connectionStringBuilderDatabase.DataSource = this.DBServer;
                    connectionStringBuilderDatabase.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        connectionStringBuilderMaster.UserID = Username;
                        connectionStringBuilderMaster.Password = Password;

                        connectionStringBuilderDatabase.UserID = Username;
                        connectionStringBuilderDatabase.Password = Password;
                    }
                    else
                    {
                        connectionStringBuilderMaster.IntegratedSecurity = true;
                        connectionStringBuilderDatabase.IntegratedSecurity = true;
                    }
                    connectionStringBuilderMaster.ConnectTimeout = SQLTimeout;
                    connectionStringBuilderDatabase.ConnectTimeout = SQLTimeout;

                    using (SqlConnection conn = new SqlConnection(connectionStringBuilderMaster.ConnectionString))
                    {
                        conn.Open();
                        SqlCommand command = new SqlCommand("sp_databases", conn)
                        {
                            CommandTimeout = SQLTimeout
                        };
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        SqlDataReader reader = command.ExecuteReader();
                        int count = 0;
                        string itemList = "gevonden databases: ";
                        while (reader.Read())
                        {
                            count++;
                            var database = reader[0].ToString();
                            itemList += database + ", ";
                            // The system databases are skipped, compared case-insensitively.
                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // An error in one database, such as a missing bedrijf table, is
                                // only logged, and the loop moves on to the next database.
                                try
                                {
                                    string bedrijfsnummer = string.Empty;
                                    string bedrijfsnaam = string.Empty;
                                    connectionStringBuilderDatabase.InitialCatalog = database;
                                    using (var connDB = new SqlConnection(connectionStringBuilderDatabase.ConnectionString))
                                    {
                                        if (connDB.State == System.Data.ConnectionState.Closed)
                                        {
                                            connDB.Open();
                                        }
                                    
                                        SqlCommand bedrijven = new SqlCommand("SELECT nr_bedr, nm_bedr FROM bedrijf", connDB)
                                        {
                                            CommandTimeout = SQLTimeout
                                        };
                                        using (SqlDataReader b_reader = bedrijven.ExecuteReader())
                                        {
                                            while (b_reader.Read())
                                            {
                                                bedrijfsnummer = b_reader[0].ToString().Trim();
                                                bedrijfsnaam = b_reader[1].ToString().Trim();
                                                var key = string.Format("{0}/{1}", database, bedrijfsnummer);
                                                // Add throws on a duplicate key. The inner catch
                                                // then logs it and skips the remaining companies of
                                                // that database.
                                                administraties.Add(key, string.Format("{0} ({1})", bedrijfsnaam, key));
                                            }
                                        }
                                    }
                                }
                                catch(Exception ex)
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
                // Formulier creates the form when none exists, so the message box always has an
                // owner window.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }
            // When nothing is selected yet, the first value in the dictionary's enumeration is
            // chosen. This need not be the first entry of the sorted Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
            {
                this.Administratie = administraties.Values.First();
            }
        }
    }
}
