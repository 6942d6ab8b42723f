/*
 * Connects the cost-centre package link to a Microsoft Dynamics NAV SQL Server database. It finds
 * databases and companies, lets the user pick one through a settings form, and reads ledger
 * balances per account, cost centre and cost carrier for a period. Formulier creates the settings
 * form on first read, and that form supplies server, database, credentials and dimension codes, so
 * it must exist before Server, Database, ConnectionString or Inlezen are used. Saving settings
 * reloads the administraties dictionary through GetAdministraties; its display strings are what
 * Administratie holds, and AdministratieID maps that string back to a company. Inlezen first fixes
 * a date range from NAV's accounting periods, lets the customer's own period table override it,
 * then runs one aggregation query.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using BelvaRix;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
    /// <summary>
    /// Koppeling naar MS Dynamics NAV Melbelor kostenplaatsen
    /// </summary>
    public class Melbelor_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Created on the first read of Formulier and set back to null when disposed; Server,
        /// Database and the dimension codes are read straight from it, so those members need the
        /// form to exist.
        /// </summary>
        private FrmMS_Dyn_Nav_Melbelor_Kostenplaatsen formulier;

        #region Public overrides
        /// <summary>
        /// Actieve administratie
        /// </summary>
        protected MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // Finds the company whose display string equals the selected Administratie and
                // whose Database is the current one; FirstOrDefault gives null when nothing
                // matches, for example right after the database was switched.
                return administraties
                    .Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database))
                    .Select(admin => admin.Key)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Geeft het formulier terug
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // Handlers are attached once per form instance, and the stored credentials are
                // copied in so the form opens showing the current login.
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav_Melbelor_Kostenplaatsen();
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
        /// The dictionary is not reloaded here; Administraties filters the loaded entries by the
        /// new Database each time it is read.
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Credentials are copied back before GetAdministraties because the connection strings it
        /// builds read Username and Password; only after the reload is the change announced.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the field makes the next Formulier read build a new form instead of returning
        /// the disposed one.
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// ConnectionString tot de database
        /// </summary>
        protected string ConnectionString
        {
            get
            {
                // Administratie and Server are checked here, but an empty Database is not;
                // GetConnectionString then returns null.
                if (string.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");

                if (string.IsNullOrEmpty(Server))
                    throw new Exception("Er is geen Sql-server opgegeven");

                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        /// <summary>
        /// Server tot de database
        /// </summary>
        protected string Server
        {
            get
            {
                return formulier.SQLServer;
            }
        }

        private string Database
        {
            get
            {
                return formulier.Database;
            }
        }

        /// <summary>
        /// Bepalen of de pakketkoppeling beschikbaar is
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // The link counts as available only when the license list contains NOLDUSNAV.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.NOLDUSNAV);
            }
        }

        /// <summary>
        /// Geeft aan dat inloggen verplicht is
        /// </summary>
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Geeft een lijst van de administraties
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Only companies of the chosen database are listed, sorted by display string, so
                // GetAdministraties picks the alphabetically first one by default.
                var namen = administraties
                    .Where(admin => admin.Key.Database.Equals(Database))
                    .Select(admin => admin.Value);

                return namen.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// Geeft de naam van het financieel pakket terug
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Navision Melbelor";
            }
        }

        /// <summary>
        /// Geeft de ID van de pakketkoppeling terug
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "MS_Dyn_Nav_Melbelor";
            }
        }

        /// <summary>
        /// Geeft aan dat kostendragers worden ingelezen
        /// </summary>
        public override bool InclusiefKostendragers
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Uit het pakket inlezen
        /// </summary>
        /// <param name="periode">Periode waarvoor moet worden ingelezen</param>
        /// <param name="jaar">Jaar</param>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // All six columns are strings; Debet and Credit are filled with formatted amounts.
            DataTable resultaat = new DataTable();

            resultaat.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // The window from jaar - 1 to jaar + 1 lets the scan see a fiscal-year start flagged
            // before jaar and the start of the period after the requested one, which can fall in
            // the next year.
            string opvragen = string.Format("SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);

            // After the scan datumVan holds the start of the period after the requested one, an
            // exclusive end, and datumTot holds the start of the fiscal year; t counts periods
            // from that start.
            DateTime? datumVan = null;
            DateTime? datumTot = null;
            int t = 0;
            bool newFiscalYear = false;

            DateTime datum = DateTime.MinValue;

            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();
                    SqlCommand command = new SqlCommand(opvragen, conn);
                    command.CommandTimeout = this.SQLTimeout;
                    SqlDataReader rdr = command.ExecuteReader();
                    while (rdr.Read())
                    {
                        // Before the check below, newFiscalYear still holds the previous row's
                        // flag, so counting begins on the row after a New Fiscal Year row when its
                        // year is jaar, and then t rises on every later row. Example, monthly with
                        // 2024-01-01 flagged and jaar 2024: 2024-02-01 gets t = 1, so for periode
                        // 1 datumVan becomes 2024-02-01.
                        datum = Convert.ToDateTime(rdr[0]);

                        //new fiscal year?
                        if (t > 0 || (newFiscalYear && datum.Year == jaar)) t++;

                        // The row whose count equals periode is the start of the following period,
                        // which becomes the end of the range.
                        if (t == periode)
                            datumVan = datum;

                        // Saved for the next row's check, which is why the flag is read after the
                        // count.
                        newFiscalYear = Convert.ToBoolean(rdr[1]);

                        // Each flagged row met before counting starts overwrites datumTot, so it
                        // ends as the start of the fiscal year in which counting began.
                        if (newFiscalYear && t == 0)
                            datumTot = datum;
                    }
                    conn.Close();
                }

                //Terugvallen op datums bepalen
                if (datumVan == null)
                {
                    // The table ended on the requested period's own start row (t == periode - 1),
                    // so the next start is computed from that last date by period type. Example:
                    // monthly, periode 12, last row 2024-12-01 with t = 11 gives 2025-01-01. Other
                    // period types give DateTime.MinValue.
                    if (t > 0 && t == periode - 1)
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                datumVan = datum.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                datumVan = datum.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                datumVan = datum.AddDays(28);
                                break;
                            default:
                                datumVan = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");

                    // Only checked on this fallback path; both DBExceptions thrown here are
                    // wrapped again by the catch below.
                    if (datumTot == null)
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                }
            }
            catch (Exception ex)
            {
                // Every failure in the period scan, connection errors and the two DBExceptions
                // above included, leaves as a DBException keyed Bepalen_Periode.
                throw new DBException(ex, "Bepalen_Periode");
            }

            //Opvragen Periodes om te bepalen wat de laatste periode van het jaar gaat worden en de eerste periode
            List<PeriodeItem> periodes = DataUtilities.Opvragen_Periodes(KlantRelatie);
            // The customer's period table overrides the NAV dates only when both the requested
            // period and period 1 of jaar are in it; otherwise the scanned dates stay.
            PeriodeItem periodeeinde = periodes.FirstOrDefault(x => x.Jaar == jaar && x.Periode == periode);
            // When periode equals KlantRelatie.AantalPeriodes.Key, the last item listed for jaar
            // becomes the end instead, so any later items of that year are included.
            if (periodeeinde != null)
            {
                //Laatste periode
                if (periode == KlantRelatie.AantalPeriodes.Key)
                    periodeeinde = periodes.Where(x => x.Jaar == jaar).Last();

                PeriodeItem periodebegin = periodes.FirstOrDefault(x => x.Jaar == jaar && x.Periode == 1);
                if (periodebegin != null)
                {
                    datumTot = periodebegin.Vanaf; //Vanaf 1e (boekjaar)periode
                    // TM is the period's last day, so adding one day yields the same kind of
                    // exclusive end the NAV scan produces.
                    datumVan = periodeeinde.TM.AddDays(1); //Tot de laatste dag van de betreffende periode
                }
            }

            // Sums G/L entry amounts per account, cost-centre value and cost-carrier value, with
            // names joined in; the dimension joins are LEFT JOINs, so entries lacking a dimension
            // still count, with null code and name. Accounts with Income_Balance 1 take the
            // entry's own date as lower bound, so all their entries up to the end date add up;
            // other accounts start at {1}. The upper bound {2} runs through 23:59:59 of that day.
            string opvragenBasis = @"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr] ,[{0}$G_L Account].[Name] AS [Omschrijving] ,t1.[Dimension Value Code] AS [Kostenplaatscode] ,t2.[Name] AS [Kostenplaatsomschrijving] ,t3.[Dimension Value Code] AS [Kostendragercode] ,t4.[Name] AS [Kostendrageromschrijving] ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] FROM [{0}$G_L Entry] JOIN [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] LEFT JOIN [{0}$Dimension Set Entry] t1 ON [{0}$G_L Entry].[Dimension Set ID] = t1.[Dimension Set ID] AND t1.[Dimension Code] = @DimensieKostenplaats LEFT JOIN [{0}$Dimension Value] t2 ON t1.[Dimension Code] = t2.[Dimension Code] AND t1.[Dimension Value Code] = t2.[Code] LEFT JOIN [{0}$Dimension Set Entry] t3 ON [{0}$G_L Entry].[Dimension Set ID] = t3.[Dimension Set ID] AND t3.[Dimension Code] = @DimensieKostendrager LEFT JOIN [{0}$Dimension Value] t4 ON t3.[Dimension Code] = t4.[Dimension Code] AND t3.[Dimension Value Code] = t4.[Code] WHERE [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{1:yyyy-MM-dd}', 121) END AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{2:yyyy-MM-dd} 23:59:59', 121) GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], t1.[Dimension Value Code], t2.[Name], t3.[Dimension Value Code], t4.[Name] ORDER BY [{0}$G_L Account].[No_], t1.[Dimension Value Code], t3.[Dimension Value Code] ";

            // {0} is the company prefix of the NAV table names, {1} the fiscal-year start, {2} one
            // day before the exclusive end, which is the last day of the requested period. Both
            // dates must be set here, or .Value throws.
            string opvragenGegevens = string.Format(opvragenBasis, AdministratieID.BedrijfsnaamDB,
                datumTot.Value, datumVan.Value.AddDays(-1));

            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlCommand command = new SqlCommand(opvragenGegevens, conn);
                command.CommandTimeout = this.SQLTimeout;
                // An unset dimension code is sent as an empty string, since a null value would
                // leave the parameter unsupplied.
                command.Parameters.AddWithValue("@DimensieKostenplaats", formulier.DimensieKostenplaats ?? string.Empty);
                command.Parameters.AddWithValue("@DimensieKostendrager", formulier.DimensieKostendrager ?? string.Empty);
                SqlDataReader rdr = command.ExecuteReader();
                while (rdr.Read())
                {
                    List<Opmaakgegeven> opmaak = new List<Opmaakgegeven>();
                    // Codes a to f carry account number, account name, cost-centre code and name,
                    // and cost-carrier code and name to the customer's format settings; DBNull
                    // values become empty strings. The cost-carrier values reach the result only
                    // through these formats.
                    opmaak.Add(new Opmaakgegeven() { Code = "a", Waarde = rdr[0].ToString().Trim() });
                    opmaak.Add(new Opmaakgegeven() { Code = "b", Waarde = rdr[1].ToString().Trim() });
                    opmaak.Add(new Opmaakgegeven() { Code = "c", Waarde = rdr[2].ToString().Trim() });
                    opmaak.Add(new Opmaakgegeven() { Code = "d", Waarde = rdr[3].ToString().Trim() });
                    opmaak.Add(new Opmaakgegeven() { Code = "e", Waarde = rdr[4].ToString().Trim() });
                    opmaak.Add(new Opmaakgegeven() { Code = "f", Waarde = rdr[5].ToString().Trim() });

                    string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaak);
                    string Rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaak);
                    string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaak);
                    string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaak);
                    // Column 6 is the SUM; its SqlDecimal text goes through DataConverter to
                    // become a decimal.
                    decimal som = DataConverter.ConvertTextToAmount(rdr.GetSqlDecimal(6).ToString());
                    // A positive sum goes to Debet and a negative one to Credit as a positive
                    // number, both rounded to two decimals; zero gives "0" in both. Example:
                    // -123.456 gives Debet "0" and Credit 123.46, written with the current
                    // culture's separator.
                    resultaat.Rows.Add(rekeningnummer, Rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving,
                            som > 0 ? Math.Round(som, 2).ToString() : "0",
                            som < 0 ? (Math.Round(som, 2) * -1).ToString() : "0");
                }
            }

            return resultaat;
        }

        /// <summary>
        /// Geeft eventuele validatiefouten terug
        /// </summary>
        /// <returns>Null indien alles in orde is</returns>
        public override string Validate()
        {
            // Only the server is checked; the code GeenMSDynamicsNavServer is returned when it is
            // empty, null otherwise.
            string resultaat = null;
            if (string.IsNullOrEmpty(Server))
                resultaat = "GeenMSDynamicsNavServer";

            return resultaat;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Administraties van sql server ophalen en in lijst zetten
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared first, so an error halfway leaves only the companies read before it.
            administraties.Clear();

            //Ophalen databases
            try
            {
                #region Databases
                List<string> databases = new List<string>();
                // Databases are listed only while none is chosen; once one is picked, just its
                // companies are loaded in the block below.
                if (!string.IsNullOrEmpty(Server) && string.IsNullOrEmpty(Database))
                {

                    using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        conn.Open();
                        SqlCommand command = new SqlCommand("sp_databases", conn);
                        command.CommandTimeout = this.SQLTimeout;
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        SqlDataReader rdr = command.ExecuteReader();
                        while (rdr.Read())
                        {
                            // System databases are skipped; every other database is probed for a
                            // Company table.
                            string db = rdr[0].ToString();

                            //Exclude Server Databases
                            if (!db.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                && !db.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                && !db.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                && !db.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    string bedrijfsnaam = string.Empty;
                                    string administratieno = string.Empty;
                                    using (SqlConnection connection = new SqlConnection(GetConnectionString(Server, db, Username, Password)))
                                    {
                                        if (connection.State == ConnectionState.Closed)
                                            connection.Open();

                                        SqlCommand dataCommand = new SqlCommand(@"SELECT * FROM Company", connection);
                                        dataCommand.CommandTimeout = this.SQLTimeout;
                                        SqlDataReader dataReader = dataCommand.ExecuteReader();
                                
                                        // Added only after the Company query ran, so a database
                                        // without that table throws, is logged and left out while
                                        // the loop moves on to the next one.
                                        databases.Add(db);

                                        while (dataReader.Read())
                                        {
                                            bedrijfsnaam = dataReader["Name"].ToString().Trim();
                                            // A missing Relatienr_ column is ignored;
                                            // administratieno then keeps its earlier value, empty
                                            // for the first row.
                                            try { administratieno = dataReader["Relatienr_"].ToString().Trim(); }
                                            catch { };

                                            MS_Dyn_Nav_Administatie nav = new MS_Dyn_Nav_Administatie()
                                            {
                                                AdministratieNummer = administratieno,
                                                Bedrijfsnaam = bedrijfsnaam,
                                                Database = db
                                            };

                                            // The display string from ToString is what
                                            // Administraties lists and what Administratie stores.
                                            administraties.Add(nav, nav.ToString());
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    Logger.Write(exc);
                                }
                            }
                        }
                    }
                    // The form receives the list of databases that held a Company table.
                    formulier.Databases = databases;
                }
                #endregion

                #region Administraties
                // The same Company read for the chosen database; entries carry this.Database so
                // that AdministratieID and Administraties match them.
                if (!string.IsNullOrEmpty(Database))
                {
                    string bedrijfsnaam = string.Empty;
                    string administratieno = string.Empty;
                    using (SqlConnection connection = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
                    {
                        if (connection.State == ConnectionState.Closed)
                            connection.Open();

                        SqlCommand dataCommand = new SqlCommand(@"SELECT * FROM Company", connection);
                        dataCommand.CommandTimeout = this.SQLTimeout;
                        SqlDataReader dataReader = dataCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            bedrijfsnaam = dataReader["Name"].ToString().Trim();
                            try { administratieno = dataReader["Relatienr_"].ToString().Trim(); }
                            catch { };

                            MS_Dyn_Nav_Administatie nav = new MS_Dyn_Nav_Administatie()
                            {
                                AdministratieNummer = administratieno,
                                Bedrijfsnaam = bedrijfsnaam,
                                Database = this.Database
                            };

                            administraties.Add(nav, nav.ToString());
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are shown over the form, which Formulier creates if needed, and logged
                // but not rethrown, so the selection step below still runs.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }

            // An existing choice is kept. Otherwise the first listed administration of the
            // selected database is chosen.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
                Administratie = Administraties.First();
        }

        /// <summary>
        /// Samenstellen van connection string naar SQL server gebruikmakend van gebruikersnaam en wachtwoord (indien opgegeven)
        /// </summary>
        /// <param name="server">Server</param>
        /// <param name="database">Database</param>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <returns></returns>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Returns null when server or database is empty instead of building a partial string.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
                return null;

            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder();
            conn.DataSource = server;
            conn.InitialCatalog = database;
            // PersistSecurityInfo keeps the password in the connection's ConnectionString after it
            // is opened.
            conn.PersistSecurityInfo = true;

            // SQL login is used only when both the Username and Password properties are non-empty;
            // otherwise Windows integrated security applies.
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                conn.UserID = Username;
                conn.Password = Password;
            }
            else
                conn.IntegratedSecurity = true;

            // The same SQLTimeout value serves as connect timeout here and as command timeout on
            // every query.
            conn.ConnectTimeout = this.SQLTimeout;

            return conn.ConnectionString;
        }
        #endregion

        /// <summary>
        /// Maps each company found to its display string; keys carry their database, so readers
        /// filter by Database to keep companies of other databases out.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

    }
}
