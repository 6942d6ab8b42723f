/*
 * Reads general-ledger balances for one company from a Microsoft Dynamics NAV SQL Server database
 * and exposes them as a package connection. A settings form, created on demand, hands credentials
 * back. When its settings change, every user database on the server is scanned through its Company
 * table to rebuild the list of selectable companies. The selected display name plus the configured
 * database pick the entry whose company name prefixes the table names in the queries. Inlezen
 * first walks the accounting-period table to find the period's end and the fiscal-year start, then
 * sums ledger entries per account up to that end and splits each balance into debit and credit
 * text.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;


namespace ObriZa
{
    public class CYSAVEX_MS_Dyn_Nav : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed, so the next
        /// access builds a fresh form with its events wired again.
        /// </summary>
        private FrmNavisionCYSAVEX formulier;
        /// <summary>
        /// Company entries from every scanned database, each mapped to its display text from
        /// ToString; rebuilt by GetAdministraties, and both readers filter it on the configured
        /// Database.
        /// </summary>
        Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // Yields null when no entry matches both the selected display name and the
                // configured database; among several matches the first one found is used.
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }
        public override Form Formulier
        {
            get
            {
                // Events are hooked and the stored credentials seeded only once per form instance,
                // not on every access.
                if (formulier == null)
                {
                    formulier = new FrmNavisionCYSAVEX();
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
            AdministratiesChanged();
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied back before the rescan because GetAdministraties builds its
            // connection strings from Username and Password.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        private string ConnectionString
        {
            get
            {
                // Both checks run before any connection is built; an empty Database is not checked
                // here and makes GetConnectionString return null instead.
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
        string Server { get { return SettingsDBKoppeling.MS_Dyn_Nav_Server; } }

        string Database { get { return SettingsDBKoppeling.MS_Dyn_Nav_Database; } }

        public override bool Beschikbaar
        {
            get
            {
                // Available only when the license list holds the GISMSNAV type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.GISMSNAV);
            }
        }
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        public override List<String> Administraties
        {
            get
            {
                // Only companies found in the configured database are offered, sorted by their
                // display text.
                var admins = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
                return admins.OrderBy(naam => naam).ToList();
            }
        }

        public override String FinancieelPakket
        {
            get
            {
                return "Microsoft Navision CYSAVEX";
            }
        }
        public override string PakketID
        {
            get
            {
                return "CYSAVEX_MS_Dyn_Nav";
            }
        }
        #region Private Methods

        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Returns null instead of throwing when server or database is missing.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.PersistSecurityInfo = true;
            // Uses a SQL login when both the Username and Password properties are set, otherwise
            // Windows integrated security.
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

        public override DataTable Inlezen(int periode, int jaar)
        {
            // All four columns are strings; amounts are written as formatted text, with "0" in
            // whichever of Debet and Credit does not apply.
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr",typeof(string))
                ,new DataColumn("Omschrijving",typeof(string))
                ,new DataColumn("Debet",typeof(string))    
                ,new DataColumn("Credit",typeof(string))               
            });
            // Reads periods from the year before to the year after jaar so a fiscal year that does
            // not match the calendar year is still covered; the company name is the table prefix.
            string sqlVP = string.Format("SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);

            DateTime? periodeStart = null;
            DateTime? boekjaarStart = null;
            int periodeTeller = 0;
            // Until it is reassigned below, this holds the previous row's new-fiscal-year flag
            // while the current row is examined.
            bool nieweFiscaalJaar = false;
            DateTime boekjaarDatum = DateTime.MinValue;
            try
            {
                using (SqlConnection dbconn = new SqlConnection(ConnectionString))
                {
                    dbconn.Open();
                    var command = new SqlCommand(sqlVP, dbconn);
                    command.CommandTimeout = SQLTimeout;
                    var dbReader = command.ExecuteReader();
                    while (dbReader.Read())
                    {
                        boekjaarDatum = Convert.ToDateTime(dbReader[0]);
                        // Counting starts on a row in year jaar whose preceding row is flagged,
                        // and every later row counts on, so row number periode is the start of the
                        // period after periode. Example: monthly periods, 2024-01-01 flagged, jaar
                        // 2024, periode 1: row 2024-02-01 gets count 1, periodeStart becomes
                        // 2024-02-01, and the balance query ends on 2024-01-31.
                        if (periodeTeller > 0 || (nieweFiscaalJaar && boekjaarDatum.Year == jaar))
                        {
                            periodeTeller++;
                        }
                        if (periodeTeller == periode)
                        {
                            periodeStart = boekjaarDatum;
                        }
                        nieweFiscaalJaar = Convert.ToBoolean(dbReader[1]);
                        // Before counting starts each flagged row overwrites this, so the start
                        // kept is the last fiscal-year start seen before the counted rows,
                        // 2024-01-01 in the example.
                        if (nieweFiscaalJaar && periodeTeller == 0)
                        {
                            boekjaarStart = boekjaarDatum;
                        }
                    }
                    dbconn.Close();
                }

                if (!periodeStart.HasValue)
                {
                    // When the table ends exactly one row short, the missing boundary is derived
                    // from the last date read plus one period length of the customer's period
                    // type. Example: monthly, periode 12, last row 2024-12-01 counted as 11, so
                    // periodeStart becomes 2025-01-01. An unknown period type gives
                    // DateTime.MinValue.
                    if (periodeTeller > 0 && periodeTeller == periode - 1)
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                periodeStart = boekjaarDatum.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                periodeStart = boekjaarDatum.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                periodeStart = boekjaarDatum.AddDays(28); ;
                                break;
                            default:
                                periodeStart = DateTime.MinValue;
                                break;

                        }
                    }
                    else
                    {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                    // Without a fiscal-year start the lower date bound for balance accounts cannot
                    // be formed.
                    if (!boekjaarStart.HasValue)
                    {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure during the period lookup, including the DBExceptions thrown above,
                // is wrapped again under Bepalen_Periode.
                throw new DBException(ex, "Bepalen_Periode");
            }

            // Sums each account's entries as whole cents. Accounts with Income_Balance 1 take
            // every entry up to the end date, others only entries from the fiscal-year start. The
            // end bound is the day before periodeStart, up to 23:59:59.
            string sql =
            string.Format("SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]" +
            "        ,[{0}$G_L Account].[Name] AS [Omschrijving]" +
            "        ,ROUND(SUM([{0}$G_L Entry].[Amount]) * 100, 0) AS [Saldo]" +
            " FROM   [{0}$G_L Entry]" +
            " JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_]" +
            " WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance]" +
            " WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END" +
            "        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121)" +
            " GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name] ORDER BY [{0}$G_L Account].[No_]",
              AdministratieID.BedrijfsnaamDB,
              periodeStart.Value.AddDays(-1),
              boekjaarStart.Value);

            using (SqlConnection dbconn = new SqlConnection(ConnectionString))
            {
                dbconn.Open();
                var command = new SqlCommand(sql, dbconn);
                command.CommandTimeout = SQLTimeout;
                var dbReader = command.ExecuteReader();

                while (dbReader.Read())
                {
                    // The cent total is parsed with the current culture and divided by 100, so
                    // -123456 becomes -1234.56 and lands as 1234.56 in Credit with Debet "0"; a
                    // zero balance writes "0" in both columns.
                    string rekeningSaldo = dbReader[2].ToString();
                    decimal saldo = 0;
                    if (!decimal.TryParse(rekeningSaldo,
                           NumberStyles.Any,
                          CultureInfo.CurrentCulture,
                          out saldo))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", rekeningSaldo)), "Saldo_Error");
                    }
                    saldo = saldo / 100;
                    result.Rows.Add(
                        dbReader[0].ToString().Trim(),
                        dbReader[1].ToString().Trim(),
                        saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
                        saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0"
                        );
                }
            }

            return result;
        }

        public override string Validate()
        {
            // Returns null when a server is configured, otherwise a code string naming the missing
            // setting.
            string BAD = null;
            if (string.IsNullOrEmpty(Server))
            {
                BAD = "GeenMSDynamicsNavServer";
            }
            return BAD;
        }

        private void GetAdministraties()
        {
            // The dictionary is emptied first, so a failed scan or a missing server leaves no
            // companies to choose from.
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(Server))
                {
                    // Connects to master to enumerate the server's databases through sp_databases.
                    string constr = GetConnectionString(Server, "master", Username, Password);
                    using (SqlConnection sql = new SqlConnection(constr))
                    {
                    sql.Open();
                    SqlCommand dbcomm = new SqlCommand("sp_databases", sql);
                    dbcomm.CommandTimeout = SQLTimeout;
                    dbcomm.CommandType = CommandType.StoredProcedure;
                    SqlDataReader dbreader = dbcomm.ExecuteReader();
                    List<string> databases = new List<string>();
                    while (dbreader.Read())
                    {
                        string db = dbreader[0].ToString();
                        // The four system databases are skipped, compared case-insensitively.
                        if (!db.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                            !db.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !db.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                            !db.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A database that cannot be opened or has no Company table is logged
                            // and skipped without stopping the scan of the others.
                            try
                            {
                                string bedrijfsnaam = string.Empty;
                                string relatieNr = string.Empty;
                                string administratieDBConstr = GetConnectionString(Server, db, Username, Password);

                                using (SqlConnection administratieDBSql = new SqlConnection(administratieDBConstr))
                                {

                                if (administratieDBSql.State == ConnectionState.Closed)
                                {
                                    administratieDBSql.Open();
                                }

                                SqlCommand administratieDBComm = new SqlCommand("SELECT * FROM Company", administratieDBSql);
                                administratieDBComm.CommandTimeout = SQLTimeout;
                                SqlDataReader administratieDBReader = administratieDBComm.ExecuteReader();

                                // A database is listed only after its Company query has executed,
                                // so databases that failed earlier never reach the form.
                                databases.Add(db);

                                while (administratieDBReader.Read())
                                {
                                    bedrijfsnaam = administratieDBReader["Name"].ToString().Trim();
                                    // The Relatienr_ column is optional; when it is absent,
                                    // reading it throws, the exception is swallowed and the number
                                    // stays empty.
                                    try
                                    {
                                        relatieNr = administratieDBReader["Relatienr_"].ToString().Trim();
                                    }
                                    catch { }
                                    var admin = new MS_Dyn_Nav_Administatie
                                    {
                                        AdministratieNummer = relatieNr,
                                        Bedrijfsnaam = bedrijfsnaam,
                                        Database = db
                                    };

                                    // This display text is what AdministratieID compares with the
                                    // selected Administratie.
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
                    // The form receives only the databases whose Company query ran, even if some
                    // of them held no companies.
                    formulier.Databases = databases;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the per-database handling is shown to the user over the form
                // and then logged.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }
            // When nothing was chosen yet, the first name in the list is selected.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                this.Administratie = Administraties.First();
            }
        }
        #endregion
    }
}
