/*
 * Connects to a SQL Server instance, lists the administrations found in each user database's
 * administrations table, and reads cumulative ledger balances for the selected one.
 * GetAdministraties runs when the settings form reports new credentials and fills administraties.
 * ConnectionString and Inlezen map the selected display text back to its key. They use the part
 * before the slash as the catalog to connect to and the part after it as the administration filter
 * in the query.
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
    /// <summary>
    /// Reads ledger balances from Novulo Ixtevik databases. Each administration is keyed
    /// "database/administrations.id".
    /// </summary>
    public class Novulo_Ixtevik : SQLServerPakketkoppeling
    {

        /// <summary>
        /// Created lazily and cleared on dispose, so Formulier builds a fresh form on the next
        /// access.
        /// </summary>
        private FrmNovuloIxtevik formulier;
        /// <summary>
        /// Maps "database/id" keys to display text "description (key)". The embedded key keeps
        /// values unique, which the First lookups by Value rely on.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override Form Formulier
        {
            get
            {
                // Event hooks are attached once per form instance, and the form starts with the
                // credentials held here.
                if (formulier == null)
                {
                    formulier = new FrmNovuloIxtevik();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the credentials back and reloads the administrations with them. It calls
        /// AdministratiesChanged only after the list has been refreshed.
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
        /// Throws when no administration is selected or no server is set, and First throws if
        /// Administratie matches no current display text. A SQL login is used only when both user
        /// name and password are non-empty; otherwise integrated security is used.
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

                string volledigekey = administraties.First(x => x.Value.Equals(Administratie)).Key;
                var splits = volledigekey.Split('/');
                string database = splits.First();

                var connectionString = new SqlConnectionStringBuilder();
                connectionString.DataSource = DBServer;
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

        private string DBServer { get { return SettingsDBKoppeling.NovuloSQLServer; } }

        public override bool? RequieresLogin { get { return null; } }

        public override List<string> Administraties { get { return administraties.Values.OrderBy(naam => naam).ToList(); } }

        public override string FinancieelPakket { get { return "Novulo Ixtevik"; } }

        public override string PakketID { get { return "Novulo_Ixtevik_sql"; } }

        public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.PEEKSNOVU); } }

        /// <summary>
        /// Returns one row per ledger account number and description with its signed total.
        /// Positive totals go to Debet; zero and negative totals go to Credit as a positive number.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtGrootboekrekeningen = new DataTable();
            dtGrootboekrekeningen.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            string volledigekey = administraties.First(x => x.Value.Equals(Administratie)).Key;
            var splits = volledigekey.Split('/');
            // This is the part after the slash; for example, key "DB1/7" gives "7". It is bound to
            // @administratie, while ConnectionString connects to catalog "DB1".
            string database = splits.Last();

            // Lines with debit_credit 1 subtract amount_before_tax, and all other lines add it.
            // Example with jaar 2024 and periode 3: every account gets periods 1–3 of 2024, and
            // accounts with account_type 0 also get all earlier years plus period 0 of 2024. jaar
            // and periode are ints, so formatting them into the text keeps the statement well
            // formed.
            string sql = string.Format("SELECT t2.number, t2.description, SUM(CASE WHEN t1.debit_credit = 1 THEN -1 ELSE 1 END * t1.amount_before_tax) FROM journalentrylines t1 JOIN ledgeraccounts t2 ON t2.id = t1.ledger_account JOIN accountingperiods t3 ON t3.id = t1.accounting_period JOIN accountingyears t4 ON t4.id = t3.accounting_year WHERE t4.administration = @administratie AND (((t4.code < {0} OR (t4.code = {0} AND t3.number = 0)) AND t2.account_type = 0) OR (t4.code = {0} AND t3.number >= 1 AND t3.number <= {1})) GROUP BY t2.number, t2.description ORDER BY t2.number, t2.description", jaar, periode);

            using (SqlConnection cnn = new SqlConnection(ConnectionString))
            {
                cnn.Open();
                var cmd = new SqlCommand(sql, cnn) { CommandTimeout = SQLTimeout };
                cmd.Parameters.AddWithValue("@administratie", database);
                var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var grootboekNummer = reader[0].ToString().Trim();
                    var omschrijving = reader[1].ToString().Trim();

                    var bedr = new decimal(0);
                    string bedragString = reader[2].ToString().Trim();
                    // A null sum reads as an empty string and leaves bedr at 0. The value is
                    // rounded to two decimals before its sign decides the column.
                    decimal.TryParse(bedragString, out bedr);
                    bedr = Math.Round(bedr, 2);

                    // Example: 80.005 rounds to even, giving 80.00, so Debet is "80.00" and Credit
                    // is "0".
                    var debet = bedr > 0 ? bedr.ToString() : "0";
                    var credit = bedr > 0 ? "0" : Math.Abs(bedr).ToString();
                    dtGrootboekrekeningen.Rows.Add(new object[] { grootboekNummer, omschrijving, debet, credit });
                }
            }

            return dtGrootboekrekeningen;
        }

        /// <summary>
        /// Returns null when a server is configured; otherwise it returns a message key string.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            if (string.IsNullOrEmpty(DBServer))
            {
                result = "GeenNovuloServerOpgegeven";
            }
            return result;
        }

        /// <summary>
        /// Clears the existing dictionary in place, so a failed reload leaves it empty or partial
        /// rather than holding the previous entries.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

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

                            // The four system databases are skipped, and each other database is
                            // queried on its own connection.
                            if (!(database.Equals("master", StringComparison.InvariantCultureIgnoreCase) || database.Equals("model", StringComparison.InvariantCultureIgnoreCase) || database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) || database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                // A database without an administrations table, or one that refuses
                                // the login, throws here. The error is logged and the loop
                                // continues with the next database. A duplicate key also throws in
                                // Add and skips the rest of that database.
                                try
                                {
                                    string administratieNummer = "";
                                    string omschrijving = "";

                                    connectionStringOthers.InitialCatalog = database;

                                    using (var sqlConnection2 = new SqlConnection(connectionStringOthers.ConnectionString))
                                    {
                                        if (sqlConnection2.State == ConnectionState.Closed)
                                        {
                                            sqlConnection2.Open();
                                        }

                                        var command2 = new SqlCommand("SELECT id, description FROM administrations", sqlConnection2) { CommandTimeout = SQLTimeout };
                                        var dataReader2 = command2.ExecuteReader();
                                        while (dataReader2.Read())
                                        {
                                            administratieNummer = dataReader2[0].ToString().Trim();
                                            omschrijving = dataReader2[1].ToString().Trim();

                                            // Example: database "DB1" with id "7" and description
                                            // "Main" gives key "DB1/7" and value "Main (DB1/7)".
                                            string key = string.Format("{0}/{1}", database, administratieNummer);
                                            administraties.Add(key, string.Format("{0} ({1})", omschrijving, key));
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Write(ex);
                                }
                            }
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                // Failures outside the per-database block, such as opening master, show a warning
                // over the settings form (created through Formulier if needed) and are logged.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Chooses a default only when nothing is selected yet. The default is the first value
            // in dictionary enumeration, not necessarily the first in the sorted Administraties
            // list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }



        }
    }
}
