/*
 * Reads cumulative ledger balances per cost centre from an Isah database on SQL Server and returns
 * them as six string columns for the cost-centre import. When the settings form reports a change,
 * the credentials are copied back and GetAdministraties scans every non-system database on the
 * configured server for companies. Each company is keyed "database/companycode" and shown as "name
 * (database/companycode)". The selected display name in Administratie is mapped back to that key:
 * the part before '/' becomes the catalog in ConnectionString, and the part after it becomes the
 * company parameter in Inlezen. Inlezen runs one of two queries, falling back to the second
 * whenever the first throws.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ObriZa {
    public class Isah_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen {
        
        #region Variabelen
        /// <summary>
        /// Created lazily by Formulier and reset to null when disposed, so the next access builds a
        /// fresh form.
        /// </summary>
        private FrmIsah formulier;
        /// <summary>
        /// Key is "database/companycode"; value is the display text the user picks. Lookups in
        /// ConnectionString and Inlezen search by value and split the key on '/'.
        /// </summary>
        private Dictionary<String, String> administraties = new Dictionary<String, String>();
        #endregion

        #region Properties
        /// <summary>
        /// The form is filled with the current Username and Password only when it is created. Later
        /// changes flow back through formulier_OnSettingsChanged.
        /// </summary>
        public override System.Windows.Forms.Form Formulier {
            get {
                if (formulier == null) {
                    formulier = new FrmIsah();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }
        #endregion

        #region Eventhandlers
        /// <summary>
        /// Copies the edited credentials back before reloading, because GetAdministraties builds
        /// its connections from Username and Password. AdministratiesChanged then signals that the
        /// list has been rebuilt.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e) {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }
        #endregion
        
        #region Propeties
        /// <summary>
        /// The two checks run before the lookup, so a missing selection or server gives a readable
        /// message instead of a lookup failure. Credentials are used only when both user name and
        /// password are filled; otherwise Windows integrated security is used.
        /// </summary>
        private String ConnectionString {
            get {
                if (String.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");
                if (String.IsNullOrEmpty(DBServer))
                    throw new Exception("Er is geen Sql-server opgegeven");

                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = DBServer;
                // First throws when no loaded company has the selected display name, for example
                // before GetAdministraties has run. For a key "DB1/01" the catalog is "DB1".
                builder.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key.Split('/').First();
                builder.PersistSecurityInfo = true;
                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password)) {
                    builder.UserID = Username;
                    builder.Password = Password;
                } else {
                    builder.IntegratedSecurity = true;
                }
                builder.ConnectTimeout = SQLTimeout;

                return builder.ConnectionString;
            }
        }

        private String DBServer {
            get {
                return SettingsDBKoppeling.IsahSQLServer;
            }
        }
        #endregion

        #region Implemented
        /// <summary>
        /// Returns null rather than true or false.
        /// </summary>
        public override bool? RequieresLogin {
            get {
                return null;
            }
        }

        /// <summary>
        /// Sorted by display text, so the order can differ from the order in which companies were
        /// added.
        /// </summary>
        public override List<String> Administraties {
            get {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket {
            get {
                return "Isah";
            }
        }

        public override string PakketID {
            get {
                return "Isah_sql";
            }
        }

        public override bool Beschikbaar {
            get {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBISAH || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Each result row holds the formatted ledger number and description, the formatted
        /// cost-centre code and description, and the amount split into Debet and Credit strings.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar) {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });
            // For a key "DB1/01" the company code is "01". It is passed as the @domein parameter,
            // while jaar and periode are formatted into the SQL text.
            var domein = administraties.First(a => a.Value.Equals(Administratie)).Key.Split('/').Last();

            String sql;

            try {
                // The first part sums TransactionAmount per ledger and cost centre. It covers all
                // journal lines of year jaar up to CompFiscalYearPeriod periode, plus lines from
                // earlier years for ledgers with AccountType 1. The UNION ALL part adds one row
                // for the ledger set as UnprocessedResult for that year, with no cost centre. Its
                // amount is the previous year's total on AccountType 2 ledgers.
                sql = string.Format("(SELECT t1.LedgerCode, t2.LedgerDescription, t1.CostCenterCode, t4.Description, SUM(t1.TransactionAmount) FROM T_FinCompFYJournal t1 JOIN T_FinCompFYLedger t2 ON t2.FinancialCompanyCd = t1.FinancialCompanyCd AND t2.FiscalYear = t1.FiscalYear AND t2.LedgerCode = t1.LedgerCode LEFT JOIN T_CostCenter t4 ON t4.CostCenterCode = t1.CostCenterCode WHERE t1.FinancialCompanyCd = @domein AND ((t2.AccountType = 1 AND t1.FiscalYear < {1}) OR (t1.FiscalYear = {1} AND t1.CompFiscalYearPeriod <= {2})) GROUP BY t1.LedgerCode, t2.LedgerDescription, t1.CostCenterCode, t4.Description) UNION ALL (SELECT t1.UnprocessedResult, t2.LedgerDescription, NULL, NULL, ( SELECT SUM(s1.TransactionAmount) FROM T_FinCompFYJournal s1 JOIN T_FinCompFYLedger s2 ON s2.FinancialCompanyCd = s1.FinancialCompanyCd  AND s2.FiscalYear = s1.FiscalYear AND s2.LedgerCode = s1.LedgerCode WHERE s1.FinancialCompanyCd = @domein AND s1.FiscalYear = {1} - 1 AND s2.AccountType = 2 ) FROM T_FinCompFYSettings t1 JOIN T_FinCompFYLedger t2 ON t2.FinancialCompanyCd = t1.FinancialCompanyCd  AND t2.FiscalYear = t1.FiscalYear AND t2.LedgerCode = t1.UnprocessedResult WHERE t1.FinancialCompanyCd = @domein AND t1.FiscalYear = {1})", domein, jaar, periode);

                using (SqlConnection cnn = new SqlConnection(ConnectionString)) {
                    cnn.Open();
                    SqlCommand cmd = new SqlCommand(sql, cnn){CommandTimeout = SQLTimeout};
                    cmd.Parameters.AddWithValue("@domein", domein);
                    // Columns 0 to 4 follow the SELECT list: ledger code, ledger description,
                    // cost-centre code, cost-centre description, and the summed amount.
                    SqlDataReader reader = cmd.ExecuteReader();
                    
                    while (reader.Read()) {
                        // The four raw values are passed under codes a to d, so the customer's
                        // format settings for each output column can combine them. Here the
                        // cost-centre code is also upper-cased.
                        List<Opmaakgegeven> opmaak = new List<Opmaakgegeven>();
                        opmaak.Add(new Opmaakgegeven{Code = "a", Waarde = reader[0].ToString().Trim()});
                        opmaak.Add(new Opmaakgegeven{Code = "b", Waarde = reader[1].ToString().Trim()});
                        opmaak.Add(new Opmaakgegeven{Code = "c", Waarde = reader[2].ToString().Trim().ToUpper()});
                        opmaak.Add(new Opmaakgegeven{Code = "d", Waarde = reader[3].ToString().Trim()});
                        String rekeningnr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaak);
                        String rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaak);
                        String kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaak);
                        String kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaak);

                        decimal bedrag = 0;
                        String bedragStr = reader[4].ToString().Trim();
                        // A NULL sum reads as an empty string, so TryParse fails and the amount
                        // stays 0.
                        decimal.TryParse(bedragStr, out bedrag);
                        // Math.Round uses banker's rounding: 12.345 becomes 12.34 and 12.355
                        // becomes 12.36.
                        bedrag = Math.Round(bedrag, 2);
                        // Positive amounts go to Debet and the rest to Credit as an absolute
                        // value. For example, -5.5 gives Debet "0" and Credit "5.5", and 0 gives
                        // "0" in both.
                        String debet = bedrag > 0 ? bedrag.ToString() : "0";
                        String credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
                        
                        result.Rows.Add(rekeningnr, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                    }
                }
            } catch {
                // Clears rows the first query may have added before it failed, so the two results
                // are never mixed.
                result.Rows.Clear();
                // This variant does not use a period column on the journal. It joins
                // T_FinCompFYPeriod and assigns each line by TransactionDate falling between
                // PeriodStartDate and PeriodEndDate. It then filters on that period's FiscalYear
                // and PeriodNr. The UNION ALL part is the same as in the first query.
                sql = string.Format("(SELECT t1.LedgerCode, t2.LedgerDescription, t1.CostCenterCode, t4.Description, SUM(t1.TransactionAmount) FROM T_FinCompFYJournal t1 JOIN T_FinCompFYLedger t2 ON t2.FinancialCompanyCd = t1.FinancialCompanyCd  AND t2.FiscalYear = t1.FiscalYear AND t2.LedgerCode = t1.LedgerCode JOIN T_FinCompFYPeriod t3 ON t3.FinancialCompanyCd = t1.FinancialCompanyCd AND t1.TransactionDate >= t3.PeriodStartDate AND t1.TransactionDate <= t3.PeriodEndDate LEFT JOIN T_CostCenter t4 ON t4.CostCenterCode = t1.CostCenterCode WHERE t1.FinancialCompanyCd = @domein AND ((t2.AccountType = 1 AND t3.FiscalYear < {1}) OR (t3.FiscalYear = {1} AND t3.PeriodNr <= {2})) GROUP BY t1.LedgerCode, t2.LedgerDescription, t1.CostCenterCode, t4.Description) UNION ALL (SELECT t1.UnprocessedResult, t2.LedgerDescription, NULL, NULL, ( SELECT SUM(s1.TransactionAmount) FROM T_FinCompFYJournal s1 JOIN T_FinCompFYLedger s2 ON s2.FinancialCompanyCd = s1.FinancialCompanyCd  AND s2.FiscalYear = s1.FiscalYear AND s2.LedgerCode = s1.LedgerCode WHERE s1.FinancialCompanyCd = @domein AND s1.FiscalYear = {1} - 1 AND s2.AccountType = 2 ) FROM T_FinCompFYSettings t1 JOIN T_FinCompFYLedger t2 ON t2.FinancialCompanyCd = t1.FinancialCompanyCd  AND t2.FiscalYear = t1.FiscalYear AND t2.LedgerCode = t1.UnprocessedResult WHERE t1.FinancialCompanyCd = @domein AND t1.FiscalYear = {1})", domein, jaar, periode);

                using (SqlConnection cnn = new SqlConnection(ConnectionString)) {
                    cnn.Open();
                    SqlCommand cmd = new SqlCommand(sql, cnn) { CommandTimeout = SQLTimeout };
                    cmd.Parameters.AddWithValue("@domein", domein);
                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read()) {
                        List<Opmaakgegeven> opmaak = new List<Opmaakgegeven>();
                        opmaak.Add(new Opmaakgegeven { Code = "a", Waarde = reader[0].ToString().Trim() });
                        opmaak.Add(new Opmaakgegeven { Code = "b", Waarde = reader[1].ToString().Trim() });
                        // Unlike the first query, the cost-centre code is not upper-cased here.
                        opmaak.Add(new Opmaakgegeven { Code = "c", Waarde = reader[2].ToString().Trim() });
                        opmaak.Add(new Opmaakgegeven { Code = "d", Waarde = reader[3].ToString().Trim() });
                        String rekeningnr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaak);
                        String rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaak);
                        String kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaak);
                        String kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaak);
                        
                        decimal bedrag = 0;
                        String bedragStr = reader[4].ToString().Trim();
                        decimal.TryParse(bedragStr, out bedrag);
                        bedrag = Math.Round(bedrag, 2);
                        String debet = bedrag > 0 ? bedrag.ToString() : "0";
                        String credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                        result.Rows.Add(rekeningnr, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                    }
                }
            }

            return result;
        }
        #endregion

        #region Implemented PakketkoppelingBase.
        /// <summary>
        /// Returns a message key rather than display text, or null when the Isah server setting is
        /// filled.
        /// </summary>
        public override String Validate() {
            String result = null;
            if (String.IsNullOrEmpty(DBServer))
                result = "GeenIsahServerOpgegeven";

            return result;
        }
        #endregion

        #region Private functions
        /// <summary>
        /// The dictionary is cleared first, so on failure it keeps only the companies read before
        /// the error.
        /// </summary>
        private void GetAdministraties() {
            administraties.Clear();
            try {
                if (!String.IsNullOrEmpty(DBServer)) {
                    // builder targets master to list the databases. databaseBuilder shares the
                    // server, credentials and timeout, and its catalog is switched to each
                    // database in turn.
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder databaseBuilder = new SqlConnectionStringBuilder();

                    builder.DataSource = DBServer;
                    builder.InitialCatalog = "master";
                    builder.PersistSecurityInfo = true;

                    databaseBuilder.DataSource = DBServer;
                    databaseBuilder.PersistSecurityInfo = true;

                    if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password)) {
                        builder.UserID = Username;
                        builder.Password = Password;
                        databaseBuilder.UserID = Username;
                        databaseBuilder.Password = Password;
                    } else {
                        builder.IntegratedSecurity = true;
                        databaseBuilder.IntegratedSecurity = true;
                    }
                    builder.ConnectTimeout = SQLTimeout;
                    databaseBuilder.ConnectTimeout = SQLTimeout;

                    using (SqlConnection connection = new SqlConnection(builder.ConnectionString)) {
                        connection.Open();
                        // sp_databases returns the database name in column 0.
                        SqlCommand command = new SqlCommand("sp_databases", connection) {
                            CommandTimeout = SQLTimeout,
                            CommandType = CommandType.StoredProcedure
                        };
                        SqlDataReader dataReader = command.ExecuteReader();
                        while (dataReader.Read()) {
                            String databaseNaam = dataReader[0].ToString();

                            // Skips the four SQL Server system databases by case-insensitive name.
                            if (!databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)) {
                                // A failure in one database, such as one without a T_FinCompany
                                // table, is only logged, so the other databases are still read. A
                                // duplicate key from Add also lands here and stops reading that
                                // database's remaining companies.
                                try {
                                    databaseBuilder.InitialCatalog = databaseNaam;
                                    using (SqlConnection databaseConnection = new SqlConnection(databaseBuilder.ConnectionString)) {
                                        if (databaseConnection.State == ConnectionState.Closed)
                                            databaseConnection.Open();
                                
                                        SqlCommand databaseCommand = new SqlCommand("SELECT FinancialCompanyCd, CompanyDescription FROM T_FinCompany", databaseConnection) {
                                            CommandTimeout = SQLTimeout
                                        };
                                        SqlDataReader databaseReader = databaseCommand.ExecuteReader();
                                        while (databaseReader.Read()) {
                                            String administratieCode = databaseReader[0].ToString().Trim();
                                            String administratieNaam = databaseReader[1].ToString().Trim();
                                            // The database name is part of the key, so equal
                                            // company codes in different databases stay distinct.
                                            String administratie = String.Format("{0}/{1}", databaseNaam, administratieCode);
                                    
                                            administraties.Add(administratie, String.Format("{0} ({1})", administratieNaam, administratie));
                                        }
                                    }
                                } catch (Exception e) {
                                    Logger.Write(e);
                                }
                            }
                        }
                    }
                }
            } catch (Exception e) {
                // Failures outside the per-database loop, such as an unreachable server, are shown
                // to the user over the settings form and logged. Touching Formulier here creates
                // the form if none exists.
                System.Windows.Forms.MessageBox.Show(Formulier, e.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                Logger.Write(e);
            }

            // Picks a default only when nothing is selected yet. It takes the first value in
            // dictionary order, which need not be the first item in the sorted Administraties
            // list.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
                Administratie = administraties.Values.First();
        }
        #endregion

    }
}
