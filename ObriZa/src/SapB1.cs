/*
 * Connects to the SQL Server named in the settings, lists the company databases on it and reads
 * the balance of each account from the journal lines. When the form's settings change, the
 * credentials are copied back and GetAdministraties rescans the server. The scan fills a
 * dictionary that maps each database name to a display text. Administraties hands out the sorted
 * display texts. ConnectionString turns the selected display text back into a database name.
 * Inlezen therefore needs a scan to have run first, or the lookup in ConnectionString throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    /// <summary>
    /// Lists the company databases on one SQL Server and reads balances from the journal lines,
    /// summed per account.
    /// </summary>
    public class SapB1 : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Maps a database name to its display text "company (database)". Administratie holds a
        /// display text, so lookups go from value to key. Two databases with the same company name
        /// stay apart because the database name is part of the text.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Created by Formulier when first needed and set back to null by formulier_Disposed.
        /// </summary>
        private Forms.FrmSapB1 formulier;
        /// <summary>
        /// Rebuilt from the settings and the current credentials on every read, so a changed server
        /// or login takes effect on the next connection.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                // Every call checks its preconditions and throws with a message shown to the user.
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                var sqlConnectionBuilder = new SqlConnectionStringBuilder();
                sqlConnectionBuilder.DataSource = DBServer;
                // The catalog is the dictionary key whose display name is the selected
                // administration.
                sqlConnectionBuilder.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                // Keeps the password in the connection's ConnectionString after Open, so it can
                // still be read back there.
                sqlConnectionBuilder.PersistSecurityInfo = true;
                // SQL login is used only when both name and password are filled; otherwise Windows
                // authentication.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    sqlConnectionBuilder.UserID = Username;
                    sqlConnectionBuilder.Password = Password;
                }
                else
                {
                    sqlConnectionBuilder.IntegratedSecurity = true;
                }
                // The same SQLTimeout value limits both the connect time here and each command.
                sqlConnectionBuilder.ConnectTimeout = SQLTimeout;
                return sqlConnectionBuilder.ConnectionString;
            }
        }

        /// <summary>
        /// Read from the settings on every access and not cached.
        /// </summary>
        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.SapSQLServer;
            }
        }

        /// <summary>
        /// The stored credentials are copied into the form only when it is created. Edits made
        /// later flow back through formulier_OnSettingsChanged.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmSapB1();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// The credentials are copied back before the scan so that the scan logs in with them. The
        /// scan runs before AdministratiesChanged so that listeners read the new list.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the field makes the next Formulier read build a new form instead of returning a
        /// disposed one.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSAPB1 ||
                                         t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Does not scan. The list stays empty until GetAdministraties has run through a settings
        /// change. Sorting the display texts orders the list by company name first.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                var result = administraties
                    .Values
                    .OrderBy(naam => naam)
                    .ToList();
                return result;

            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Sap B1";
            }
        }

        public override string PakketID
        {
            get
            {
                return "SapB1_sql";
            }
        }

        /// <summary>
        /// All four columns hold text, so the amounts are handed on as formatted strings.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var mutaties = new DataTable();
            mutaties.Columns.AddRange(new[] {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))});
            // Any period other than the last one keeps its own number as the upper bound.
            var maxperiode = periode;
            // When the period is the last period of the year, periods up to 16 are taken along so
            // closing periods are included.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                maxperiode = 16;
            
            // The start is always month 01. It only limits the non-balance accounts, so they count
            // from the start of the year.
            string periodestart = jaar.ToString() + "-01";
            // Period codes compare as text, so months are padded, e.g. 2023, 3 gives 2023-01
            // through 2023-03.
            string periodeend = jaar.ToString() + '-' + maxperiode.ToString().PadLeft(2, '0');

            // Balance accounts (acttype 'N') add up all history up to the end period; the other
            // accounts count this year only and leave out transtype 0.
            string sql = string.Format("SELECT t1.account,  t2.acctName, SUM(ISNULL(t1.debit, 0) - ISNULL(t1.credit, 0)) FROM jdt1 t1 JOIN oact t2 ON t2.acctcode = t1.Account JOIN ofpr t3 ON t3.absentry = t1.finncpriod WHERE (t2.acttype = 'N' AND t3.code <= '{1}') OR (t2.acttype <> 'N' AND t3.code >= '{0}' AND t3.code <= '{1}' AND t1.transtype > 0) GROUP BY t1.account, t2.acctname ORDER BY t1.account ", periodestart, periodeend);
            // ConnectionString throws its user-facing message before anything is opened when no
            // administration is selected or no server is set.
            using (SqlConnection sqlConnection = new SqlConnection(ConnectionString))
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection)
                {
                    CommandTimeout = SQLTimeout
                };

                SqlDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    var grboekkRek = reader[0].ToString().Trim();
                    var omschrijving = reader[1].ToString().Trim();
                    var balransPositie = 0M;
                    var bedrag = reader[2].ToString().Trim();
                    // The decimal sum is formatted and parsed back with the same culture. Text
                    // that does not parse leaves zero, and that row is then dropped.
                    decimal.TryParse(bedrag, out balransPositie);
                    // Math.Round on a decimal rounds half to even. For example, -12.345 becomes
                    // -12.34, which lands in Credit as "12.34".
                    balransPositie = Math.Round(balransPositie, 2);
                    // Positive totals are debit, negative ones credit; zero totals are skipped.
                    var amountD = balransPositie > 0 ? balransPositie.ToString() : "0";
                    var amountC = balransPositie > 0 ? "0" : Math.Abs(balransPositie).ToString(); ;
                    if (balransPositie != 0)
                    {
                        mutaties.Rows.Add(new[] { grboekkRek, omschrijving, amountD, amountC });
                    }
                }
            }

            return mutaties;
        }

        /// <summary>
        /// Returns null when a server is set and otherwise the code "GeenSapServerOpgegeven". The
        /// selected administration is not checked here.
        /// </summary>
        public override string Validate()
        {
            string result = null;

            if (string.IsNullOrEmpty(DBServer))
            {
                result = "GeenSapServerOpgegeven";
            }

            return result;
        }

        /// <summary>
        /// The list is cleared first, so a failing scan leaves only the entries added before the
        /// failure.
        /// </summary>
        private void GetAdministraties()
        {

            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    var sqlConnectionBuilder = new SqlConnectionStringBuilder();
                    // One builder is fixed to master for the database listing. The other is reused
                    // for each database by changing its InitialCatalog.
                    var sqlConnectionBuilderCommon = new SqlConnectionStringBuilder();
                    sqlConnectionBuilder.DataSource = DBServer;
                    // sp_databases is run in master to list every database on the server.
                    sqlConnectionBuilder.InitialCatalog = "master";
                    sqlConnectionBuilder.PersistSecurityInfo = true;
                    sqlConnectionBuilderCommon.DataSource = DBServer;
                    sqlConnectionBuilderCommon.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        sqlConnectionBuilder.UserID = Username;
                        sqlConnectionBuilder.Password = Password;
                        sqlConnectionBuilderCommon.UserID = Username;
                        sqlConnectionBuilderCommon.Password = Password;
                    }
                    else
                    {
                        sqlConnectionBuilder.IntegratedSecurity = true;
                        sqlConnectionBuilderCommon.IntegratedSecurity = true;
                    }
                    sqlConnectionBuilder.ConnectTimeout = SQLTimeout;
                    sqlConnectionBuilderCommon.ConnectTimeout = SQLTimeout;
                    using (SqlConnection sqlConnectionMaster = new SqlConnection(sqlConnectionBuilder.ConnectionString))
                    {
                        sqlConnectionMaster.Open();

                        SqlCommand dataBases = new SqlCommand("sp_databases", sqlConnectionMaster)
                        {
                            CommandTimeout = SQLTimeout
                        };
                        dataBases.CommandType = CommandType.StoredProcedure;
                        // The first column of the sp_databases result is the database name.
                        SqlDataReader reader = dataBases.ExecuteReader();
                        int i = 0;
                        string log1 = "gevonden databases: ";
                        while (reader.Read())
                        {
                            i++;
                            var database = reader[0].ToString();
                            log1 += database + ", ";
                            // System databases are skipped; the other databases are probed for an oadm
                            // table.
                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A database without oadm or access fails here, is logged and skipped,
                                // so the others are still listed.
                                try
                                {
                                    string naam = string.Empty;

                                    // The shared builder is pointed at the next database before
                                    // every probe.
                                    sqlConnectionBuilderCommon.InitialCatalog = database;
                                    using (var sqlConnectionDatabase = new SqlConnection(sqlConnectionBuilderCommon.ConnectionString))
                                    {
                                        if (sqlConnectionDatabase.State == System.Data.ConnectionState.Closed)
                                        {
                                            sqlConnectionDatabase.Open();
                                        }
                                        SqlCommand getNameCommand = new SqlCommand("SELECT compnyname FROM oadm", sqlConnectionDatabase)
                                        {
                                            CommandTimeout = SQLTimeout
                                        };
                                        // If oadm is missing or not readable, this throws and the
                                        // inner catch skips the database.
                                        SqlDataReader check = getNameCommand.ExecuteReader();
                                        // When oadm has several rows, the last name read wins.
                                        while (check.Read())
                                        {
                                            naam = check[0].ToString().Trim();
                                        }
                                    }
                                    // Reached only when the oadm query succeeded. For example,
                                    // company "Demo BV" in database ADM1 gives "Demo BV (ADM1)".
                                    // An empty oadm gives " (ADM1)".
                                    administraties.Add(database, string.Format("{0} ({1})", naam, database));
                                }
                                catch (Exception igex)
                                {
                                    // Only the failing database is lost. The loop goes on with the
                                    // next row from sp_databases.
                                    Logger.Write(igex);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Formulier creates the form if needed so the message has an owner.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Reached when the server or master cannot be opened or the listing fails. The
                // warning is shown and the error logged instead of being thrown to the caller.
                Logger.Write(ex);
            }


            // The first administration found is selected only when none was chosen yet.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                // Administratie stores the display text, which ConnectionString later maps back to
                // the database name.
                Administratie = administraties.Values.First();
            }

        }
    }
}
