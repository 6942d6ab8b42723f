/*
 * Reads general-ledger balances for one period from a SQL Server database whose tables are named
 * per company as [company$table], and lets the user pick server, database and company on a
 * settings form. The form is created lazily in Formulier. Its settings event refills the
 * administraties dictionary by scanning every non-system database on the server for a Company
 * table, and Administraties shows the entries of the database chosen on the form. Inlezen first
 * finds the period's end date and the fiscal-year start from the Accounting Period table. It then
 * runs three queries on one connection and returns account number, description and a debit or
 * credit amount per row as strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using ObriZa.Forms;

namespace ObriZa {
    public class StateOfArt_MS_Dyn_Nav : SQLServerPakketkoppeling {
        private FrmMS_Dyn_Nav formulier;
        /// <summary>
        /// Maps every company found on the server, across all databases, to its display text; that
        /// text is what Administratie holds and what Administraties lists. GetAdministraties clears
        /// and refills it.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
        /// <summary>
        /// Finds the company whose display text equals the selected Administratie and whose
        /// database is the one chosen on the form, so an entry with the same text in another
        /// database is not picked. Returns null when nothing matches. Its BedrijfsnaamDB is the
        /// prefix of every table name in Inlezen.
        /// </summary>
        private MS_Dyn_Nav_Administatie AdministratieID { get { return administraties.Where(admin => admin.Value.Equals(this.Administratie) && admin.Key.Database.Equals(this.Database)).Select(admin => admin.Key).FirstOrDefault(); } }

        public override Form Formulier {
            get {
                // Creates the form on first use, hooks its events and seeds it with the stored
                // credentials. The Disposed handler clears the field, so the next access builds a
                // fresh form with its handlers attached again.
                if (formulier == null) {
                    formulier = new FrmMS_Dyn_Nav();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                }
                return formulier;
            }
        }

        private void formulier_OnDatabaseChanged(object sender, EventArgs e) {
            // Only raises the change notification without rescanning: administraties already holds
            // the companies of every database, and Administraties filters by the newly chosen one.
            this.AdministratiesChanged();
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e) {
            // The credentials are copied before the rescan because GetAdministraties builds its
            // connection strings from Username and Password.
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;
            this.GetAdministraties();
            this.AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }

        #region Properties
        private string ConnectionString {
            get {
                // Requires a selected company and a server, otherwise it throws with a message for
                // the user. It connects to the database chosen on the form, not to master.
                if (string.IsNullOrEmpty(this.Administratie)) {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(this.Server)) {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                return this.GetConnectionString(this.Server, this.Database, this.Username, this.Password);
            }
        }
        private string Server {
            // Server and Database are read live from the form, so they need the form instance,
            // which is null again once the form is disposed.
            get { return formulier.SQLServer; }
        }
        private string Database {
            get { return formulier.Database; }
        }
        public override bool Beschikbaar {
            // Available only when the license list contains the STOFARTNAV type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.STOFARTNAV); }
        }
        public override bool? RequieresLogin {
            get { return null; }
        }
        public override List<string> Administraties {
            get {
                // Lists only the companies of the database currently chosen on the form, sorted by
                // their text.
                var l = this.administraties.Where(admin => admin.Key.Database.Equals(this.Database)).Select(admin => admin.Value);
                return l.OrderBy(naam => naam).ToList();
            }
        }
        #endregion

        #region Pakketkoppeling
        public override string FinancieelPakket {
            get { return "Microsoft Navision State Of Art"; }
        }
        public override string PakketID {
            get { return "StateOfArt_MS_Dyn_Nav"; }
        }
        /// <summary>
        /// Returns the cumulative balance per account through the last day of period periode of
        /// fiscal year jaar, taken as the day before the next period starts. Positive sums go to
        /// Debet, negative sums to Credit as a positive number, and the other column gets "0".
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar) {
            DataTable retTable = new DataTable();
            retTable.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            /*
             * Periodes ophalen
             */
            String periodeQuery = string.Format("SELECT [Starting Date]" +
                "        ,[New Fiscal Year] " +
                "FROM   [{0}$Accounting Period] " +
                "WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} " +
                "ORDER BY [Starting Date] ",
                this.AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);

            // The period query spans jaar - 1 to jaar + 1, so a fiscal year starting in the
            // previous calendar year and the first period after year-end are both read. start ends
            // up as the start date of the period after the requested one, and startBoekjaar as the
            // start of the fiscal year being read.
            DateTime? start = null,
                startBoekjaar = null;
            int periodeNummer = 0;
            // Holds the New Fiscal Year flag of the previous row, because it is tested before
            // being overwritten for the current row.
            bool volgendeNieuwBoekjaar = false;
            DateTime startVanPeriode = DateTime.MinValue;

            try {
                using (SqlConnection connection = new SqlConnection(this.ConnectionString)) {
                    connection.Open();
                    SqlCommand periodeQueryCommand = new SqlCommand(periodeQuery, connection) { CommandTimeout = this.SQLTimeout };
                    SqlDataReader periodeReader = periodeQueryCommand.ExecuteReader();
                    while (periodeReader.Read()) {
                        startVanPeriode = Convert.ToDateTime(periodeReader[0]);
                        // Counting starts on the row after a flagged row, when that row falls in
                        // jaar, and then runs on into the next year. Example with monthly periods
                        // and a fiscal year starting 1 Jan 2024: the Jan 2024 row is flagged, Feb
                        // 2024 becomes 1, Dec 2024 becomes 11 and Jan 2025 becomes 12. So start
                        // for periode 12 is 1 Jan 2025 and the balance ends on 31 Dec 2024.
                        if (periodeNummer > 0 || (volgendeNieuwBoekjaar && startVanPeriode.Year == jaar)) {
                            periodeNummer++;
                        }
                        if (periodeNummer == periode) {
                            start = startVanPeriode;
                        }
                        volgendeNieuwBoekjaar = Convert.ToBoolean(periodeReader[1]);
                        // Only flags seen before counting starts set startBoekjaar, so a later
                        // flag, such as the next year's first period, does not move it.
                        if (volgendeNieuwBoekjaar && periodeNummer == 0) {
                            startBoekjaar = startVanPeriode;
                        }
                    }
                    connection.Close();
                }
                if (!start.HasValue) {
                    // Covers a table with no row past the requested period, such as periode 12
                    // with no next-year rows. start is then derived from the last row read:
                    // monthly, with the last row 1 Dec 2024 numbered 11, start becomes 1 Jan 2025.
                    if (periodeNummer > 0 && periodeNummer == periode - 1) {
                        // The step comes from the customer's period type: three months for
                        // quarters, one month for months, 28 days for four-week periods.
                        switch (this.KlantRelatie.AantalPeriodes.Key) {
                            case (int)PeriodeTypes.KWARTAAL:
                                start = startVanPeriode.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                start = startVanPeriode.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                start = startVanPeriode.AddDays(28);
                                break;
                            default:
                                start = DateTime.MinValue;
                                break;
                        }
                    } else {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                    if (!startBoekjaar.HasValue) {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            } catch (Exception ex) {
                // Every failure in this block, including the DBExceptions thrown above, is wrapped
                // again in a DBException tagged Bepalen_Periode.
                throw new DBException(ex, "Bepalen_Periode");
            }

            /*
             * Saldi inlezen
             */
            string query = "";
            // The three balance queries share one connection and run in turn, each reader closed
            // before the next command executes.
            using (SqlConnection connection = new SqlConnection(this.ConnectionString)) {
                connection.Open();

                // First query: the sum per account of entries up to the day before start,
                // 23:59:59. For accounts with Income_Balance 1 the CASE yields the entry's own
                // date, so there is no lower bound and the balance is cumulative; other accounts
                // count only entries from startBoekjaar on. Entries whose posting time has a
                // non-zero hour are left out; the third query picks them up for the closing
                // account.
                query = string.Format("SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]" +
                    "        ,[{0}$G_L Account].[Name] AS [Omschrijving]" +
                    "        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] " +
                    "FROM   [{0}$G_L Entry] " +
                    "JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] " +
                    "WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE" +
                    "	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END " +
                    "        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) " +
                    "        AND DATEPART(hh, [{0}$G_L Entry].[Posting Date]) = 0 " +
                    "GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name] " +
                    "ORDER BY [{0}$G_L Account].[No_]", this.AdministratieID.BedrijfsnaamDB, start.Value.AddDays(-1), startBoekjaar.Value);
                SqlCommand myCommand = new SqlCommand(query, connection) { CommandTimeout = this.SQLTimeout };
                SqlDataReader myReader = myCommand.ExecuteReader();
                string value = null;
                while (myReader.Read()) {
                    value = myReader[2].ToString();
                    decimal convertedValue = 0;
                    // The sum is turned into text and parsed back with the current culture. A
                    // value that does not parse aborts the whole read with a Saldo_Error
                    // DBException.
                    if (!decimal.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out convertedValue)) {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", value)), "Saldo_Error");
                    }
                    // Math.Round uses banker's rounding by default, so 12.345 gives Debet "12.34"
                    // and -12.355 gives Credit "12.36". A zero sum puts "0" in both columns.
                    retTable.Rows.Add(myReader[0].ToString().Trim(), myReader[1].ToString().Trim(), convertedValue > 0 ? Math.Round(convertedValue, 2).ToString() : "0", convertedValue < 0 ? (Math.Round(convertedValue, 2) * -1).ToString() : "0");
                }
                myReader.Close();
                string closingAccount = "";
                // Second query: the highest account number among Income_Balance 1 accounts that
                // have entries with the source code set up for closing the income statement. MAX
                // returns one row even when nothing matches, and its DBNull then becomes an empty
                // string.
                query = string.Format("SELECT MAX([{0}$G_L Entry].[G_L Account No_]) " +
                    "FROM   [{0}$G_L Entry] WITH (NOLOCK) " +
                    "JOIN   [{0}$G_L Account] WITH (NOLOCK) ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] " +
                    "JOIN   [{0}$Source Code Setup] WITH (NOLOCK) ON [{0}$G_L Entry].[Source Code] = [{0}$Source Code Setup].[Close Income Statement] " +
                    "WHERE  [{0}$G_L Account].[Income_Balance] = 1", this.AdministratieID.BedrijfsnaamDB);
                myCommand = new SqlCommand(query, connection) { CommandTimeout = this.SQLTimeout };
                myReader = myCommand.ExecuteReader();
                if (myReader.Read())
                    closingAccount = myReader[0].ToString();
                myReader.Close();
                // Third query: the closing account's total over entries with a non-zero posting
                // hour, up to and including the period's last day, with no lower bound. Its row is
                // added after the first query's rows, so that account number can appear twice in
                // the table.
                query = string.Format("SELECT [{0}$G_L Entry].[G_L Account No_]" +
                    "        ,[{0}$G_L Account].[Name]" +
                    "        ,SUM([{0}$G_L Entry].Amount) " +
                    "FROM   [{0}$G_L Entry] WITH (NOLOCK) " +
                    "JOIN   [{0}$G_L Account] WITH (NOLOCK) ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] " +
                    "WHERE  [{0}$G_L Entry].[G_L Account No_] = @closingAccount " +
                    "       AND [{0}$G_L Entry].[Posting Date] < DATEADD(day, 1, CONVERT(Datetime, '{1:yyyy-MM-dd}', 121)) " +
                    "        AND DATEPART(hh, [{0}$G_L Entry].[Posting Date]) <> 0 " +
                    "GROUP BY [{0}$G_L Entry].[G_L Account No_], [{0}$G_L Account].[Name]", this.AdministratieID.BedrijfsnaamDB, start.Value.AddDays(-1));
                myCommand = new SqlCommand(query, connection) { CommandTimeout = this.SQLTimeout };
                // The account number goes in as a parameter, while the company prefix and the
                // dates are formatted into the query text.
                myCommand.Parameters.AddWithValue("@closingAccount", closingAccount);
                myReader = myCommand.ExecuteReader();
                while (myReader.Read()) {
                    value = myReader[2].ToString();
                    decimal convertedValue = 0;
                    if (!decimal.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out convertedValue)) {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", value)), "Saldo_Error");
                    }
                    retTable.Rows.Add(myReader[0].ToString().Trim(), myReader[1].ToString().Trim(), convertedValue > 0 ? Math.Round(convertedValue, 2).ToString() : "0", convertedValue < 0 ? (Math.Round(convertedValue, 2) * -1).ToString() : "0");
                }
                myReader.Close();
            }
            return retTable;
        }

        /// <summary>
        /// Voer validatie uit op ingevulde gegevens.
        /// </summary>
        /// <returns>Als er een probleem gevonden is met de instellingen, retourneert 
        /// de resource-id van de foutmelding.
        /// Als de instellingen geldig zijn retourneert de methode null.</returns>
        public override string Validate() {
            // Only the server is checked here; a missing company surfaces later, when
            // ConnectionString throws.
            string ret = null;
            if (string.IsNullOrEmpty(this.Server)) {
                ret = "GeenMSDynamicsNavServer";
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds administraties from scratch. It connects to master with the stored credentials,
        /// lists the databases through sp_databases and reads the Company table of each non-system
        /// database.
        /// </summary>
        private void GetAdministraties() {
            this.administraties.Clear();
            try {
                if (!string.IsNullOrEmpty(this.Server)) // If a SQL-server is entered ..
                {
                    using (SqlConnection connection = new SqlConnection(this.GetConnectionString(this.Server, "master", Username, Password))) // maak Connection_String vanuit controls
                    {
                        connection.Open(); // en open SQL-verbinding.
                        SqlCommand dbCommand = new SqlCommand("sp_databases", connection) { CommandTimeout = this.SQLTimeout };
                        dbCommand.CommandType = CommandType.StoredProcedure;
                        SqlDataReader dbReader = dbCommand.ExecuteReader();
                        List<string> databases = new List<string>();
                        while (dbReader.Read()) // lees elke database en ...
                        {
                            string databaseName = dbReader[0].ToString();
                            // The four system databases are skipped by case-insensitive name.
                            if (!databaseName.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseName.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)) {
                                try {
                                    string administratie = string.Empty;
                                    string relatieNr = string.Empty;
                                    // A failure for one database is logged and the scan goes on
                                    // with the next.
                                    using (SqlConnection databaseConnection = new SqlConnection(this.GetConnectionString(this.Server, databaseName, Username, Password))) {
                                        if (databaseConnection.State == ConnectionState.Closed) {
                                            databaseConnection.Open();
                                        }
                                        SqlCommand databaseCommand = new SqlCommand("SELECT * FROM Company", databaseConnection) { CommandTimeout = this.SQLTimeout };
                                        SqlDataReader reader = databaseCommand.ExecuteReader();
                                        // The database joins the form's list only once the Company
                                        // query has run, before any rows are read, so a database
                                        // with an empty Company table still appears.
                                        databases.Add(databaseName);
                                        while (reader.Read()) {
                                            administratie = reader["Name"].ToString().Trim();
                                            try {
                                                // The Relatienr_ column is optional. When reading it
                                                // throws, relatieNr keeps its earlier value, which
                                                // is string.Empty for a fresh database.
                                                relatieNr = reader["Relatienr_"].ToString().Trim();
                                            } catch { }

                                            var administratieID = new MS_Dyn_Nav_Administatie() { AdministratieNummer = relatieNr, Bedrijfsnaam = administratie, Database = databaseName };
                                            this.administraties.Add(administratieID, administratieID.ToString());
                                        }
                                    }
                                } catch (Exception ex) {
                                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                                }
                            }
                        } // Next
                        // The form's database list is replaced only when the scan on the master
                        // connection gets this far.
                        this.formulier.Databases = databases;
                    } // End Using
                }
            } catch (Exception ex) {
                // Failures on the master connection are shown to the user and logged rather than
                // rethrown, and administraties keeps whatever was collected before the failure.
                MessageBox.Show(this.Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            /*
             * Als er administraties zijn gevonden en er nog geen administratie is gekozen, wordt de eerste ingesteld
             */
            if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
                this.Administratie = administraties.Where(admin => admin.Key.Database.Equals(this.Database)).Select(admin => admin.Value).FirstOrDefault();
        }

        private string GetConnectionString(string server, string database, string username = null, string password = null) {
            // Returns null when the server or database is empty. Credentials come from the
            // Username and Password properties: a SQL login only when both are set, integrated
            // Windows security otherwise. The connect timeout reuses SQLTimeout, the same value
            // used as the command timeout.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database)) {
                return null;
            } else {
                SqlConnectionStringBuilder connectionbuilder = new SqlConnectionStringBuilder();
                connectionbuilder.DataSource = server;
                connectionbuilder.InitialCatalog = database;
                connectionbuilder.PersistSecurityInfo = true;
                if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password)) {
                    connectionbuilder.UserID = this.Username;
                    connectionbuilder.Password = this.Password;
                } else {
                    connectionbuilder.IntegratedSecurity = true;
                }
                connectionbuilder.ConnectTimeout = this.SQLTimeout;
                return connectionbuilder.ConnectionString;
            }
        }
        #endregion
    }
}
