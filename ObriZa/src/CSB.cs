/*
 * Connects to a SQL Server instance, builds a list of selectable administrations from the
 * databases and tables it finds there, and reads cumulative ledger balances for one of them.
 * GetAdministraties runs when the settings form reports new credentials. It fills tabellen with
 * the matching table names per database and fills administraties with keys of the form
 * "database/number". ConnectionString and Inlezen both map the selected Administratie display text
 * back to that key and take the database from its first part. Inlezen also uses the number and the
 * stored table names to choose its tables, so GetAdministraties must have run before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class CSB : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created lazily and reset to null when disposed, so the next access to Formulier builds a
        /// new form.
        /// </summary>
        private FrmCSB formulier;
        /// <summary>
        /// Maps "database/number" keys to display text "name (key)". Because the key is embedded in
        /// the value, every value is unique, which the First lookups on Value rely on to find
        /// exactly the chosen entry.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Per database, holds the upper-cased, ascending names of tables with the five prefixes
        /// queried in GetAdministraties. It stays null until GetAdministraties has run, so Inlezen
        /// can only look up tables after that.
        /// </summary>
        private Dictionary<string, List<string>> tabellen = null;


        public override Form Formulier
        {
            get
            {
                // Event hooks are attached once per form instance, and the new form is prefilled
                // with the credentials currently held here.
                if (formulier == null)
                {
                    formulier = new FrmCSB();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the edited credentials back and rebuilds both dictionaries with them. Only then
        /// does it call AdministratiesChanged, so that call runs after the list is refreshed.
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
        /// Throws when no administration is selected or no server is configured. First also throws
        /// when Administratie matches no display text, for example after a reload that no longer
        /// returns it. A SQL login is used only when both user name and password are non-empty;
        /// otherwise integrated security is used.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                var connectionString = new SqlConnectionStringBuilder();
                connectionString.DataSource = DBServer;

                // The database is the part of the key before the slash; for example, key "DB1/3"
                // gives catalog "DB1".
                string volledigekey = administraties.First(a => a.Value.Equals(Administratie)).Key;
                var splits = volledigekey.Split('/');
                string database = splits[0];

                connectionString.InitialCatalog = database;
                connectionString.PersistSecurityInfo = true;

                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    connectionString.UserID = Username;
                    connectionString.Password = Password;
                }
                else
                {
                    connectionString.IntegratedSecurity = true;
                }

                connectionString.ConnectTimeout = SQLTimeout;

                return connectionString.ConnectionString;
            }
        }

        private string DBServer { get { return SettingsDBKoppeling.CSB_SQLServer; } }

        public override bool? RequieresLogin { get { return null; } }

        public override List<string> Administraties { get { return administraties.Values.OrderBy(naam => naam).ToList(); } }

        public override string FinancieelPakket { get { return "CSB"; } }

        public override string PakketID { get { return "CSB_sql"; } }

        public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBCSB || t == SettingsDBKoppeling.LicentieType.DBALLES); } }

        /// <summary>
        /// Wraps a table name in square brackets and doubles any closing bracket so it stays one
        /// identifier. For example, "a]b" becomes "[a]]b]", and null becomes "[]".
        /// </summary>
        private static string QuoteNaam(string naam)
        {
            return "[" + (naam ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns one row per ledger account with the signed total of the FB1160 rows where
        /// FB1160_ART is 1 and FB1160_PER is at most periode. The result always has the four string
        /// columns and is empty when either table is not found.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtGrootboekrekeningen = new DataTable();
            dtGrootboekrekeningen.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            string volledigekey = administraties.First(a => a.Value.Equals(Administratie)).Key;
            var splits = volledigekey.Split('/');
            string database = splits[0];
            // The part after the slash must parse as an integer; otherwise int.Parse throws.
            int BJ = int.Parse(splits[1]);

            // Example: BJ 1 and jaar 2024 give the prefixes "FB1160_001_24" and "FB1110_001". Only
            // the last two digits of the year are used.
            var zoekfb1160 = string.Format("FB1160_{0:000}_{1:00}", BJ, jaar % 100);
            var zoekfb1110 = string.Format("FB1110_{0:000}", BJ);

            // Names are stored upper-cased and sorted, so LastOrDefault picks the alphabetically
            // last table with the prefix, or null when there is none. The indexer throws
            // KeyNotFoundException for a database that GetAdministraties did not see.
            string tabelgrb = tabellen[database].LastOrDefault(x => x.StartsWith(zoekfb1160));
            string tabelkgr = tabellen[database].LastOrDefault(x => x.StartsWith(zoekfb1110));
            var result = dtGrootboekrekeningen;
            if (!string.IsNullOrEmpty(tabelgrb) && !string.IsNullOrEmpty(tabelkgr))
            {
                // Rows with FB1160_SH 'S' add their amount and all other rows subtract it. periode
                // is an int, so formatting it into the text keeps the statement well formed, and
                // the table names go through QuoteNaam.
                string sql = string.Format("SELECT FB1160_KTO_NR, FB1110_BEZ1, SUM(FB1160_BETRAG * CASE WHEN FB1160_SH = 'S' THEN 1 ELSE -1 END) FROM {0} JOIN {1} ON FB1110_NR = FB1160_KTO_NR WHERE FB1160_ART = 1 AND FB1160_PER <= {2} GROUP BY FB1160_KTO_NR, FB1110_BEZ1", QuoteNaam(tabelgrb), QuoteNaam(tabelkgr), periode);
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    cnn.Open();
                    var cmd = new SqlCommand(sql, cnn) { CommandTimeout = SQLTimeout };
                    var reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        var grootboekNummer = reader[0].ToString().Trim();
                        var omschrijving = reader[1].ToString().Trim();

                        var bedr = new decimal(0);
                        string bedragString = reader[2].ToString().Trim();
                        // A null sum reads as an empty string, and a failed parse leaves bedr at
                        // 0. ToString and TryParse both use the current culture, so the decimal
                        // text parses back.
                        decimal.TryParse(bedragString, out bedr);
                        bedr = Math.Round(bedr, 2);

                        // Example: a total of -125.456 rounds to -125.46, giving Debet "0" and
                        // Credit "125.46". A zero total gives "0" in both columns.
                        var debet = bedr > 0 ? bedr.ToString() : "0";
                        var credit = bedr > 0 ? "0" : Math.Abs(bedr).ToString();
                        dtGrootboekrekeningen.Rows.Add(new object[] { grootboekNummer, omschrijving, debet, credit });
                    }
                }

                result = dtGrootboekrekeningen;
            }
            return result;
        }

        /// <summary>
        /// Returns null when a server is configured; otherwise it returns a message key string.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            if (string.IsNullOrEmpty(DBServer))
            {
                result = "GeenCSBServerOpgegeven";
            }
            return result;
        }

        /// <summary>
        /// Replaces both dictionaries on each call, so entries from an earlier server or login
        /// disappear even when the connection then fails.
        /// </summary>
        private void GetAdministraties()
        {
            tabellen = new Dictionary<string, List<string>>();
            administraties = new Dictionary<string, string>();

            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    var connectionStringMaster = new SqlConnectionStringBuilder();
                    var connectionStringOthers = new SqlConnectionStringBuilder();

                    connectionStringMaster.DataSource = DBServer;
                    connectionStringMaster.InitialCatalog = "master";
                    connectionStringMaster.PersistSecurityInfo = true;

                    connectionStringOthers.DataSource = DBServer;
                    connectionStringOthers.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        connectionStringMaster.UserID = Username;
                        connectionStringMaster.Password = Password;

                        connectionStringOthers.UserID = Username;
                        connectionStringOthers.Password = Password;
                    }
                    else
                    {
                        connectionStringMaster.IntegratedSecurity = true;
                        connectionStringOthers.IntegratedSecurity = true;
                    }

                    connectionStringMaster.ConnectTimeout = SQLTimeout;
                    connectionStringOthers.ConnectTimeout = SQLTimeout;

                    using (var sqlConnection = new SqlConnection(connectionStringMaster.ConnectionString))
                    {
                    sqlConnection.Open();
                    var command = new SqlCommand("sp_databases", sqlConnection) { CommandTimeout = SQLTimeout };
                    command.CommandType = CommandType.StoredProcedure;

                    var dataReader = command.ExecuteReader();

                    while (dataReader.Read())
                    {
                        string database = dataReader[0].ToString();

                        // The four system databases are skipped. Every other database gets an
                        // entry in tabellen, even if its table query fails below.
                        if (!(database.Equals("master", StringComparison.InvariantCultureIgnoreCase) || database.Equals("model", StringComparison.InvariantCultureIgnoreCase) || database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) || database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            tabellen.Add(database, new List<string>());

                            // A failure in one database is logged and leaves its table list empty
                            // or partial, and the loop moves on to the next database.
                            try
                            {
                                connectionStringOthers.InitialCatalog = database;

                                using (var sqlConnection2 = new SqlConnection(connectionStringOthers.ConnectionString))
                                {
                                if (sqlConnection2.State == ConnectionState.Closed)
                                {
                                    sqlConnection2.Open();
                                }

                                // bestaande tabellen ophalen
                                string sql = "SELECT UPPER(table_name) FROM INFORMATION_SCHEMA.TABLES WHERE table_catalog = @catalog AND (table_name  LIKE 'FB1160%' OR table_name  LIKE 'FB1110%' OR table_name  LIKE 'KR1380%' OR table_name  LIKE 'SY0315%' OR table_name  LIKE 'SY9005%') ORDER BY UPPER(table_name)";
                                // The catalog is passed as a parameter. UPPER and ORDER BY produce
                                // the sorted, upper-cased names that the later StartsWith and
                                // LastOrDefault lookups depend on.
                                var command2 = new SqlCommand(sql, sqlConnection2) { CommandTimeout = SQLTimeout };
                                command2.Parameters.AddWithValue("@catalog", database);
                                var dataReader2 = command2.ExecuteReader();
                                while (dataReader2.Read())
                                {
                                    var tabel = dataReader2[0].ToString().Trim();
                                    tabellen[database].Add(tabel);
                                }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Write(ex);
                            }

                            #region SY9005_

                            try
                            {
                                // The last SY9005_ table by name is used. When none exists, sy9005
                                // is null, QuoteNaam yields "[]" and the query fails into the
                                // catch below, so that database adds no administrations.
                                var sy9005 = tabellen[database].LastOrDefault(x => x.StartsWith("SY9005_"));

                                connectionStringOthers.InitialCatalog = database;

                                using (var sqlConnection2 = new SqlConnection(connectionStringOthers.ConnectionString))
                                {
                                if (sqlConnection2.State == ConnectionState.Closed)
                                {
                                    sqlConnection2.Open();
                                }

                                // bestaande administraties ophalen
                                var command2 = new SqlCommand(string.Format("SELECT sy9005_nr,sy9005_name1 FROM {0}", QuoteNaam(sy9005)), sqlConnection2) { CommandTimeout = SQLTimeout };
                                var dataReader2 = command2.ExecuteReader();
                                while (dataReader2.Read())
                                {
                                    var administatieNummer = dataReader2[0].ToString().Trim();
                                    var omschrijving = dataReader2[1].ToString().Trim();

                                    // Example: database "DB1" with number "3" and name "Main"
                                    // gives key "DB1/3" and value "Main (DB1/3)". A repeated key
                                    // makes Add throw, which ends this database's loop through the
                                    // catch.
                                    var key = string.Format("{0}/{1}", database, administatieNummer);
                                    administraties.Add(key, string.Format("{0} ({1})", omschrijving, key));
                                }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Write(ex);
                            }
                            #endregion
                        }
                    }
                    }

                }


            }
            catch (Exception ex)
            {
                // Failures outside the per-database blocks, such as opening master, show a warning
                // over the settings form (created through Formulier if needed) and are logged. The
                // dictionaries keep whatever was added before the failure.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Chooses an administration only when none is selected yet. It takes the first value
            // in dictionary enumeration, which need not be the first entry of the sorted
            // Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
