/*
 * Reads cumulative budget amounts per ledger account and cost centre from a Business Central
 * on-premise SQL Server database and exposes them as a DataTable for the budget package link. A
 * lazily created settings form supplies server, database and credentials; its events trigger
 * GetAdministraties, which scans the databases for company tables and budget names and fills the
 * administraties dictionary. The selected display string (Administratie) is mapped back through
 * that dictionary to find the company, extension suffix and budget name that Inlezen formats into
 * its table names. Inlezen first resolves the period's date range from the accounting-period
 * table, then sums budget entries from fiscal-year start to period end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using TorroNia;
using ObriZa.Microsoft_Dynamics_Nav;
using ObriZa.Forms;

namespace ObriZa
{
    public class Ms_Dyn_365_bc_OP_Budget : SQLServerPakketkoppelingBudget
    {
        /// <summary>
        /// Created on first access to Formulier and reset to null when the form is disposed; Server
        /// and Database read straight from it, so Formulier must have been accessed before they are
        /// used.
        /// </summary>
        private FrmMs_Dyn_365_bc_OP formulier;
        /// <summary>
        /// Maps each discovered company/extension/budget combination to the display string shown to
        /// the user; rebuilt from scratch by GetAdministraties.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // Reverse lookup from the selected display string, restricted to the current
                // database so the same text in another database is not matched; yields null when
                // nothing matches, and the first match when several keys share the same text.
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // A new form gets the stored credentials copied in, so reopening after disposal
                // shows the last saved Username and Password.
                if (formulier == null)
                {
                    formulier = new FrmMs_Dyn_365_bc_OP();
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
        /// A database change only re-announces the list; Administraties filters on the form's
        /// current database, so no rescan is done here.
        /// </summary>
        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied back before GetAdministraties runs, because every connection
            // string it builds reads Username and Password.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            GetAdministraties();
            // Listeners are notified after the dictionary is rebuilt, so they read the new list.
            AdministratiesChanged();
        }


        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the reference makes the next Formulier access build a fresh form instead of
            // returning a disposed one.
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Both checks run before a connection string is built; an empty Database is not
                // checked here and makes GetConnectionString return null.
                if (string.IsNullOrEmpty(Administratie)) throw new Exception("Selecteer eerst een administratie");
                if (string.IsNullOrEmpty(Server)) throw new Exception("Er is geen Sql-server opgegeven");

                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        private string Server
        {
            get { return formulier.SQLServer; }
        }

        private string Database
        {
            get { return formulier.Database; }         
        }

        #region DBInzendingkoppeling member

        public override bool Beschikbaar
        {
            // Available when the licence list holds the package-specific licence or the
            // all-packages licence.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBDYN365OP || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Lists only entries of the form's current database, sorted by display text; with
                // no database chosen no entry's database matches and the list stays empty.
                var query = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);

                return query.OrderBy(naam => naam).ToList();
            }
        }

        public override String FinancieelPakket
        {
            get { return "Microsoft Dynamics 365 bc On Premise"; }
        }

        public override string PakketID
        {
            get { return "Ms_Dyn_365_bc_OP"; }
        }

        /// <summary>
        /// Works in two passes: the first finds the fiscal-year start and the start of the period
        /// after the requested one, the second sums budget entries between those dates. Result rows
        /// are split into Debet and Credit text columns.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar) // throws Exception, DBException
        {
            var budgetTable = new DataTable();
            budgetTable.Columns.AddRange(new[]{ new DataColumn("GrootboekNr", typeof(string)), //0
                                                    new DataColumn("Omschrijving", typeof(string)), //1
                                                    new DataColumn("Kostenplaatscode", typeof(string)), //2
                                                    new DataColumn("Kostenplaatsomschrijving", typeof(string)), //3
                                                    new DataColumn("Debet", typeof(string)), //4
                                                    new DataColumn("Credit", typeof(string))}); //5

            // {0} and {1} become the company table prefix and extension suffix; reading jaar-1
            // through jaar+1 lets the scan see the fiscal-year start in the previous calendar year
            // and the period that follows the last one of jaar.
            string query = "SELECT [Starting Date]" +
                            "        ,[New Fiscal Year]" +
                            " FROM   [{0}$Accounting Period{1}]" +
                            " WHERE Year([Starting Date]) >= {2} AND Year([Starting Date]) <= {3}" +
                            " ORDER BY [Starting Date] ";

            if (AdministratieID == null) throw new Exception("Selecteer eerst een administratie");
            string queryPeriod = string.Format(query, AdministratieID.BedrijfsnaamDB, AdministratieID.ExtensionId,  jaar - 1, jaar + 1);

            // periodeDatumPeriode ends up as the start date of the period after the requested one;
            // the day before it is the inclusive end of the budget range.
            DateTime? periodeDatumPeriode = null, periodeStartBoekjaar = null;
            int iPeriodes = 0;
            bool isFirstYear = false;
            // Keeps the last row read, so the fallback below can step forward from the final
            // period in the table.
            DateTime startingDateDB = DateTime.MinValue;

            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    var comm = new SqlCommand(queryPeriod, conn) { CommandTimeout = SQLTimeout };
                    var periodes = comm.ExecuteReader();

                    while (periodes.Read())
                    {
                        startingDateDB = Convert.ToDateTime(periodes[0]);

                        // isFirstYear still holds the previous row's New Fiscal Year flag here, so
                        // counting starts at the row after a fiscal-year start lying in jaar.
                        // Example, monthly periods, fiscal year from 1 Jan 2024, periode 3: Feb
                        // gives 1, Mar gives 2, Apr gives 3.
                        if (iPeriodes > 0 || (isFirstYear && startingDateDB.Year == jaar))
                            iPeriodes++;

                        // Continuing the example, the 1 Apr 2024 row is stored, so the range ends
                        // on 31 Mar 2024 and periods 1 to 3 are covered.
                        if (iPeriodes == periode)
                            periodeDatumPeriode = startingDateDB;

                        isFirstYear = Convert.ToBoolean(periodes[1]);

                        // Taken only while counting has not started, so a later fiscal-year start
                        // (1 Jan 2025 in the example) does not overwrite it, while an earlier one
                        // (1 Jan 2023) is replaced by 1 Jan 2024.
                        if (isFirstYear && iPeriodes == 0) periodeStartBoekjaar = startingDateDB;
                    }

                    conn.Close();
                }

                if (!periodeDatumPeriode.HasValue)
                {
                    // Handles a requested period that is the last row in the table: the next start
                    // is computed from it. Example: periode 12 with the table ending at 1 Dec 2024
                    // leaves iPeriodes at 11, giving 1 Jan 2025 for a monthly period type.
                    if (iPeriodes > 0 && iPeriodes == periode - 1)
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                periodeDatumPeriode = startingDateDB.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                periodeDatumPeriode = startingDateDB.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                periodeDatumPeriode = startingDateDB.AddDays(28);
                                break;
                            default:
                                // Period types other than quarter, month and four weeks yield
                                // DateTime.MinValue instead of a computed date.
                                periodeDatumPeriode = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");

                    // Counting only starts after a fiscal-year start has been stored, so this
                    // check matters only on the fallback path.
                    if (!periodeStartBoekjaar.HasValue)
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                }
            }
            catch (Exception ex)
            {
                // Every failure in this block, including the DBExceptions thrown above, reaches
                // the caller wrapped once more under the Bepalen_Periode code.
                throw new DBException(ex, "Bepalen_Periode");
            }
          
            //// Ophalen saldobedragen
            //
            var query2 = @"SELECT [{0}$G_L Account{1}].[No_] AS [GrootboekNr]
                                , [{0}$G_L Account{1}].[Name] AS [Omschrijving]
                                , [{0}$G_L Budget Entry{1}].[Global Dimension 1 Code] AS [Kostenplaatscode]
                                , [{0}$Dimension Value{1}].[Name] AS [Kostenplaatsomschrijving]
                                , [{0}$G_L Budget Entry{1}].[Global Dimension 2 Code] AS [Kostendragercode]
                                , t2.[Name] AS [Kostendrageromschrijving]
                                , SUM([{0}$G_L Budget Entry{1}].[Amount]) AS [Saldo]
	                        FROM   [{0}$G_L Budget Entry{1}] 
                            JOIN   [{0}$G_L Account{1}] ON [{0}$G_L Budget Entry{1}].[G_L Account No_] = [{0}$G_L Account{1}].[No_]
                            LEFT JOIN [{0}$Dimension Value{1}] ON [{0}$G_L Budget Entry{1}].[Global Dimension 1 Code] = [{0}$Dimension Value{1}].[Code] AND [{0}$Dimension Value{1}].[Global Dimension No_] = 1
                            LEFT JOIN [{0}$Dimension Value{1}] t2 ON [{0}$G_L Budget Entry{1}].[Global Dimension 2 Code] = t2.[Code] AND t2.[Global Dimension No_] = 2 
                            WHERE  [{0}$G_L Budget Entry{1}].[Date] >= CONVERT(Datetime, '{3:yyyy-MM-dd}', 121) 
   AND [{0}$G_L Budget Entry{1}].[Date] <= CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) 
   AND [{0}$G_L Budget Entry{1}].[Budget Name] = @budgetnaam
                            GROUP BY [{0}$G_L Account{1}].[No_], [{0}$G_L Account{1}].[Name], [{0}$G_L Budget Entry{1}].[Global Dimension 1 Code], [{0}$Dimension Value{1}].[Name], [{0}$G_L Budget Entry{1}].[Global Dimension 2 Code], t2.[Name]
                            ORDER BY [{0}$G_L Account{1}].[No_], [{0}$G_L Budget Entry{1}].[Global Dimension 1 Code], [{0}$G_L Budget Entry{1}].[Global Dimension 2 Code]";

            // {3} is the fiscal-year start and {2} the day before the next period, both formatted
            // as yyyy-MM-dd for the inclusive Date range in the query.
            var sql = string.Format(query2, AdministratieID.BedrijfsnaamDB,
                                            AdministratieID.ExtensionId,
                                            periodeDatumPeriode.Value.AddDays(-1),
                                            periodeStartBoekjaar.Value);
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                var comm = new SqlCommand(sql, conn) { CommandTimeout = SQLTimeout };
                // The budget name is the one parameterised value; a null budget code is sent as an
                // empty string.
                comm.Parameters.AddWithValue("@budgetnaam", (object)AdministratieID.Budgetcode ?? string.Empty);
                var reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    // Columns 0 to 5 are account number and name, cost-centre code and name, and
                    // cost-carrier code and name; all six are trimmed and offered to each
                    // configured format.
                    string tmp1 = reader[0].ToString().Trim();
                    string tmp2 = reader[1].ToString().Trim();
                    string tmp3 = reader[2].ToString().Trim();
                    string tmp4 = reader[3].ToString().Trim();
                    string tmp5 = reader[4].ToString().Trim();
                    string tmp6 = reader[5].ToString().Trim();

                    // The four text columns of the result come from the client relation's format
                    // settings, so any of the six fetched values can end up in any column.
                    string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, tmp1, tmp2, tmp3, tmp4, tmp5, tmp6);
                    string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, tmp1, tmp2, tmp3, tmp4, tmp5, tmp6);
                    string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, tmp1, tmp2, tmp3, tmp4, tmp5, tmp6);
                    string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, tmp1, tmp2, tmp3, tmp4, tmp5, tmp6);
                    // Column 6 is the summed amount, rounded to two decimals.
                    decimal saldo = Math.Round(BelvaRix.DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(6).ToString()), 2);
                    // Positive balances go to Debet and everything else to Credit as an absolute
                    // value; -125.456 rounds to -125.46 and gives Debet "0", Credit "125.46", and
                    // zero gives "0" in both.
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    budgetTable.Rows.Add(rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                }
            }

            return budgetTable;
        }

        /// <summary>
        /// Returns an error code when no server is set and null when the settings pass.
        /// </summary>
        public override String Validate()
        {
            string errorCode = null;

            if (string.IsNullOrEmpty(Server))
                errorCode = "GeenMSDynamicsNavServer";

            return errorCode;
        }

        /// <summary>
        /// Rebuilds the administraties dictionary in one of two modes: with a server but no
        /// database it scans every user database on the server and pushes the reachable ones to the
        /// form; with a database set it scans only that one.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                // Connects to master only to enumerate databases; each database is then opened on
                // its own connection.
                if (!string.IsNullOrEmpty(Server) && string.IsNullOrEmpty(Database))
                {
                    using (SqlConnection myConnection = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        myConnection.Open();

                        // Reads the first result column of sp_databases as the database name.
                        SqlCommand comm = new SqlCommand("sp_databases", myConnection) { CommandTimeout = SQLTimeout };
                        comm.CommandType = CommandType.StoredProcedure;
                        SqlDataReader reader = comm.ExecuteReader();

                        List<string> lstDatabases = new List<string>();
                        while (reader.Read())
                        {
                            string databasenaam = reader[0].ToString();
                            // System databases are skipped; a failure in any other database is
                            // logged and the scan moves on to the next.
                            if (!databasenaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !databasenaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !databasenaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !databasenaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    string companyname = string.Empty;
                                    string administratieNummer = string.Empty;
                                    using (SqlConnection connGLA = new SqlConnection(GetConnectionString(Server, databasenaam, Username, Password)))
                                    {
                                        if (connGLA.State == ConnectionState.Closed)
                                        {
                                            connGLA.Open();
                                        }
                                        // Discovers the extension suffixes in use by finding the
                                        // company G/L Account tables.
                                        string sql = "SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";
                                        SqlCommand commGLA = new SqlCommand(sql, connGLA) { CommandTimeout = SQLTimeout };
                                        SqlDataReader readerTables = commGLA.ExecuteReader();
                                        List<string> extensionIDs = new List<string>();
                                        while (readerTables.Read())
                                        {
                                            string table = readerTables["Name"].ToString().Trim();
                                            // Only names with exactly two '$' count, e.g.
                                            // "Company$G_L Account$ext" yields suffix "$ext";
                                            // names without a suffix are ignored.
                                            if (table.Split('$').Count() == 3)
                                            {
                                                string extensionId = "$" + readerTables["Name"].ToString().Trim().Split('$').Last();
                                                if(!extensionIDs.Contains(extensionId)) { extensionIDs.Add(extensionId); }
                                            }
                                        }
                                        readerTables.Close();

                                        using (SqlConnection connCom = new SqlConnection(GetConnectionString(Server, databasenaam, Username, Password)))
                                        {
                                            if (connCom.State == ConnectionState.Closed)
                                            {
                                                connCom.Open();
                                            }

                                            SqlCommand commCom = new SqlCommand("SELECT * FROM Company", connGLA) { CommandTimeout = SQLTimeout };
                                            SqlDataReader readerCompany = commCom.ExecuteReader();

                                            // Added after the Company query has been started, so a
                                            // database without a readable Company table is not
                                            // offered on the form.
                                            lstDatabases.Add(databasenaam);

                                            while (readerCompany.Read())
                                            {
                                                companyname = readerCompany["Name"].ToString().Trim();
                                                try
                                                {
                                                    // Stays empty when the Company table has no such
                                                    // column; the exception is swallowed.
                                                    administratieNummer = readerCompany["Relatienr_"].ToString().Trim();
                                                }
                                                catch { }

                                                // Each company is paired with every discovered
                                                // extension suffix, since the budget tables are
                                                // named per company and per suffix.
                                                foreach (var extensionId in extensionIDs)
                                                {
                                                    var administratie = new MS_Dyn_Nav_Administatie()
                                                    {
                                                        AdministratieNummer = administratieNummer,
                                                        Bedrijfsnaam = companyname,
                                                        Database = databasenaam,
                                                        ExtensionId = extensionId,
                                                    };

                                                    // Lists the distinct budget names of this company
                                                    // and suffix; a company with no budget entries
                                                    // produces no dictionary entry.
                                                    string query = string.Format(@"SELECT [{0}$G_L Budget Entry{1}].[Budget Name] FROM   [{0}$G_L Budget Entry{1}] GROUP BY [{0}$G_L Budget Entry{1}].[Budget Name] ORDER BY [{0}$G_L Budget Entry{1}].[Budget Name]", administratie.BedrijfsnaamDB, administratie.ExtensionId);
                                                    SqlCommand commBudget = new SqlCommand(query, connCom) { CommandTimeout = SQLTimeout  };
                                                    SqlDataReader readerBudget = commBudget.ExecuteReader();

                                                    while (readerBudget.Read())
                                                    {
                                                        // One entry per budget name; the object built before
                                                        // the loop only served to produce the table prefix
                                                        // for the query.
                                                        administratie = new MS_Dyn_Nav_Administatie()
                                                        {
                                                            AdministratieNummer = administratieNummer,
                                                            Bedrijfsnaam = companyname,
                                                            Database = databasenaam,
                                                            Budgetcode = readerBudget[0].ToString(),
                                                            ExtensionId = extensionId,
                                                        };

                                                        var administratieString = administratie.ToString();

                                                        // The suffix is appended to the display text only
                                                        // when the database has more than one, so identical
                                                        // company and budget names stay distinguishable.
                                                        if(extensionIDs.Count > 1)
                                                            administratieString += " (" + extensionId.Replace("$", "") + ")";
                                                
                                                        administraties.Add(administratie, administratieString);
                                                    }
                                                    readerBudget.Close();
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    //add to log
                                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(e);
                                }

                            }
                        }

                        // Replaces the form's database list with the databases whose Company query
                        // could be run.
                        this.formulier.Databases = lstDatabases;
                    }

                }
                // Same discovery as the server-wide branch, but for the configured database only;
                // here an error is not caught per database and ends up in the outer handler.
                if (!string.IsNullOrEmpty(Database))
                {
                    string companyname = string.Empty;
                    string administratieNummer = string.Empty;
                    using (SqlConnection connGLA = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
                    {
                        if (connGLA.State == ConnectionState.Closed)
                        {
                            connGLA.Open();
                        }
                        string sql = "SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";
                        SqlCommand commGLA = new SqlCommand(sql, connGLA) { CommandTimeout = SQLTimeout };
                        SqlDataReader readerTables = commGLA.ExecuteReader();
                        List<string> extensionIDs = new List<string>();
                        while (readerTables.Read())
                        {
                            string table = readerTables["Name"].ToString().Trim();
                            if (table.Split('$').Count() == 3)
                            {
                                string extensionId = "$" + readerTables["Name"].ToString().Trim().Split('$').Last();
                                if(!extensionIDs.Contains(extensionId)) { extensionIDs.Add(extensionId); }
                            }
                        }
                        readerTables.Close();

                        using (SqlConnection connCom = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
                        {
                            if (connCom.State == ConnectionState.Closed)
                            {
                                connCom.Open();
                            }

                            SqlCommand commCom = new SqlCommand("SELECT * FROM Company", connGLA) { CommandTimeout = SQLTimeout };
                            SqlDataReader readerCompany = commCom.ExecuteReader();

                            while (readerCompany.Read())
                            {
                                companyname = readerCompany["Name"].ToString().Trim();
                                try
                                {
                                    administratieNummer = readerCompany["Relatienr_"].ToString().Trim();
                                }
                                catch { }

                                foreach (var extensionId in extensionIDs)
                                {
                                    var administratie = new MS_Dyn_Nav_Administatie()
                                    {
                                        AdministratieNummer = administratieNummer,
                                        Bedrijfsnaam = companyname,
                                        Database = Database,
                                        ExtensionId = extensionId,
                                    };

                                    string query = string.Format(@"SELECT [{0}$G_L Budget Entry{1}].[Budget Name] FROM   [{0}$G_L Budget Entry{1}] GROUP BY [{0}$G_L Budget Entry{1}].[Budget Name] ORDER BY [{0}$G_L Budget Entry{1}].[Budget Name]", administratie.BedrijfsnaamDB, administratie.ExtensionId);
                                    SqlCommand commBudget = new SqlCommand(query, connCom) { CommandTimeout = SQLTimeout };
                                    SqlDataReader readerBudget = commBudget.ExecuteReader();

                                    while (readerBudget.Read())
                                    {
                                        administratie = new MS_Dyn_Nav_Administatie()
                                        {
                                            AdministratieNummer = administratieNummer,
                                            Bedrijfsnaam = companyname,
                                            Database = Database,
                                            Budgetcode = readerBudget[0].ToString(),
                                            ExtensionId = extensionId,
                                        };

                                        var administratieString = administratie.ToString();

                                        if(extensionIDs.Count > 1)
                                            administratieString += " (" + extensionId.Replace("$", "") + ")";

                                        administraties.Add(administratie, administratieString);
                                    }
                                    readerBudget.Close();
                                }
                            }
                            readerCompany.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                //alert en add to log
                MessageBox.Show(Formulier, e.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                // The warning is shown first, then logged; the default selection below still runs
                // on whatever entries were collected.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(e);
            }

            // When nothing is selected yet, the first listed entry of the configured database is
            // picked.
            if(Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
                Administratie = Administraties.First();

        }

        /// <summary>
        /// Returns null when server or database is empty. Credentials come from the Username and
        /// Password properties: a SQL login when both are set, otherwise Windows integrated
        /// security.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database)) return null;

            var conn = new SqlConnectionStringBuilder();
            conn.DataSource = server;
            conn.InitialCatalog = database;
            conn.PersistSecurityInfo = true;
            
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                conn.UserID = Username;
                conn.Password = Password;
            }
            else
            {
                conn.IntegratedSecurity = true;
            }

            // The same SQLTimeout is used for connecting and, in the callers, for each command.
            conn.ConnectTimeout = SQLTimeout;
            return conn.ConnectionString;
        }

        #endregion
    }
}
