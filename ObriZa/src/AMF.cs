/*
 * Connects to the SQL Server named in shared settings, lists its user databases as
 * administrations, and reads per-account balances for one period from the selected database.
 * Formulier creates the settings form on demand. The form's OnSettingsChanged event stores the
 * typed credentials, rebuilds the administraties dictionary through GetAdministraties, and then
 * calls AdministratiesChanged. The dictionary maps each database name to a display name of the
 * form "company (database)". Administraties exposes the sorted display names, and ConnectionString
 * maps the selected display name back to its database. Inlezen therefore works only after the list
 * is loaded and an administration is selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa {
    public class AMF : SQLServerPakketkoppeling {
        /// <summary>
        /// Cached settings form. The Disposed handler sets it back to null, so the next Formulier
        /// access builds a new form and copies the stored credentials into it again.
        /// </summary>
        private FrmAMF formulier = null;

        /// <summary>
        /// Stored credentials are copied into the form only when it is created.
        /// </summary>
        public override Form Formulier {
            get {
                if (formulier == null) {
                    formulier = new FrmAMF();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    //fill ui
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                }
                return formulier;
            }
        }
        /// <summary>
        /// Typed credentials are saved before reloading, because GetAdministraties and
        /// ConnectionString read Username and Password, not the form.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e) {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            // The reload runs before AdministratiesChanged, so whatever reacts to that call
            // already sees the rebuilt list.
            GetAdministraties();
            AdministratiesChanged();
        }
        void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }

        /// <summary>
        /// Both checks throw before connecting; First also throws if the chosen name is not in the
        /// current list, for example after a reload.
        /// </summary>
        private string ConnectionString {
            get {
                if (string.IsNullOrEmpty(Administratie)) {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer)) {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                SqlConnectionStringBuilder cb = new SqlConnectionStringBuilder();
                cb.DataSource = this.DBServer;
                // Keys are database names and values are display names. A selected value of
                // "Bedrijf (DB1)" gives the catalog "DB1".
                cb.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                cb.PersistSecurityInfo = true;
                // SQL login is used only when both user name and password are filled in; otherwise
                // Windows authentication is used.
                if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password)) {
                    cb.UserID = this.Username;
                    cb.Password = this.Password;
                } else {
                    cb.IntegratedSecurity = true;
                }
                // The same SQLTimeout is also used as the command timeout in Inlezen and
                // GetAdministraties.
                cb.ConnectTimeout = this.SQLTimeout;
                return cb.ConnectionString;
            }
        }

        private string DBServer {
            get {
                return SettingsDBKoppeling.AMFSQLServer;
            }
        }

        public override bool Beschikbaar {
            get {
                // The package counts as available when the licence list holds either the
                // AMF-specific licence type or the all-packages type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBAMF || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin {
            get {
                // return null => via form
                return null;
            }
        }

        public override List<string> Administraties {
            get {
                // copy administraties from central repository
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket {
            get { return "AMF"; }
        }

        public override string PakketID {
            get { return "AMF_sql"; }
        }

        /// <summary>
        /// Keyed by database name. It is filled only by GetAdministraties and emptied at the start
        /// of every reload.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region heavy lifting

        /// <summary>
        /// Returns one row per ledger account, with debit and credit as strings. The period is
        /// formatted with two digits, so period 3 becomes "03" and period 12 becomes "12".
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar) {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            // Periods are compared as yyyyPP numbers from yyyy00 through the chosen period. For
            // 2024 period 3 the range is 202400 to 202403, so only the current year is summed and
            // nothing is carried forward from earlier years.
            string jp = jaar.ToString() + "00";
            string p = jaar.ToString() + periode.ToString("00");

            string query = string.Format("SELECT " +
                    "t1.grootboekcode, " +
                    "t2.omschrijving, " +
                    "SUM(CASE WHEN t1.dc = 'C' THEN t1.boekbedrag * -1 ELSE t1.boekbedrag END) " +
                "FROM grbjour t1 " +
                "JOIN grbstam t2 ON t2.code = t1.grootboekcode " +
                "WHERE t1.periode >= {0} AND t1.periode <= {1} " +
                "GROUP BY " +
                    "t1.grootboekcode, " +
                    "t2.omschrijving " +
                "ORDER BY t1.grootboekcode", jp, p);

            using (SqlConnection connect = new SqlConnection(ConnectionString)) {
                connect.Open();

                SqlCommand cmd = new SqlCommand(query, connect) { CommandTimeout = SQLTimeout };
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read()) {
                    string grootboekcode = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    // A NULL sum reads as DBNull, whose ToString is empty. TryParse then fails on
                    // it, which is the zero case in the comment below.
                    string saldo = reader[2].ToString().Trim();

                    decimal dSaldo = 0;
                    // An unparseable or NULL sum is treated as zero; unlike Autoline, zero rows
                    // are still added.
                    decimal.TryParse(saldo, out dSaldo);
                    // Math.Round on a decimal rounds midpoints to even by default, so 1.005
                    // becomes 1.00 and 1.015 becomes 1.02.
                    dSaldo = Math.Round(dSaldo, 2);

                    // A positive net goes to debit and anything else goes to credit as its
                    // absolute value. For example, -45.5 gives debit "0" and credit 45.5, and
                    // exactly zero gives "0" in both columns.
                    string debet = dSaldo > 0 ? dSaldo.ToString() : "0";
                    string credit = dSaldo > 0 ? "0" : Math.Abs(dSaldo).ToString();


                    result.Rows.Add(grootboekcode, omschrijving, debet, credit);
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Returns null when valid, otherwise an error key rather than a message. Only the server
        /// setting is checked, not the credentials or the selected administration.
        /// </summary>
        public override string Validate() {
            string error = null;
            if (string.IsNullOrEmpty(DBServer)) {
                error = "GeenAMFServerOpgegeven";
            }
            return error;
        }

        private void GetAdministraties() {
            // Clearing happens before the try, so a failure partway through leaves the list empty
            // or holding only the databases read so far.
            administraties.Clear();
            try {
                if (!string.IsNullOrEmpty(this.DBServer)) {
                    // The master builder is used only to list databases. The second builder is
                    // reused for every candidate database, with just InitialCatalog changed each
                    // time.
                    SqlConnectionStringBuilder cbmaster = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder cb = new SqlConnectionStringBuilder();

                    cbmaster.DataSource = this.DBServer;
                    cbmaster.InitialCatalog = "master";
                    cbmaster.PersistSecurityInfo = true;

                    cb.DataSource = this.DBServer;
                    cb.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password)) {
                        cbmaster.UserID = this.Username;
                        cbmaster.Password = this.Password;
                        cb.UserID = this.Username;
                        cb.Password = this.Password;
                    } else {
                        cbmaster.IntegratedSecurity = true;
                        cb.IntegratedSecurity = true;
                    }
                    cbmaster.ConnectTimeout = this.SQLTimeout;
                    cb.ConnectTimeout = this.SQLTimeout;

                    using (SqlConnection ms = new SqlConnection(cbmaster.ConnectionString)) {
                    ms.Open();
                    // Every database except the four system ones is treated as a candidate
                    // administration, connected to one at a time.
                    SqlCommand cmd = new SqlCommand("sp_databases", ms) { CommandTimeout = this.SQLTimeout };
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read()) {
                        string database = reader[0].ToString();

                        if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                            !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)) {
                            // Each database has its own try, so one without a bdrstam table or
                            // without access is logged and skipped, and the rest are still
                            // checked.
                            try {
                                string bedrijfsnaam = string.Empty;
                                cb.InitialCatalog = database;

                                using (SqlConnection connection = new SqlConnection(cb.ConnectionString)) {
                                if (connection.State == ConnectionState.Closed) {
                                    connection.Open();
                                }

                                SqlCommand cmdBdr = new SqlCommand("SELECT bedrijfsnaam FROM bdrstam", connection) { CommandTimeout = this.SQLTimeout };

                                SqlDataReader readerBrd = cmdBdr.ExecuteReader();
                                // If bdrstam has several rows, the last name read is kept; with
                                // none, the name stays empty.
                                while (readerBrd.Read()) {
                                    bedrijfsnaam = readerBrd[0].ToString().Trim();
                                }
                                }
                                // The entry is added only after the company-name query succeeds,
                                // so a failing database never appears in the list.
                                administraties.Add(database, string.Format("{0} ({1})", bedrijfsnaam, database));
                            } catch (Exception ex) {
                                Logger.Write(ex);
                            }
                        }
                    }
                    }
                }
            } catch (Exception e) {
                // Server-level failures, such as an unreachable server or a failed login, end up
                // here. Passing Formulier as the owner creates the settings form if it does not
                // exist yet.
                MessageBox.Show(Formulier, e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(e);
            }

            // When nothing is selected yet, the alphabetically first display name is picked, which
            // ConnectionString needs.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie)) {
                // Administraties is sorted by display name, so this picks the entry whose company
                // name sorts first.
                Administratie = Administraties.First();
            }
        }
    }
}
