/*
 * Connects to a Maconomy database on SQL Server to list its companies as selectable
 * administrations and to read cumulative account balances for one of them. When the settings form
 * reports a change, GetAdministraties asks the master database for all databases and queries
 * companyinformation in each non-system one. It fills a dictionary keyed "database/companynumber"
 * whose values are the display strings offered to the user. The chosen display string is later
 * mapped back to that key. Its first part picks the database for ConnectionString and its last
 * part picks the company filtered in Inlezen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using System.Data.SqlClient;

namespace ObriZa
{
    public class Maconomy : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed.
        /// </summary>
        private FrmMaconomy formulier;

        /// <summary>
        /// Maps an id such as "DB1/10" (database DB1, company 10) to a display text "Name
        /// (DB1/10)"; Administratie holds the display text, so lookups search by value.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Builds the form on first use, subscribes to its dispose and settings events, and
        /// preloads the stored credentials; later calls return the same instance until it is
        /// disposed.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new FrmMaconomy();
                    this.formulier.Disposed += new EventHandler(this.formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(this.formulier_OnSettingsChanged);
                    this.formulier.Gebruikersnaam = Username;
                    this.formulier.Wachtwoord = Password;
                }
                return this.formulier;
            }
        }

        /// <summary>
        /// Copies the credentials back before rebuilding the list, because GetAdministraties
        /// connects with them; AdministratiesChanged runs last so listeners see the refreshed list.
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
            // Clearing the field makes the next Formulier access build a fresh form instead of
            // returning a disposed one.
            this.formulier = null;
        }

        /// <summary>
        /// Both SQL and Windows authentication are handled here: SQL login is used only when
        /// username and password are both non-empty, otherwise integrated security.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(SettingsDBKoppeling.MaconomySQLServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                // First throws InvalidOperationException when no entry has the selected display
                // text, for example after a rebuild dropped the company.
                string administratieID = administraties.First(a => a.Value.Equals(Administratie)).Key;

                // For key "DB1/10" this yields "DB1" as the catalog.
                string database = administratieID.Split('/').First();

                SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder();

                sqlConnectionStringBuilder.DataSource = SettingsDBKoppeling.MaconomySQLServer;
                sqlConnectionStringBuilder.InitialCatalog = database;
                sqlConnectionStringBuilder.PersistSecurityInfo = true;
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    sqlConnectionStringBuilder.UserID = Username;
                    sqlConnectionStringBuilder.Password = Password;
                }
                else
                {
                    sqlConnectionStringBuilder.IntegratedSecurity = true;
                }

                sqlConnectionStringBuilder.ConnectTimeout = SQLTimeout;

                return sqlConnectionStringBuilder.ConnectionString;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available when the license list contains either the Maconomy-specific type or
                // the all-packages type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBMACONOMY || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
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
                // Sorted alphabetically by display text, independent of the dictionary's own
                // order.
                return administraties.Values.OrderBy(a => a).ToList<string>();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Maconomy";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Maconomy_sql";
            }
        }

        /// <summary>
        /// Returns one row per account with a non-zero balance, with amounts stored as strings in
        /// either the Debet or the Credit column.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable saldi = new DataTable();

            saldi.Columns.AddRange(new DataColumn[]
            {
				new DataColumn("GrootboekNr", typeof(string)),
				new DataColumn("Omschrijving", typeof(string)),
				new DataColumn("Debet", typeof(string)),
				new DataColumn("Credit", typeof(string))
			});

            string administratieID = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // For key "DB1/10" this yields "10"; the database part was already used by
            // ConnectionString.
            string companynumber = administratieID.Split('/').Last();

            // Entries are matched to fiscal periods by the calendar year and month of their entry
            // date. The year filter compares the first four characters of fiscalyear, and period
            // <= @periode makes each sum cumulative from the start of the year. A positive
            // debit-minus-credit sum is a debit balance.
            string query =
                @"SELECT t1.accountnumber, t2.accounttext, SUM(t1.debitbase - t1.creditbase) " +
                @"FROM financeentry t1 " +
                @"JOIN account t2 ON t2.accountnumber = t1.accountnumber " +
                @"JOIN fiscalyearperiod t3 ON t3.calendaryear = YEAR(t1.entrydate) AND t3.calendarmonth = MONTH(t1.entrydate) " +
                @"WHERE t1.companynumber = @companynumber AND LEFT(t3.fiscalyear, 4) = @jaar AND t3.period <= @periode " +
                @"GROUP BY t1.accountnumber, t2.accounttext " +
                @"ORDER BY t1.accountnumber, t2.accounttext";

            using (  SqlConnection Verbinding = new SqlConnection(this.ConnectionString))
            {
                Verbinding.Open();

                //run query
                SqlCommand cmd = new SqlCommand(query, Verbinding);
                cmd.CommandTimeout = SQLTimeout;
                cmd.Parameters.AddWithValue("@companynumber", companynumber);
                // Passed as text so it compares with the string produced by LEFT(fiscalyear, 4).
                cmd.Parameters.AddWithValue("@jaar", jaar.ToString());
                cmd.Parameters.AddWithValue("@periode", periode);

                
                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var dbBalansCode = reader[0].ToString().Trim();

                    var omschrijving = reader[1].ToString().Trim();

                    decimal balans = 0; 

                    // NUL characters are removed before parsing; if parsing still fails, balans
                    // stays 0 and the row is skipped below.
                    var balansText = reader[2].ToString().Trim().Replace("\0", "");

                    decimal.TryParse(balansText, out balans);
                    // Rounds to two decimals with the default banker's rounding, so -12.345
                    // becomes -12.34.
                    balans = Math.Round(balans, 2);

                    // Continuing that example: debet is "0" and credit is "12.34", formatted with
                    // the current culture. A zero balance adds no row.
                    var debet = balans > 0 ? balans.ToString() : "0";
                    var credit = balans > 0 ? "0" : Math.Abs(balans).ToString();

                    if (balans != 0) saldi.Rows.Add(
                        dbBalansCode, omschrijving, debet, credit);
                }
            }

            return saldi;
        }

        /// <summary>
        /// Returns null when valid, otherwise an error key. It reads the form field directly, so
        /// Formulier must have been accessed first.
        /// </summary>
        public override string Validate()
        {
            string error = null;

            if (string.IsNullOrEmpty(this.formulier.SQLServer))
            {
                error = "GeenDatabaseServerOpgegeven";
            }

            return error;
        }

        private class Bankrekening
        {
            public string Ledgercode { get; set; }
            public string Grootboekrekening { get; set; }
            public string Grootboekomschrijving { get; set; }
        }

        private void GetAdministraties()
        {
            // Cleared up front, so an unreachable or empty server leaves an empty list rather than
            // stale companies.
            administraties.Clear();

            try
            {
                // Without a configured server the list simply stays empty.
                if (!string.IsNullOrEmpty(SettingsDBKoppeling.MaconomySQLServer))
                {
                    // Kijk eens of we de database kunnen benaderen
                    SqlConnectionStringBuilder masterConnectionStringBuilder = new SqlConnectionStringBuilder();
                    // Shares the credentials of the master builder; its InitialCatalog is
                    // reassigned for each database in the loop below.
                    SqlConnectionStringBuilder maconomyConnectionStringBuilder = new SqlConnectionStringBuilder();

                    masterConnectionStringBuilder.DataSource = SettingsDBKoppeling.MaconomySQLServer;
                    masterConnectionStringBuilder.InitialCatalog = "master";
                    masterConnectionStringBuilder.PersistSecurityInfo = true;

                    maconomyConnectionStringBuilder.DataSource = SettingsDBKoppeling.MaconomySQLServer;
                    maconomyConnectionStringBuilder.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        masterConnectionStringBuilder.UserID = this.Username;
                        masterConnectionStringBuilder.Password = this.Password;

                        maconomyConnectionStringBuilder.UserID = this.Username;
                        maconomyConnectionStringBuilder.Password = this.Password;
                    }
                    else
                    {
                        masterConnectionStringBuilder.IntegratedSecurity = true;

                        maconomyConnectionStringBuilder.IntegratedSecurity = true;
                    }

                    // timeout definieren
                    masterConnectionStringBuilder.ConnectTimeout = SQLTimeout;
                    maconomyConnectionStringBuilder.ConnectTimeout = SQLTimeout;

                    using (SqlConnection connection = new SqlConnection(masterConnectionStringBuilder.ConnectionString))
                    {
                        connection.Open();

                        // SQL-query
                        SqlCommand cmd = new SqlCommand("sp_databases", connection);
                        cmd.CommandTimeout = SQLTimeout;
                        cmd.CommandType = CommandType.StoredProcedure;

                        var reader = cmd.ExecuteReader();

                        // lees de gegevens toch uit de database
                        int lineCounter = 0;
                        while (reader.Read())
                        {
                            lineCounter++;

                            string databaseNaam = reader[0].ToString();

                            // System databases never hold company data and are skipped.
                            if (!databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Each database is tried on its own: one lacking
                                // companyinformation or refusing access is logged, and the scan
                                // continues with the next.
                                try
                                {
                                    maconomyConnectionStringBuilder.InitialCatalog = databaseNaam;

                                    using (SqlConnection maccSqlConnection = new SqlConnection(maconomyConnectionStringBuilder.ConnectionString))
                                    {
                                        if (maccSqlConnection.State == ConnectionState.Closed) maccSqlConnection.Open();
                                        SqlCommand maccSqlCommand = new SqlCommand("SELECT companynumber, name1 FROM companyinformation", maccSqlConnection);
                                        maccSqlCommand.CommandTimeout = SQLTimeout;
                                        var maccSqlReader = maccSqlCommand.ExecuteReader();

                                        while (maccSqlReader.Read())
                                        {
                                            string bedrijfsID = maccSqlReader[0].ToString().Trim();
                                            string fullName = maccSqlReader[1].ToString().Trim();
                                            string id = string.Format("{0}/{1}", databaseNaam, bedrijfsID);
                                            // Dictionary.Add throws on a duplicate id; that lands
                                            // in the inner catch and ends reading of that database
                                            // only.
                                            this.administraties.Add(id, string.Format("{0} ({1})", fullName, id));
                                        }

                                        maccSqlReader.Close();
                                        maccSqlConnection.Close();
                                    }
                                }
                                catch (Exception ex1)
                                {
                                    Logger.Write(ex1);
                                }
                            }
                        }

                        connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures reaching the server itself are shown in a warning box owned by the
                // form, and Formulier creates that form if it does not exist yet.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // When nothing is selected yet, the first dictionary entry becomes the selection; this
            // need not be the first item of the sorted Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.First().Value;
            }
        }

    }
}
