/*
 * Reads general ledger balances directly from a SQL Server accounting database and returns them as
 * a six-column table of text values. Balances are grouped per account and per the two global
 * dimension codes. The settings form supplies the server, the database and the credentials; a
 * settings change copies the credentials here, rebuilds the cached company list in
 * GetAdministraties and calls AdministratiesChanged. Inlezen resolves the selected company name to
 * a cached company record and derives the period end and the fiscal year start from that company's
 * accounting period table. It then runs one grouped balance query whose table names come from the
 * company record.
 */
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using System.Security;

namespace ObriZa {
    public class DrasaRo_Ms_Dyn_365_bc_OP_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen {
        /// <summary>
        /// Created on the first read of Formulier and set back to null when the form is disposed.
        /// GetAdministraties writes to it directly; it is non-null there because the check on
        /// Server that comes first goes through Formulier.
        /// </summary>
        private FrmMs_Dyn_365_bc_OP formulier;
        /// <summary>
        /// Resolves the selected name back to its company within the current database; null when
        /// nothing matches, and Inlezen then loads the list once more before it gives up.
        /// </summary>
        protected MS_Dyn_Nav_Administatie AdministratieID { get { return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();  }}
        /// <summary>
        /// Cache of every company found, keyed by a record holding the database, the company name
        /// and the table-name suffix, with the record's ToString as display value. It may span
        /// several databases: Administraties and AdministratieID filter it to the form's current
        /// database, and GetAdministraties clears and refills it.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        /// <summary>
        /// Builds the form lazily, subscribes to its dispose and change events, and seeds it with
        /// this object's stored credentials, so a form rebuilt after a dispose shows them again.
        /// </summary>
        public override Form Formulier {
            get {
                if (this.formulier == null) {
                    this.formulier = new FrmMs_Dyn_365_bc_OP();
                    this.formulier.Disposed += formulier_Disposed;
                    this.formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    this.formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);
                    this.formulier.Gebruikersnaam = this.Username;
                    this.formulier.Wachtwoord = this.Password;
                }
                return this.formulier;
            }
        }
        /// <summary>
        /// Runs no query; Administraties filters the existing cache by the newly chosen database.
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e) {
            this.AdministratiesChanged();
        }

        /// <summary>
        /// The credentials are copied before the reload because GetAdministraties and
        /// GetConnectionString read Username and Password from this object, not from the form.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e) {
            this.Username = this.formulier.Gebruikersnaam;
            this.Password = this.formulier.Wachtwoord;
            this.GetAdministraties();
            this.AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e) {
            this.formulier = null;
        }

        /// <summary>
        /// Checks that a company is selected and a server is set before building; an empty Database
        /// is not checked here and makes GetConnectionString return null.
        /// </summary>
        protected string ConnectionString {
            get {
                if (String.IsNullOrEmpty(this.Administratie)) {
                    throw new System.Exception("Selecteer eerst een administratie");
                }
                if (String.IsNullOrEmpty(this.Server)) {
                    throw new System.Exception("Er is geen Sql-server opgegeven");
                }
                return GetConnectionString(this.Server, this.Database, this.Username, this.Password);
            }
        }
        /// <summary>
        /// Both read the form's current values, so reading either one creates the form when none
        /// exists.
        /// </summary>
        protected string Server {  get { return ((FrmMs_Dyn_365_bc_OP)this.Formulier).SQLServer; } }
        private string Database { get { return ((FrmMs_Dyn_365_bc_OP)this.Formulier).Database; } }

        /// <summary>
        /// True only when the licence list contains the type checked here.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.KOOIDYN365); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Names of the cached companies that belong to the form's current database, sorted by
        /// name; companies of other databases stay cached but are not listed.
        /// </summary>
        public override List<string> Administraties
        {
            get { return this.administraties.Where(admin => admin.Key.Database.Equals(this.Database)).Select(admin => admin.Value).OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket { get { return "Microsoft Dynamics 365 bc Voorbeeldbouw"; } }
        public override string PakketID { get { return "DrasaRo_Ms_Dyn_365_bc_OP"; } }
        public override bool InclusiefKostendragers { get { return true; } }

        /// <summary>
        /// Returns the balances up to the end of the given period, counted within the fiscal year
        /// whose periods fall in jaar. Every column is text, and Debet and Credit hold a positive
        /// amount or "0". Two separate connections are opened: the first finds the dates and the
        /// second sums the entries.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar) {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            if (this.AdministratieID == null) { this.GetAdministraties(); }
            if (this.AdministratieID == null) { throw new Exception("Selecteer eerst een administratie"); }
            // Periods from jaar - 1 to jaar + 1 are read in date order, so the fiscal-year flag
            // just before jaar's periods and the period after the last one are both in range. The
            // {0} and {1} placeholders become the company's table prefix and suffix, as in
            // [Prefix$Accounting Period$abc].
            string sqlPeriodes = "SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period{1}] WHERE Year([Starting Date]) >= {2} AND Year([Starting Date]) <= {3} ORDER BY [Starting Date] ";
            sqlPeriodes = string.Format(sqlPeriodes, this.AdministratieID.BedrijfsnaamDB, this.AdministratieID.ExtensionId, jaar - 1, jaar + 1);

            // volgendePeriode becomes the start date of period periode + 1, and the day before it
            // is the inclusive end of the requested period; startBoekjaar is the start of the
            // fiscal year being counted.
            DateTime? volgendePeriode = null;
            DateTime? startBoekjaar = null;
            int periodeTeller = 0;
            bool nieuwBoekjaar = false;
            DateTime startDatum = DateTime.MinValue;

            try {
                using (SqlConnection connection = new SqlConnection(this.ConnectionString)) {
                    connection.Open();
                    SqlCommand command = new SqlCommand(sqlPeriodes, connection) { CommandTimeout = SQLTimeout };
                    SqlDataReader reader = command.ExecuteReader();
                    // Worked example with monthly periods and a fiscal year starting 1 Jan 2023
                    // (jaar 2023, periode 1). The 1 Jan 2023 row is flagged and sets startBoekjaar
                    // while the counter is still 0. The 1 Feb 2023 row follows a flagged row and
                    // lies in jaar, so the counter becomes 1, equals periode, and volgendePeriode
                    // becomes 1 Feb 2023.
                    while (reader.Read()) {
                        startDatum = Convert.ToDateTime(reader[0]);
                        // nieuwBoekjaar still holds the previous row's flag at this point, so
                        // counting starts on the row after a flagged row, provided that row lies
                        // in jaar; once counting has started, every later row counts.
                        if (periodeTeller > 0 || nieuwBoekjaar && startDatum.Year == jaar) {
                            periodeTeller++;
                        }
                        if (periodeTeller == periode) {
                            volgendePeriode = startDatum;
                        }
                        nieuwBoekjaar = Convert.ToBoolean(reader[1]);
                        // Only flags seen before counting starts update startBoekjaar, so a fiscal
                        // year start in jaar - 1 is overwritten, while a later one in jaar + 1
                        // does not replace it.
                        if (nieuwBoekjaar && periodeTeller == 0) {
                            startBoekjaar = startDatum;
                        }
                    }
                    connection.Close();
                }

                // When the table ends at the requested period, that period's start date is in
                // startDatum and the counter is periode - 1, so the end is extrapolated from the
                // client relation's period type. For example, with monthly periods, periode 12 and
                // a last row of 1 Dec 2023, the result is 1 Jan 2024, and the end date becomes 31
                // Dec 2023.
                if (!volgendePeriode.HasValue) {
                    if (periodeTeller > 0 && periodeTeller == periode - 1) {
                        switch (this.KlantRelatie.AantalPeriodes.Key) {
                            case (int)PeriodeTypes.KWARTAAL:
                                volgendePeriode = startDatum.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                volgendePeriode = startDatum.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                volgendePeriode = startDatum.AddDays(28);
                                break;
                            default:
                                // Any other period count cannot be extrapolated, so it is reported as an error.
                                throw new DBException(new Exception(string.Format("Aantal periodes niet ondersteund voor berekening. Aantal: {0} Periode: {1} Jaar: {2}", this.KlantRelatie.AantalPeriodes.Key, periode, jaar)), "Bepalen_Periode");
                        }
                    }
                    else {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                    if (!startBoekjaar.HasValue) {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex) {
                // Every failure in this block, including the DBExceptions thrown above, is wrapped
                // once more in a DBException with the same step name.
                throw new DBException(ex, "Bepalen_Periode");
            }

            // Sums the entry amounts per account, cost center (dimension 1) and cost carrier
            // (dimension 2). The Dimension Value table is LEFT JOINed twice, once per dimension
            // number, so entries without a dimension code keep their rows with empty names. For
            // accounts with Income_Balance 1 the posting date is compared with itself, so every
            // entry counts from the start; all other accounts start at the fiscal year start.
            string sqlSaldi = "SELECT [{0}$G_L Account{1}].[No_] AS [GrootboekNr] \r\n" +
                "       ,[{0}$G_L Account{1}].[Name] AS [Omschrijving] \r\n" +
                "       ,[{0}$G_L Entry{1}].[Global Dimension 1 Code] AS [Kostenplaatscode] \r\n" +
                "       ,[{0}$Dimension Value{1}].[Name] AS [Kostenplaatsomschrijving] \r\n" +
                "       ,[{0}$G_L Entry{1}].[Global Dimension 2 Code] AS [Kostendragercode] \r\n" +
                "       ,t2.[Name] AS [Kostendrageromschrijving] \r\n" +
                "       ,SUM([{0}$G_L Entry{1}].[Amount]) AS [Saldo] \r\n" +
                "FROM   [{0}$G_L Entry{1}] \r\n" +
                "JOIN   [{0}$G_L Account{1}] ON [{0}$G_L Entry{1}].[G_L Account No_] = [{0}$G_L Account{1}].[No_] \r\n" +
                "LEFT JOIN [{0}$Dimension Value{1}] ON [{0}$G_L Entry{1}].[Global Dimension 1 Code] = [{0}$Dimension Value{1}].[Code] AND [{0}$Dimension Value{1}].[Global Dimension No_] = 1 \r\n" +
                "LEFT JOIN [{0}$Dimension Value{1}] t2 ON [{0}$G_L Entry{1}].[Global Dimension 2 Code] = t2.[Code] AND t2.[Global Dimension No_] = 2 \r\n" +
                "WHERE  [{0}$G_L Entry{1}].[Posting Date] >= CASE [{0}$G_L Account{1}].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry{1}].[Posting Date] ELSE\tCONVERT(Datetime, '{3:yyyy-MM-dd}', 121) END \r\n" +
                "       AND [{0}$G_L Entry{1}].[Posting Date] < CONVERT(Datetime, '{2:yyyy-MM-dd} 23:59:59', 121) \r\n" +
                "GROUP BY [{0}$G_L Account{1}].[No_], [{0}$G_L Account{1}].[Name], [{0}$G_L Entry{1}].[Global Dimension 1 Code], [{0}$Dimension Value{1}].[Name], [{0}$G_L Entry{1}].[Global Dimension 2 Code], t2.[Name] \r\n" +
                "ORDER BY [{0}$G_L Account{1}].[No_], [{0}$G_L Entry{1}].[Global Dimension 1 Code], [{0}$G_L Entry{1}].[Global Dimension 2 Code]";

            // {2} is the day before volgendePeriode and {3} is the fiscal year start, both written
            // as yyyy-MM-dd. With the trace above, accounts other than Income_Balance 1 are summed
            // from 2023-01-01 up to 2023-01-31 23:59:59, exclusive.
            sqlSaldi = string.Format(sqlSaldi, this.AdministratieID.BedrijfsnaamDB, this.AdministratieID.ExtensionId, volgendePeriode.Value.AddDays(-1), startBoekjaar.Value);

            using (SqlConnection connection = new SqlConnection(this.ConnectionString)) {
                connection.Open();
                SqlCommand command = new SqlCommand(sqlSaldi, connection) { CommandTimeout = SQLTimeout };
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read()) {
                    // All four format patterns below receive the same six trimmed fields in this
                    // order.
                    string grootboeknr = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    string kpcode = reader[2].ToString().Trim();
                    string kpomschrijving = reader[3].ToString().Trim();
                    string kdcode = reader[4].ToString().Trim();
                    string kdomschrijving = reader[5].ToString().Trim();

                    string rekeningnr = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakRekeningnummer, grootboeknr, omschrijving, kpcode, kpomschrijving, kdcode, kdomschrijving);
                    string rekeningomschr = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakRekeningomschrijving, grootboeknr, omschrijving, kpcode, kpomschrijving, kdcode, kdomschrijving);
                    string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakKostenplaatscode, grootboeknr, omschrijving, kpcode, kpomschrijving, kdcode, kdomschrijving);
                    string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakKostenplaatsomschrijving, grootboeknr, omschrijving, kpcode, kpomschrijving, kdcode, kdomschrijving);

                    decimal saldo = DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(6).ToString());

                    // The sign picks the column. A balance of 250.456 gives Debet 250.46 and
                    // Credit 0. A balance of -80.125 gives Credit 80.12, because Math.Round on
                    // decimals rounds halves to even. A zero balance gives 0 in both columns.
                    dt.Rows.Add(rekeningnr,
                                kostenplaatscode == null ? rekeningomschr : rekeningomschr,
                                kostenplaatscode,
                                kostenplaatsomschrijving,
                                saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
                                saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0");
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns an error key when no server is set, and null when the settings pass.
        /// </summary>
        public override string Validate() {
        string err = null;
            if (string.IsNullOrEmpty(this.Server)) { err = "GeenMSDynamicsNavServer"; }
            return err;
        }


        /// <summary>
        /// Rebuilds the company cache in one of two ways. With a server but no database, it scans
        /// every non-system database on the server and hands the readable ones to the form as
        /// choices. With a database chosen, it reads only that database. An error while scanning
        /// one database is logged and skips that database; any other error is shown to the user and
        /// logged, and the cache stays partly filled.
        /// </summary>
        private void GetAdministraties() {
            this.administraties.Clear();

            SqlConnection connection = null;
            SqlCommand command;
            SqlDataReader reader;
            List<string> databases;

            try {
                if (!string.IsNullOrEmpty(this.Server) && string.IsNullOrEmpty(this.Database)) {
                    using (connection = new System.Data.SqlClient.SqlConnection(GetConnectionString(this.Server, "master", this.Username, this.Password))) {
                    connection.Open();
                    // sp_databases lists the server's databases; the four system databases are
                    // skipped by name, ignoring case.
                    command = new System.Data.SqlClient.SqlCommand("sp_databases", connection) { CommandTimeout = SQLTimeout };
                    command.CommandType = CommandType.StoredProcedure;
                    reader = command.ExecuteReader();
                    databases = new List<string>();
                    while (reader.Read()) {
                        string database = reader[0].ToString();
                        if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)) {
                            try {
                                string title = string.Empty;
                                string administratienr = string.Empty;

                                string sqlJaarIndicator;
                                using (SqlConnection connectionJaarIndicator = new SqlConnection(GetConnectionString(this.Server, database, this.Username, this.Password))) {
                                if (connectionJaarIndicator.State == System.Data.ConnectionState.Closed) { connectionJaarIndicator.Open(); }
                                // Looks for a G_L Account table to derive the suffix used in every
                                // table name. Only the first match is read. A name that splits on
                                // $ into exactly three parts, such as Prefix$G_L Account$abc,
                                // gives the suffix $abc; any other shape leaves the suffix empty.
                                sqlJaarIndicator = "SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";
                                SqlCommand commandJaarIndicator = new System.Data.SqlClient.SqlCommand(sqlJaarIndicator, connectionJaarIndicator) { CommandTimeout = SQLTimeout };
                                SqlDataReader readerJaarIndicator = commandJaarIndicator.ExecuteReader();
                                string extension = "";
                                if (readerJaarIndicator.Read()) {
                                    string jaarrek = readerJaarIndicator["Name"].ToString().Trim();
                                    if (jaarrek.Split('$').Count() == 3) {
                                        extension = "$" + readerJaarIndicator["Name"].ToString().Trim().Split('$').Last();
                                    }
                                }
                                readerJaarIndicator.Close();

                                // A database without a readable Company table throws here, before
                                // databases.Add, so it is neither offered to the form nor given
                                // any companies.
                                SqlCommand companyCommand = new SqlCommand("SELECT * FROM Company", connectionJaarIndicator) { CommandTimeout = SQLTimeout };
                                SqlDataReader companyReader = companyCommand.ExecuteReader();

                                databases.Add(database);
                                while(companyReader.Read()) { 
                                    title = companyReader["Name"].ToString().Trim();
                                    // The Relatienr_ column is optional: when it is missing, the
                                    // lookup throws, the error is swallowed and the number stays
                                    // empty.
                                    try {
                                        administratienr = companyReader["Relatienr_"].ToString().Trim();
                                    }
                                    catch {}
                                    // All companies of one database share the suffix found for
                                    // that database.
                                    MS_Dyn_Nav_Administatie t = new MS_Dyn_Nav_Administatie { AdministratieNummer = administratienr, Bedrijfsnaam = title, Database = database, ExtensionId = extension };
                                    this.administraties.Add(t, t.ToString());
                                }
                                companyReader.Close();
                                }
                            } catch (Exception ex) {
                                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                            }
                        }
                    }
                    this.formulier.Databases = databases;
                    }
                }
                
                // With a database selected, only that database is read, through the same suffix
                // and Company steps as the scan; the form's list of databases is left as it is.
                if (!string.IsNullOrEmpty(this.Database)) {
                    string title = string.Empty;
                    string administratienr = string.Empty;

                    string sqlJaarIndicator;
                    using (SqlConnection connectionJaarIndicator = new SqlConnection(GetConnectionString(this.Server, this.Database, this.Username, this.Password))) {
                    if (connectionJaarIndicator.State == System.Data.ConnectionState.Closed) { connectionJaarIndicator.Open(); }
                    sqlJaarIndicator = "SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";
                    SqlCommand commandJaarIndicator = new System.Data.SqlClient.SqlCommand(sqlJaarIndicator, connectionJaarIndicator) { CommandTimeout = SQLTimeout };
                    SqlDataReader readerJaarIndicator = commandJaarIndicator.ExecuteReader();
                    string extension = "";
                    if (readerJaarIndicator.Read()) {
                        string jaarrek = readerJaarIndicator["Name"].ToString().Trim();
                        if (jaarrek.Split('$').Count() == 3) {
                            extension = "$" + readerJaarIndicator["Name"].ToString().Trim().Split('$').Last();
                        }
                    }
                    readerJaarIndicator.Close();

                    SqlCommand companyCommand = new SqlCommand("SELECT * FROM Company", connectionJaarIndicator) { CommandTimeout = SQLTimeout };
                    SqlDataReader companyReader = companyCommand.ExecuteReader();

                    while (companyReader.Read())
                    {
                        title = companyReader["Name"].ToString().Trim();
                        try {
                            administratienr = companyReader["Relatienr_"].ToString().Trim();
                        }
                        catch {}
                        MS_Dyn_Nav_Administatie t = new MS_Dyn_Nav_Administatie { AdministratieNummer = administratienr, Bedrijfsnaam = title, Database = this.Database, ExtensionId = extension };
                        this.administraties.Add(t, t.ToString());
                    }
                    companyReader.Close();                    
                    }
                }

            } catch (Exception ex) {
                MessageBox.Show(this.Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            // The first listed company is selected automatically when nothing is selected yet.
            if (this.Administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie)) {
                this.Administratie = this.Administraties.First();
            }
        }
        /// <summary>
        /// Returns null when the server or the database is empty. SQL login is used only when this
        /// object's Username and Password are both non-empty; otherwise integrated Windows security
        /// is used. The same SQLTimeout serves as the connect timeout here and as the command
        /// timeout in the callers.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null) {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database)) { return null; }
            System.Data.SqlClient.SqlConnectionStringBuilder connectionStringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
            connectionStringBuilder.DataSource = server;
            connectionStringBuilder.InitialCatalog = database;
            // With PersistSecurityInfo set to true, the password stays readable in the
            // connection's ConnectionString after the connection opens.
            connectionStringBuilder.PersistSecurityInfo = true;
            if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password)) {
                connectionStringBuilder.UserID = this.Username;
                connectionStringBuilder.Password = this.Password;
            }
            else {
                connectionStringBuilder.IntegratedSecurity = true;
            }
            connectionStringBuilder.ConnectTimeout = this.SQLTimeout;
            return connectionStringBuilder.ConnectionString;
        }
              
    }
}
