/*
 * Reads general-ledger balances per period from SQL Server databases whose tables are named
 * "company$table" with an optional "$suffix", for the package-link framework. The settings form is
 * created lazily by Formulier and supplies the server and database, while the class keeps the
 * credentials. When the form's settings change, GetAdministraties rebuilds the administraties
 * dictionary from each database's Company table, and Administraties exposes the entries for the
 * selected database. Inlezen resolves the selected entry through AdministratieID, derives the
 * period end and the fiscal-year start from the Accounting Period table, and sums G/L entries per
 * account into a debit/credit table. Every connection string comes from GetConnectionString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelvaRix;
using ValbeVel;
using ObriZa.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
namespace ObriZa
{
    public class AgroCare_Ms_Dyn_365_bc_OP : SQLServerPakketkoppeling
    {
        #region Dictionaries

        /// <summary>
        /// Maps each administration found by GetAdministraties to its display text, adm.ToString().
        /// It holds entries from every scanned database, so every lookup must also filter on
        /// Database.
        /// </summary>
        private Dictionary<Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie, string>();

        #endregion Dictionaries

        #region Private

        /// <summary>
        /// Matches on both display string and database, since the same company text can occur in
        /// several databases. Returns null when nothing matches, which callers check before use.
        /// </summary>
        private Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // Recomputed on each access by scanning the dictionary. Inlezen reads it several
                // times, and each read sees the current Administratie and form Database.
                return
                    administraties.Where(admin => admin.Value.Equals(Administratie)
                        && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Backing field for Formulier. formulier_Disposed resets it to null so that a disposed
        /// form is never handed out.
        /// </summary>
        private FrmMs_Dyn_365_bc_OP formulier;

        #endregion Private

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // The handlers are attached only when the form is created, so a recreated form is
                // wired again. The stored credentials are copied in so the form shows the current
                // login.
                if (formulier == null)
                {
                    formulier = new FrmMs_Dyn_365_bc_OP();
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
        /// Runs no query and only announces the change. Administraties filters the existing
        /// dictionary by the form's new Database.
        /// </summary>
        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Credentials are stored before GetAdministraties runs because GetConnectionString reads
        /// Username and Password, not the form.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // With the reference cleared, the next Formulier access builds and wires a new form.
            formulier = null;
        }

        #region Private Functions

        private string ConnectionString
        {
            get
            {
                // Administratie is required here although the connection string does not use it.
                // An empty Database is not checked here, and GetConnectionString returns null in
                // that case.
                if (string.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");
                if (string.IsNullOrEmpty(Server))
                    throw new Exception("Er is geen Sql-server opgegeven");
                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        private string Server
        {
            // Reading Server or Database goes through Formulier, which creates the form if needed,
            // so the cast never sees a null form.
            get { return ((FrmMs_Dyn_365_bc_OP)Formulier).SQLServer; }
        }

        private string Database
        {
            get { return ((FrmMs_Dyn_365_bc_OP)Formulier).Database; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.AGRODYN365); }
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
                // Shows only the entries of the form's current database, so switching databases
                // changes this list without a rescan. The result is sorted with the default string
                // comparer.
                IEnumerable<string> a = from admin in administraties
                                        where admin.Key.Database.Equals(Database)
                                        select admin.Value;
                return a.OrderBy(naam => naam).ToList<string>();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Dynamics 365 bc Agro Care";
            }
        }

        public override string PakketID
        {
            get
            {
                return "AgroCare_Ms_Dyn_365_bc_OP";
            }
        }

        /// <summary>
        /// Returns one row per G/L account holding its summed balance up to the end of period
        /// periode in fiscal year jaar. A period ends on the day before the starting date of the
        /// next accounting period.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[]{
                                        new DataColumn("GrootboekNr", typeof(string)),
                                        new DataColumn("Omschrijving", typeof(string)),
                                        new DataColumn("Debet", typeof(string)),
                                        new DataColumn("Credit", typeof(string))
            });
            #region Periode periodebeginscript

            // Periods from jaar-1 through jaar+1 are read so that the start of the period after
            // the last period of jaar is in the result.
            string scriptperiode = "SELECT [Starting Date]        ,[New Fiscal Year] "
                                 + "FROM   [{0}$Accounting Period{1}] "
                                 + "WHERE Year([Starting Date]) >= {2} AND Year([Starting Date]) <= {3} "
                                 + "ORDER BY [Starting Date] ";
            if (AdministratieID == null)
                throw new Exception("Selecteer eerst een administratie");
            // {0} is the company table prefix and {1} the extension suffix. They give names such
            // as [ACME$Accounting Period$abc], or [ACME$Accounting Period] when the suffix is
            // empty.
            string sqlperiode = string.Format(scriptperiode, AdministratieID.BedrijfsnaamDB, AdministratieID.ExtensionId, jaar - 1, jaar + 1);
            DateTime? beginperiode = null;
            DateTime? begincyclus = null;
            int periodecyclus = 0;
            bool newFiscalYear = false;
            DateTime lastDate = DateTime.MinValue;
            try
            {
                using (SqlConnection con = new SqlConnection(ConnectionString))
                {
                    con.Open();
                    SqlCommand selperiode = new SqlCommand(sqlperiode, con)
                    {
                        CommandTimeout = SQLTimeout
                    };
                    SqlDataReader readerperiode = selperiode.ExecuteReader();
                    // When the counter test runs, newFiscalYear still holds the previous row's
                    // flag. Example with monthly periods and 2024-01-01 flagged: that row sets
                    // begincyclus, and 2024-02-01 makes the counter 1. So periode 1 yields
                    // beginperiode 2024-02-01, the start of period 2, and periode 12 yields
                    // 2025-01-01.
                    while (readerperiode.Read())
                    {
                        lastDate = Convert.ToDateTime(readerperiode[0]);
                        if (periodecyclus > 0 || (newFiscalYear && lastDate.Year == jaar))
                        {
                            periodecyclus++;
                        }
                        if (periodecyclus == periode)
                        {
                            beginperiode = lastDate;
                        }
                        newFiscalYear = Convert.ToBoolean(readerperiode[1]);
                        // begincyclus takes a flagged date only while counting has not started. A
                        // flagged row later on, such as 2025-01-01, leaves it unchanged.
                        if (newFiscalYear && periodecyclus == 0)
                        {
                            begincyclus = lastDate;
                        }
                    }
                    con.Close();
                }
                if (!beginperiode.HasValue)
                {
                    // Periode niet gevonden. Gebruik eind van vorige cyclus, als deze bekend is
                    if (periodecyclus > 0 && periodecyclus == periode - 1)
                    {
                        // Reached when the table ends exactly one period short. Example: the last
                        // row is 2024-12-01 with counter 11 and periode is 12. The next start is
                        // extrapolated from lastDate, giving 2025-01-01 for monthly periods.
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                // 1 kwartaal
                                beginperiode = lastDate.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                // 1 maand
                                beginperiode = lastDate.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                // 28 dagen
                                beginperiode = lastDate.AddDays(28);
                                break;
                            default:
                                // Niet gedefinieerd. Er worden dan geen saldi geselecteerd.
                                beginperiode = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        // Any other miss ends here, such as a periode two or more beyond the
                        // counted rows, or no flagged start in jaar.
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                    // Checked only on the extrapolation path. On the direct path with periode 1 or
                    // higher, counting can only start after a flagged row that also set
                    // begincyclus.
                    if (!begincyclus.HasValue)
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                }
            }
            catch (Exception ex)
            {
                // Every exception from the block is wrapped again with the context
                // "Bepalen_Periode", including the DBExceptions thrown above.
                throw new DBException(ex, "Bepalen_Periode");
            }
            #endregion Periode periodebeginscript

            // MinValue marks an unknown period type. The caller then gets the column layout with
            // no rows.
            if (beginperiode.Value == DateTime.MinValue)
            {
                return tabel;
            }

            // When Income_Balance is 1, the lower bound compares the posting date with itself, so
            // all entries up to the end date count. Other accounts count from the fiscal-year
            // start {3}. The upper bound is the end date {2} at 23:59:59, and amounts are summed
            // per account number and name.
            string sql = "SELECT [{0}$G_L Account{1}].[No_] AS [GrootboekNr]        ,[{0}$G_L Account{1}].[Name] AS [Omschrijving]        ,SUM([{0}$G_L Entry{1}].[Amount]) AS [Saldo] "
                       + "FROM   [{0}$G_L Entry{1}] "
                       + "JOIN   [{0}$G_L Account{1}] ON [{0}$G_L Entry{1}].[G_L Account No_] = [{0}$G_L Account{1}].[No_] "
                       + "WHERE  [{0}$G_L Entry{1}].[Posting Date] >= CASE [{0}$G_L Account{1}].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry{1}].[Posting Date] "
                       + "ELSE	CONVERT(Datetime, '{3:yyyy-MM-dd}', 121) END        AND [{0}$G_L Entry{1}].[Posting Date] < CONVERT(Datetime, '{2:yyyy-MM-dd} 23:59:59', 121) "  // Op de eindtijd kan een hele verplichting of schuld afgeboekt zitten. Er zit geen tijdstempel in die datum en dan zijn we al op de dag erna. 
                       + "GROUP BY [{0}$G_L Account{1}].[No_], [{0}$G_L Account{1}].[Name] "
                       + "ORDER BY [{0}$G_L Account{1}].[No_]";

            // {2} is the day before beginperiode. For period 1 above, 2024-02-01 gives '2024-01-31
            // 23:59:59'.
            string sqlsaldi = string.Format(sql, AdministratieID.BedrijfsnaamDB, AdministratieID.ExtensionId, beginperiode.Value.AddDays(-1), begincyclus.Value);
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                SqlCommand selSaldi = new SqlCommand(sqlsaldi, con)
                {
                    CommandTimeout = SQLTimeout
                };
                SqlDataReader readerSaldi = selSaldi.ExecuteReader();
                while (readerSaldi.Read())
                {
                    // The SUM is read as a SqlDecimal, and its text is converted through
                    // DataConverter.ConvertTextToAmount.
                    decimal saldo = DataConverter.ConvertTextToAmount(readerSaldi.GetSqlDecimal(2).ToString());
                    // The sign picks the column, and a zero balance puts "0" in both. Math.Round
                    // sends midpoints to the even digit: 10.125 becomes "10.12" in Debet, and
                    // -3.455 becomes "3.46" in Credit. The text follows the current culture.
                    tabel.Rows.Add(new object[] {
                            readerSaldi[0].ToString().Trim(),
                            readerSaldi[1].ToString().Trim(),
                            saldo > 0 ? Math.Round(saldo,2).ToString(): "0",// Debet
                            saldo < 0 ? (Math.Round(saldo,2) * -1).ToString() : "0"}); // Credit
                }
            }
            return tabel;
        }

        /// <summary>
        /// Returns an error key rather than a message, with null meaning valid. Only the server
        /// setting is checked.
        /// </summary>
        public override string Validate()
        {
            string fout = null;
            if (string.IsNullOrEmpty(Server))
                fout = "GeenMSDynamicsNavServer";
            return fout;
        }

        private void GetAdministraties()
        {
            // The dictionary is cleared first, so a failure part way through leaves only the
            // entries read before it.
            administraties.Clear();
            try
            {
                // All databases are scanned only while no database is chosen, and the list is
                // handed to the form through Databases.
                if (!string.IsNullOrEmpty(Server) && string.IsNullOrEmpty(Database))
                {
                    using (SqlConnection masterConnection = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                    masterConnection.Open();
                    SqlCommand selSaldi = new SqlCommand("sp_databases", masterConnection)
                    {
                        CommandTimeout = SQLTimeout
                    };
                    selSaldi.CommandType = CommandType.StoredProcedure;
                    SqlDataReader reader = selSaldi.ExecuteReader();
                    List<string> databases = new List<string>();
                    while (reader.Read())
                    {
                        string name = reader[0].ToString();
                        // The SQL Server system databases are skipped by a case-insensitive name
                        // match.
                        if (name.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                            || name.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                            || name.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                            || name.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            continue;
                        // A database that fails either query, for example one without a Company
                        // table, is logged and skipped. It is also left out of databases because
                        // the Add comes after the Company query.
                        try
                        {
                            string bedrijfsnaam = string.Empty, weergavenaam = string.Empty, administratienummer = string.Empty;
                            using (SqlConnection con = new SqlConnection(GetConnectionString(Server, name, Username, Password)))
                            {
                            if (con.State == ConnectionState.Closed)
                                con.Open();
                            // In LIKE, '_' matches any single character and '$' is literal, so
                            // only tables with a '$' suffix after the account name match. Only the
                            // first row read sets extensionId for the whole database.
                            string sql = "SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";
                            SqlCommand cmd = new SqlCommand(sql, con)
                            {
                                CommandTimeout = SQLTimeout
                            };
                            SqlDataReader y = cmd.ExecuteReader();
                            string extensionId = "";
                            if (y.Read())// then get the filed
                            {
                                string t = y["Name"].ToString().Trim();
                                // "ACME$G_L Account$abc" splits into three parts and gives
                                // extensionId "$abc". A name with more '$' signs, such as a
                                // company name that contains one, leaves it empty.
                                if (t.Split('$').Count() == 3)
                                {
                                    extensionId = "$" + y["Name"].ToString().Trim().Split('$').Last(); ;
                                }
                            }
                            y.Close();
                            SqlCommand selBedrijfsnaam = new SqlCommand("SELECT * FROM Company", con)
                            {
                                CommandTimeout = SQLTimeout
                            };
                            SqlDataReader readerBedrijfsnaam = selBedrijfsnaam.ExecuteReader();
                            databases.Add(name);
                            while (readerBedrijfsnaam.Read())
                            {
                                bedrijfsnaam = readerBedrijfsnaam["Name"].ToString().Trim();
                                weergavenaam = readerBedrijfsnaam["Display Name"].ToString().Trim();
                                // The Relatienr_ column is optional. When it is missing, the
                                // indexer throws on every row and the number stays empty.
                                try
                                {
                                    administratienummer = readerBedrijfsnaam["Relatienr_"].ToString().Trim();
                                }
                                catch { }
                                Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie adm = new Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie()
                                {
                                    AdministratieNummer = administratienummer,
                                    Bedrijfsnaam = bedrijfsnaam,
                                    Weergavenaam = weergavenaam,
                                    Database = name,
                                    ExtensionId = extensionId
                                };
                                // This display text is what AdministratieID and Administraties
                                // compare against Administratie.
                                administraties.Add(adm, adm.ToString());
                            }
                            readerBedrijfsnaam.Close();
                            }
                        }
                        catch (Exception e)
                        {
                            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(e);
                        }
                    }
                    // formulier is not null here because reading Server went through Formulier.
                    formulier.Databases = databases;
                    }
                }
                // Runs the same steps for the chosen database only. Here an exception is not
                // caught per database and reaches the outer handler.
                if (!string.IsNullOrEmpty(Database))
                {
                    string bedrijfsnaam = string.Empty, weergavenaam = string.Empty, administratienummer = string.Empty;
                    using (SqlConnection con = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
                    {
                    if (con.State == ConnectionState.Closed)
                        con.Open();
                    string sql = "SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";
                    SqlCommand cmd = new SqlCommand(sql, con)
                    {
                        CommandTimeout = SQLTimeout
                    };
                    SqlDataReader y = cmd.ExecuteReader();
                    string extensionId = "";
                    if (y.Read())// then get the filed
                    {
                        string t = y["Name"].ToString().Trim();
                        if (t.Split('$').Count() == 3)
                        {
                            extensionId = "$" + y["Name"].ToString().Trim().Split('$').Last(); ;
                        }
                    }
                    y.Close();
                    SqlCommand selBedrijfsnaam = new SqlCommand("SELECT * FROM Company", con)
                    {
                        CommandTimeout = SQLTimeout
                    };
                    SqlDataReader readerBedrijfsnaam = selBedrijfsnaam.ExecuteReader();
                    while (readerBedrijfsnaam.Read())
                    {
                        bedrijfsnaam = readerBedrijfsnaam["Name"].ToString().Trim();
                        weergavenaam = readerBedrijfsnaam["Display Name"].ToString().Trim();
                        try
                        {
                            administratienummer = readerBedrijfsnaam["Relatienr_"].ToString().Trim();
                        }
                        catch { }
                        Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie adm = new Microsoft_Dynamics_Nav.MS_Dyn_Nav_Administatie()
                        {
                            AdministratieNummer = administratienummer,
                            Bedrijfsnaam = bedrijfsnaam,
                            Weergavenaam = weergavenaam,
                            Database = Database,
                            ExtensionId = extensionId
                        };
                        administraties.Add(adm, adm.ToString());
                    }
                    readerBedrijfsnaam.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Failures outside the per-database loop are shown with the form as owner and then
                // logged. The method then continues to the selection step.
                System.Windows.Forms.MessageBox.Show(Formulier, e.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(e);
            }
            // The first listed company becomes the selection only when none is chosen yet.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
        }

        /// <summary>
        /// Returns null when the server or database is empty. SQL login is used when the class's
        /// Username and Password are both set, and Windows integrated security otherwise.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
                return null;
            System.Data.SqlClient.SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            // PersistSecurityInfo keeps the password readable in the connection's ConnectionString
            // after it is opened.
            builder.PersistSecurityInfo = true;
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                builder.UserID = Username;
                builder.Password = Password;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }
            // The login wait uses the same SQLTimeout value as the command timeouts.
            builder.ConnectTimeout = SQLTimeout;
            return builder.ConnectionString;
        }

        #endregion
    }
}
