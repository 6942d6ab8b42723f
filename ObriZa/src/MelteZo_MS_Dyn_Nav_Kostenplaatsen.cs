/*
 * Reads a trial balance per G/L account and global dimension value from a Microsoft Dynamics NAV
 * SQL Server database. GetAdministraties scans every non-system database on the server for a
 * Company table, passes the databases that answered to the form and stores each company in
 * administraties. The configured database then limits which companies are listed and which one
 * AdministratieID resolves. Inlezen first reads the company's Accounting Period table to find
 * where the requested period ends and where the fiscal year starts. It then sums G/L entries up to
 * that end, splits each sum into debit and credit, and puts the company name with escaping into
 * every table name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using System.Linq;

namespace ObriZa
{
    public class MelteZo_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Created on first access of Formulier and set back to null when the form is disposed.
        /// </summary>
        private FrmMS_Dyn_Nav_Kostenplaatsen formulier;
        /// <summary>
        /// Keys hold the company name, relation number and database; values hold the key's ToString
        /// label, which is what gets listed and selected.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie , string> administraties = new Dictionary<MS_Dyn_Nav_Administatie , string>();

        /// <summary>
        /// Finds the company key from the chosen label and the configured database. This is null
        /// when nothing matches, and Inlezen then asks for a company to be selected.
        /// </summary>
        protected MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // Both the label and the database must match, so the same label found in another
                // database is ignored.
                var result = administraties.Where((admin) => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select((admin) => admin.Key).FirstOrDefault();
                return result;
            }
        }

        /// <summary>
        /// Creates the form on first use, hooks its events, fills in the credentials and offers the
        /// dimension choices 1 and 2.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav_Kostenplaatsen();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // A database change only notifies listeners, because Administraties filters by
                    // the configured database each time it is read.
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);

                    //Settings
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;

                    //Disminsies
                    formulier.Diminsie.Items.Clear();
                    // Dimension choices 1 and 2 are put into the "Global Dimension {n} Code" column
                    // name in the ledger query.
                    formulier.Diminsie.Items.Add("1");
                    formulier.Diminsie.Items.Add("2");
                }

                return formulier;
            }
        }

        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// The credentials are copied before GetAdministraties because it scans the server with
        /// them; listeners are notified after the list has been rebuilt.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Throws when no company is selected or no server is set; otherwise it connects to the
        /// configured database.
        /// </summary>
        protected string ConnectionString
        {
            get
            {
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

        protected string Server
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

        /// <summary>
        /// True only when the licence list contains EDELTPNAV.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return (from t in SettingsDBKoppeling.Licentie where ((t.Equals(SettingsDBKoppeling.LicentieType.EDELTPNAV))) select t).Any<SettingsDBKoppeling.LicentieType>();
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
                // Only companies from the configured database are listed, sorted by label.
                var adminlist = from admin in administraties where admin.Key.Database.Equals(Database) select admin.Value ;
           
                return (from a in adminlist orderby a select a).ToList();
            }
        }

        public override string FinancieelPakket { get { return "Microsoft Navision MelteZo"; } }
        public override string PakketID { get { return "MelteZo_MS_Dyn_Nav"; } }

        /// <summary>
        /// Returns one row per G/L account and global dimension value, cumulative up to the end of
        /// the requested period, with debit and credit as strings.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable saldibalans = new DataTable();
            saldibalans.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            if (AdministratieID == null)
            {
                throw new Exception("Selecteer eerst een administratie");
            }

            // Reads the periods that start in the years jaar-1 to jaar+1, in date order, so that
            // the fiscal year start before the requested year's periods is found. In the company
            // name, "." becomes "_" and "]" is doubled to fit the bracketed table name.
            var mydatestring = string.Format("SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"), jaar-1 , jaar+1 );

            // startPeriode ends up as the start of the period after the requested one; the ledger
            // query later reads up to the day before it.
            DateTime? startPeriode = null; // null = af te leiden
            DateTime? startJaar = null; //null = niet nodig
            int periodeIndex = 0;
            bool nieuwFiscaalJaar = false;
            DateTime currentDate = DateTime.MinValue;

            try
            {
                using (var connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();
                    var command = new SqlCommand(mydatestring, connection);
                    command.CommandTimeout = SQLTimeout;
                    var reader = command.ExecuteReader();

                    while (reader.Read()) //loop records
                    {
                        currentDate = Convert.ToDateTime(reader[0]);
                        // Counting starts at the row after a New Fiscal Year row, because
                        // nieuwFiscaalJaar still holds the previous row's flag, and only when that
                        // row lies in jaar. With calendar months for 2024, Jan 2024 is flagged,
                        // Feb 2024 becomes index 1 and Jan 2025 becomes index 12. So periode 12
                        // gets startPeriode Jan 2025.
                        if (periodeIndex > 0 || (nieuwFiscaalJaar && currentDate.Year == jaar))
                        {
                            periodeIndex++;
                        }

                        if (periodeIndex == periode)
                        {
                            startPeriode = currentDate;
                        }

                        nieuwFiscaalJaar = Convert.ToBoolean(reader[1]); //selecteer de start van een nieuw jaar

                        // Each flagged row seen before counting starts overwrites startJaar, so it
                        // ends as the start of the requested fiscal year.
                        if (nieuwFiscaalJaar && periodeIndex == 0)
                        {
                            startJaar = currentDate; //dit is de startdatum van het fiscale jaar
                        }
                    }
                    connection.Close();
                }

                //controleer of we een startPeriode hebben en anders leiden we deze af
                if (!startPeriode.HasValue)
                {
                    if (periodeIndex > 0 && periodeIndex == periode - 1)
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL: startPeriode = currentDate.AddMonths(3); break;
                            case (int)PeriodeTypes.MAND: startPeriode = currentDate.AddMonths(1); break;
                            case (int)PeriodeTypes.PER_4WEKEN: startPeriode = currentDate.AddDays(28); break;
                            default: startPeriode = DateTime.MinValue; break;
                        }
                    }
                    else
                    {
                        // Thrown inside the try, so the catch below wraps it in a second
                        // DBException.
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }

                    //Controleer start jaar, moet gezet zijn in de vorige stap
                    if (!startJaar.HasValue)
                    {
                        // Checked only on the derived path.
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }

            }
            catch (Exception e)
            {
                throw new DBException(e, "Bepalen_Periode");
            }

            // Placeholders are {0} the company, {1} the last day included, {2} the fiscal year
            // start and {3} the dimension number. Accounts with Income_Balance 1 get no lower date
            // bound; all other accounts are summed from the fiscal year start. Only entries whose
            // posting time has hour 0 are counted.
            var cmd = @"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr] 
       ,[{0}$G_L Account].[Name] AS [Omschrijving] 
       ,[{0}$G_L Entry].[Global Dimension {3} Code] AS [Kostenplaatscode] 
       ,[{0}$Dimension Value].[Name] AS [Kostenplaatsomschrijving] 
       ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] 
FROM   [{0}$G_L Entry] WITH (NOLOCK) 
JOIN   [{0}$G_L Account] WITH (NOLOCK) ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] 
LEFT JOIN [{0}$Dimension Value] WITH (NOLOCK) ON [{0}$G_L Entry].[Global Dimension {3} Code] = [{0}$Dimension Value].[Code] AND [{0}$Dimension Value].[Global Dimension No_] = {3} 
WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END 
       AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) 
       AND DATEPART(hh, [{0}$G_L Entry].[Posting Date]) = 0 GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], [{0}$G_L Entry].[Global Dimension {3} Code], [{0}$Dimension Value].[Name] 
ORDER BY [{0}$G_L Account].[No_], [{0}$G_L Entry].[Global Dimension {3} Code]";

            int dimensie;
            // When the box text is not a number, dimensie stays 0 and the query refers to "Global
            // Dimension 0 Code".
            int.TryParse(this.formulier.Diminsie.Text, out dimensie);

            // Because startPeriode is the next period's start, subtracting one day gives the last
            // day of the requested period. For example, Feb 1 2024 becomes '2024-01-31 23:59:59'.
            var query = string.Format(cmd, AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"), startPeriode.Value.AddDays(-1) , startJaar.Value , dimensie );

            // This second query runs outside the try above, so its connection and SQL errors are
            // not wrapped in a DBException.
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                var command = new SqlCommand(query, connection);
                command.CommandTimeout =SQLTimeout;
                var reader = command.ExecuteReader();
                while (reader.Read()) //loop records
                {
                    string saldoString =  reader[4].ToString();
                    var saldo = decimal.Zero;
                    if (!decimal.TryParse(saldoString, NumberStyles.Any, CultureInfo.CurrentCulture, out saldo))
                    {
                        throw new DBException(new Exception(String.Format("ongeldige conversie van bedrag: {0}", saldoString)), "Saldo_Error");
                    }
                    // A positive saldo goes to Debet and a negative one to Credit, each rounded to
                    // two decimals. For example, -80.456 gives Debet "0" and Credit "80.46"; zero
                    // gives "0" in both columns.
                    saldibalans.Rows.Add(reader[0].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), reader[3].ToString().Trim(), saldo > 0 ? Math.Round(saldo, 2).ToString() : "0", saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0");
                }
            }

            return saldibalans;
        }

        /// <summary>
        /// Returns an error code when no NAV server is configured, otherwise null.
        /// </summary>
        public override string Validate()
        {
            string foutCode = null;

            //Test algemene settings
            if (string.IsNullOrEmpty(Server ))
            {
                foutCode = "GeenMSDynamicsNavServer";
            }

            return foutCode;
        }

        /// <summary>
        /// Connects to master to list the databases, then opens each non-system database to read
        /// its Company table, rebuilding administraties and the form's database list.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                // Without a server the list stays empty and the form's databases are left
                // unchanged.
                if (!string.IsNullOrEmpty(Server))
                {

                    using (var connection = new SqlConnection(GetConnectionString(Server , "master" , Username, Password )))
                    {
                        //Forceer Een connectie
                        connection.Open();
                        var command = new SqlCommand("sp_databases", connection);
                        command.CommandTimeout = SQLTimeout;
                        command.CommandType = CommandType.StoredProcedure;
                        var reader = command.ExecuteReader();

                        //Verzamel alle databases
                        var databases = new List<string>();
                        while (reader.Read()) //loop records
                        {
                            var database = reader[0].ToString();
                            // The SQL Server system databases are skipped.
                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    var adminName = string.Empty;
                                    var administration = string.Empty;

                                    var cmd = @"SELECT * FROM Company";
                                    // A new connection per database, disposed after use.
                                    // Databases without a Company table, or without access, fail
                                    // here and are only logged.
                                    using (var adminConnection = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                                    {
                                        if (adminConnection.State == ConnectionState.Closed)
                                        {
                                            adminConnection.Open();
                                        }

                                        var adminCommand = new SqlCommand(cmd, adminConnection);
                                        adminCommand.CommandTimeout = SQLTimeout;
                                        var adminReader = adminCommand.ExecuteReader();

                                        // A database is added only after its Company query has
                                        // run, so the form lists only databases with a readable
                                        // Company table.
                                        databases.Add(database);
                                        while (adminReader.Read())
                                        {
                                            adminName = adminReader["Name"].ToString().Trim();
                                            try
                                            {
                                                // When the table has no Relatienr_ column, the
                                                // lookup throws and the relation number stays empty.
                                                administration = adminReader["Relatienr_"].ToString().Trim();
                                            }
                                            catch
                                            {
                                                //Do Nothing just let adminstration empty
                                            }

                                            var administration2 = new MS_Dyn_Nav_Administatie { AdministratieNummer = administration, Bedrijfsnaam = adminName, Database = database };
                                            administraties.Add(administration2, administration2.ToString());
                                        }
                                    }

                                }
                                catch (Exception exc)
                                {
                                    // A failing database is logged and skipped, and the scan
                                    // continues with the next one.
                                    Logger.Write(exc);
                                }

                            }
                        }

                        // Run from the form's settings event, so the form exists at this point.
                        formulier.Databases = databases;
                    }
                }

            }
            catch (Exception e)
            {
                // Errors on the master connection appear as a warning over the form; reading
                // Formulier creates the form if needed.
                MessageBox.Show(Formulier, e.Message , "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(e);
            }

            // The default comes from the filtered, sorted list, so it is the alphabetically first
            // company in the configured database.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First<string>();
            }
        }

        /// <summary>
        /// Returns null when the server or the database is empty. The credentials come from the
        /// Username and Password properties: a SQL login when both are set, otherwise integrated
        /// security.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }

            SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder();
            connectionStringBuilder.DataSource = server;
            connectionStringBuilder.InitialCatalog = database;

            connectionStringBuilder.PersistSecurityInfo = true;

            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                connectionStringBuilder.UserID = Username;
                connectionStringBuilder.Password = Password;
            }
            else
            {
                //Integrated Security 
                connectionStringBuilder.IntegratedSecurity = true;
            }

            connectionStringBuilder.ConnectTimeout = SQLTimeout;

            return connectionStringBuilder.ConnectionString;
        }

    }
}
