/*
 * Reads general-ledger balances for Microsoft Dynamics NAV companies on a configured SQL Server.
 * Formulier builds the settings form lazily with the stored credentials. A settings change copies
 * the credentials back, and GetAdministraties scans each non-system database for a Bedrijf table,
 * filling the company dictionary and the form's database list. A database change only re-notifies,
 * because Administraties and AdministratieID filter by the Database setting. Inlezen resolves the
 * selected company and finds the fiscal-year start and the next period's start in Accounting
 * Period. It then sums G/L entries up to the day before that start.
 */
using System.Collections.Generic;
using ObriZa.Microsoft_Dynamics_Nav;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data.Common;
using BelvaRix;
using System.Globalization;

namespace ObriZa
{
    public class TorbeFen_MS_Dyn_Nav : SQLServerPakketkoppeling
    {
        private Forms.FrmMS_Dyn_Nav formulier;

        /// <summary>
        /// Maps each company found to its display text from ToString. Lookups by that text also
        /// match on Database, so companies of other databases are ignored.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get {
                // Finds the entry whose display text equals Administratie and whose database is
                // the configured one, yielding the default value when none matches. Inlezen
                // dereferences the result to get the company name.
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmMS_Dyn_Nav();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);
                    // The form starts with the stored credentials so they can be edited there and
                    // written back on a settings change.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            // No rescan is needed: the dictionary holds companies of all scanned databases, and
            // Administraties filters on the current Database setting.
            AdministratiesChanged();
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials are copied before the scan because GetConnectionString reads the
            // Username and Password properties.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Both checks throw plain exceptions. Database is not checked here, and
                // GetConnectionString returns null when it is empty.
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
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Nav_Server;
            }
        }

        private string Database
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Nav_Database;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.IVGRPMSNAV);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                var query = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
                return query.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Navision IV Groep";
            }
        }

        public override string PakketID
        {
            get
            {
                return "TorbeFen_MS_Dyn_TorbeFen_Nav";
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // initialize the grootboekschematable
            DataTable groottabel = new DataTable();
            groottabel.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(System.String)),
                new DataColumn("Omschrijving", typeof(System.String)),
                new DataColumn("Debet", typeof(System.String)),
                new DataColumn("Credit", typeof(System.String))
            });


            // zoek de begindatum van de periode
            string sql = string.Format("SELECT [Starting Date]" +
                    "        ,[New Fiscal Year] " +
                    "FROM   [{0}$Accounting Period] " +
                    "WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} " + 
                    "ORDER BY [Starting Date] ", AdministratieID.Bedrijfsnaam.Replace(".","_").Replace("]", "]]"), jaar-1, jaar+1);

            // The query above lists the company's Accounting Period rows from jaar-1 to jaar+1,
            // ordered by start date. Dots in the company name become underscores and closing
            // brackets are doubled so it fits the bracketed table name.
            DateTime? periodebegin = null;
            DateTime? boekjaarbegin = null;
            // perCount counts periods of jaar. Counting starts on the row right after one flagged
            // New Fiscal Year, since newFY still holds the previous row's flag, provided that row
            // falls in jaar; it then continues on every later row. Example: with rows on each
            // month's first day and January flagged, February gets perCount 1 and March gets 2. So
            // periode 2 sets periodebegin to March 1, the start of the period after the one
            // requested.
            int perCount = 0;
            bool newFY = false;
            DateTime fromdate = DateTime.MinValue;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.CommandTimeout = SQLTimeout;

                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        
                        fromdate = Convert.ToDateTime(reader[0]);
                        if (perCount > 0 || (newFY && fromdate.Year == jaar))
                        {
                            perCount++;
                        }

                        if (perCount == periode)
                        {
                            periodebegin = fromdate;
                        }
                        
                        newFY = Convert.ToBoolean(reader[1]);
                        // Each flagged row seen before counting starts overwrites boekjaarbegin,
                        // so it ends as the last fiscal-year start before the counted periods.
                        if (newFY && perCount==0)
                        {
                            boekjaarbegin = fromdate;
                        }
                    }
                    connection.Close();
                }
                

                // controleer resultaat van query
                if (!periodebegin.HasValue)
                {
                    // probeer de datum van de vorige periode te achterhalen
                    if (perCount > 0 && perCount == periode - 1)
                    {
                        // The table ended one period short, so the last start date read belongs to
                        // the requested period. The next start is estimated from the period type:
                        // 3 months, 1 month or 28 days later, and DateTime.MinValue for any other
                        // type.
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL: periodebegin = fromdate.AddMonths(3); break;
                            case (int)PeriodeTypes.MAND: periodebegin = fromdate.AddMonths(1); break;
                            case (int)PeriodeTypes.PER_4WEKEN: periodebegin = fromdate.AddDays(28); break;
                            default: periodebegin = DateTime.MinValue; break;

                        }
                    }
                    else
                    {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                    if (!boekjaarbegin.HasValue)
                    {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }

            catch (Exception ex)
            {
                // Every failure in this block, including the DBExceptions thrown above, is wrapped
                // again under Bepalen_Periode.
                throw new DBException(ex, "Bepalen_Periode");
            }


            // haal het saldo op
            string sql2 = string.Format("SELECT [G_L Account].[No_] AS [GrootboekNr]" +
                    "        ,[G_L Account].[Name] AS [Omschrijving]" +
                    "        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] " +
                    "FROM   [{0}$G_L Entry] " +
                    "JOIN   [{0}$G_L Account] AS [G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [G_L Account].[No_] " +
                    "WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [G_L Account].[Income_Balance] " +
                    "WHEN 1 THEN [{0}$G_L Entry].[Posting Date] " +
                    "ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END " + 
                    "        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) " +
                    "GROUP BY [G_L Account].[No_], [G_L Account].[Name] " +
                    "ORDER BY [G_L Account].[No_]", AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"), periodebegin.Value.AddDays(-1), boekjaarbegin.Value);

            // The saldo query above groups G/L entries per account up to 23:59:59 on the day
            // before periodebegin, which is the last day of the requested period. For accounts
            // with Income_Balance 1, the lower bound compares Posting Date with itself and so
            // never filters. All other accounts only count entries from boekjaarbegin on.
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sql2, connection);
                command.CommandTimeout = SQLTimeout;

                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string s = reader[2].ToString();
                    decimal dec = 0;
                    // Amounts are parsed with NumberStyles.Any and the current culture. An amount
                    // that still fails to parse aborts the whole read with Saldo_Error instead of
                    // being skipped.
                    if (!decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out dec))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", s)), "Saldo_Error");
                    }

                    // Amounts are rounded to two decimals; positive ones go to Debet and negative
                    // ones, negated, to Credit. For example, -12.345 rounds to -12.34 and gives
                    // Credit "12.34". A zero balance still yields a row with both columns "0".
                    groottabel.Rows.Add(new object[] {
                        reader[0].ToString().Trim(),
                        reader[1].ToString().Trim(),
                        (dec > 0 ? Math.Round(dec, 2).ToString() : "0"),
                        (dec < 0 ? (Math.Round(dec, 2) * -1).ToString() : "0")
                    });
                }
                connection.Close();
            }
           
            return groottabel;
        }

        /// <summary>
        /// Validation of the dlalog settings
        /// </summary>
        /// <returns>resourceid with error message</returns>
        public override string Validate()
        {
            string result = null;

            // Only the server name is checked; neither connectivity nor the selected company is
            // tested here.
            if (string.IsNullOrEmpty(Server))
            {
                result = "GeenMSDynamicsNavServer";
            }

            return result;
        }

        

        /// <summary>
        /// Obtains admnistration data from the servers' databases.
        /// </summary>
        private void GetAdministraties()
        {
            // The dictionary is cleared up front, so a failed scan leaves only the companies added
            // before the failure.
            administraties.Clear();
            try
            {
                // connect to master database to get a list of all databases
                if (!string.IsNullOrEmpty(Server))
                {
                    // The master database is opened with the same credentials to run sp_databases,
                    // whose first column is the database name. The four system databases are
                    // skipped case-insensitively.
                    var masterConnection = new SqlConnection(GetConnectionString(Server, "master", Username, Password));
                    masterConnection.Open();
                    // haal een lijst met databases op
                    SqlCommand command = new SqlCommand("sp_databases", masterConnection);
                    command.CommandTimeout = SQLTimeout;
                    command.CommandType = CommandType.StoredProcedure;
                    SqlDataReader reader = command.ExecuteReader();
                    List<string> databases = new List<string>();
                    while (reader.Read())
                    {
                        string db = reader[0].ToString();
                        if (!db.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                            !db.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !db.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                            !db.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            try
                            {
                                // controlleer de database op administratieve data
                                string adminnaam = string.Empty;
                                string adminnr = string.Empty;
                                // A database counts as a company store when the SELECT on Bedrijf
                                // succeeds. It is added to the list before any rows are read, so
                                // an empty Bedrijf table still lists the database. Any failure
                                // here is logged, and only that database is skipped.
                                using (var userconnection = new SqlConnection(GetConnectionString(Server, db, Username, Password)))
                                {
                                    if (userconnection.State == ConnectionState.Closed) 
                                        userconnection.Open();
                                    var usercommand = new SqlCommand("SELECT * FROM Bedrijf", userconnection);
                                    usercommand.CommandTimeout = SQLTimeout;
                                    var userreader = usercommand.ExecuteReader();
                                    databases.Add(db);
                                    while (userreader.Read())
                                    {        
                                        adminnaam = userreader["Naam"].ToString().Trim();
                                        try
                                        {
                                            // Code is read separately so that a missing column
                                            // does not lose the row; adminnr then keeps the value
                                            // it already had.
                                            adminnr = userreader["Code"].ToString().Trim();
                                        }
                                        catch { }
                                    
                                        MS_Dyn_Nav_Administatie admin = new MS_Dyn_Nav_Administatie
                                        {
                                            AdministratieNummer = adminnr,
                                            Bedrijfsnaam = adminnaam,
                                            Database = db
                                        };
                                        administraties.Add(admin, admin.ToString());
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Write(ex);
                            }
                        }
                    }
                    // Only databases whose Bedrijf query ran are offered on the form.
                    formulier.Databases = databases;
                }
            }
            catch (Exception ex)
            {
                // Using Formulier as the owner creates the form if none exists; the error is also
                // logged.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // If nothing is selected yet, the first company of the chosen database is selected so
            // that Administratie is never empty while that database has companies.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
            
        }

        /// <summary>
        /// Gets the connection string to connect to a database
        /// </summary>
        private string GetConnectionString(string server, string database, string username=null, string password=null)
        {
            // Without both a server and a database, no connection string is built and null is
            // returned.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }
            SqlConnectionStringBuilder build = new SqlConnectionStringBuilder();
            build.DataSource = server;
            build.InitialCatalog = database;
            build.PersistSecurityInfo = true;
            // The Username and Password properties decide the login. When both are non-empty, SQL
            // Server authentication is used; otherwise integrated Windows security is used.
            if(!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password)) 
            {
                build.UserID = Username;
                build.Password = Password;
            }
            else
            {
                build.IntegratedSecurity = true;
            }
            // The connection timeout uses the same SQLTimeout as the command timeouts.
            build.ConnectTimeout = SQLTimeout;
            return build.ConnectionString;
        }
    }
}
