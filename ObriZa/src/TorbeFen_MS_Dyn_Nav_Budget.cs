/*
 * Reads budget totals per general ledger account from SQL Server databases and returns them as
 * debit/credit rows for the selected company and budget. When the settings form reports new
 * credentials, GetAdministraties scans every database on the configured server except master,
 * model, msdb and tempdb. It reads each database's Bedrijf table and each company's budget-name
 * table into the administraties dictionary. Inlezen first walks the accounting-period table to
 * find where the requested period ends and where the fiscal year starts, then sums budget entries
 * per account up to that boundary. Every connection string is built by GetConnectionString from
 * the configured server and the stored credentials.
 */
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;


namespace ObriZa
{
    public class TorbeFen_MS_Dyn_Nav_Budget : SQLServerPakketkoppelingBudget
    {

        /// <summary>
        /// Finds the entry whose display text equals the selected Administratie and whose Database
        /// equals the configured database; yields null when nothing matches.
        /// </summary>
        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                return (from admin in administraties where admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database) select admin.Key).FirstOrDefault();
            }
        }
        /// <summary>
        /// Holds company/budget combinations from every scanned database, each mapped to its
        /// ToString() text, which is also the name shown in Administraties and stored in
        /// Administratie.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
        private FrmMS_Dyn_Nav formulier;
        /// <summary>
        /// Creates the form lazily, wires its events and seeds it with the stored credentials; the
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
                    formulier.OnDatabaseChanged +=new EventHandler(formulier_OnDatabaseChanged);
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
        /// Credentials are copied back before rescanning because GetConnectionString reads the
        /// Username and Password properties.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Requires a selected Administratie and a server; an empty database setting makes
        /// GetConnectionString return null rather than throw.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (String.IsNullOrEmpty(this.Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        private string Server
        {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Server; }
        }

        private string Database
        {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Database; }
        }

        public override bool Beschikbaar
        {
            get { return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.IVGRPMSNAV)); }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Only entries from the currently configured database are listed, sorted alphabetically by
        /// display text.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                var regels = (from a in administraties
                              where a.Key.Database.Equals(Database)
                              select a.Value).ToList();

                return regels.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Navision IV Groep"; }
        }

        public override string PakketID
        {
            get { return "TorbeFen_MS_Dyn_TorbeFen_Nav"; }
        }

        /// <summary>
        /// All four result columns are strings; each account's balance lands in exactly one of
        /// Debet or Credit.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // Reads periods starting in the year before through the year after jaar, so jaar 2020
            // covers 2019 to 2021; dots in the company name become underscores to form the table
            // prefix.
            string queryBoekjaar = string.Format("SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", AdministratieID.Bedrijfsnaam.Replace(".", "_"), jaar - 1, jaar + 1);

            DateTime? PeriodeDatum = null;
            DateTime? StartBoekjaar = null;

            //start het bepalen van de datum van de gewenste periode
            int peilperiode = 0;
            bool boekjaarStart = false;
            DateTime doel = DateTime.MinValue;
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    var cmd = new SqlCommand(queryBoekjaar, conn) {CommandTimeout = SQLTimeout};

                    SqlDataReader rdr = cmd.ExecuteReader();
                    // A row is counted only once counting has begun, or when the previous row
                    // started a fiscal year and this row falls in jaar. PeriodeDatum therefore
                    // holds the start of the period after the requested one. Monthly example for
                    // 2020: 2020-01-01 is flagged, so StartBoekjaar becomes 2020-01-01. 2020-02-01
                    // then becomes count 1, so periode 1 gives PeriodeDatum 2020-02-01.
                    while (rdr.Read())
                    {
                        doel = Convert.ToDateTime(rdr[0]);
                        if (peilperiode > 0 || (boekjaarStart && doel.Year == jaar)) { peilperiode++; }
                        if (peilperiode == periode) PeriodeDatum = doel;
                        // The flag is stored after the count so that it influences the following
                        // row; while counting has not started, each flagged row overwrites
                        // StartBoekjaar, leaving the start of jaar's fiscal year.
                        boekjaarStart = Convert.ToBoolean(rdr[1]);
                        if (boekjaarStart && peilperiode == 0) StartBoekjaar = doel;
                    }
                    conn.Close();
                }
                // Reaching here with count periode-1 means the requested period was the last row
                // read, so its end is estimated from that row's start. Example: last row
                // 2020-12-01 counted as 11 with periode 12 and monthly periods gives 2021-01-01.
                if(PeriodeDatum == null)
                {
                    if (peilperiode > 0 && peilperiode == periode - 1)
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                PeriodeDatum = doel.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                PeriodeDatum = doel.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                PeriodeDatum = doel.AddDays(28);
                                break;
                            // Unknown period types fall back to DateTime.MinValue.
                            default:
                                PeriodeDatum = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                    // When PeriodeDatum was found in the loop, StartBoekjaar is already set,
                    // because counting only begins after a flagged row.
                    if(StartBoekjaar == null)
                    {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}",jaar)),"Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new DBException(ex, "Bepalen_Periode");
            }

            // {1} is the day before the next period's start, compared as strictly below 23:59:59
            // that day. {2} is the fiscal year start. For accounts with Income_Balance 1 the lower
            // bound is the entry's own date, so no lower limit applies; other accounts start at
            // the fiscal year start. Amounts are summed per account and rounded to two decimals.
            string queryInkoop =
"SELECT [G_L Account].[No_] AS [GrootboekNr]        ,[G_L Account].[Name] AS [Omschrijving]        ,ROUND(SUM([{0}$G_L Budget Entry].[Amount]),2) AS [Saldo] FROM   [{0}$G_L Budget Entry] JOIN   [{0}$G_L Account] AS [G_L Account] ON [{0}$G_L Budget Entry].[G_L Account No_] = [G_L Account].[No_] WHERE  [{0}$G_L Budget Entry].[Date] >= CASE [G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Budget Entry].[Date] ELSE\tCONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END        AND [{0}$G_L Budget Entry].[Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121)        AND [{0}$G_L Budget Entry].[Budget Name] = @budgetnaam GROUP BY [G_L Account].[No_], [G_L Account].[Name] ORDER BY [G_L Account].[No_]";

            string query = string.Format(queryInkoop, AdministratieID.Bedrijfsnaam.Replace(".", "_"), PeriodeDatum.Value.AddDays(-1), StartBoekjaar.Value);

            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                var cmd = new SqlCommand(query, conn) { CommandTimeout = SQLTimeout };
                // The budget name is a parameter, unlike the company prefix, which is formatted
                // into the table names.
                cmd.Parameters.AddWithValue("@budgetnaam", (object)AdministratieID.Budgetcode ?? DBNull.Value);

                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // The summed balance is read as text and converted with
                    // TypeHelper.TekstNaarBedrag. Example: -125.50 gives Debet "0" and Credit
                    // "125.50"; a zero balance gives "0" in both.
                    string tmp = rdr[2].ToString();
                    decimal saldo = TypeHelper.TekstNaarBedrag(tmp);
                    dt.Rows.Add(
                                rdr[0].ToString().Trim(),
                        //hoofdgrootboeknummer
                                rdr[1].ToString().Trim(),
                        //omschrijving
                                saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
                        //debet
                                saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0"
                        //credit
                        );
                }
            }
            return dt;
        }


        /// <summary>
        /// Returns a warning key when no server is configured, otherwise null.
        /// </summary>
        public override string Validate()
        {
            string waarschuwing = null;

            if (String.IsNullOrEmpty(Server)) { waarschuwing = "GeenMSDynamicsNavServer"; }

            return waarschuwing;
        }

        /// <summary>
        /// Rebuilds the dictionary from scratch on each call. A database that fails to open, or
        /// lacks a readable Bedrijf table, is logged and skipped.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            if (!String.IsNullOrEmpty(this.Server))
            {
                SqlConnection conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password));
                conn.Open();

                SqlCommand cmd = new SqlCommand("sp_databases", conn) {CommandTimeout = SQLTimeout};
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataReader rdr = cmd.ExecuteReader();
                List<string> kandidatenLijst = new List<string>();
                while (rdr.Read())
                {
                    string dbnaam = rdr[0].ToString();
                    if (!dbnaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !dbnaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !dbnaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !dbnaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                    {
                        try
                        {
                            string bedrijfsnaam = string.Empty;
                            string bedrijfsnummer = string.Empty;

                            using (SqlConnection conn2 = new SqlConnection(GetConnectionString(Server, dbnaam, Username, Password)))
                            {
                                if (conn2.State == ConnectionState.Closed) conn2.Open();
                                SqlCommand cmd2 = new SqlCommand("SELECT * FROM Bedrijf", conn2) {CommandTimeout = SQLTimeout};
                                SqlDataReader rdr2 = cmd2.ExecuteReader();

                                // Added only after the Bedrijf query succeeds, so only databases
                                // containing that table reach the form's list.
                                kandidatenLijst.Add(dbnaam);

                                while (rdr2.Read())
                                {
                                    bedrijfsnaam = rdr2["Naam"].ToString().Trim();
                                    try
                                    {
                                        // A missing Code column leaves bedrijfsnummer at its
                                        // previous value, or empty for the first row.
                                        bedrijfsnummer = rdr2["Code"].ToString().Trim();
                                    }
                                    catch { }

                                    // A separate connection is needed because rdr2 still has an
                                    // open reader on conn2, and an ADO.NET connection serves one
                                    // open reader at a time without MARS.
                                    using (var conn3 = new SqlConnection(GetConnectionString(Server, dbnaam, Username, Password)))
                                    {
                                        if (conn3.State == ConnectionState.Closed) conn3.Open();
                                        try
                                        {
                                            var comm = new SqlCommand(String.Format("SELECT Name, Description FROM [{0}$G_L Budget Name]", bedrijfsnaam.Replace(".","_")), conn3) {CommandTimeout = SQLTimeout};
                                            var reader = comm.ExecuteReader();
                                            while (reader.Read())
                                            {
                                                var administratie = new MS_Dyn_Nav_Administatie()
                                                {
                                                    AdministratieNummer = bedrijfsnummer,
                                                    Bedrijfsnaam = bedrijfsnaam,
                                                    Database = dbnaam,
                                                    Budgetcode = reader[0].ToString(),
                                                    Budgetomschrijving = reader[1].ToString()
                                                };
                                                // Failures for one company's budget table, including
                                                // Add rejecting a duplicate key, are logged and the
                                                // scan moves on to the next company.
                                                administraties.Add(administratie, administratie.ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // tabel niet gevonden
                            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                        }
                    }
                }
                
                // GetAdministraties is only called from the form's settings event, so formulier
                // exists here.
                formulier.Databases = kandidatenLijst;
            }

            // Selects the alphabetically first entry when nothing is selected yet; with no server
            // the dictionary is empty and nothing changes.
            if (Administraties.Count > 0 && String.IsNullOrEmpty(Administratie)) Administratie = Administraties.First();
        }

        /// <summary>
        /// Returns null when server or database is empty. Credentials come from the Username and
        /// Password properties, not the optional parameters. If both are filled a SQL login is
        /// used; otherwise integrated security is used. SQLTimeout is applied as the connect
        /// timeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.PersistSecurityInfo = true;
            if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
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

    }
}
