/*
 * Reads ledger balances per account and cost centre for one period from a Microsoft Dynamics AX
 * SQL Server database into a DataTable of debit and credit rows. GetAdministraties scans the
 * server and fills a shared dictionary of companies per database. The settings form triggers that
 * scan whenever the credentials change, and the selected company text (Administratie) together
 * with the configured Database picks one entry from it. Inlezen first finds the period's start and
 * end dates in the company's period table, then sums balances between those dates. Which period
 * table and balance query are used depends on RecId, which stays empty for companies read from the
 * LEDGER table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using TorroNia;
using ObriZa.Microsoft_Dynamics_Ax;
using System.Windows.Forms;
using System.Globalization;
using ObriZa.Forms;
using BelvaRix;
using ValbeVel;

namespace ObriZa
{
    public class MS_Dyn_AX_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Settings form, created on first use of Formulier and set back to null when it is
        /// disposed, so the next access builds a new one.
        /// </summary>
        private FrmMS_Dyn_Ax_Kostenplaatsen formulier;
        // der ms dynamics ax adminstratie waarnaar wordt geexporteerd:
        private MS_Dyn_Ax_Administatie AdministratieID
        {
            get
            {
                // Finds the company whose display text equals the selected Administratie and whose
                // database is the configured Database; returns null when none matches, for example
                // before a scan has run or after the database setting changes.
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Ax_Kostenplaatsen();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);
                    // The stored credentials are copied into the new form once; edits come back
                    // through OnSettingsChanged.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }
        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            // Only the listeners are notified, because Administraties filters the already scanned
            // companies by Database each time it is read, so no new scan is needed.
            AdministratiesChanged();
        }
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The form's credentials are taken over before the rescan, because GetAdministraties
            // and every connection string read Username and Password; listeners are told
            // afterwards so they see the new company list.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        // connectionstring:
        private string ConnectionString
        {
            get
            {
                // Both checks run on every read, so any connection attempt fails with a readable
                // message when no company or server is chosen. The connection targets the
                // configured Database, and the company itself is selected later through the
                // @administratie parameter.
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                return GetConnectionString(Server, Database, Username, Password);
            }
        }
        #region Settings
        private string Server
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Ax_Server;
            }
        }
        private string Database
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Ax_Database;
            }
        }
        private string KostenplaatsKolom
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Ax_KostenplaatsKolom;
            }
        }
        #endregion
        #region Properties
        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list holds either the Dynamics AX licence or the
                // all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBMSDYNAX || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }
        // logon vereist ten einde administraties op te kunnen halen
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }
        // succesvol administraties kunnen ophalen...
        public override List<string> Administraties
        {
            get
            {
                // Only companies found in the configured Database are offered, sorted by display
                // text, so switching the database changes the list without a rescan.
                var adminisA = administraties.Where(admin => admin.Key.Database.Equals(Database));
                var adminis = adminisA.Select(admin => admin.Value);

                var result = adminis.OrderBy(naam => naam);
                return result.ToList<string>();
            }
        }

        // controlevraag naar het gekozen financiele pakket
        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Dynamics Ax";
            }
        }
        public override string PakketID
        {
            get
            {
                return "MS_Dyn_Ax";
            }
        }
        #endregion

        // grootboekmutaties ophalen
        public override DataTable Inlezen(int periode, int jaar)
        {
            // datatable waarin de geimporteerde grootboekmutaties worden gestopt en die het brabevex-inframe gegevens zal vullen
            DataTable result = new DataTable();
            // Debet and Credit are filled as text; each added row carries its amount in one of
            // them while the other holds "0".
            result.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

                // ophalen data boekjaar, tevevens aan de hand daarvan ophalen startdatum en einddatum van de gekozen periode
                DateTime? startdatum = null;
                DateTime? einddatum = null;
                string queryPeriodeData;
            // A filled RecId means the company came from COMPANYINFO, so its periods come from
            // LEDGERPERIOD keyed by DATAAREAID. Otherwise the company is a LEDGER record and its
            // periods come from the fiscal calendar linked to that ledger. Both queries return
            // start, end and a flag that is 1 when the period code or type is 0, and they cover
            // the year before and the year after the requested one.
            if(!String.IsNullOrEmpty(AdministratieID.RecId))
            {
                queryPeriodeData = String.Format(@"SELECT [PERIODSTART]
        ,[PERIODEND]
        ,CASE [PERIODCODE] WHEN 0 THEN 1 ELSE 0 END 
FROM   [LEDGERPERIOD]
WHERE [DATAAREAID] = @administratie 
AND Year([PERIODSTART]) >= {0}
AND Year([PERIODEND]) <= {1} 
ORDER BY [PERIODSTART] ", jaar - 1, jaar + 1);

            } else
            {
                queryPeriodeData = String.Format(@"SELECT T1.STARTDATE
        ,T1.ENDDATE
        ,CASE T1.TYPE WHEN 0 THEN 1 ELSE 0 END 
FROM   FISCALCALENDARPERIOD T1
JOIN   LEDGER T2 ON T2.FISCALCALENDAR = T1.FISCALCALENDAR
WHERE  T2.RECID = @administratie 
AND    Year(T1.STARTDATE) >= {0}
AND    Year(T1.ENDDATE) <= {1} 
ORDER BY T1.STARTDATE ", jaar - 1, jaar + 1);
            }

            startdatum = null;
            einddatum = null;
            // deze twee variabelen worden gebruikt om te bepalen of de laatste periode is bereikt en voor het detecteren van de verandering van jaar:
            int periodeteller = 0;
            bool isgeslotenperiode = false;
            DateTime startperiode = DateTime.MinValue;
            DateTime eindperiode = DateTime.MinValue;
            try
            {

                using (SqlConnection con = new SqlConnection(ConnectionString))
                {
                    con.Open();

                    SqlCommand queryPeriodeDataCom = new SqlCommand(queryPeriodeData, con) { CommandTimeout = SQLTimeout };
                    queryPeriodeDataCom.Parameters.AddWithValue("@administratie", AdministratieID.Id);
                    using (SqlDataReader reader = queryPeriodeDataCom.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            eindperiode = Convert.ToDateTime(reader[1]);
                            startperiode = Convert.ToDateTime(reader[0]);
                            // Counting starts at the first row that follows a flagged row and ends
                            // in the requested year, then goes up by one for every later row,
                            // flagged or not. Example with jaar 2023 and periode 2: a flagged 2023
                            // row sets startdatum, the January row after it becomes 1, and the
                            // February row becomes 2, so its end becomes einddatum.
                            if (periodeteller > 0 || (isgeslotenperiode && eindperiode.Year == jaar))
                            {
                                periodeteller++;
                            }
                            if (periodeteller == periode)
                            {
                                einddatum = eindperiode;
                            }

                            // The flag is stored after the count check, so that check always sees
                            // the previous row's flag. Until counting starts, each flagged row
                            // moves startdatum forward to its own start. When no row matches,
                            // startdatum or einddatum stays null, and the date text later
                            // formatted from it is empty.
                            isgeslotenperiode = Convert.ToBoolean(reader[2]);
                            if (isgeslotenperiode && periodeteller == 0)
                            {
                                startdatum = startperiode;
                            }
                        }
                        con.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while reading periods are shown with their stack trace, then rethrown
                // wrapped as a DBException tagged Bepalen_Periode; errors in the balance query
                // below are not caught here.
                MessageBox.Show(ex.StackTrace, ex.Message);
                throw new DBException(ex, "Bepalen_Periode");
            }


            string Query = "";
            object kostenplaatsIndex = DBNull.Value;
            // The column from the settings is placed into the SQL text, because a column name cannot
            // be passed as a parameter; the dates are placed in as text as well.
            if(!String.IsNullOrEmpty(AdministratieID.RecId))
            {
                // Balances are summed per account and cost centre. The LEFT JOIN keeps rows with
                // no matching dimension; their code and description come back as DBNull and end up
                // as empty strings. The end date counts in full, up to 23:59:59 of that day.
                Query = String.Format(@"SELECT A.ACCOUNTNUM as GrootboekNr 
       ,L.ACCOUNTNAME as Omschrijving 
       ,D.NUM AS [Kostenplaatscode] 
       ,D.DESCRIPTION AS [Kostenplaatsomschrijving] 
       ,Convert(decimal(18,2),(SUM(A.DEBITMST) + SUM(A.CREDITMST))) AS Saldo 
FROM   LEDGERBALANCESDIMTRANS A 
JOIN   LEDGERTABLE L on A.ACCOUNTNUM = L.ACCOUNTNUM AND A.DATAAREAID = L.DATAAREAID 
LEFT JOIN   DIMENSIONS D on A.{2} = D.NUM AND D.DIMENSIONCODE = @kostenplaatsindex AND A.DATAAREAID = D.DATAAREAID 
WHERE  A.DATAAREAID = @administratie 
       AND TRANSDATE <= CONVERT(Datetime, '{0:yyyy-MM-dd} 23:59:59', 121) 
       AND TRANSDATE >= CONVERT(Datetime, '{1:yyyy-MM-dd} 00:00:00', 121) 
GROUP BY A.ACCOUNTNUM, L.ACCOUNTNAME, D.NUM, D.DESCRIPTION 
ORDER BY A.ACCOUNTNUM, D.NUM", einddatum, startdatum, KostenplaatsKolom);
                // The dimension code chosen on the form is sent as @kostenplaatsindex, or DBNull
                // when the form has none; reading Formulier creates the form if it does not exist
                // yet.
                kostenplaatsIndex = (object)((FrmMS_Dyn_Ax_Kostenplaatsen)Formulier).KostenplaatsIndex ?? DBNull.Value;
                
            } else {
                // For ledger-based companies, the amount is summed per main account and ledger
                // dimension combination. An empty fourth column keeps the same five column
                // positions, so the reader below handles both queries alike.
                Query = String.Format(@"SELECT T4.MAINACCOUNTID, T4.NAME, T1.LEDGERACCOUNT, '', SUM(T1.ACCOUNTINGCURRENCYAMOUNT) FROM GENERALJOURNALACCOUNTENTRY T1 JOIN GENERALJOURNALENTRY T2 ON T2.RECID = T1.GENERALJOURNALENTRY JOIN DIMENSIONATTRIBUTEVALUECOMBINATION T3 ON T3.RECID = T1.LEDGERDIMENSION JOIN MAINACCOUNT T4 ON T4.RECID = T3.MAINACCOUNT WHERE T2.LEDGER = @administratie        AND T2.ACCOUNTINGDATE <= CONVERT(Datetime, '{0:yyyy-MM-dd} 23:59:59', 121) 
       AND T2.ACCOUNTINGDATE >= CONVERT(Datetime, '{1:yyyy-MM-dd} 00:00:00', 121) 
GROUP BY T4.MAINACCOUNTID, T4.NAME, T1.LEDGERACCOUNT ORDER BY T4.MAINACCOUNTID, T1.LEDGERACCOUNT", einddatum, startdatum);
            }
           
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();

                SqlCommand command = new SqlCommand(Query, con) { CommandTimeout = SQLTimeout };
                command.Parameters.AddWithValue("@administratie", AdministratieID.Id);
                command.Parameters.AddWithValue("@kostenplaatsindex", kostenplaatsIndex);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The amount is turned into text and parsed back with the current culture,
                        // the same culture its ToString uses; text that does not parse stops the
                        // import with a Saldo_Error DBException.
                        string saldostring = reader[4].ToString();
                        decimal saldodec = 0;
                        if (!decimal.TryParse(saldostring, NumberStyles.Any, CultureInfo.CurrentCulture, out saldodec))
                        {
                            throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", saldostring)), "Saldo_Error");
                        }
                        // Zero balances are skipped. A positive amount goes to Debet, and a
                        // negative one is negated into Credit, both rounded to two decimals:
                        // -125.456 gives Debet "0" and Credit "125.46".
                        if (saldodec != 0)
                        {
                            result.Rows.Add(reader[0].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), reader[3].ToString().Trim(),
                                saldodec > 0 ? Math.Round(saldodec, 2).ToString() : "0", saldodec < 0 ? (Math.Round(saldodec, 2) * (-1)).ToString() : "0");
                        }
                    }
                }
            }

            return result;
        }
        public override string Validate()
        {
            string resultaat = null;
            // Returns a message key when no server is configured and null otherwise; only the
            // server setting is checked.
            if (string.IsNullOrEmpty(Server))
            {
                resultaat = "GeenMSDynamicsAxServer";
            }
            return resultaat;
        }
        // administraties ophalen uit MS_Dyn Ax...
        private Dictionary<MS_Dyn_Ax_Administatie, string> administraties = new Dictionary<MS_Dyn_Ax_Administatie, string>();
        /// <summary>
        /// Rebuilds the company dictionary from scratch. It connects to master, lists the databases
        /// with sp_databases, skips the four system databases and probes each remaining one for
        /// company data.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!String.IsNullOrEmpty(Server))
                {
                    using (SqlConnection con1 = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        con1.Open();

                        SqlCommand command1 = new SqlCommand("sp_databases", con1) { CommandTimeout = SQLTimeout };
                        command1.CommandType = System.Data.CommandType.StoredProcedure;
                        SqlDataReader reader = command1.ExecuteReader();
                        var dbs = new List<string>();
                        while (reader.Read())
                        {
                            var dbname = reader[0].ToString();

                            if (!dbname.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !dbname.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !dbname.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !dbname.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    string companyname = string.Empty;
                                    string companyrec = string.Empty;
                                    string dataareaid = string.Empty;
                                    using (var conn2 = new SqlConnection(GetConnectionString(Server, dbname, Username, Password)))
                                    {
                                        if (conn2.State == System.Data.ConnectionState.Closed)
                                        {
                                            conn2.Open();
                                        }
                                        SqlCommand command2 = null;
                                        SqlDataReader reader2 = null;
                                        // check if it is dynamics db
                                        bool datafound = false;
                                        // The COMPANYINFO query is tried first; if it fails, the
                                        // LEDGER query is tried, which puts the ledger RecId into
                                        // Id and leaves RecId empty. A database where both fail is
                                        // left out of the list without any message.
                                        try
                                        {
                                            command2 = new SqlCommand(@"SELECT [DATAAREAID], [NAME], [RECID] FROM [COMPANYINFO]", conn2) { CommandTimeout = SQLTimeout };
                                            reader2 = command2.ExecuteReader();
                                            datafound = true;
                                        }
                                        catch
                                        {
                                            try
                                            {
                                                command2 = new SqlCommand(@"SELECT RECID, DESCRIPTION, '' FROM LEDGER", conn2) { CommandTimeout = SQLTimeout };
                                                reader2 = command2.ExecuteReader();
                                                datafound = true;
                                            }
                                            catch
                                            {

                                            }
                                        }
                                        if (datafound)
                                        {
                                            // The database counts as found even when the query
                                            // returns no rows; each returned row becomes one
                                            // company key with its display text as value.
                                            dbs.Add(dbname);
                                            while (reader2.Read())
                                            {
                                                dataareaid = reader2[0].ToString().Trim();
                                                companyname = reader2[1].ToString().Trim();
                                                companyrec = reader2[2].ToString().Trim();
                                                var administratie = new MS_Dyn_Ax_Administatie() { Id = dataareaid, Bedrijfsnaam = companyname, RecId = companyrec, Database = dbname };
                                                administraties.Add(administratie, administratie.ToString());
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure in one database is logged, and the scan goes on
                                    // with the next.
                                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                                }
                            }
                        }
                        // The databases holding company data are handed to the form, where the
                        // Database setting is chosen.
                        formulier.Databases = dbs;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors opening master or listing databases are shown as a warning and logged,
                // and the dictionary keeps whatever was found up to that point.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            // The first company found in the configured database is chosen only when none has
            // been set yet, so an existing choice is kept.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                string eerste = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value).FirstOrDefault();
                if (eerste != null)
                {
                    Administratie = eerste;
                }
            }
        }
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Returns null when server or database is missing. A SQL login is used when both
            // Username and Password are filled, otherwise Windows integrated security, and the
            // connect timeout is SQLTimeout.
            if (String.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }
            SqlConnectionStringBuilder result = new SqlConnectionStringBuilder();
            result.DataSource = server;
            result.InitialCatalog = database;
            result.PersistSecurityInfo = true;
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                result.UserID = Username;
                result.Password = Password;
            }
            else
            {
                result.IntegratedSecurity = true;
            }
            result.ConnectTimeout = SQLTimeout;

            return result.ConnectionString;
        }
    }
}
