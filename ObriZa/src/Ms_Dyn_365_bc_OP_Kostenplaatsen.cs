/*
 * Reads general-ledger balances per cost centre from a Microsoft Dynamics SQL Server database and
 * returns them as debit/credit rows for a chosen period and year. Server, database and credentials
 * live on a settings form that is created lazily. When the form's settings change, the available
 * administrations are found again by scanning databases for a Company table and for G/L account
 * tables. They are stored in a dictionary keyed by administration, with the display name as the
 * value. Inlezen maps the selected display name back to its key to get the company part and table
 * suffix. It then derives a date window from the accounting-period table and runs one aggregated
 * query over G/L entries.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using MelveVik;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ObriZa
{
    public class Ms_Dyn_365_bc_OP_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Backing field for Formulier and the source of Server, Database and the database list, so
        /// it must exist before those are read. The Disposed handler sets it back to null.
        /// </summary>
        private FrmMs_Dyn_365_bc_OP formulier;
        /// <summary>
        /// Reverse lookup from the selected display name to its administration key, restricted to
        /// the current database, because the same name can occur in several databases. Gives null
        /// when nothing matches, for example before GetAdministraties has filled the dictionary.
        /// </summary>
        protected Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie AdministratieID => administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();

        #region Public property

        /// <summary>
        /// Door dit form kan de koppeling gewijzigd worden mbv code of via een eigen gebruikersinterface
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // The form is created on first access only. It is wired once to its three events
                // and given the stored credentials so the user sees the current values.
                if (formulier == null)
                {
                    formulier = new FrmMs_Dyn_365_bc_OP();
                    // Resetting the field on dispose makes the next access build a fresh form
                    // instead of returning a disposed one.
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.OnDatabaseChanged += formulier_OnDatabaseChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            // Only notifies. The dictionary already holds administrations of every scanned
            // database and Administraties filters by the form's current database, so no rescan is
            // needed.
            AdministratiesChanged();
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials must be copied before GetAdministraties runs, because
            // GetConnectionString reads these properties to choose SQL login or Windows security.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Connectionstring om verbinding te kunnen maken met een SQL-Server
        /// </summary>
        protected string ConnectionString
        {
            get
            {
                // Both checks throw before any connection is attempted. GetConnectionString can
                // still return null when the form has no database selected.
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

        /// <summary>
        /// SQLServer naam
        /// </summary>
        protected string Server
        {
            // Reads the field directly, not the Formulier property, so the form must already have
            // been created.
            get { return formulier.SQLServer; }
        }

        private string Database
        {
            get { return formulier.Database; }
        }

        /// <summary>
        /// Bepaalt of deze koppeling beschikbaar is met deze licentie
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list contains either the Dynamics 365 on-premise
                // licence or the all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBDYN365OP || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Geeft aan of inloggen vereist is voor deze koppeling
        /// </summary>
        public override bool? RequieresLogin => null;

        /// <summary>
        /// Lijst met administraties
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Geef lijst
                var bedrijven =
                    administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);

                // Sorted alphabetically; GetAdministraties takes the first entry of this order as
                // the default selection.
                return bedrijven.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// Naam van het financiele pakket waarop deze koppeling werkt
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics 365 bc On Premise"; }
        }

        /// <summary>
        /// Unieke IDentificatie van het pakket
        /// </summary>
        public override string PakketID
        {
            get { return "Ms_Dyn_365_bc_OP"; }
        }

        /// <summary>
        /// Inclusief kostendragers bij het lezen van grootboekrekeningen
        /// </summary>
        public override bool InclusiefKostendragers => true;

        #endregion

        #region Methodes

        /// <summary>
        /// Returns one row per account, cost centre and cost-carrier combination with the
        /// cumulative balance up to the end of the requested period. Two connections are opened in
        /// sequence: the first fixes the dates, the second sums the entries.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Datatabel aanmaken
            DataTable resultaat = new DataTable();
            // Only these six columns are filled. The cost-carrier values from the query feed the
            // formatting templates but get no column of their own.
            resultaat.Columns.AddRange(new[]
                                           {
                                               new DataColumn("GrootboekNr", typeof (string)),
                                               new DataColumn("Omschrijving", typeof (string)),
                                               new DataColumn("Kostenplaatscode", typeof (string)),
                                               new DataColumn("Kostenplaatsomschrijving", typeof (string)),
                                               new DataColumn("Debet", typeof (string)),
                                               new DataColumn("Credit", typeof (string)),
                                           });

            // Periods from the year before to the year after are read, so a fiscal year that
            // starts in an earlier calendar year is found. The period following the year's last
            // one is usually in range as well.
            string boekjarenSql = @"SELECT [Starting Date]
        ,[New Fiscal Year] 
FROM   [{0}$Accounting Period{1}] 
WHERE Year([Starting Date]) >= {2} AND Year([Starting Date]) <= {3} 
ORDER BY [Starting Date] ";

            // {0} is the company part and {1} the table suffix, which already starts with "$",
            // giving names like Company$Accounting Period$suffix.
            string sql = string.Format(boekjarenSql, AdministratieID.BedrijfsnaamDB, AdministratieID.ExtensionId, jaar - 1, jaar + 1);

            // boekjaarEind ends up as the start date of the fiscal year. boekjaarStart ends up as
            // the start date of the period after the requested one. The names are used as they
            // stand.
            DateTime? boekjaarEind = null, boekjaarStart = null;

            // periodeDeze counts periods of the target fiscal year that have ended before the
            // current row's start date.
            int periodeDeze = 0;
            bool boekjaarSluiting = false;

            DateTime start = DateTime.MinValue;

            // Open verbinding
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    // Open periode tabel
                    SqlCommand cmd = new SqlCommand(sql, conn) { CommandTimeout = SQLTimeout };
                    var reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        // Bepaal start datum periode
                        start = Convert.ToDateTime(reader[0]);

                        // Bepaal huidige periode
                        if (periodeDeze > 0 || (boekjaarSluiting && start.Year == jaar))
                        {
                            periodeDeze = periodeDeze + 1;
                        }
                        if (periodeDeze == periode)
                        {
                            boekjaarStart = start;
                        }

                        // Bepaal Boekjaareinde
                        boekjaarSluiting = Convert.ToBoolean(reader[1]);
                        // Only set while counting hasn't started, so a later New Fiscal Year row,
                        // such as the following January, does not overwrite the fiscal-year start.
                        if (boekjaarSluiting && periodeDeze == 0)
                        {
                            boekjaarEind = start;
                        }
                    }

                    conn.Close();
                }

                // The row after the requested period can be missing from the result. When the
                // count fell exactly one short, that start date is extrapolated from the last row
                // read.
                if (!boekjaarStart.HasValue)
                {
                    if (periodeDeze > 0 && periodeDeze == periode - 1)
                    {
                        // Example: quarterly periods, last row 2024-10-01, periode 4 gives
                        // 2025-01-01. Any period type not listed yields DateTime.MinValue.
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            // Kwartaal
                            case (int)PeriodeTypes.KWARTAAL:
                                boekjaarStart = start.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                boekjaarStart = start.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                boekjaarStart = start.AddDays(28);
                                break;
                            default:
                                boekjaarStart = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        throw new DBException(new Exception($"Periode niet gevonden in periodetabel. Periode: {periode} Jaar: {jaar}"), "Bepalen_Periode");
                    }

                    // This check runs only in the fallback path.
                    if (!boekjaarEind.HasValue)
                    {
                        throw new DBException(new Exception($"Kan begin van het boekjaar niet bepalen. Jaar: {jaar}"), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every error in this block, including the DBExceptions thrown above and
                // connection failures, is wrapped again under "Bepalen_Periode".
                throw new DBException(ex, "Bepalen_Periode");
            }

            // Query opbouwen
            string mainSQL = @"SELECT [{0}$G_L Account{1}].[No_] AS [GrootboekNr] 
       ,[{0}$G_L Account{1}].[Name] AS [Omschrijving] 
       ,[{0}$G_L Entry{1}].[Global Dimension 1 Code] AS [Kostenplaatscode] 
       ,[{0}$Dimension Value{1}].[Name] AS [Kostenplaatsomschrijving] 
       ,[{0}$G_L Entry{1}].[Global Dimension 2 Code] AS [Kostendragercode] 
       ,t2.[Name] AS [Kostendrageromschrijving] 
       ,SUM([{0}$G_L Entry{1}].[Amount]) AS [Saldo] 
FROM   [{0}$G_L Entry{1}] 
JOIN   [{0}$G_L Account{1}] ON [{0}$G_L Entry{1}].[G_L Account No_] = [{0}$G_L Account{1}].[No_] 
LEFT JOIN [{0}$Dimension Value{1}] ON [{0}$G_L Entry{1}].[Global Dimension 1 Code] = [{0}$Dimension Value{1}].[Code] AND [{0}$Dimension Value{1}].[Global Dimension No_] = 1 
LEFT JOIN [{0}$Dimension Value{1}] t2 ON [{0}$G_L Entry{1}].[Global Dimension 2 Code] = t2.[Code] AND t2.[Global Dimension No_] = 2 
WHERE  [{0}$G_L Entry{1}].[Posting Date] >= CASE [{0}$G_L Account{1}].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry{1}].[Posting Date] ELSE	CONVERT(Datetime, '{3:yyyy-MM-dd}', 121) END 
       AND [{0}$G_L Entry{1}].[Posting Date] < CONVERT(Datetime, '{2:yyyy-MM-dd} 23:59:59', 121) 
GROUP BY [{0}$G_L Account{1}].[No_], [{0}$G_L Account{1}].[Name], [{0}$G_L Entry{1}].[Global Dimension 1 Code], [{0}$Dimension Value{1}].[Name], [{0}$G_L Entry{1}].[Global Dimension 2 Code], t2.[Name] 
ORDER BY [{0}$G_L Account{1}].[No_], [{0}$G_L Entry{1}].[Global Dimension 1 Code], [{0}$G_L Entry{1}].[Global Dimension 2 Code]";

            // {2} is the day before boekjaarStart, so "< yyyy-MM-dd 23:59:59" keeps entries
            // through the last day of the requested period (2024-04-01 gives before 2024-03-31
            // 23:59:59). {3} is the fiscal-year start. Accounts whose Income_Balance is 1 have no
            // lower bound and sum from their first entry; all others sum from the fiscal-year
            // start. Amounts are grouped per account, cost centre and cost carrier.
            string mySQL = string.Format(mainSQL, AdministratieID.BedrijfsnaamDB, AdministratieID.ExtensionId,
                boekjaarStart.Value.AddDays(-1), boekjaarEind.Value);

            // Open verbinding
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                // Tabel vullen
                SqlCommand cmd = new SqlCommand(mySQL, conn) { CommandTimeout = SQLTimeout };
                var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // Indexes follow the SELECT order: account number and name, cost-centre code
                    // and name, cost-carrier code and name, then the summed amount at index 6. All
                    // six text values are passed to every template, so each output field can
                    // combine any of them.
                    string rekening = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    string kostenplaats = reader[2].ToString().Trim();
                    string kostenplaatsOms = reader[3].ToString().Trim();
                    string kostendrager = reader[4].ToString().Trim();
                    string kostendragerOms = reader[5].ToString().Trim();

                    // Formatteren volgens formaat klant
                    string nr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, rekening, omschrijving,
                        kostenplaats, kostenplaatsOms, kostendrager, kostendragerOms);
                    string oms = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, rekening, omschrijving,
                        kostenplaats, kostenplaatsOms, kostendrager, kostendragerOms);
                    string plaats = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, rekening, omschrijving,
                        kostenplaats, kostenplaatsOms, kostendrager, kostendragerOms);
                    string plaatsOms = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, rekening, omschrijving,
                        kostenplaats, kostenplaatsOms, kostendrager, kostendragerOms);

                    // SaldoBedrag bepalen
                    decimal saldo = DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(6).ToString());
                    // A positive balance goes to Debet, a negative one to Credit as its absolute
                    // value. Both are rounded to two decimals and turned into text with the
                    // current culture, and the other column gets "0". Example: -125.456 gives
                    // Debet "0" and Credit "125.46"; a zero balance gives "0" in both.
                    resultaat.Rows.Add(nr,
                                       oms,
                                       plaats,
                                       plaatsOms,
                                                   saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
                                                   saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0"
                                       );

                }
            }

            return resultaat;
        }

        /// <summary>
        /// Basisinstellingen voor deze koppeling
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            // Returns a message key rather than display text; null means the settings pass.
            string resultaat = null;

            if (string.IsNullOrEmpty(Server))
            {
                resultaat = "GeenMSDynamicsNavServer";
            }

            return resultaat;
        }

        /// <summary>
        /// Keys carry database, company name, relation number and table suffix. Values are the
        /// display names listed by Administraties and stored in Administratie.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        /// <summary>
        /// Ophalen beschikbare administraties
        /// </summary>
        private void GetAdministraties()
        {
            // Rebuilt from scratch on every call, so a scan that fails part-way leaves an empty or
            // partial list.
            administraties.Clear();

            try
            {
                // With a server but no database chosen, every user database is scanned and the
                // database names are handed to the form. With a database chosen, only that one is
                // read in the block further down.
                if (!string.IsNullOrEmpty(Server) && string.IsNullOrEmpty(Database))
                {
                    // Verkrijg lijst met databases
                    using (var connMaster = new System.Data.SqlClient.SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        connMaster.Open();
                        System.Data.SqlClient.SqlCommand cmMaster = new System.Data.SqlClient.SqlCommand("sp_databases", connMaster) { CommandTimeout = SQLTimeout };
                        cmMaster.CommandType = System.Data.CommandType.StoredProcedure;
                        var rdMaster = cmMaster.ExecuteReader();
                        List<string> databases = new List<string>();
                        while (rdMaster.Read())
                        {
                            string dtbs = rdMaster[0].ToString();
                            // Skip default databases
                            if (!dtbs.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !dtbs.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !dtbs.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !dtbs.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    string databasenaam = string.Empty;
                                    string relatienr = string.Empty;

                                    using (SqlConnection conn = new System.Data.SqlClient.SqlConnection(GetConnectionString(Server, dtbs, Username, Password)))
                                    {
                                        if (conn.State == ConnectionState.Closed)
                                        {
                                            conn.Open();
                                        }
                                        // In LIKE the underscore matches any single character. The
                                        // three-part split keeps only names with exactly two "$":
                                        // "Co$G_L Account$ext" yields suffix "$ext". Each suffix
                                        // is kept once per database.
                                        string queryTables = @"SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";
                                        SqlCommand cmdTables = new SqlCommand(queryTables, conn) { CommandTimeout = SQLTimeout };
                                        var readerTables = cmdTables.ExecuteReader();
                                        List<string> tables = new List<string>();
                                        while (readerTables.Read())
                                        {
                                            string table = readerTables["Name"].ToString().Trim();
                                            if (table.Split('$').Count() == 3)
                                            {
                                                string table2 = "$" + readerTables["Name"].ToString().Trim().Split('$').Last();
                                                if (!tables.Contains(table2))
                                                    tables.Add(table2);
                                            }
                                        }
                                        readerTables.Close();

                                        // A database is added to the list only after both queries
                                        // succeed. A failure in one database is logged and the
                                        // scan moves on to the next.
                                        SqlCommand cmdBedrijf = new SqlCommand("SELECT * FROM Company", conn) { CommandTimeout = SQLTimeout };
                                        var readerBedrijf = cmdBedrijf.ExecuteReader();
                                        databases.Add(dtbs);
                                        while (readerBedrijf.Read())
                                        {
                                            databasenaam = readerBedrijf["Name"].ToString().Trim();
                                            try
                                            {

                                                // Relatienr_ may not exist in Company; the lookup
                                                // then throws, the empty catch ignores it, and
                                                // relatienr keeps its earlier value.
                                                relatienr = readerBedrijf["Relatienr_"].ToString().Trim();
                                            }
                                            catch
                                            {

                                            }
                                            foreach (var table in tables)
                                            {
                                                try
                                                {
                                                    var nav_bedrijf = new MS_Dyn_Nav_Administatie() { AdministratieNummer = relatienr, Bedrijfsnaam = databasenaam, Database = dtbs, ExtensionId = table };
                                                    string bedrijfsnaam = nav_bedrijf.ToString();
                                                    // The suffix is shown only when a database has
                                                    // several, to tell otherwise identical display names
                                                    // apart.
                                                    if (tables.Count > 1)
                                                        bedrijfsnaam += " (" + table.Replace("$", "") + ")";
                                                    // Add throws on a key already present; the empty
                                                    // catch skips that entry and the scan continues.
                                                    administraties.Add(nav_bedrijf, bedrijfsnaam);
                                                }
                                                catch
                                                {

                                                }
                                            }

                                        }
                                        readerBedrijf.Close();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Write(ex);
                                }
                            }
                        }
                        // The form receives only databases whose tables could be read.
                        formulier.Databases = databases;
                    }
                }
                // Same steps as the server-wide scan, limited to the selected database and without
                // updating the form's database list.
                if (!string.IsNullOrEmpty(Database))
                {
                    string databasenaam = string.Empty;
                    string relatienr = string.Empty;

                    using (SqlConnection conn = new System.Data.SqlClient.SqlConnection(GetConnectionString(Server, Database, Username, Password)))
                    {
                        if (conn.State == ConnectionState.Closed)
                        {
                            conn.Open();
                        }
                        string queryTables = @"SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";
                        SqlCommand cmdTables = new SqlCommand(queryTables, conn) { CommandTimeout = SQLTimeout };
                        var readerTables = cmdTables.ExecuteReader();
                        List<string> tables = new List<string>();
                        while (readerTables.Read())
                        {
                            string table = readerTables["Name"].ToString().Trim();
                            if (table.Split('$').Count() == 3)
                            {
                                string table2 = "$" + readerTables["Name"].ToString().Trim().Split('$').Last();
                                if (!tables.Contains(table2))
                                    tables.Add(table2);
                            }
                        }
                        readerTables.Close();
                        SqlCommand cmdBedrijf = new SqlCommand("SELECT * FROM Company", conn) { CommandTimeout = SQLTimeout };
                        var readerBedrijf = cmdBedrijf.ExecuteReader();
                        while (readerBedrijf.Read())
                        {
                            databasenaam = readerBedrijf["Name"].ToString().Trim();
                            try
                            {
                                relatienr = readerBedrijf["Relatienr_"].ToString().Trim();
                            }
                            catch
                            {

                            }
                            foreach (var table in tables)
                            {
                                try
                                {
                                    var nav_bedrijf = new MS_Dyn_Nav_Administatie() { AdministratieNummer = relatienr, Bedrijfsnaam = databasenaam, Database = Database, ExtensionId = table };
                                    string bedrijfsnaam = nav_bedrijf.ToString();
                                    if (tables.Count > 1)
                                        bedrijfsnaam += " (" + table.Replace("$", "") + ")";
                                    administraties.Add(nav_bedrijf, bedrijfsnaam);
                                }
                                catch
                                {

                                }
                            }
                        }
                        readerBedrijf.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-database catch stop the scan. They are shown to the user
                // and logged, and entries already added are kept.
                MessageBox.Show(Formulier, ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Selecteer eerste administratie als er geen administratie is geselecteerd
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                // Picks the alphabetically first name for the current database, but only when
                // nothing is selected yet. An existing selection is kept unchanged.
                Administratie = Administraties.First();

            }
        }

        /// <summary>
        /// Get an SQL Connectionstring based on the settings of this form
        /// </summary>
        /// <param name="database"></param>
        /// <returns></returns>
        private string GetConnectionString(string server, string database, string username = null,
            string password = null)
        {
            // Returns null when server or database is empty, so callers get no connection string
            // rather than one without a catalog.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }

            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.PersistSecurityInfo = true;


            // SQL login is used only when both the Username and Password properties are set;
            // otherwise Windows integrated security is used.
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                builder.UserID = Username;
                builder.Password = Password;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }

            // Timeout
            builder.ConnectTimeout = SQLTimeout;

            return builder.ConnectionString;
        }

        #endregion
    }
}
