/*
 * Connects to a Business Central on-premise SQL Server database to list its companies and read
 * general-ledger balances for a chosen period. A settings form, created lazily, holds the server,
 * database and credentials. Its events copy the credentials back, rebuild the company list and
 * notify the base class. GetAdministraties fills a dictionary that maps each company and
 * table-suffix pair to a display name, and Administraties and AdministratieID filter that
 * dictionary by the selected database. Inlezen first walks the accounting-period table to find the
 * fiscal-year start and the end date of the requested period, then sums G/L entries per account
 * into a table of debit and credit strings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data.SqlClient;
using BelvaRix;
using System.Linq;

namespace ObriZa
{
    /// <summary>
    /// Overrides the base class's form, availability, company list and reading members for this
    /// package.
    /// </summary>
    public class Ms_Dyn_365_bc_OP : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Backing field for Formulier; it is null until first access and is reset to null when the
        /// form is disposed.
        /// </summary>
        private FrmMs_Dyn_365_bc_OP formulier;
        public Ms_Dyn_365_bc_OP()
        { }

        #region Overstbreven properties/methodes
        /// <summary>
        /// Creates the form on first access, subscribes to its dispose, settings and database
        /// events, and seeds it with the current credentials. Later calls return the same instance
        /// until it is disposed, after which the next access builds a fresh one.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new FrmMs_Dyn_365_bc_OP();
                    this.formulier.Disposed += new EventHandler(this.formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(this.formulier_OnSettingsChanged);
                    this.formulier.OnDatabaseChanged += new EventHandler(this.formulier_OnDatabaseChanged);
                    this.formulier.Gebruikersnaam = this.Username;
                    this.formulier.Wachtwoord = this.Password;
                }
                return this.formulier;
            }
        }

        /// <summary>
        /// Picking another database only changes the filter applied to the existing dictionary, so
        /// the list is announced here but not reloaded.
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            this.AdministratiesChanged();
        }

        /// <summary>
        /// Credentials are copied before GetAdministraties because connection strings are built
        /// from Username and Password. The reload finishes before AdministratiesChanged so
        /// listeners see the new list.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = this.formulier.Gebruikersnaam;
            this.Password = this.formulier.Wachtwoord;
            this.GetAdministraties();
            this.AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the field lets Formulier build a new form next time instead of returning a
        /// disposed one.
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        /// <summary>
        /// Requires a selected company and a server, and throws with a user-facing Dutch message
        /// otherwise. The string itself comes from GetConnectionString for the form's server and
        /// database.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                else if (String.IsNullOrEmpty(this.Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                else
                {
                    return GetConnectionString(this.Server, this.Database, this.Username, this.Password);
                }
            }
        }

        /// <summary>
        /// Reads the form field directly rather than Formulier, so it only works after the form has
        /// been created; Database below has the same requirement.
        /// </summary>
        private string Server
        {
            get
            {
                return this.formulier.SQLServer;
            }
        }
        private string Database
        {
            get
            {
                return this.formulier.Database;
            }
        }

        /// <summary>
        /// True when the licence list holds this package's own licence type or the all-packages
        /// type.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBDYN365OP || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the display names of every dictionary entry whose key belongs to the database
        /// chosen on the form, sorted with the default string comparison. The list stays empty
        /// until GetAdministraties has filled the dictionary.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                var administraten = from admin
                                    in administraties
                                    where admin.Key.Database.Equals(this.Database)
                                    select admin.Value;
                var returnList = administraten.OrderBy(naam => naam).ToList();
                return returnList;
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Dynamics 365 bc On Premise";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Ms_Dyn_365_bc_OP";
            }
        }

        /// <summary>
        /// Produces one row per G/L account that has entries in range: account number, name, and
        /// the balance split into Debet and Credit strings. Accounts whose Income_Balance is 1
        /// include every entry up to the period end; other accounts include only entries from the
        /// fiscal-year start. Both boundaries come from the accounting-period pass that runs first.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // Reads periods from the year before jaar to the year after it, so that the
            // fiscal-year start before jaar and the period after the requested one are both in the
            // result. {1} is the table suffix found by GetAdministraties.
            String sqlp = "SELECT [Starting Date] "
                + "       ,[New Fiscal Year] "
                + "FROM   [{0}$Accounting Period{1}] "
                + "WHERE Year([Starting Date]) >= {2} AND Year([Starting Date]) <= {3} "
                + "ORDER BY [Starting Date] ";
            // The identifiers pass through EscapeIdentifier because they are formatted inside
            // square brackets; the years are plain integers.
            String queryp = String.Format(sqlp, EscapeIdentifier(AdministratieID.BedrijfsnaamDB), EscapeIdentifier(AdministratieID.ExtensionId), jaar - 1, jaar + 1);
            // periodeBegin ends up as the start of the period after the requested one, and
            // periodeEind as the fiscal-year start. The second query uses periodeBegin minus one
            // day as its inclusive end date.
            DateTime? periodeBegin = null, periodeEind = null;
            int _periode = 0;
            Boolean nieuwJaar = false;
            DateTime periodStart = DateTime.MinValue;
            try
            {
                using (SqlConnection conp = new SqlConnection(this.ConnectionString))
                {
                    conp.Open();
                    SqlCommand command = new SqlCommand(queryp, conp);
                    command.CommandTimeout = this.SQLTimeout;
                    SqlDataReader readerp = command.ExecuteReader();
                    while (readerp.Read())
                    {
                        periodStart = Convert.ToDateTime(readerp[0]);
                        // At this point nieuwJaar still holds the previous row's flag, so counting
                        // starts on the row after a fiscal-year-start row, provided that row lies
                        // in jaar. Trace for monthly periods, fiscal years starting 1 January and
                        // jaar 2024: the January 2024 row sets the flag, and February 2024 becomes
                        // period 1. So periode 1 yields a periodeBegin of 1 February and an end
                        // date of 31 January.
                        if (_periode > 0 || (nieuwJaar && periodStart.Year == jaar))
                        {
                            _periode++;
                        }
                        if (_periode == periode)
                        {
                            periodeBegin = periodStart;
                        }
                        nieuwJaar = Convert.ToBoolean(readerp[1]);
                        // A fiscal-year-start row overwrites periodeEind only while counting has
                        // not started, so periodeEind keeps the latest such start before the
                        // counted periods. Because the first count needs a preceding
                        // fiscal-year-start row read at count zero, periodeEind is always set once
                        // any period is counted.
                        if (nieuwJaar && _periode == 0)
                        {
                            periodeEind = periodStart;
                        }
                    }
                    conp.Close();
                }

                if (!periodeBegin.HasValue)
                {
                    // Covers the last period when the table has no row for the following period.
                    // If counting reached exactly the period before, the next start is estimated
                    // from the last row read. For periode 12 in the trace above with no January
                    // 2025 row, _periode stops at 11, and December 2024 plus one month gives 1
                    // January 2025.
                    if (_periode > 0 && _periode == periode - 1)
                    {
                        // The step comes from the customer's period type: three months for
                        // quarters, one month for months, 28 days for four-week periods.
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                periodeBegin = periodStart.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                periodeBegin = periodStart.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                periodeBegin = periodStart.AddDays(28);
                                break;
                            default:
                                periodeBegin = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        // Reached when the requested period lies beyond the counted ones, or when
                        // counting never started because no fiscal-year start precedes a period in
                        // jaar.
                        throw new DBException(new Exception(String.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                    // This check only runs on the estimate path; when the loop itself found
                    // periodeBegin, periodeEind is already set.
                    if (!periodeEind.HasValue)
                    {
                        throw new DBException(new Exception(String.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception fout)
            {
                // Every failure in this section, including the DBExceptions thrown just above, is
                // wrapped again with the tag Bepalen_Periode.
                throw new DBException(fout, "Bepalen_Periode");
            }

            // {2} is the inclusive end date and {3} the fiscal-year start; style 121 is SQL
            // Server's ODBC canonical format, which matches the yyyy-MM-dd text. When
            // Income_Balance is 1 the CASE compares a posting date with itself, so those accounts
            // get no lower bound. Entries are summed per account number and name, so accounts
            // without entries in range produce no row.
            String sql = "SELECT [{0}$G_L Account{1}].[No_] AS [GrootboekNr] "
                + "       ,[{0}$G_L Account{1}].[Name] AS [Omschrijving] "
                + "       ,SUM([{0}$G_L Entry{1}].[Amount]) AS [Saldo] "
                + "FROM "
                + "  [{0}$G_L Entry{1}] "
                + "JOIN"
                + "   [{0}$G_L Account{1}] ON [{0}$G_L Entry{1}].[G_L Account No_] = [{0}$G_L Account{1}].[No_] "
                + "WHERE "
                + " [{0}$G_L Entry{1}].[Posting Date] >= "
                + "CASE [{0}$G_L Account{1}].[Income_Balance] "
                + "WHEN 1 THEN [{0}$G_L Entry{1}].[Posting Date] "
                + "ELSE	CONVERT(Datetime, '{3:yyyy-MM-dd}', 121) "
                + "END "
                + "AND [{0}$G_L Entry{1}].[Posting Date] < CONVERT(Datetime, '{2:yyyy-MM-dd} 23:59:59', 121) "
                + "GROUP BY [{0}$G_L Account{1}].[No_], [{0}$G_L Account{1}].[Name] "
                + "ORDER BY [{0}$G_L Account{1}].[No_]";

            // The casts throw if a value is missing; for any positive periode the pass above
            // either sets both values or throws. Example: a periodeBegin of 1 Feb 2024 becomes the
            // cutoff '2024-01-31 23:59:59'.
            String query = String.Format(sql, EscapeIdentifier(AdministratieID.BedrijfsnaamDB), EscapeIdentifier(AdministratieID.ExtensionId), ((DateTime)periodeBegin).AddDays(-1), (DateTime)periodeEind);

            using (SqlConnection con = new SqlConnection(this.ConnectionString))
            {
                con.Open();
                SqlCommand command = new SqlCommand(query, con);
                command.CommandTimeout = this.SQLTimeout;
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {

                    // Reads the summed Amount as a SqlDecimal, renders it as text and parses it
                    // back with DataConverter.ConvertTextToAmount.
                    Decimal saldo = DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(2).ToString());

                    // A positive balance goes to Debet and a negative one, sign flipped, to
                    // Credit, with "0" in the other column; a zero balance gives "0" in both.
                    // Example: -1234.567 gives Debet "0" and Credit "1234.57". Math.Round uses
                    // banker's rounding, and ToString uses the current culture, so the decimal
                    // separator follows the machine's settings.
                    dt.Rows.Add(reader[0].ToString().Trim(),
                        reader[1].ToString().Trim(),
                        saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
                        saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0");

                }
            }
            return dt;
        }
        #endregion

        #region Private methodes

        /// <summary>
        /// Maps each company and table-suffix pair to its display name. GetAdministraties rebuilds
        /// it, and after a server-wide scan it holds every database found, so readers filter it by
        /// Database.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, String> administraties = new Dictionary<MS_Dyn_Nav_Administatie, String>();
        /// <summary>
        /// Finds the key whose display name equals the selected company and whose database matches
        /// the form; returns null when none matches.
        /// </summary>
        private MS_Dyn_Nav_Administatie AdministratieID {
            get {
                return administraties.Where(admin => admin.Value.Equals(this.Administratie) && admin.Key.Database.Equals(this.Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Doubles every closing bracket so the name stays a single bracketed identifier, e.g.
        /// "A]B" becomes "A]]B"; null comes back as null.
        /// </summary>
        private static string EscapeIdentifier(string naam)
        {
            return naam == null ? null : naam.Replace("]", "]]");
        }

        /// <summary>
        /// Returns null when a server is set, otherwise the key "GeenMSDynamicsNavServer"; the
        /// database is not checked here.
        /// </summary>
        public override string Validate()
        {
            string fout = null;
            if (String.IsNullOrEmpty(this.Server))
            {
                fout = "GeenMSDynamicsNavServer";
            }
            return fout;
        }

        /// <summary>
        /// Rebuilds the company dictionary. With a server but no database, it scans every user
        /// database on the server and hands the usable ones to the form; with a database, it reads
        /// only that one. A failure inside one scanned database is logged and skipped, while other
        /// errors show a message box and are logged, leaving whatever entries were added so far.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            
            try
            {
                if (!String.IsNullOrEmpty(this.Server) && String.IsNullOrEmpty(this.Database))
                {
                    // Runs sp_databases from master to list the server's databases; the four
                    // system databases are skipped below.
                    using (SqlConnection conn = new SqlConnection(this.GetConnectionString(this.Server, "master", this.Username, this.Password)))
                    {
                        conn.Open();
                        using (SqlCommand dbCommand = new SqlCommand("sp_databases", conn))
                        {
                            dbCommand.CommandTimeout = this.SQLTimeout;
                            dbCommand.CommandType = CommandType.StoredProcedure;
                            SqlDataReader dbReader = dbCommand.ExecuteReader();
                            List<string> databases = new List<string>();
                            while (dbReader.Read())
                            {
                                string database = dbReader[0].ToString();
                                if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                    !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                    !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                    !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    try
                                    {
                                        String selectedServer = this.Server;
                                        String bedrijfsnaam = String.Empty;
                                        String relatieNr = String.Empty;
                                        using (SqlConnection conn2 = new SqlConnection(this.GetConnectionString(selectedServer, database, this.Username, this.Password)))
                                        {
                                            if (conn2.State == ConnectionState.Closed)
                                            {
                                                conn2.Open();
                                            }
                                            // Finds per-company G/L Account tables. A name such as
                                            // "Shop$G_L Account$abc" splits on '$' into three
                                            // parts and contributes the suffix "$abc"; names
                                            // without a suffix split into two parts and are
                                            // ignored. Each suffix is kept once, whichever company
                                            // it came from.
                                            String dt2Query = "SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";
                                            using (SqlCommand dt2Command = new SqlCommand(dt2Query, conn2))
                                            {
                                                dt2Command.CommandTimeout = this.SQLTimeout;
                                                SqlDataReader dt2Reader = dt2Command.ExecuteReader();
                                                List<string> dt2Lijst = new List<string>();
                                                while (dt2Reader.Read())
                                                {
                                                    String naam = dt2Reader["Name"].ToString().Trim();
                                                    if (naam.Split('$').Count() == 3)
                                                    {
                                                        String bedrijf = "$" + dt2Reader["Name"].ToString().Trim().Split('$').Last();
                                                        if (!dt2Lijst.Contains(bedrijf)) dt2Lijst.Add(bedrijf);
                                                    }
                                                }
                                                dt2Reader.Close();

                                                SqlCommand command = new SqlCommand("SELECT * FROM Company", conn2);
                                                command.CommandTimeout = this.SQLTimeout;
                                                SqlDataReader erlReader = command.ExecuteReader();
                                                // A database is offered on the form only after its
                                                // Company query has run. A database without a
                                                // readable Company table lands in the catch, is
                                                // logged and is left out.
                                                databases.Add(database);
                                                while (erlReader.Read())
                                                {
                                                    bedrijfsnaam = erlReader["Name"].ToString().Trim();
                                                    try
                                                    {
                                                        // Read in its own try because the Relatienr_ column
                                                        // may be absent; in that case relatieNr keeps the
                                                        // value it already held.
                                                        relatieNr = erlReader["Relatienr_"].ToString().Trim();
                                                    }
                                                    catch
                                                    { }
                                                    // One entry is made per company and suffix pair.
                                                    // When there are two or more suffixes, the suffix
                                                    // without its '$' is appended, e.g. " (abc)", so the
                                                    // display names stay apart. If Add throws, for
                                                    // instance on a key already present, that pair is
                                                    // skipped.
                                                    foreach (String extensionId in dt2Lijst)
                                                    {
                                                        try
                                                        {
                                                            var key = new MS_Dyn_Nav_Administatie()
                                                            {
                                                                AdministratieNummer = relatieNr,
                                                                Bedrijfsnaam = bedrijfsnaam,
                                                                Database = database,
                                                                ExtensionId = extensionId
                                                            };
                                                            String value = key.ToString();
                                                            if(dt2Lijst.Count > 1)
                                                                value = value + " (" + extensionId.Replace("$", "") + ")";
                                                            administraties.Add(key, value);
                                                        }
                                                        catch
                                                        { }
                                                    }
                                                }
                                                erlReader.Close();
                                            }
                                        }
                                    }
                                    catch (Exception fout)
                                    {
                                        Logger.Write(fout);
                                    }
                                }

                            }
                            // Replaces the form's database list with the databases that passed the
                            // checks above.
                            this.formulier.Databases = databases;
                        }
                    }
                }
                
                // The same scan as above, for the database chosen on the form, except that
                // failures here reach the outer catch instead of being logged per database.
                if (!String.IsNullOrEmpty(this.Database))
                {
                    String selectedServer = this.Server;
                
                    String bedrijfsnaam = String.Empty;
                    String relatieNr = String.Empty;
                    using (SqlConnection conn2 = new SqlConnection(this.GetConnectionString(selectedServer, this.Database, this.Username, this.Password)))
                    {
                        if (conn2.State == ConnectionState.Closed)
                        {
                            conn2.Open();
                        }
                        String dt2Query = "SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";
                        using (SqlCommand dt2Command = new SqlCommand(dt2Query, conn2))
                        {
                            dt2Command.CommandTimeout = this.SQLTimeout;
                            SqlDataReader dt2Reader = dt2Command.ExecuteReader();
                            List<string> dt2Lijst = new List<string>();
                            while (dt2Reader.Read())
                            {
                                String naam = dt2Reader["Name"].ToString().Trim();
                                if (naam.Split('$').Count() == 3)
                                {
                                    String bedrijf = "$" + dt2Reader["Name"].ToString().Trim().Split('$').Last();
                                    if (!dt2Lijst.Contains(bedrijf)) dt2Lijst.Add(bedrijf);
                                }
                            }
                            dt2Reader.Close();

                            SqlCommand command = new SqlCommand("SELECT * FROM Company", conn2);
                            command.CommandTimeout = this.SQLTimeout;
                            SqlDataReader erlReader = command.ExecuteReader();
                            while (erlReader.Read())
                            {
                                bedrijfsnaam = erlReader["Name"].ToString().Trim();
                                try
                                {
                                    relatieNr = erlReader["Relatienr_"].ToString().Trim();
                                }
                                catch
                                { }
                                foreach (String extensionId in dt2Lijst)
                                {
                                    try
                                    {
                                        var key = new MS_Dyn_Nav_Administatie()
                                        {
                                            AdministratieNummer = relatieNr,
                                            Bedrijfsnaam = bedrijfsnaam,
                                            Database = this.Database,
                                            ExtensionId = extensionId
                                        };
                                        String value = key.ToString();
                                        if (dt2Lijst.Count > 1)
                                            value = value + " (" + extensionId.Replace("$", "") + ")";
                                        administraties.Add(key, value);
                                    }
                                    catch
                                    { }
                                }
                            }
                            erlReader.Close();
                        }
                    }
                }
            }
            catch (Exception fout)
            {
                // Uses Formulier so the message box gets the form as owner, creating the form if
                // needed.
                MessageBox.Show(this.Formulier, fout.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(fout);
            }
            // A default company is picked only when none is selected yet, and it is the first one
            // listed.
            if (this.Administraties.Count > 0 && String.IsNullOrEmpty(this.Administratie))
            {
                this.Administratie = this.Administraties.First();
            }
        }

        /// <summary>
        /// Returns null unless both server and database are given. Credentials come from the
        /// instance's Username and Password: when both are set a SQL login is used, otherwise
        /// Windows integrated security. The connect timeout reuses SQLTimeout, and
        /// PersistSecurityInfo keeps the password in the connection's string after it opens.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            string returnValue = null;
            if (!String.IsNullOrEmpty(server)
                && !String.IsNullOrEmpty(database))
            {
                // Create the SqlConnectionStringBuilder.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                // Specify the server and database.
                builder.DataSource = server;
                builder.InitialCatalog = database;
                builder.PersistSecurityInfo = true;

                // Set the credentials.
                if (!String.IsNullOrEmpty(this.Username) && !String.IsNullOrEmpty(this.Password))
                {
                    builder.UserID = this.Username;
                    builder.Password = this.Password;
                }
                else
                {
                    builder.IntegratedSecurity = true;
                }
                builder.ConnectTimeout = this.SQLTimeout;
                returnValue = builder.ConnectionString;
            }
            return returnValue;
        }
        #endregion

    }
}
