/*
 * Connects to a SQL Server holding Microsoft Dynamics NAV databases, lists the companies found
 * there and turns the chosen company's general-ledger entries into per-account debit and credit
 * balances. The settings form hands its credentials back through events, and GetAdministraties
 * then scans every user database's Company table into the administraties dictionary.
 * Administraties and AdministratieID read that dictionary, filtered by the configured Database.
 * VoorbereidenInlezen has to run before Inlezen: it loads the account list and the monthly totals
 * into rekeningschema and conversietabel. Inlezen then filters and sums those lists for a period
 * without going back to the server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using System.Data.Sql;

namespace ObriZa
{
    public class LanveLor_MS_Dyn_Nav : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Holds companies from every scanned database, each mapped to its display text (the key's
        /// ToString), so every reader filters on Database before using it.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
        private FrmMS_Dyn_Nav formulier;
        /// <summary>
        /// Matches the selected display name and the configured database to a company; yields null
        /// when nothing matches.
        /// </summary>
        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                return administraties
                    .Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database))
                    .Select(admin => admin.Key)
                    .FirstOrDefault();
            }
        }        
        /// <summary>
        /// Builds the form lazily, wires its events and seeds it with the current credentials; the
        /// Disposed handler clears the field so the next access builds a fresh form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }
        /// <summary>
        /// Credentials are copied back before GetAdministraties because every connection string it
        /// builds reads Username and Password.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Throws before any connection is tried when no company is selected or no server is set;
        /// an empty Database makes GetConnectionString return null instead.
        /// </summary>
        private string ConnectionString
        {
            get 
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                } 
                if ( string.IsNullOrEmpty(Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                return GetConnectionString(Server, Database, Username, Password);                
            }
        }
        private string Server { get { return SettingsDBKoppeling.MS_Dyn_Nav_Server; } }
        private string Database { get { return SettingsDBKoppeling.MS_Dyn_Nav_Database; } }

        /// <summary>
        /// Available only when the licence list contains BESTFRNAV.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t=>t==SettingsDBKoppeling.LicentieType.BESTFRNAV); }
        }
        public override bool? RequieresLogin
        {
            get { return null; }
        }
        /// <summary>
        /// Returns a new alphabetically sorted list of display names belonging to the configured
        /// Database, so callers may change it freely.
        /// </summary>
        public override List<string> Administraties
        {
            get {

                var administratieslijst = administraties
                    .Where(admin => admin.Key.Database.Equals(Database))
                    .Select(admin => admin.Value);

                List<string> lijst = administratieslijst.OrderBy(naam => naam).ToList();

                return lijst;
            }
        }              
        public override string FinancieelPakket
        {
            get { return "Microsoft Navision LanveLor Group"; }
        }

        public override string PakketID
        {
            get { return "LanveLor_MS_Dyn_Nav"; }
        }

        private List<Rekening> rekeningschema = null;
        private List<Conversierecord> conversietabel = null;
        private class Rekening
        {
            public string GrootboekNr;
            public string Omschrijving;
            public string Type;
        }
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public string Kostenplaatscode;
            public decimal Saldo;
            public bool cumtotaal;
        }

        /// <summary>
        /// Only the closing month and year limit the query; every posting before the end of that
        /// month is read, and both lists are rebuilt from scratch on each call.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {           

            //SQL initialiseren & openen
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                // Builds the last day of the closing month as yyyy-MM-dd for style 121 below, e.g.
                // 2024 and 2 give "2024-02-29"; the query then takes postings before 23:59:59 on
                // that day.
                string einde = jaartm.ToString() + "-" + maandtm.ToString("00") + @"-" + DateTime.DaysInMonth(jaartm, maandtm).ToString("00");

                // NAV table names are prefixed with the company name and "$", so dots become
                // underscores and "]" is doubled to keep the name inside its brackets. Accounts
                // with Income_Balance 1 keep all entries, while other accounts keep only entries
                // whose posting hour is zero. Rows are totals per year, month and account, ordered
                // the same way.
                string sql = string.Format(@"SELECT YEAR([{0}$G_L Entry].[Posting Date]), MONTH([{0}$G_L Entry].[Posting Date]), [{0}$G_L Account].[No_] AS [GrootboekNr], [{0}$G_L Account].[Name] AS [Omschrijving], [{0}$G_L Account].[Income_Balance], SUM([{0}$G_L Entry].[Amount]) AS [Saldo] FROM [{0}$G_L Entry] JOIN [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] WHERE [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1} 23:59:59', 121) AND ([{0}$G_L Account].[Income_Balance] = 1 OR DATEPART(hh, [{0}$G_L Entry].[Posting Date]) = 0) GROUP BY  YEAR([{0}$G_L Entry].[Posting Date]), MONTH([{0}$G_L Entry].[Posting Date]), [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], [{0}$G_L Account].[Income_Balance] ORDER BY  YEAR([{0}$G_L Entry].[Posting Date]), MONTH([{0}$G_L Entry].[Posting Date]), [{0}$G_L Account].[No_]", AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"), einde);

                // Init.
                rekeningschema = new List<Rekening>();
                // Resetting here discards the lists of any earlier run, so Inlezen only sees data
                // from the latest preparation.
                conversietabel = new List<Conversierecord>();

                cn.Open();

                SqlCommand command = new SqlCommand(sql, cn);
                command.CommandTimeout = SQLTimeout;
                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    int jaar = 0;
                    // A value that does not parse leaves jaar at 0; periode below behaves the same
                    // way.
                    int.TryParse(reader[0].ToString(), out jaar);

                    int periode = 0;
                    int.TryParse(reader[1].ToString(), out periode);

                    var rekeningnummer = reader[2].ToString();
                    var omschrijving = reader[3].ToString();
                    var type = reader[4].ToString();

                    decimal credit = BelvaRix.DataConverter.ConvertTextToAmount(reader[5].ToString());

                    // The first row seen for an account defines its entry: Income_Balance "0"
                    // becomes "R", any other value "B". Later rows for the same account only add
                    // totals.
                    if (!rekeningschema.Any(x => x.GrootboekNr == rekeningnummer))
                    {
                        rekeningschema.Add(new Rekening
                        {
                            GrootboekNr = rekeningnummer,
                            Omschrijving = omschrijving,
                            Type = type == "0" ? "R" : "B"
                        });
                    }


                    // Months that total zero are not stored; Kostenplaatscode and cumtotaal keep
                    // their defaults.
                    if (credit != 0)
                    {
                        conversietabel.Add(new Conversierecord
                        {
                            Jaar = jaar,
                            Periode = periode,
                            GrootboekNr = rekeningnummer,
                            Saldo = credit
                        });
                    }
                }
            }
        }
        /// <summary>
        /// Works entirely on the lists filled by VoorbereidenInlezen and returns one row per
        /// account, with amounts written as text.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable mutaties = new DataTable();
            mutaties.Columns.AddRange(new DataColumn[]
                {
                    new DataColumn("GrootboekNr", typeof(string)),    //0
					new DataColumn("Omschrijving", typeof(string)),   //1
					new DataColumn("Debet", typeof(string)),          //2
					new DataColumn("Credit", typeof(string))          //3
				}
            );

            // "B" accounts accumulate every earlier year plus the current year up to the period,
            // while "R" accounts count only the current year. For example, jaar 2024 and periode 3
            // give B accounts 2023-12 and 2024-03 but not 2024-04, and R accounts 2024-01 to
            // 2024-03 only. The left join always finds a match here, because every account in
            // conversietabel was also added to rekeningschema.
            var result = from x in conversietabel
                         join y in rekeningschema on x.GrootboekNr equals y.GrootboekNr into j
                         from r in j.DefaultIfEmpty()
                         where
                            (r.Type == "B" && (x.Jaar < jaar || (x.Jaar == jaar && x.Periode <= periode))) ||
                            (r.Type == "R" && (x.Jaar == jaar && x.Periode <= periode))
                         group x by new { r.GrootboekNr, r.Omschrijving } into g
                         orderby g.Key.GrootboekNr
                         select new { g.Key.GrootboekNr, g.Key.Omschrijving, Saldo = g.Sum(x => x.Saldo) };

            foreach (var xx in result)
            {
                var grootboekNr = xx.GrootboekNr;
                var omschrijving = xx.Omschrijving;
                var saldo = xx.Saldo;

                // A positive balance goes to Debet and anything else to Credit as an absolute
                // value; for example, -150.25 gives Debet "0" and Credit "150.25", formatted with
                // the current culture.
                var debet = saldo > 0 ? saldo.ToString() : "0";
                var credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                // Accounts whose months cancel out to exactly zero are left out of the table.
                if (xx.Saldo != 0)
                {
                    mutaties.Rows.Add(
                        grootboekNr,
                        omschrijving,
                        debet,
                        credit
                    );
                }
            }
            return mutaties;
        }

        /// <summary>
        /// Returns null when the settings are usable, otherwise a message key rather than display
        /// text.
        /// </summary>
        public override string Validate()
        {
            string foutmelding = null;

            if (string.IsNullOrEmpty(Server))
            {
                foutmelding = "GeenMSDynamicsNavServer";
            }

            return foutmelding;
        }
        /// <summary>
        /// Rebuilds the company list from scratch. It reads the database list from master, skips
        /// the four system databases and queries each remaining database's Company table. A
        /// database that cannot be opened or has no such table is logged and skipped, so one bad
        /// database does not stop the scan.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(Server))
                {

                    // The database list comes from master, so the login needs access there as well
                    // as to each company database.
                    using (SqlConnection cn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        cn.Open();
                        SqlCommand sqldatbaseslibray = new SqlCommand("sp_databases", cn);
                        sqldatbaseslibray.CommandTimeout = SQLTimeout;
                        sqldatbaseslibray.CommandType = CommandType.StoredProcedure;

                        SqlDataReader dbreader = sqldatbaseslibray.ExecuteReader();

                        List<string> databases = new List<string>(); 

                        while (dbreader.Read())
                        {
                            var bedrijfsnaam = string.Empty;
                            var administratieNr = string.Empty;

                            var database = dbreader[0].ToString();

                            if (!(database.Equals("master", StringComparison.InvariantCultureIgnoreCase)) &&
                                !(database.Equals("model", StringComparison.InvariantCultureIgnoreCase)) &&
                                !(database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)) &&
                                !(database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                try
                                {

                                    // administratieNr is never filled, so every company gets an
                                    // empty number.
                                    bedrijfsnaam = string.Empty;
                                    administratieNr = string.Empty;

                                    using (SqlConnection cnCompany = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                                    {

                                        if (cnCompany.State == System.Data.ConnectionState.Closed)
                                        {
                                            cnCompany.Open();
                                        }

                                        SqlCommand commandCompany = new SqlCommand("SELECT * FROM Company", cnCompany);
                                        commandCompany.CommandTimeout = SQLTimeout;

                                        SqlDataReader companyreader = commandCompany.ExecuteReader();
                                        // A database is listed only after its Company query has
                                        // run, so databases that fail are kept out of the form's
                                        // list.
                                        databases.Add(database);

                                        while (companyreader.Read())
                                        {

                                            bedrijfsnaam = companyreader["Name"].ToString().Trim();
                                            var administratie = new MS_Dyn_Nav_Administatie { AdministratieNummer = administratieNr, Bedrijfsnaam = bedrijfsnaam, Database=database };

                                            // One entry per Company row; the display text comes
                                            // from the new object's ToString.
                                            administraties.Add(administratie, administratie.ToString());
                                        }


                                    }

                                }
                                catch (Exception loopException)
                                {
                                    // Maak een log van uw exceptions
                                    Logger.Write(loopException);
                                }
                            }
                        }

                        // The form receives the names of the databases that answered the Company
                        // query, not every database on the server.
                        formulier.Databases = databases;
                    }

                }

            }
            catch (Exception ex)
            {
                // Maak een log van uw exceptions
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A failure outside the per-database loop, such as an unreachable server, is shown
                // to the user and then logged, leaving whatever was collected before it.
                Logger.Write(ex);
            }

            // Selecteer as eerste item
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                // Picks the first sorted name only when nothing is selected yet, so an existing
                // choice survives a rescan.
                Administratie = Administraties.First();
            }
        }
        /// <summary>
        /// Returns null when server or database is empty. A SQL login is used only when both
        /// Username and Password are set, otherwise Windows integrated security, and the connect
        /// timeout is the same as the command timeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database)) return null;

            SqlConnectionStringBuilder connectionstring = new SqlConnectionStringBuilder();
            connectionstring.DataSource = server;
            connectionstring.InitialCatalog = database;
            connectionstring.PersistSecurityInfo = true;
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                connectionstring.UserID = Username;
                connectionstring.Password = Password;
            }
            else
            {
                connectionstring.IntegratedSecurity = true;
            }
            connectionstring.ConnectTimeout = SQLTimeout;

            return connectionstring.ConnectionString;
        }
    }
}
