/*
 * Connects to a Navision-style SQL Server database: it lists the companies found in the databases
 * on a configured server and reads general-ledger balances for one period of a fiscal year into a
 * table of account number, description, debit and credit. The settings form is created lazily.
 * When its settings change, the entered credentials are copied back and the company list is
 * rebuilt, which also fills the form's database list. Server and Database come from
 * SettingsDBKoppeling. The selected Administratie is matched against the administraties dictionary
 * to find the company whose table prefix goes into every query. Inlezen first works out the start
 * and exclusive end dates of the period, then sums the ledger entries per account up to that end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Office2010.ExcelAc;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Microsoft_Dynamics_Nav;
using BelvaRix;

namespace ObriZa
{
    public class AlreVia_MS_Dyn_Nav : SQLServerPakketkoppeling
    {

        #region PROPERTIES

        /// <summary>
        /// Cached settings form; null until Formulier is first read, and null again after the form
        /// is disposed.
        /// </summary>
        private ObriZa.Forms.FrmMS_Dyn_Nav formulier;
        
        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get 
            { 
                // Matches on both the display text and the configured Database, so the same text
                // in another scanned database is ignored; null when nothing matches, for example
                // after Database was changed to one without loaded companies.
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Het scherm dat gebruikt wordt om de pakketkoppeling mee te kunnen instellen in de administratiefunctie.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    // Events are wired only when a new form is built, so each form instance is
                    // subscribed once and gets the current credentials to show.
                    formulier = new ObriZa.Forms.FrmMS_Dyn_Nav();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.OnDatabaseChanged += formulier_OnDatabaseChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            // The server is not scanned again here, because Administraties and AdministratieID
            // already filter the existing dictionary by the Database setting.
            AdministratiesChanged();
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {

            // Credentials are copied before GetAdministraties so the database scan connects with
            // the newly entered login.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes the next Formulier read build and wire up a fresh form.
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Both checks run before the string is built, so callers get a readable message
                // instead of a null connection string; the connection itself always targets the
                // configured Database, not a per-company one.
                if (string.IsNullOrEmpty(Administratie)) throw (new Exception("Selecteer eerst een administratie"));
                if (string.IsNullOrEmpty(Server)) throw (new Exception("Er is geen Sql-server opgegeven"));
                else return GetConnectionString(Server, Database, Username, Password);
            }
        }

        private string Server { get { return SettingsDBKoppeling.MS_Dyn_Nav_Server; } }
        private string Database { get { return SettingsDBKoppeling.MS_Dyn_Nav_Database; } }
        /// <summary>
        /// Maps each discovered company to its display text; companies from every scanned database
        /// are kept, and the Database setting filters them when read.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        
        /// <summary>
        /// Of de pakketkoppeling in de huidige situatie mogelijk gebruikt kan worden.
        /// </summary>
        public override bool Beschikbaar
        {
            // Available only when the licence list contains the SJAAKVSNAV licence type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SJAAKVSNAV); }
        }

        /// <summary>
        /// Of de pakketkoppeling her inloggevens nodig heeft om mee te kunnen werken en een loginformulier en verbindt off dient te worden aangemaakt.
        /// </summary>
        public override bool? RequieresLogin { get { return null; } }

        /// <summary>
        /// Een lijst met namen van beschikbare administraties van het exportpakket
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Only companies of the configured Database, sorted by display text.
                var admin =administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
                return admin.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// De naam van het pakket waarvan de koppling gemaakt wordt.
        /// </summary>
        public override string FinancieelPakket { get { return "Microsoft Navision AlreVia"; } }

        /// <summary>
        /// De PakketID van de huidige pakketkoppeling.
        /// </summary>
        public override string PakketID {  get { return "AlreVia_MS_Dyn_Nav"; } }
        #endregion PROPERTIES

        #region FUNCTIONS
       
        /// <summary>
        /// Inlezen mutaties in DataTable
        /// </summary>
        /// <param name="Periode">De periode waarvan wordt ingelezen</param>
        /// <param name="Jaar">Het boekjaar</param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // All four columns hold strings; an amount lands as a positive rounded number in
            // either Debet or Credit, with "0" in the other.
            var dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
            // Checked before any date work, so no query is built without a company table prefix.
            if (AdministratieID == null) throw (new Exception("Selecteer eerst een administratie"));

            DateTime? periodeVan = null;
            DateTime? periodeTm = null;

            // counter numbers the periods of the requested fiscal year; it stays 0 until the row
            // after a New Fiscal Year row dated in jaar.
            int counter = 0;
            bool activeYear = false;
            // Keeps the last period start read, which the extrapolation below builds on.
            DateTime startingDate = DateTime.MinValue;

            // For 2018 the dates come from the calendar, not the period table: start on 1 January,
            // end on the day after the last day of month periode + StartPeriode. Example: periode
            // 3 with StartPeriode 11 gives month 14, so year 2019 month 2 and periodeTm
            // 2019-03-01.
            if (jaar == 2018)
            {
                int year = jaar;
                int month = periode + KlantRelatie.StartPeriode;
                if (month > 12) 
                {
                    year = year + 1;
                    month = month - 12;
                }

                periodeVan = new DateTime(jaar, 1, 1);
                periodeTm = new DateTime(year, month, DateTime.DaysInMonth(year, month)).AddDays(1);
            }
            else
            {
                // Reads periods from the year before to the year after, oldest first, so the New
                // Fiscal Year row and the start of the following period are both in the result.
                var query = string.Format("SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", AdministratieID.BedrijfsnaamDB, jaar + -1, jaar + 1);

                try
                {
                    using (SqlConnection sqlconn = new SqlConnection(ConnectionString))
                    {
                        sqlconn.Open();
                        SqlCommand sqlcmd = new SqlCommand(query, sqlconn) { CommandTimeout = SQLTimeout };
                        SqlDataReader sqlreader = sqlcmd.ExecuteReader();

                        while (sqlreader.Read())
                        {
                            startingDate = Convert.ToDateTime(sqlreader[0]);
                            // At this point activeYear still holds the previous row's flag. Trace
                            // for jaar 2024 with monthly periods: 2024-01-01 (new year) sets
                            // periodeVan, 2024-02-01 becomes counter 1, so periode 1 ends at
                            // 2024-02-01 and periode 12 ends at 2025-01-01.
                            if (counter > 0 || (activeYear && startingDate.Year == jaar)) counter++;
                            if (counter == periode) periodeTm = startingDate;
                          
                            activeYear = Convert.ToBoolean(sqlreader[1]);

                            // Only before counting starts, so a New Fiscal Year row for the next
                            // year does not move the start.
                            if (activeYear && counter == 0) periodeVan = startingDate;
                        }
                        sqlconn.Close();
                    }

                    // periodeTm is the start of the period after the requested one; when that row
                    // is missing but the requested period was the last one read, its end is
                    // derived from its start date.
                    if (!periodeTm.HasValue)
                    {
                        //Als de laatste periode niet berekend kan worden vanuit de periodetabel de periode vanaf startdatum + periodelengte opnieuw bepalen vanuit de laatst gelezen periodeTm..
                        if (counter > 0 && counter == periode - 1)
                        {
                            // Example: a quarterly setup whose last row read starts 2024-10-01
                            // gives periodeTm 2025-01-01.
                            switch (KlantRelatie.AantalPeriodes.Key)
                            {
                                case (int)PeriodeTypes.KWARTAAL: periodeTm = startingDate.AddMonths(3); break;
                                case (int)PeriodeTypes.MAND: periodeTm = startingDate.AddMonths(1); break;
                                case (int)PeriodeTypes.PER_4WEKEN: periodeTm = startingDate.AddDays(28); break;
                                // Unknown period types end up returning an empty table at the
                                // MinValue check below.
                                default: periodeTm = DateTime.MinValue; break;
                            }
                        }
                        else throw (new DBException(new Exception(String.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode"));

                        if (!periodeVan.HasValue) throw (new DBException(new Exception(String.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar"));
                    }
                }
                catch (Exception ex)
                {
                    // Every failure in the block, including the DBExceptions thrown above, reaches
                    // the caller wrapped again with the Bepalen_Periode context.
                    throw (new DBException(ex, "Bepalen_Periode"));
                }
            }

            // MinValue marks a period that could not be extrapolated; no balances are read then.
            if (periodeTm.Value == DateTime.MinValue) return dt;

            //Bepalen saldi a.d.h.v. Saldibalans
            var queryS = string.Format("SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]        ,[{0}$G_L Account].[Name] AS [Omschrijving]        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] FROM   [{0}$G_L Entry] JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name] ORDER BY [{0}$G_L Account].[No_]", AdministratieID.BedrijfsnaamDB, periodeTm.Value.AddDays(-1), periodeVan.Value);

            // queryS sums entries per account up to the end of the day before periodeTm. Accounts
            // with Income_Balance 1 compare the posting date with itself, so all their earlier
            // entries count; other accounts only count from periodeVan.
            using (SqlConnection sqlconn = new SqlConnection(ConnectionString))
            {
                sqlconn.Open();

                SqlCommand sqlcmd = new SqlCommand(queryS, sqlconn) { CommandTimeout = SQLTimeout };

                SqlDataReader sqlreader = sqlcmd.ExecuteReader();

                while (sqlreader.Read())
                {
                    var s = sqlreader[2].ToString();
                    var bedrag = new decimal(0);

                    // The reader turns the sum into text with the current culture and it is parsed
                    // back with the same culture; text that cannot be parsed stops the whole read
                    // with Saldo_Error.
                    if (!decimal.TryParse(s,NumberStyles.Any, CultureInfo.CurrentCulture,out bedrag)) 
                    {
                        throw new DBException(new Exception(String.Format("ongeldige conversie van bedrag: {0}", s)), "Saldo_Error");
                    }

                    // Example: a sum of -1234.567 gives Debet "0" and Credit "1234.57"; Math.Round
                    // rounds midpoints to even, so 2.345 becomes 2.34. Accounts with a zero sum
                    // are still added.
                    dt.Rows.Add(sqlreader[0].ToString().Trim(), sqlreader[1].ToString().Trim(), bedrag > 0 ? Math.Round(bedrag,2).ToString() : "0", bedrag < 0 ? (Math.Round(bedrag,2) * -1).ToString() : "0" );
                }
            }

            return dt;
        }

        /// <summary>
        /// Wordt aangeroepen vóór het importeren van de mutaties. 
        /// Hier kan gecontroleerd worden of er alle gegevens aanwezig zijn om te kunnen kunnen.
        /// </summary>
        /// <returns>Een foutmelding indien er problemen zijn</returns>
        public override string Validate()
        {
            string foutmelding = null;
            // Only the Server setting is checked; null means no problem was found.
            if (string.IsNullOrEmpty(Server)) foutmelding = "GeenMSDynamicsNavServer";
            return foutmelding;
        }

        /// <summary>
        /// Ophalen van administraties uit database van externe pakket en aanmaken in -interne- SettingsDB
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared first so each scan replaces the list; if the scan fails it stays empty or
            // partly filled.
            administraties.Clear();
            try
            {
                // Without a server nothing is scanned, and the dictionary stays empty.
                if (!string.IsNullOrEmpty(Server))
                {
                    // Connects to master only to list the server's databases through sp_databases.
                    using (SqlConnection sqlconn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        sqlconn.Open();

                        SqlCommand sqlcmd = new SqlCommand("sp_databases", sqlconn) { CommandTimeout = SQLTimeout };
                        sqlcmd.CommandType = CommandType.StoredProcedure;

                        SqlDataReader sqlreader = sqlcmd.ExecuteReader();

                        List<string> l_databases = new List<string>();

                        while (sqlreader.Read())
                        {
                            string DbName = sqlreader[0].ToString();
                            // System databases are skipped before any company lookup is tried.
                            if (!DbName.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !DbName.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !DbName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !DbName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)
                                )
                            {
                                // Each database is probed on its own connection; a failure is
                                // logged and the scan moves on, so a database without a Company
                                // table does not stop the rest.
                                try
                                {
                                    string companyName = string.Empty;
                                    string relationNr = string.Empty;

                                    using (SqlConnection sqlconn2 = new SqlConnection(GetConnectionString(Server, DbName, Username, Password)))
                                    {
                                        if (sqlconn2.State == ConnectionState.Closed) sqlconn2.Open();
                                        SqlCommand sqlcmd2 = new SqlCommand("SELECT * FROM Company", sqlconn2) { CommandTimeout = SQLTimeout };
                                        using (SqlDataReader sqlreader2 = sqlcmd2.ExecuteReader())
                                        {
                                            // A database is listed only after its Company query
                                            // has run, so the form shows only databases that
                                            // answered that query.
                                            l_databases.Add(DbName);

                                            while (sqlreader2.Read())
                                            {
                                                companyName = sqlreader2["Name"].ToString();
                                                try
                                                {
                                                    // When this column cannot be read, the exception is
                                                    // ignored and relationNr keeps its previous value,
                                                    // which is empty for the first company.
                                                    relationNr = sqlreader2["Relatienr_"].ToString().Trim();
                                                }
                                                catch { }

                                                var admin = new MS_Dyn_Nav_Administatie(){ AdministratieNummer = relationNr, Bedrijfsnaam = companyName, Database = DbName};
                                                administraties.Add(admin, admin.ToString());
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                                }
                            }
                        }
                        //Metadatabase toevoegen aan formulier.
                        formulier.Databases = l_databases;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure of the whole scan shows a warning owned by the settings form, which
                // Formulier creates if needed, and is logged.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Selects the first loaded administration of the configured database only when none is
            // chosen yet; the dictionary order is not guaranteed to be sorted.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie)) 
            {
                Administratie = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value).FirstOrDefault(); 
            }
        }

        /// <summary>
        /// Returns null when server or database is empty, so callers get no connection string
        /// rather than an exception.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }
            else
            {
                var sqlBuilder = new SqlConnectionStringBuilder();
                sqlBuilder.DataSource = server;
                sqlBuilder.InitialCatalog = database;
                sqlBuilder.PersistSecurityInfo = true;

                // Credentials come from the Username and Password properties: both set gives a SQL
                // login, otherwise integrated Windows security is used.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    sqlBuilder.UserID = Username;
                    sqlBuilder.Password = Password;
                }
                else
                {
                    sqlBuilder.IntegratedSecurity = true;
                }

                // The same SQLTimeout value limits both opening the connection and running the
                // commands.
                sqlBuilder.ConnectTimeout = SQLTimeout;

                return sqlBuilder.ConnectionString;
            }
        }

        #endregion Functions

    }
}
