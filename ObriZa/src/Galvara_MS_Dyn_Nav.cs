/*
 * Reads a trial balance per ledger account from a SQL Server database in which every company has
 * its own set of tables, and lists the companies found on the configured server. When the settings
 * form raises its settings-changed event, the credentials are copied in, every non-system database
 * is scanned and each row of its Company table is stored in the shared administraties dictionary.
 * Administraties and AdministratieID then filter that dictionary by the configured Database.
 * Inlezen needs a selected company that is found in that filtered set. It builds table names from
 * the company's BedrijfsnaamDB, sums G_L Entry amounts per account, and splits each sum into Debet
 * or Credit strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;

namespace ObriZa
{
    public class Galvara_MS_Dyn_Nav : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created on demand by Formulier and reset to null when the form is disposed, so a later
        /// call builds a fresh form with its handlers attached.
        /// </summary>
        private FrmMS_Dyn_Nav formulier;
        /// <summary>
        /// The key of the loaded company whose display name equals Administratie and whose database
        /// is the configured one, or null when no entry matches, for example before any scan has
        /// run.
        /// </summary>
        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                // The handlers and the stored credentials are set only when a new form is built,
                // so one form instance never gets duplicate handlers.
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.OnDatabaseChanged += formulier_OnDatabaseChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        /// <summary>
        /// No rescan is needed here: administraties holds the companies of every scanned database,
        /// and Administraties filters by Database each time it is read.
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials must be copied before the scan, because GetConnectionString reads
            // the Username and Password properties to build each connection.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes the next Formulier get build a new, live form instead
            // of returning the disposed one.
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // The company check runs before the server check, so when both are missing the
                // caller sees the company message.
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                
                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        private string Server
        {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Server; }
        }

        private string Database
        {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Database; }
        }


        /// <summary>
        /// Geeft aan of de koppeling korrekt geïnstalleerd is
        /// </summary>
        public override bool Beschikbaar
        {
            // True only when the license list contains the INTECONAV type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.INTECONAV); }
        }

        /// <summary>
        /// Geeft aan of de koppeling login gegevens vereist
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Lijst met administratie namen
        /// </summary>
        public override List<string> Administraties
        {
            // Only companies of the configured database are listed, sorted by display name, so
            // switching the database changes this list without a rescan.
            get { return administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value).OrderBy(naam => naam).ToList(); }
        }

        /// <summary>
        /// Geeft de naam van het financiële pakket weer
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "Microsoft Navision Galvara"; }
        }

        /// <summary>
        /// Geeft de unieke naam van de pakketkoppeling weer
        /// </summary>
        public override string PakketID
        {
            get { return "MS_Dyn_Nav_Galvara"; }
        }

        /// <summary>
        /// Lees de saldibalans uit in een datatable
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <returns>De saldibalans</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // All four columns are strings, so amounts reach the caller already formatted with the
            // current culture.
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[4] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
            
            // bij balansrekeningen is de bereking anders dan bij winst en verliesrekeningen
            // voor andere economische software wordt debet en credit gescheiden gebruikt, echter in NAV is dit een enkel saldo dat dubbel wordt ingezien
            // de van datum wordt alleen gebruikt bij winst en verliesrekeningen, een balansrekening heeft geen van datum nodig
            string van = jaar.ToString() + "-01-01";

            // Upper date bound is the last day of the period's month. For example, periode 2 and
            // jaar 2024 give "2024-02-29", with van "2024-01-01". periode must be 1 to 12, or
            // DaysInMonth throws ArgumentOutOfRangeException.
            string dit = String.Format("{0}-{1}-{2}", jaar, periode.ToString("00"), DateTime.DaysInMonth(jaar, periode).ToString("00"));

            // Checked before the query is built, because the table prefix comes from the selected
            // company's BedrijfsnaamDB.
            if (AdministratieID == null)
            {
                throw new Exception("Selecteer eerst een administratie");
            }

            // For accounts with Income_Balance 1 the lower bound is the entry's own posting date,
            // so only the upper bound limits them. All other accounts only count entries from 1
            // January. Entries are grouped per account number and name, ordered by account number.
            string sql = String.Format("SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]" +
        "        ,[{0}$G_L Account].[Name] AS [Omschrijving]" +
        "        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo]" +
" FROM   [{0}$G_L Entry]" +
" JOIN   [{0}$G_L Account]" +
" ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_]" +
" WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE\tCONVERT(Datetime, '{2}', 121) END" +
"        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1} 23:59:59', 121)" +
" GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name]" +
" ORDER BY [{0}$G_L Account].[No_]", AdministratieID.BedrijfsnaamDB, dit, van);
            
            // ConnectionString throws when no company is selected or no server is configured. It
            // connects to the configured Database, not to a database chosen per company.
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                
                SqlCommand command = new SqlCommand(sql, conn) { CommandTimeout = SQLTimeout };
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // saldo veld inlezen
                    string saldo = reader[2].ToString();

                    // conversie naar een getal
                    decimal bedrag = 0;
                    // The saldo text was produced by ToString in the current culture, so parsing
                    // with CurrentCulture reads it back. An empty value, which a DBNull gives,
                    // fails the parse.
                    var convert = Decimal.TryParse(saldo, NumberStyles.Any, CultureInfo.CurrentCulture, out bedrag);

                    // foutmelding indien er geen saldo velt gevonden is
                    if (!convert)
                    {
                        // A single unparseable sum stops the whole read, and no partial table is
                        // returned.
                        throw new DBException(new Exception(String.Format("ongeldige conversie van bedrag: {0}", saldo)), "Saldo_Error");
                    }

                    // A positive sum goes to Debet and a negative one to Credit as its absolute
                    // value, each rounded to two decimals (midpoint to even). For example,
                    // -1234.567 gives Debet "0" and Credit "1234.57". Zero balances still get a
                    // row with two "0" values.
                    dt.Rows.Add(new object[] { reader[0].ToString().Trim(), 
                                               reader[1].ToString().Trim(), 
                                               bedrag > 0 ? Math.Round(bedrag, 2).ToString() : "0",
                                               bedrag < 0 ? (Math.Round(bedrag, 2) * -1).ToString() : "0", });
                }
            }
            return dt;
        }

        /// <summary>
        /// Controleer of de pakketkoppeling correct is ingesteld
        /// </summary>
        /// <returns>De afwijkingen</returns>
        public override string Validate()
        {
            // Returns null when the server is set, otherwise a message key.
            string validatiefout = null;

            if (string.IsNullOrEmpty(Server))
            {
                validatiefout = "GeenMSDynamicsNavServer";
            }
            
            return validatiefout;
        }

        #region private methods
        private void GetAdministraties()
        {
            // The whole dictionary is cleared, so a failed scan leaves no companies from an
            // earlier scan.
            administraties.Clear();
            
            try
            {
                // Without a server nothing is scanned, and the company list stays empty.
                if (!string.IsNullOrEmpty(Server))
                {
                    // Poging tot openen default db
                    using (SqlConnection connection = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        connection.Open();

                        // Databases ophalen
                        using (var cmd = new SqlCommand("sp_databases", connection) { CommandTimeout = SQLTimeout })
                        {
                            cmd.CommandType = CommandType.StoredProcedure;

                            // Administraties inlezen
                            using (var reader = cmd.ExecuteReader())
                            {
                                List<string> databases = new List<string>();
                                while (reader.Read())
                                {
                                    string db = reader[0].ToString();
                                    // System databases are skipped by case-insensitive name.
                                    if (!db.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                        !db.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                        !db.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                        !db.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // Each database gets its own handler. A database without a
                                        // readable Company table is logged and skipped, and the
                                        // scan goes on with the next one.
                                        try
                                        {
                                            string bedrijfsnaam = string.Empty;
                                            string administratienummer = string.Empty;
                                            using (SqlConnection con = new SqlConnection(GetConnectionString(Server, db, Username, Password)))
                                            {
                                                if (con.State == ConnectionState.Closed)
                                                {
                                                    con.Open();
                                                }
                                                using (SqlCommand com = new SqlCommand("SELECT * FROM Company", con) { CommandTimeout = SQLTimeout })
                                                using (SqlDataReader read = com.ExecuteReader())
                                                {
                                                    // The database is listed for the form as soon as its
                                                    // Company query runs, even if reading its rows fails
                                                    // later.
                                                    databases.Add(db);
                                                    while (read.Read())
                                                    {
                                                        bedrijfsnaam = read["Name"].ToString().Trim();
                                                        try
                                                        {
                                                            // Reading a column that does not exist throws. The
                                                            // empty catch then leaves the number at its prior
                                                            // value: empty for the first row, otherwise the
                                                            // previous company's number.
                                                            administratienummer = read["Relatienr_"].ToString().Trim();
                                                        }
                                                        catch { }
                                                        var adm = new MS_Dyn_Nav_Administatie { AdministratieNummer = administratienummer, Bedrijfsnaam = bedrijfsnaam, Database = db };
                                                        // If Add throws on a duplicate key, the per-database
                                                        // handler logs it and the remaining companies of
                                                        // that database are dropped.
                                                        administraties.Add(adm, adm.ToString());
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Write(ex);
                                        }
                                    }
                                }
                                // Hands the form the names of every database whose Company table
                                // could be queried.
                                formulier.Databases = databases;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection or enumeration failures are shown with the form as owner and then
                // logged; they are not rethrown.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // When no company is chosen yet, the first listed company of the configured database
            // is preselected.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
        }

        /// <summary>
        /// Returns null when server or database is empty. Credentials come from the Username and
        /// Password properties: SQL login when both are set, otherwise integrated security.
        /// SQLTimeout is used as the connect timeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.PersistSecurityInfo = true;
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                builder.UserID = Username;
                builder.Password = Password;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }
            
            builder.ConnectTimeout = SQLTimeout;
            return builder.ConnectionString;
        }
        #endregion

        /// <summary>
        /// Maps each company key, which carries its database, to its display name. It is shared by
        /// the scan, Administraties and AdministratieID.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
    }
}
