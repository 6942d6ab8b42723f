/*
 * Reads general-ledger balances for one company out of a Microsoft Dynamics NAV SQL Server
 * database and returns them as a four-column ledger table. Saving credentials on the settings form
 * triggers GetAdministraties, which scans each non-system database on the configured server for a
 * Company table and fills the administraties dictionary. Administraties and AdministratieID then
 * filter that dictionary by the currently configured database. Inlezen first reads the company's
 * accounting periods to find the end of the requested period and the start of the fiscal year,
 * then sums ledger entries per account up to that end date. GetAdministraties is called only from
 * the form's settings event and writes the database list back to that form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using static ObriZa.SettingsDBKoppeling;
using ObriZa.Microsoft_Dynamics_Nav;
using ObriZa.Forms;
using BelvaRix;
using System.Globalization;

namespace ObriZa {
    public class MelteZo_MS_Dyn_Nav : SQLServerPakketkoppeling {


        #region /// Database /// 

        public override bool Beschikbaar {
            get {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.EDELTPNAV);
            }
        }

        #endregion


        #region /// Pakketkoppeling /// 

        public override bool? RequieresLogin {
            get { return null; }
        }

        /// <summary>
        /// Lists the display strings of the companies found in the currently configured database,
        /// sorted alphabetically; it stays empty until GetAdministraties has filled the dictionary.
        /// </summary>
        public override List<string> Administraties {
            get {
                var a = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
                return a.OrderBy(naam => naam).ToList();
            }
        }

        private MS_Dyn_Nav_Administatie AdministratieID {
            get {
                // Yields null when the selected name matches no company in the current database;
                // Inlezen then asks for a company to be selected.
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        private FrmMS_Dyn_Nav formulier;
        /// <summary>
        /// Created on first access and cleared again when disposed, so the next access builds a
        /// fresh form seeded with the stored username and password.
        /// </summary>
        public override Form Formulier {
            get {
                if (formulier == null) {
                    formulier = new FrmMS_Dyn_Nav();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.OnDatabaseChanged += formulier_OnDatabaseChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Switching database changes which companies Administraties returns, so listeners are told
        /// to refresh without rescanning the server.
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e) {
            AdministratiesChanged();
        }

        /// <summary>
        /// Credentials are copied back before the rescan, because GetAdministraties builds its
        /// connection strings from Username and Password.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e) {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }

        /// <summary>
        /// Throws before any connection is attempted when no company or server is chosen; the
        /// database name is not checked here, and an empty one makes GetConnectionString return
        /// null.
        /// </summary>
        private string ConnectionString {
            get {
                if (string.IsNullOrEmpty(Administratie)) throw new Exception("Selecteer eerst een administratie");
                if (string.IsNullOrEmpty(Server)) throw new Exception("Er is geen Sql-server opgegeven");
                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        private string Server {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Server; }
        }

        private string Database {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Database; }
        }

        public override string FinancieelPakket {
            get { return "Microsoft Navision MelteZo"; }
        }

        public override string PakketID {
            get { return "MelteZo_MS_Dyn_Nav"; }
        }

        /// <summary>
        /// Returns cumulative balances up to the end of the given period. The period lookup is
        /// wrapped in DBException, but the AdministratieID null check sits outside that try block,
        /// so its exception reaches the caller unwrapped.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar) {
            // Creeer Datatable voor grootboek
            var grootboektabel = new DataTable();
            grootboektabel.Columns.AddRange(new[]{
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)), 
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string)) 
            });

            //Opvragen perioden
            if (AdministratieID == null) throw new Exception("Selecteer eerst een administratie");
            // Periods from the year before to the year after are read in date order, so the loop
            // below sees the fiscal-year start before the periods it counts and can look one
            // period past the requested one. The company name has dots turned into underscores and
            // closing brackets doubled to fit inside the bracketed table name.
            var sqlperiodes = string.Format(@"SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ",
                                            AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"),
                                            jaar - 1,
                                            jaar + 1);
            // begindatum ends up as the start of the period after the requested one, and
            // begindatumBoekjaar as the start of the fiscal year in which counting begins.
            DateTime? begindatum = null;
            DateTime? begindatumBoekjaar = null;
            int p = 0;
            bool iseenboekjaar = false;
            DateTime startdatum = DateTime.MinValue;

            try {
                using (var con = new SqlConnection(ConnectionString)) {
                    con.Open();
                    var comm = new SqlCommand(sqlperiodes, con) { CommandTimeout = SQLTimeout };
                    var reader = comm.ExecuteReader();

                    while (reader.Read()) {

                        startdatum = Convert.ToDateTime(reader[0]);
                        // iseenboekjaar still holds the previous row's New Fiscal Year flag here,
                        // so counting starts on the row after the first period of a fiscal year
                        // that opens in jaar, and once started every later row counts. Example
                        // with monthly periods: January 2024 is the fiscal-year start, February
                        // gives p = 1, March p = 2, so p equals periode at the start of the
                        // following period.
                        if (p > 0 || (iseenboekjaar && startdatum.Year == jaar)) p++;
                        if (p == periode) begindatum = startdatum;
                        iseenboekjaar = Convert.ToBoolean(reader[1]);
                        // Only set while counting has not started, so it keeps the latest
                        // fiscal-year start seen before counting began.
                        if (iseenboekjaar && p == 0) begindatumBoekjaar = startdatum;

                    }
                    con.Close();

                }

                // No row followed the requested period, which happens when periode is the last
                // period in the table.
                if (!begindatum.HasValue) {
                    // With p one short of periode, startdatum is the start of the requested period
                    // itself, and the next start is estimated from the customer's period type:
                    // quarterly periods starting 2024-10-01 give 2025-01-01.
                    if (p > 0 && p == (periode - 1)) {

                        switch (KlantRelatie.AantalPeriodes.Key) {
                            case (int)PeriodeTypes.KWARTAAL:
                                begindatum = startdatum.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                begindatum = startdatum.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                begindatum = startdatum.AddDays(28);
                                break;
                            default:
                                begindatum = DateTime.MinValue;
                                break;
                        }

                    }
                    else {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }

                    // Checked only on this path; once counting has started, the fiscal-year row
                    // just before it has already set begindatumBoekjaar.
                    if (!begindatumBoekjaar.HasValue) {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)),
                                                            "Bepalen_Start_Boekjaar");
                    }

                }


            }
            catch (Exception ex) {
                // Every failure above, including the DBExceptions thrown inside the try block, is
                // rewrapped under the Bepalen_Periode code.
                throw new DBException(ex, "Bepalen_Periode");
            }


            //bepalen balansposten
            var sql = string.Format(@"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]        ,[{0}$G_L Account].[Name] AS [Omschrijving]        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] FROM   [{0}$G_L Entry] WITH (NOLOCK) JOIN   [{0}$G_L Account] WITH (NOLOCK) ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121)        AND DATEPART(hh, [{0}$G_L Entry].[Posting Date]) = 0 GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name] ORDER BY [{0}$G_L Account].[No_]",
                                       AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"),
                                       begindatum.Value.AddDays(-1),
                                       begindatumBoekjaar.Value);

            // uitlezen periode
            using (var con = new SqlConnection(ConnectionString)) {
                con.Open();
                // The query sums entries per account up to the day before begindatum, the last day
                // of the requested period. Accounts with Income_Balance 1 compare each entry's
                // date with itself, so their whole history counts; other accounts count only
                // entries from the fiscal-year start. Entries whose posting time has a nonzero
                // hour are left out.
                var comm = new SqlCommand(sql, con) { CommandTimeout = SQLTimeout };
                var reader = comm.ExecuteReader();

                while (reader.Read()) {
                    var saldo = reader[2].ToString();
                    var s = new decimal(0);

                    // The sum is turned into text and parsed back with the current culture; a
                    // value that fails to parse aborts the whole read.
                    if (!decimal.TryParse(saldo, NumberStyles.Any, CultureInfo.CurrentCulture, out s)) {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", saldo)), "Saldo_Error");
                    }

                    // The signed sum is split into two non-negative columns rounded to two
                    // decimals: -125.456 gives Debet "0" and Credit "125.46", and a zero sum gives
                    // "0" in both.
                    grootboektabel.Rows.Add(
                        reader[0].ToString().Trim(), //GrootboekNr
                        reader[1].ToString().Trim(), //Omschrijving
                        (s > new decimal(0)) ? Math.Round(s,2).ToString() : "0",
                        (s < new decimal(0)) ? (Math.Round(s,2)* new decimal(-1)).ToString() : "0"
                    );
                }
            }

            //Resultaat
            return grootboektabel;
        }

        /// <summary>
        /// Returns null when a server is configured, otherwise a message key.
        /// </summary>
        public override string Validate() {
            string melding = null;
            if (string.IsNullOrEmpty(Server)) {
                melding = "GeenMSDynamicsNavServer";
            }
            return melding;
        }

        #endregion


        #region /// Private ///

        /// <summary>
        /// Keyed by company, with the company's display string as value; cleared and rebuilt by
        /// every GetAdministraties call.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        private void GetAdministraties() {
            administraties.Clear();

            try {
                if (!string.IsNullOrEmpty(Server)) {
                    // Database names come from the master database; each one is then opened
                    // separately to look for a Company table.
                    using (var con = new SqlConnection(GetConnectionString(Server, "master", Username, Password))) {
                        con.Open();
                        var comm = new SqlCommand("sp_databases", con) { CommandTimeout = SQLTimeout };
                        comm.CommandType = CommandType.StoredProcedure;
                        var reader = comm.ExecuteReader();
                        var ldatabases = new List<string>();
                        while (reader.Read()) {
                            string database = reader[0].ToString();
                            // The four SQL Server system databases are skipped.
                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)) {
                                try {
                                    string naam = string.Empty;
                                    string nummer = string.Empty;
                                    using (var con2 = new SqlConnection(GetConnectionString(Server, database, Username, Password))) {
                                        if (con2.State == ConnectionState.Closed) con2.Open();
                                        var comm2 = new SqlCommand("SELECT * FROM Company", con2) { CommandTimeout = SQLTimeout };

                                        var sqlreader = comm2.ExecuteReader();
                                        // A database is listed only when its Company query runs; a
                                        // failure to open or query it is logged and the scan moves
                                        // on to the next database.
                                        ldatabases.Add(database);
                                        while (sqlreader.Read()) {
                                            naam = sqlreader["Name"].ToString().Trim();
                                            // Relatienr_ is optional: when the column is absent
                                            // the indexer throws, the error is ignored and the
                                            // company number stays empty.
                                            try {
                                                nummer = sqlreader["Relatienr_"].ToString().Trim();
                                            }
                                            catch { }
                                            MS_Dyn_Nav_Administatie k = new MS_Dyn_Nav_Administatie() { AdministratieNummer = nummer, Bedrijfsnaam = naam, Database = database };
                                            administraties.Add(k, k.ToString());
                                        }

                                    }
                                }
                                catch (Exception ex) {
                                    Logger.Write(ex);
                                }
                            }
                        }
                        // Uses the field directly, so the form must already exist; the settings
                        // event that calls this method is raised by that form.
                        formulier.Databases = ldatabases;
                    }
                }
            }
            catch (Exception ex) {
                // Server-level failures, such as a refused login on master, are shown over the
                // form and logged; companies gathered before the failure stay in the dictionary.
                MessageBox.Show(Formulier, ex.Message,
                                "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }

            // The first listed company becomes the selection only when none was chosen yet.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie)) {
                Administratie = Administraties.First();
            }
        }

        /// <summary>
        /// Returns null when server or database is empty. SQL authentication is used only when the
        /// Username and Password properties are both filled, otherwise Windows integrated security;
        /// SQLTimeout serves as the connection timeout here as well as the command timeout
        /// elsewhere.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null) {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database)) return null;
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.PersistSecurityInfo = true;
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password)) {
                builder.UserID = Username;
                builder.Password = Password;
            }
            else {
                builder.IntegratedSecurity = true;
            }
            builder.ConnectTimeout = SQLTimeout;

            return builder.ConnectionString;
        }

        #endregion
    }
}
