/*
 * Connects to SQL Server, finds the companies stored in one database or in all databases on the
 * server, and turns the ledger entries of a chosen company into a table of account balances for a
 * period. The settings form supplies the server, database and credentials. Its change events
 * rebuild the administraties dictionary through GetAdministraties and then raise
 * AdministratiesChanged. Inlezen first reads the accounting period table to find the fiscal-year
 * start and the end of the requested period. It then sums the ledger entries per account between
 * those dates and splits each sum into a Debet or Credit column. Every query builds its table
 * names from the selected company's BedrijfsnaamDB and ExtensionId, so a company must be selected
 * before reading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using BelvaRix;
using ObriZa.Microsoft_Dynamics_Nav;
using System.Data.OleDb;
using Noogen.Validation;
using ObriZa.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization.Json;
namespace ObriZa
{
    public class CYSAVEX_Ms_Dyn_365_bc_OP : SQLServerPakketkoppeling
    {

        private FrmMs_Dyn_365_bc_OP_CYSAVEX formulier;
        /// <summary>
        /// Maps each company found to its display text from ToString. Entries from several
        /// databases can sit here together; the Administraties list and the AdministratieID lookup
        /// filter them by the current Database.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
        /// <summary>
        /// Looks up the company key whose display text matches the selected Administratie within
        /// the selected database; null when nothing matches, which Inlezen checks first.
        /// </summary>
        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // If two companies in the same database have the same display text, FirstOrDefault
                // returns whichever the dictionary enumerates first.
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }
        /// <summary>
        /// Creates the settings form on first access and copies the stored credentials into it.
        /// Server and Database read through this property, so reading either one also creates the
        /// form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMs_Dyn_365_bc_OP_CYSAVEX();
                    // Clearing the field on dispose makes the next access build a new form rather
                    // than use a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }
        /// <summary>
        /// No query runs here; the refreshed list relies on the dictionary already holding this
        /// database's companies from an earlier GetAdministraties.
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Credentials are copied back first so the connections opened by GetAdministraties use
        /// them. The dictionary is rebuilt before listeners are told that the list changed.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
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
        /// Throws when no company or server is chosen, so Inlezen fails before any connection is
        /// tried. With an empty Database, GetConnectionString gives null instead.
        /// </summary>
        private string ConnectionString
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

        private string Server
        {
            get
            {
                return ((FrmMs_Dyn_365_bc_OP_CYSAVEX)Formulier).SQLServer;
            }
        }

        private string Database
        {
            get
            {
                return ((FrmMs_Dyn_365_bc_OP_CYSAVEX)Formulier).Database;
            }
        }

        /// <summary>
        /// Available only when the license list contains GISMSNAV.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.GISMSNAV); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Display names of the companies in the current Database, sorted alphabetically. The list
        /// is empty until GetAdministraties has filled the dictionary.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                var list = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
                return list.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics 365 bc CYSAVEX"; }
        }

        public override string PakketID
        {
            get { return "CYSAVEX_Ms_Dyn_365_bc_OP"; }
        }

        /// <summary>
        /// Runs two queries: the period table fixes the date range, then the ledger entry table is
        /// summed per account. Any failure while finding the period is rethrown as a DBException
        /// labelled Bepalen_Periode, including the DBExceptions raised inside that try block.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var t = new DataTable();
            t.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            // Periods from one year before to one year after jaar are read, so that both the
            // fiscal-year start and the period after the requested one fall in range even when the
            // fiscal year does not match the calendar year.
            var sqlPer = "SELECT [Starting Date], [New Fiscal Year] " +
                         "FROM   [{0}$Accounting Period{1}] " +
                         "WHERE Year([Starting Date]) >= " + (jaar - 1) + " AND Year([Starting Date]) <= " + (jaar + 1) + " " +
                         "ORDER BY [Starting Date] ";
            if (AdministratieID == null)
                throw new Exception("Selecteer eerst een administratie");
            // {0} and {1} become the company prefix and the extension suffix. For example, prefix
            // P and suffix $E give the table [P$Accounting Period$E]; with an empty suffix the
            // name ends at Period.
            sqlPer = String.Format(sqlPer, AdministratieID.BedrijfsnaamDB, AdministratieID.ExtensionId);


            // datumVan ends up as the start of the period after periode, and datumTot as the start
            // of the fiscal year. p counts the periods of that fiscal year, and nJaar holds the
            // previous row's New Fiscal Year flag.
            DateTime? datumVan = null;
            DateTime? datumTot = null;
            var p = 0;
            var nJaar = false;

            var dt = DateTime.MinValue;
            try
            {
                using (var oConn = new SqlConnection(ConnectionString))
                {
                    oConn.Open();

                    var oCmd = new SqlCommand(sqlPer, oConn);
                    oCmd.CommandTimeout = SQLTimeout;
                    var oData = oCmd.ExecuteReader();
                    while (oData.Read())
                    {
                        dt = Convert.ToDateTime(oData[0]);

                        // Counting starts at the row after a New Fiscal Year row, provided its
                        // start date falls in jaar, and then goes on for every later row, so p = k
                        // marks the start of period k + 1. Example with monthly periods from
                        // January and jaar 2024: the 2024-01-01 row sets datumTot and 2024-02-01
                        // gets p = 1. For periode 3, the 2024-04-01 row (p = 3) becomes datumVan.
                        if (p > 0 || (nJaar && (dt.Year == jaar)))
                        {
                            p++;
                        }
                        if (p == periode)
                        {
                            datumVan = dt;
                        }
                        nJaar = Convert.ToBoolean(oData[1]);
                        // Only fiscal-year starts seen before counting begins update datumTot, so
                        // the last one before period 1 is kept. Once p is positive, datumTot is
                        // always set.
                        if (nJaar == true && p == 0)
                        {
                            datumTot = dt;
                        }
                    }
                    oConn.Close();
                }
                // Reached only when no row had p equal to periode.
                if (datumVan == null)
                {
                    // When the table ends one row early, the last row read is the start of the
                    // requested period (p = periode - 1). The next start is then extrapolated from
                    // that date by the period length. Example: monthly periods, periode 12 and a
                    // last row of 2024-12-01 with p = 11 give datumVan 2025-01-01.
                    if ((p > 0) && (p == periode - 1))
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                datumVan = dt.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                datumVan = dt.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                datumVan = dt.AddDays(28);
                                break;
                            // Unknown period counts yield DateTime.MinValue, and then no
                            // balances are selected.
                            default:
                                datumVan = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                    if (datumTot == null)
                    {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }

                }
            }
            catch (Exception e)
            {
                throw new DBException(e, "Bepalen_Periode");
            }

            if (datumVan.Value == DateTime.MinValue)
            {
                return t;
            }

            // Accounts whose Income_Balance is 1 have no lower bound, because the CASE compares
            // the posting date with itself, so their balance is cumulative. All other accounts
            // count only from the fiscal-year start {3}. The upper bound is the last day of the
            // requested period at 23:59:59. Sums are multiplied by 100 and rounded, so 1234.567
            // becomes 123457.
            var sql = "SELECT [{0}$G_L Account{1}].[No_] AS [GrootboekNr] " +
                      "       ,[{0}$G_L Account{1}].[Name] AS [Omschrijving]" +
                      "       ,ROUND(SUM([{0}$G_L Entry{1}].[Amount]) * 100, 0) AS [Saldo] " +
                      "FROM   [{0}$G_L Entry{1}] " +
                      "JOIN   [{0}$G_L Account{1}] ON [{0}$G_L Entry{1}].[G_L Account No_] = [{0}$G_L Account{1}].[No_] " +
                      "WHERE  [{0}$G_L Entry{1}].[Posting Date] >= CASE [{0}$G_L Account{1}].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry{1}].[Posting Date] ELSE	CONVERT(Datetime, '{3:yyyy-MM-dd}', 121) END " +
                      "       AND [{0}$G_L Entry{1}].[Posting Date] < CONVERT(Datetime, '{2:yyyy-MM-dd} 23:59:59', 121) " +
                      "GROUP BY [{0}$G_L Account{1}].[No_], [{0}$G_L Account{1}].[Name] " +
                      "ORDER BY [{0}$G_L Account{1}].[No_]";
            // datumVan is moved back one day to reach the last day of the requested period.
            // datumTot is set here, because a found or extrapolated period requires p > 0.
            sql = string.Format(sql, AdministratieID.BedrijfsnaamDB, AdministratieID.ExtensionId, datumVan.Value.AddDays(-1), datumTot.Value);

            using (var oConn = new SqlConnection(ConnectionString))
            {
                oConn.Open();

                var oCmd = new SqlCommand(sql, oConn);
                oCmd.CommandTimeout = SQLTimeout;
                var oData = oCmd.ExecuteReader();
                while (oData.Read())
                {
                    var sSaldo = oData[2].ToString();
                    var saldo = new decimal();
                    // The rounded sum comes back as text and is parsed with the current culture. A
                    // value that cannot be parsed aborts the whole read with Saldo_Error.
                    if (!decimal.TryParse(sSaldo, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out saldo))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", sSaldo)), "Saldo_Error");
                    }
                    // Dividing by 100 restores two decimals: 123457 becomes 1234.57.
                    saldo = saldo / 100;
                    // A positive balance goes to Debet and a negative one to Credit as a positive
                    // number. For example, -50.25 gives Debet "0" and Credit "50.25"; zero gives
                    // "0" in both.
                    t.Rows.Add(oData[0].ToString().Trim(),
                               oData[1].ToString().Trim(),
                               saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
                               saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0");
                }
            }

            return t;
        }

        /// <summary>
        /// Returns the key GeenMSDynamicsNavServer when no server is set, and null otherwise; the
        /// database and company are not checked.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            if (string.IsNullOrEmpty(Server))
            {
                result = "GeenMSDynamicsNavServer";
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the company dictionary. With a server but no database, it scans every
        /// non-system database, fills the form's database list and collects their companies; with a
        /// database set, it reads only that one. Errors in one database during the scan are logged
        /// and skipped, and any other error is shown and logged. At the end, the first company of
        /// the current database is selected if none is.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(Server) && string.IsNullOrEmpty(Database))
                {
                    using (var oConn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                    oConn.Open();
                    // sp_databases lists the server's databases; the four system databases are
                    // skipped below.
                    var oCmd = new SqlCommand("sp_databases", oConn);
                    oCmd.CommandTimeout = SQLTimeout;
                    oCmd.CommandType = CommandType.StoredProcedure;
                    var oData = oCmd.ExecuteReader();
                    var databases = new List<string>();
                    while (oData.Read())
                    {
                        var database = oData[0].ToString();
                        if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            try
                            {
                                string naam = string.Empty;
                                string administratieNr = string.Empty;
                                using (var testOpen = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                                {
                                if (testOpen.State == ConnectionState.Closed)
                                {
                                    testOpen.Open();
                                }
                                // The first ledger-account table found supplies the extension
                                // suffix. A name that splits on $ into exactly three parts, such
                                // as P$G_L Account$E, yields ExtensionId $E; any other count
                                // leaves it empty.
                                string sqlTest = "SELECT Table_Name AS [Name] " +
                                                 "FROM INFORMATION_SCHEMA.TABLES " +
                                                 "WHERE Table_Type ='BASE TABLE' " +
                                                 "AND Table_Name LIKE '%$G_L Account$%'";
                                var oCmdTest = new SqlCommand(sqlTest, testOpen);
                                oCmdTest.CommandTimeout = SQLTimeout;
                                var oDataTest = oCmdTest.ExecuteReader();
                                string MsDynExtensionId = "";
                                if (oDataTest.Read())
                                {
                                    var name = oDataTest["Name"].ToString().Trim();
                                    if (name.Split('$').Count() == 3)
                                    {
                                        MsDynExtensionId = "$" + oDataTest["Name"].ToString().Trim().Split('$').Last();
                                    }
                                }
                                oDataTest.Close();
                                // Check metadata in database
                                var oCmdCompany = new SqlCommand("SELECT * FROM Company", testOpen);
                                oCmdCompany.CommandTimeout = SQLTimeout;
                                var oDataCompany = oCmdCompany.ExecuteReader();
                                databases.Add(database);
                                while (oDataCompany.Read())
                                {
                                    // Valid MsDyn
                                    naam = oDataCompany["Name"].ToString().Trim();
                                    try
                                    {
                                        // A Company table without a Relatienr_ column throws on
                                        // this lookup, and the empty catch leaves the number
                                        // unchanged. The number stays empty when the column is
                                        // missing for every row.
                                        administratieNr = oDataCompany["Relatienr_"].ToString().Trim();
                                    }
                                    catch
                                    {

                                    }
                                    var admin = new MS_Dyn_Nav_Administatie()
                                    {
                                        AdministratieNummer = administratieNr,
                                        Bedrijfsnaam = naam,
                                        Database = database,
                                        ExtensionId = MsDynExtensionId
                                    };
                                    // The display text from ToString is what the form lists and
                                    // what AdministratieID matches against.
                                    administraties.Add(admin, admin.ToString());
                                }
                                oDataCompany.Close();
                                }
                            }
                            catch (Exception e)
                            {
                                Logger.Write(e);
                            }
                        }
                    }
                    // Only databases whose Company query ran are offered in the form.
                    formulier.Databases = databases;
                    }
                }
                // Uses the same detection as the scan, for the chosen database only. Here a
                // failure is not caught per database and goes to the outer catch, which shows it.
                if (!string.IsNullOrEmpty(Database))
                {
                    string naam = string.Empty;
                    string administratieNr = string.Empty;
                    using (var testOpen = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
                    {
                    if (testOpen.State == ConnectionState.Closed)
                    {
                        testOpen.Open();
                    }
                    string sqlTest = "SELECT Table_Name AS [Name] " +
                                     "FROM INFORMATION_SCHEMA.TABLES " +
                                     "WHERE Table_Type ='BASE TABLE' " +
                                     "AND Table_Name LIKE '%$G_L Account$%'";
                    var oCmdTest = new SqlCommand(sqlTest, testOpen);
                    oCmdTest.CommandTimeout = SQLTimeout;
                    var oDataTest = oCmdTest.ExecuteReader();
                    string MsDynExtensionId = "";
                    if (oDataTest.Read())
                    {
                        var name = oDataTest["Name"].ToString().Trim();
                        if (name.Split('$').Count() == 3)
                        {
                            MsDynExtensionId = "$" + oDataTest["Name"].ToString().Trim().Split('$').Last();
                        }
                    }
                    oDataTest.Close();

                    var oCmd = new SqlCommand("SELECT * FROM Company", testOpen);
                    oCmd.CommandTimeout = SQLTimeout;
                    var oData = oCmd.ExecuteReader();
                    while (oData.Read())
                    {
                        naam = oData["Name"].ToString().Trim();
                        try
                        {
                            administratieNr = oData["Relatienr_"].ToString().Trim();
                        }
                        catch
                        {

                        }
                        var admin = new MS_Dyn_Nav_Administatie()
                        {
                            AdministratieNummer = administratieNr,
                            Bedrijfsnaam = naam,
                            Database = Database,
                            ExtensionId = MsDynExtensionId
                        };
                        administraties.Add(admin, admin.ToString());
                    }
                    oData.Close();
                    }

                }
            }
            catch (Exception e)
            {
                MessageBox.Show(Formulier, e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(e);
            }
            // Administraties filters by the current Database, so the preselected company comes
            // from that database.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
        }

        /// <summary>
        /// Returns null when server or database is empty. Uses SQL authentication when both
        /// Username and Password are set, and Windows integrated security otherwise. SQLTimeout
        /// serves as the connect timeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }
            var Builder = new SqlConnectionStringBuilder();
            Builder.DataSource = server;
            Builder.InitialCatalog = database;
            Builder.PersistSecurityInfo = true;
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                Builder.UserID = Username;
                Builder.Password = Password;
            }
            else
            {
                Builder.IntegratedSecurity = true;
            }
            Builder.ConnectTimeout = SQLTimeout;
            return Builder.ConnectionString;
        }
    }
}
