/*
 * Reads general-ledger balances from a Microsoft Dynamics AX SQL Server database and returns them
 * as a four-column table of account number, description, debit and credit. GetAdministraties scans
 * every non-system database on the configured server and fills the administraties dictionary with
 * the companies or ledgers it finds. AdministratieID then matches the selected Administratie
 * against that dictionary for the configured Database. Inlezen uses the match for two queries: the
 * first works out the balance start date and the period end date, and the second sums the amounts
 * between those dates. Each entry's RecId decides which pair of queries runs: one pair uses the
 * COMPANYINFO/LEDGERPERIOD tables and the other uses the LEDGER/fiscal-calendar tables.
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
using ObriZa.Microsoft_Dynamics_Ax;
using MelveVik;

namespace ObriZa
{
    public class MS_Dyn_AX : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created on first access to Formulier and set back to null when the form is disposed.
        /// GetAdministraties writes to it, so settings changes only flow through it after the form
        /// exists.
        /// </summary>
        private FrmMS_Dyn_Ax formulier;

        /// <summary>
        /// Looks up the dictionary key whose display text equals the selected Administratie and
        /// whose Database equals the configured database. Returns null when nothing matches.
        /// </summary>
        MS_Dyn_Ax_Administatie AdministratieID { get { return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault(); } }

        /// <summary>
        /// Builds the settings form lazily and wires its events. The current credentials are copied
        /// into the form only once, at creation; after that, the OnSettingsChanged handler copies
        /// them back the other way.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Ax();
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
        /// A database switch does not re-query the server. Administraties is filtered by Database
        /// on every read, so raising the change notification is enough to refresh the list.
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Copies the edited credentials back before re-scanning the server, because
        /// GetAdministraties and GetConnectionString read Username and Password.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the field makes the next Formulier access build a fresh form instead of
        /// returning a disposed one.
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Checks the selection first, then the server, and reports the first missing one as an
        /// exception with a user-facing message.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");
                if (string.IsNullOrEmpty(Server))
                    throw new Exception("Er is geen Sql-server opgegeven");

                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        string Server => SettingsDBKoppeling.MS_Dyn_Ax_Server;
        string Database => SettingsDBKoppeling.MS_Dyn_Ax_Database;

        /// <summary>
        /// Available only when the licence list contains either the Dynamics AX licence type or the
        /// all-packages licence type.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBMSDYNAX || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Only entries found in the currently configured database are shown, sorted by their
        /// display text.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                var admin_naam = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);

                return admin_naam.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics Ax"; }
        }

        public override string PakketID
        {
            get { return "MS_Dyn_Ax"; }
        }

        /// <summary>
        /// Finds the date range for the requested period in the first query, then sums each account
        /// over that range in the second query. Each result becomes one row, with a positive
        /// balance in Debet, a negative balance as its absolute value in Credit, and zero balances
        /// skipped.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var dt = new DataTable();
            dt.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            DateTime? startBalans = null;
            DateTime? eindPeriode = null;

            var sqlBepaalPeriode = "";

            // A non-empty RecId means the entry came from COMPANYINFO, so the LEDGERPERIOD table
            // is read by DATAAREAID. An empty RecId means it came from LEDGER, so the fiscal
            // calendar linked to that ledger's RECID is read instead. Either query covers periods
            // from the year before to the year after, ordered by start date. Its third column is 1
            // for period code or type 0.
            if (!string.IsNullOrEmpty(AdministratieID.RecId))
                sqlBepaalPeriode =
                    string.Format(
                        "SELECT [PERIODSTART]        ,[PERIODEND]        ,CASE [PERIODCODE] WHEN 0 THEN 1 ELSE 0 END FROM   [LEDGERPERIOD] WHERE [DATAAREAID] = @Id AND Year([PERIODSTART]) >= {0} AND Year([PERIODEND]) <= {1} ORDER BY [PERIODSTART] ",
                        jaar - 1, jaar + 1);
            else
                sqlBepaalPeriode =
                    string.Format(
                        "SELECT T1.STARTDATE        ,T1.ENDDATE        ,CASE T1.TYPE WHEN 0 THEN 1 ELSE 0 END FROM   FISCALCALENDARPERIOD T1 JOIN   LEDGER T2 ON T2.FISCALCALENDAR = T1.FISCALCALENDAR WHERE  T2.RECID = @Id AND Year(T1.STARTDATE) >= {0} AND Year(T1.ENDDATE) <= {1} ORDER BY T1.STARTDATE ",
                        jaar - 1, jaar + 1);

            startBalans = null;
            eindPeriode = null;

            // BoekingsPeriode counts periods after the opening period of the requested year.
            // vorigPeriodeNietAfgesloten holds the previous row's third column.
            int BoekingsPeriode = 0;
            Boolean vorigPeriodeNietAfgesloten = false;
            DateTime huidigeStart = DateTime.MinValue;
            DateTime huidigeEinde = DateTime.MinValue;

            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    SqlCommand cmdBepaalPeriode = new SqlCommand(sqlBepaalPeriode, conn);
                    cmdBepaalPeriode.CommandTimeout = SQLTimeout;
                    cmdBepaalPeriode.Parameters.AddWithValue("@Id", (object)AdministratieID.Id ?? string.Empty);

                    SqlDataReader dtrBepaalPeriode = cmdBepaalPeriode.ExecuteReader();

                    // Trace for jaar 2023, periode 3, with rows ordered as …Dec 2022, code-0 row
                    // starting 2023-01-01, Jan, Feb, Mar…. The code-0 row sets startBalans to
                    // 2023-01-01. Jan then counts as 1 because the previous row was flagged and
                    // Jan ends in 2023. Feb counts as 2, and Mar counts as 3, so eindPeriode
                    // becomes the end of March.
                    while (dtrBepaalPeriode.Read())
                    {
                        huidigeStart = Convert.ToDateTime(dtrBepaalPeriode[0]);
                        huidigeEinde = Convert.ToDateTime(dtrBepaalPeriode[1]);

                        // Counting begins only on the row right after a flagged row that ends in
                        // the requested year. A flagged row from 2022 is therefore ignored,
                        // because the 2022 row after it ends in the wrong year. After counting
                        // starts, every later row is counted.
                        if (BoekingsPeriode > 0 || (vorigPeriodeNietAfgesloten && huidigeEinde.Year == jaar))
                        {
                            BoekingsPeriode++;
                        }

                        if (BoekingsPeriode == periode)
                            eindPeriode = huidigeEinde;

                        vorigPeriodeNietAfgesloten = Convert.ToBoolean(dtrBepaalPeriode[2]);

                        // Only a flagged row seen before counting starts sets startBalans, so the
                        // 2023 opening row overwrites any earlier 2022 one.
                        if (vorigPeriodeNietAfgesloten && BoekingsPeriode == 0)
                            startBalans = huidigeStart;
                    }
                    conn.Close();
                }

            }
            catch (Exception Ex)
            {
                // The stack trace is shown to the user before the error is rethrown wrapped as a
                // DBException tagged "Bepalen_Periode".
                MessageBox.Show(Ex.StackTrace, Ex.Message);
                throw new DBException(Ex, "Bepalen_Periode");
            }

            string sqlSaldo = "";

            // Uses the same RecId split as the period query: either LEDGERBALANCESTRANS joined to
            // LEDGERTABLE by DATAAREAID, or general journal entries resolved to main accounts for
            // a ledger RECID. Both query an inclusive range from startBalans at 00:00:00 to
            // eindPeriode at 23:59:59.
            if (!string.IsNullOrEmpty(AdministratieID.RecId))
                sqlSaldo = string.Format(
                    @"SELECT A.ACCOUNTNUM as GrootboekNr 
       ,L.ACCOUNTNAME as Omschrijving 
       ,Convert(decimal(18,2),(SUM(A.DEBITMST) + SUM(A.CREDITMST))) AS Saldo 
FROM   LEDGERBALANCESTRANS A 
JOIN   LEDGERTABLE L on A.ACCOUNTNUM = L.ACCOUNTNUM AND A.DATAAREAID = L.DATAAREAID 
WHERE  A.DATAAREAID = @Id  
       AND TRANSDATE <= CONVERT(Datetime, '{0:yyyy-MM-dd} 23:59:59', 121) 
       AND TRANSDATE >= CONVERT(Datetime, '{1:yyyy-MM-dd} 00:00:00', 121) 
GROUP BY A.ACCOUNTNUM, L.ACCOUNTNAME 
ORDER BY A.ACCOUNTNUM ",
                    eindPeriode, startBalans);
            else
                sqlSaldo = string.Format(
                    @"SELECT T4.MAINACCOUNTID, T4.NAME, SUM(T1.ACCOUNTINGCURRENCYAMOUNT) FROM GENERALJOURNALACCOUNTENTRY T1 JOIN GENERALJOURNALENTRY T2 ON T2.RECID = T1.GENERALJOURNALENTRY JOIN DIMENSIONATTRIBUTEVALUECOMBINATION T3 ON T3.RECID = T1.LEDGERDIMENSION JOIN MAINACCOUNT T4 ON T4.RECID = T3.MAINACCOUNT WHERE T2.LEDGER = @Id " +
                    @"       AND T2.ACCOUNTINGDATE <= CONVERT(Datetime, '{0:yyyy-MM-dd} 23:59:59', 121) 
       AND T2.ACCOUNTINGDATE >= CONVERT(Datetime, '{1:yyyy-MM-dd} 00:00:00', 121) 
GROUP BY T4.MAINACCOUNTID, T4.NAME ORDER BY T4.MAINACCOUNTID",
                    eindPeriode, startBalans);


            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                SqlCommand cmdSaldo = new SqlCommand(sqlSaldo, conn);
                cmdSaldo.CommandTimeout = SQLTimeout;
                cmdSaldo.Parameters.AddWithValue("@Id", (object)AdministratieID.Id ?? string.Empty);

                SqlDataReader dtrSaldo = cmdSaldo.ExecuteReader();

                string lSPW;
                decimal ldblSP;

                // Column 2 is the summed amount. It is turned into text and parsed back with the
                // current culture, so the decimal separator produced by ToString matches the one
                // TryParse expects.
                while (dtrSaldo.Read())
                {
                    lSPW = dtrSaldo[2].ToString();
                    ldblSP = 0;

                    // A value that cannot be parsed stops the whole read with a DBException tagged
                    // "Saldo_Error". No partial table is returned.
                    if (!decimal.TryParse(lSPW, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out ldblSP))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", lSPW)), "Saldo_Error");
                    }

                    // Example: a sum of -1234.567 rounds to -1234.57 and gives Debet "0" and
                    // Credit "1234.57". A sum of 500 gives Debet "500" and Credit "0".
                    if (ldblSP != 0)
                        dt.Rows.Add(dtrSaldo[0].ToString().Trim(), dtrSaldo[1].ToString().Trim(), ldblSP > 0 ? Math.Round(ldblSP, 2).ToString() : "0", ldblSP < 0 ? (Math.Round(ldblSP, 2) * -1).ToString() : "0");
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns null when a server is configured. Otherwise it returns the key
        /// "GeenMSDynamicsAxServer", not a sentence.
        /// </summary>
        public override string Validate()
        {
            string lResult = null;


            if (string.IsNullOrEmpty(Server))
                lResult = "GeenMSDynamicsAxServer";

            return lResult;
        }

        /// <summary>
        /// Maps each discovered company or ledger to its ToString text. That text is what
        /// Administraties lists and what Administratie stores.
        /// </summary>
        private Dictionary<MS_Dyn_Ax_Administatie, string> administraties = new Dictionary<MS_Dyn_Ax_Administatie, string>();

        /// <summary>
        /// Rebuilds the dictionary from scratch on every call. A failure inside one database is
        /// logged and skipped, while a failure reaching the server shows a warning over the form.
        /// Both paths still run the preselection at the end.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(Server))
                {
                    // The database list comes from master through sp_databases, using the same
                    // credential rules as every other connection.
                    using (var cnn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        cnn.Open();
                        var lCommand = new SqlCommand("sp_databases", cnn); lCommand.CommandTimeout = SQLTimeout;
                        lCommand.CommandType = CommandType.StoredProcedure;
                        var dtr = lCommand.ExecuteReader();
                        List<string> databases = new List<string>();
                        while (dtr.Read())
                        {
                            var databasename = dtr[0].ToString();
                            // The four SQL Server system databases are excluded by name, ignoring
                            // case.
                            if (!(
                                databasename.Equals("master", StringComparison.InvariantCultureIgnoreCase) ||
                                databasename.Equals("model", StringComparison.InvariantCultureIgnoreCase) ||
                                databasename.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) ||
                                databasename.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)
                                ))
                            {
                                try
                                {
                                    var lBedrijfsNummer = string.Empty;
                                    var lNaam = string.Empty;
                                    var lRecId = string.Empty;

                                    using (var cnn_d = new SqlConnection(GetConnectionString(Server, databasename, Username, Password)))
                                    {
                                        if (cnn_d.State == ConnectionState.Closed)
                                            cnn_d.Open();

                                        SqlCommand lCommand_d = null;

                                        SqlDataReader dtr_d = null;
                                        bool temp_tabel_exist = false;
                                        // Tries COMPANYINFO first, which yields DATAAREAID, NAME
                                        // and RECID. If that query throws, the LEDGER query below
                                        // is tried on the same connection.
                                        try
                                        {
                                            lCommand_d = new SqlCommand("SELECT [DATAAREAID], [NAME], [RECID] FROM [COMPANYINFO]", cnn_d);
                                            lCommand_d.CommandTimeout = SQLTimeout;

                                            dtr_d = lCommand_d.ExecuteReader();
                                            temp_tabel_exist = true;
                                        }
                                        catch
                                        {
                                            // The LEDGER form puts RECID in the Id position and
                                            // returns an empty third column. That empty RecId
                                            // later steers Inlezen to the fiscal-calendar queries.
                                            // If this also throws, the database is silently left
                                            // out.
                                            try
                                            {
                                                lCommand_d = new SqlCommand("SELECT RECID, DESCRIPTION, '' FROM LEDGER", cnn_d);
                                                lCommand_d.CommandTimeout = SQLTimeout;

                                                dtr_d = lCommand_d.ExecuteReader();
                                                temp_tabel_exist = true;
                                            }
                                            catch { }
                                        }
                                        // A database is offered in the form's list only if one of
                                        // the two queries ran, even when it returned no rows.
                                        if (temp_tabel_exist)
                                        {
                                            databases.Add(databasename);
                                            while (dtr_d.Read())
                                            {
                                                lBedrijfsNummer = dtr_d[0].ToString().Trim();
                                                lNaam = dtr_d[1].ToString().Trim();
                                                lRecId = dtr_d[2].ToString().Trim();
                                                var lAdministratie = new MS_Dyn_Ax_Administatie() { Id = lBedrijfsNummer, Bedrijfsnaam = lNaam, RecId = lRecId, Database = databasename };
                                                administraties.Add(lAdministratie, lAdministratie.ToString());
                                            }
                                        }
                                        dtr_d?.Dispose();
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // Errors that are not caught by the query fallbacks, such as a
                                    // failed open or a duplicate dictionary key, are logged
                                    // without stopping the scan of the other databases.
                                    Logger.Write(ex);
                                }
                            }
                        }

                        // Requires the form to exist. This method is reached from the form's
                        // settings event, where that holds.
                        formulier.Databases = databases;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Logger.Write(ex);
            }

            // The first company discovered in the configured database is preselected only when
            // nothing is selected yet.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                string eerste = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value).FirstOrDefault();
                if (eerste != null)
                    Administratie = eerste;
            }
        }

        /// <summary>
        /// Returns null when the server or database is empty. The credentials come from the
        /// Username and Password properties rather than from the parameters.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
                return null;
            else
            {
                var sqlBuilder = new SqlConnectionStringBuilder();
                sqlBuilder.DataSource = server;
                sqlBuilder.InitialCatalog = database;
                sqlBuilder.PersistSecurityInfo = true;

                // SQL Server authentication is used only when both the user name and the password
                // are non-empty. If either is blank, Windows integrated security is used.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password)) //SQL-Server authenticatie
                {
                    sqlBuilder.UserID = Username;
                    sqlBuilder.Password = Password;
                }
                else //Windows Authenticatie
                {
                    sqlBuilder.IntegratedSecurity = true;
                }

                sqlBuilder.ConnectTimeout = SQLTimeout;

                return sqlBuilder.ConnectionString;
            }
        }
    }
}
