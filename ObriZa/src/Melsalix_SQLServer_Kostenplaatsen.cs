/*
 * Builds a table of debit and credit balances per ledger and cost centre, up to a given period of
 * a fiscal year, from databases on a SQL Server. GetAdministraties lists the server's databases
 * through master and keeps each non-system database whose systemsettings table can be read, stored
 * as database name mapped to display text. The settings form triggers that refresh each time its
 * settings change. Inlezen needs a form instance and a selected Administratie: it maps the display
 * text back to a database name, derives the period's start and end dates from BookkeepingPeriod,
 * and runs one aggregate query. Each row it returns is reshaped through the customer's format
 * templates.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data.SqlClient;


namespace ObriZa
{
    /// <summary>
    /// Reads ledger balances from Melsalix databases on SQL Server. Each administration is a
    /// separate database found on the configured server.
    /// </summary>
    public class Melsalix_SQLServer_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Database name as key and "description (name)" as value; refilled by GetAdministraties,
        /// and ConnectionString looks up the key from the selected display text.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Created lazily by Formulier and set back to null when disposed; ConnectionString,
        /// Inlezen and Validate read the server and login fields from it.
        /// </summary>
        Forms.FrmMelsalix formulier;

        #region properties
        /// <summary>
        /// Creates the settings form on first use, wires its events and seeds it with the stored
        /// Username and Password, so a fresh form is built again after the previous one has been
        /// disposed.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmMelsalix();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// The form's credentials are copied to Username and Password before the list is rebuilt,
        /// because GetAdministraties reads those stored values and not the form.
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
        /// SQL login is used only when both user name and password are filled, otherwise integrated
        /// security. Throws when no administration or server is set, and First throws when the
        /// selected display text is not among the dictionary values.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(formulier.SQLServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                SqlConnectionStringBuilder connection = new SqlConnectionStringBuilder();
                connection.DataSource = formulier.SQLServer;
                // Reverse lookup: a selection "Demo (ADM1)" matches the entry whose value equals
                // it and yields its key "ADM1" as the catalog.
                connection.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                connection.PersistSecurityInfo = true;
                if (!string.IsNullOrEmpty(formulier.Gebruikersnaam) && !string.IsNullOrEmpty(formulier.Wachtwoord))
                {
                    connection.UserID = formulier.Gebruikersnaam;
                    connection.Password = formulier.Wachtwoord;
                }
                else
                    connection.IntegratedSecurity = true;

                connection.ConnectTimeout = SQLTimeout;

                return connection.ConnectionString;
            }
        }

        /// <summary>
        /// Server used to enumerate databases, taken from the shared settings, whereas
        /// ConnectionString uses the form's SQLServer field.
        /// </summary>
        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.MelsalixSQLServer;
            }
        }

        /// <summary>
        /// True when the licence list holds the Melsalix database licence or the all-packages
        /// licence.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBMELSALIX || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new list of display texts, so callers changing it leave the dictionary
        /// untouched.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Melsalix";
            }
        }

        public override string PakketID
        {
            get
            {
                return "melsalix_sql";
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// Without a form it returns the empty table without connecting. The year start is the
        /// first of the month of the earliest PeriodType 1 period beginning in jaar, with a
        /// fallback when jaar has none. Debet and Credit are returned as strings with two decimals.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string))
                , new DataColumn("Omschrijving", typeof(string))
                , new DataColumn("Kostenplaatscode", typeof(string))
                , new DataColumn("Kostenplaatsomschrijving", typeof(string))
                ,new DataColumn("Debet", typeof(string))
                ,new DataColumn("Credit", typeof(string))
            });
            string BegindatumPeriodeQ = "SELECT MIN(BeginDate) FROM [BookkeepingPeriod] WHERE PeriodType = 1 and YEAR(BeginDate)=" + jaar;
            DateTime? Begindatum = null, Einddatum = null;
            if (formulier == null)
                return dt;
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                //Ophalen van de minimaale datum in het gehele maar wel geselecteerde boekjaar
                using (SqlDataReader drBegin = new SqlCommand(BegindatumPeriodeQ, conn) { CommandTimeout = SQLTimeout }.ExecuteReader())
                {
                    while (drBegin.Read())
                    {
                        if (drBegin[0] != DBNull.Value)
                        {
                            // Truncated to day 1 of its month, so a period starting on day 15 of
                            // month 4 gives day 1 of month 4.
                            Begindatum = Convert.ToDateTime(drBegin[0]);
                            if (Begindatum != null)
                                Begindatum = new DateTime(Begindatum.Value.Year, Begindatum.Value.Month, 1);
                        }
                    }
                    drBegin.Close();
                }

                // The fallback keeps the latest period's month but places it in jaar, so a book
                // year starting in month 7 still starts in month 7 for a year with no periods of
                // its own.
                if (Begindatum == null) //Als er geen eerste periode gevonden is bij de geselecteerde periode, dan proberen van de laatste, de periode hoger is evenredig aan de tijd  
                {
                    string LaatstePeriodeBeginDatum = "SELECT MAX(BeginDate) FROM [BookkeepingPeriod] WHERE PeriodType = 1";
                    using (SqlDataReader drBeginTmp = new SqlCommand(LaatstePeriodeBeginDatum, conn) { CommandTimeout = SQLTimeout }.ExecuteReader())
                    {
                        while (drBeginTmp.Read())
                        {
                            if (drBeginTmp[0] != DBNull.Value)
                            {
                                Begindatum = Convert.ToDateTime(drBeginTmp[0]);
                                if (Begindatum != null)
                                    Begindatum = new DateTime(jaar, Begindatum.Value.Month, 1);
                            }
                        }
                        drBeginTmp.Close();
                    }
                }
                // Neither query found a period of that type; the connection is closed before the
                // exception is thrown.
                if (Begindatum == null)
                {
                    conn.Close();
                    throw new DBException(new Exception($"De begindatum van het boekjaar {jaar} kan niet worden bepaald"), "FoutBeginBoekjaar");
                }

                // End is the day before start plus periode months: a start on day 1 of month 1
                // with periode 3 ends on the last day of month 3, and a start in month 7 with
                // periode 3 ends on the last day of month 9.
                Einddatum = Begindatum.Value.AddMonths(periode);
                Einddatum = Einddatum.Value.AddDays(-1); //Einde Dag van de periode selecteren, b.v. bij periode 3 is dat maar 31 maart
                if (Einddatum == null)
                {
                    conn.Close();
                    throw new DBException(new Exception($"De einddatum van de periode {jaar}-{periode:00} kan niet worden bepaald"), "FoutEindBoekjaar");
                }

                // Only reached when periode is 0 or negative, because a positive number of months
                // minus one day never falls before the start.
                if (Begindatum.Value > Einddatum.Value)
                {
                    conn.Close();
                    throw new DBException(new Exception(
                        $"Om een of andere reden ligt de begindatum na de einddatum van de bepaalde periode.\r\n Begindatum: {Begindatum.Value:yyyy-MM-dd}\r\nEinddatum: {Einddatum.Value:yyyy-MM-dd}"),
                        "FoutEindVoorBegin");
                }

                if (formulier != null)
                {                    
                    // The inner query sums each ledger and cost-centre pair, subtracting Amount
                    // for lines with RecordDirection 1 and adding it otherwise. The outer query
                    // puts a positive Saldo in Debet and a negative one, made positive, in Credit,
                    // the other being 0. Example: 100 and 30 with direction 1 give Saldo 70, so
                    // Debet 70 and Credit 0. Lines without a cost centre get code 0 and an empty
                    // description.
                    string query = "SELECT GrootboekNr, Omschrijving, Kostenplaatscode , Kostenplaatsomschrijving "
                                   + ", CASE WHEN Saldo > 0 THEN Saldo ELSE 0 END as Debet"
                                   + ", CASE WHEN Saldo < 0 THEN Saldo * -1 ELSE 0 END as Credit "
                                   + "FROM ("
                                   + "SELECT"
                                   + "	L.Number as GrootboekNr"
                                   + ", L.Description as Omschrijving"
                                   + ", ISNULL(JEL.FKCostCentre, 0) as Kostenplaatscode "
                                   + ", ISNULL(CST.Description, '') as Kostenplaatsomschrijving "                                   
                                   + ", SUM(CASE WHEN JEL.RecordDirection = 1 THEN JEL.[Amount] * -1 ELSE [Amount] END) as Saldo "
                                   + "FROM"
                                   + "	Ledger L"
                                   + "	LEFT JOIN [JournalEntryLine] JEL  on L.Id = JEL.FKLedger "
                                   + "	LEFT JOIN [CostCentre] CST on JEL.FKCostCentre = CST.Id "
                                   + "WHERE ";
                    // A ledger with no journal line has a NULL BookEntryDate from the LEFT JOIN;
                    // letting it through lists the ledger, and its NULL sum falls into both ELSE
                    // branches as 0 and 0.
                    if (formulier.AlleRekeningnummers)
                        query += "JEL.BookEntryDate IS NULL OR ";
                    // Opens the group that holds the date condition, so the optional IS NULL test
                    // is ORed with the whole group and not only its first part.
                    query += "(";
                    //Meegenomen worden alleen de boekingsposten waarbij Correcite periode inlezen op nee staat.
                    if (!formulier.CorretiePeriodeInlezen)
                        query += "JEL.LineType <> 3 AND ";

                    // For ledgers of LedgerType 0, when the latest BeginBalanceEntry date lies
                    // before the year start, the window starts at that date so the opening entries
                    // are counted. Every other ledger starts at Begindatum. Both bounds are
                    // inclusive and the window ends at Einddatum.
                    query += "JEL.BookEntryDate BETWEEN (CASE WHEN (SELECT MAX(Date) FROM BeginBalanceEntry)  < CONVERT(Datetime, '" + Begindatum.Value.ToString("yyyy-MM-dd") + "', 121) "
                                   + "AND L.LedgerType = 0 " //Als rekeningtype B/S(Balans) is dan het saldo beginstand verwerken
                                   + "THEN (SELECT MAX(Date) FROM BeginBalanceEntry) "
                                   + "ELSE CONVERT(Datetime, '" + Begindatum.Value.ToString("yyyy-MM-dd") + "', 121) END) "
                                   + "AND Convert(Datetime, '" + Einddatum.Value.ToString("yyyy-MM-dd") + "', 121) "
                                   + ") "
                                   + "GROUP BY "
                                   + "	L.Number"
                                   + ", L.Description"
                                   + ", JEL.FKCostCentre " //int
                                   + ", CST.Description "
                                   + ") TBL "
                                   + "ORDER BY GrootboekNr, Kostenplaatscode";

                    SqlCommand cmdJournalEntryLine = new SqlCommand(query, conn) { CommandTimeout = SQLTimeout };
                    SqlDataReader readerJournalEntryLine = cmdJournalEntryLine.ExecuteReader();
                    while (readerJournalEntryLine.Read())
                    {
                        string grootboeknr, grootboekomschrijving, kostenplaatsnr, kostenplaatsomschrijving, balans, kostenplaatsnr_c;
                        grootboeknr = readerJournalEntryLine[0].ToString();
                        grootboekomschrijving = readerJournalEntryLine[1].ToString();
                        kostenplaatsnr = readerJournalEntryLine[2].ToString();
                        kostenplaatsomschrijving = readerJournalEntryLine[3].ToString();

                        balans = "";
                        kostenplaatsnr_c = "";

                        // Each output column runs through its own format template with the raw
                        // ledger and cost-centre values as inputs; balans and kostenplaatsnr_c are
                        // always passed empty here.
                        string opgemaaktGrootboeknr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboeknr, grootboekomschrijving, kostenplaatsnr, kostenplaatsomschrijving, balans, kostenplaatsnr_c);
                        string opgemaakteGrootboekomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboeknr, grootboekomschrijving, kostenplaatsnr, kostenplaatsomschrijving, balans, kostenplaatsnr_c);
                        string opgemaaktKostenplaatsnr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboeknr, grootboekomschrijving, kostenplaatsnr, kostenplaatsomschrijving, balans, kostenplaatsnr_c);
                        string opgemaakteKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboeknr, grootboekomschrijving, kostenplaatsnr, kostenplaatsomschrijving, balans, kostenplaatsnr_c);

                        // Debet and Credit come from the query as decimals and are formatted with
                        // two decimals using the current culture's separator.
                        dt.Rows.Add(
                            opgemaaktGrootboeknr,
                            opgemaakteGrootboekomschrijving,
                            opgemaaktKostenplaatsnr,
                            opgemaakteKostenplaatsomschrijving,
                            ((decimal)readerJournalEntryLine[4]).ToString("F2"),
                            ((decimal)readerJournalEntryLine[5]).ToString("F2"));
                    }
                    readerJournalEntryLine.Close();
                    conn.Close();
                }
            }
            return dt;
        }
        

        /// <summary>
        /// Returns a message key, or null when the form holds a server name; only that field is
        /// checked.
        /// </summary>
        public override string Validate()
        {
            string error = null;
            if (string.IsNullOrEmpty(formulier.SQLServer))
            {
                error = "GeenDatabaseServerOpgegeven";
            }
            return error;
        }

        /// <summary>
        /// Rebuilds the list with the server from the shared settings and the stored credentials.
        /// sp_databases runs on master, and a second connection per candidate reads
        /// systemsettings.description. A database that cannot be opened or read is logged and
        /// skipped, while any other failure is shown in a warning box over the settings form
        /// (created if needed) and logged.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder masterConnection = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder seeRelease = new SqlConnectionStringBuilder();

                    masterConnection.DataSource = DBServer;
                    masterConnection.InitialCatalog = "master";
                    masterConnection.PersistSecurityInfo = true;
                    seeRelease.DataSource = DBServer;
                    seeRelease.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        masterConnection.UserID = Username;
                        masterConnection.Password = Password;
                        seeRelease.UserID = Username;
                        seeRelease.Password = Password;
                    }
                    else
                    {
                        masterConnection.IntegratedSecurity = true;
                        seeRelease.IntegratedSecurity = true;
                    }

                    masterConnection.ConnectTimeout = SQLTimeout;
                    seeRelease.ConnectTimeout = SQLTimeout;
                    using (SqlConnection conn = new SqlConnection(masterConnection.ConnectionString))
                    {
                        conn.Open();
                        SqlCommand cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataReader reader = cmd.ExecuteReader();
                        int aantalGevonden = 0;
                        string gevondenDatabases = "gevonden databases: ";
                        while (reader.Read())
                        {
                            aantalGevonden++;
                            string naam = reader[0].ToString();
                            gevondenDatabases += naam + ", ";
                            // The four system databases are skipped without connecting to them.
                            if ((!naam.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !naam.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !naam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !naam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                try
                                {
                                    string omschrijving = string.Empty;
                                    // One builder is reused for every candidate; only the catalog
                                    // changes between connections.
                                    seeRelease.InitialCatalog = naam;
                                    using (SqlConnection checkConn = new SqlConnection(seeRelease.ConnectionString))
                                    {
                                        if (checkConn.State == ConnectionState.Closed)
                                        {
                                            checkConn.Open();
                                        }
                                        SqlCommand lookupCmd = new SqlCommand("SELECT description FROM systemsettings", checkConn) { CommandTimeout = SQLTimeout };
                                        using (SqlDataReader lookupReader = lookupCmd.ExecuteReader())
                                        {
                                            while (lookupReader.Read())
                                            {
                                                // When the table has several rows, the last one read
                                                // becomes the description; with none, the entry
                                                // shows as " (name)".
                                                omschrijving = lookupReader[0].ToString().Trim();
                                            }
                                        }
                                    }

                                    administraties.Add(naam, string.Format("{0} ({1})", omschrijving, naam));
                                }
                                catch (Exception exDBName)
                                {
                                    Logger.Write(exDBName);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }
            // An existing selection is kept even when it is no longer in the rebuilt list; only an
            // empty selection takes the first entry.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
                Administratie = administraties.First().Value;
        }
        #endregion
    }
}
