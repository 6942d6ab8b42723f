/*
 * Reads a yearly budget from staging tables in SQL Server databases and spreads it over periods to
 * return the budget up to a given period per ledger account and cost centre. GetAdministraties
 * fills a dictionary with "database/bedrijfsId/budget name" keys taken from the allocation-line
 * table. Inlezen splits the selected key to get the company and the budget, loads that budget's
 * allocation lines, then reads the budget amounts and accumulates each amount over the periods
 * using the points of its allocation. The settings form supplies the credentials and the two
 * dimension codes used to pick cost-centre and cost-carrier values.
 */
namespace ObriZa
{
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Klasse voor Microsoft Dynamics NAV (Financials) ZALTALIA
    /// </summary>
    public class ZALTALIA_MS_Dyn_Nav_Budget : SQLServerPakketkoppelingBudget
    {
        /// <summary>
        /// Cached settings form. Inlezen also reads the dimension codes from it through Formulier.
        /// </summary>
        private Forms.FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen formulier;
        /// <summary>
        /// Maps "database/bedrijfsId/budget name" keys to display texts "budget name (key)". The
        /// selected Administratie is one of these display texts.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region --  Properties  --
        /// <summary>
        /// One allocation line: the allocation code, the start date of its period and the points,
        /// which Inlezen treats as a percentage of the yearly amount for that period.
        /// </summary>
        public class Verdeling
        {
            /// <summary>
            /// Allocatie
            /// </summary>
            public string Allocatie { get; set; }

            /// <summary>
            /// Startdatum
            /// </summary>
            public DateTime Startdatum { get; set; }

            /// <summary>
            /// Aantal punten
            /// </summary>
            public decimal Punten { get; set; }
        }

        /// <summary>
        /// Form waarop de instellingen kunnen worden gezet
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    // Created once and hooked to its events. Unlike the other budget link, the
                    // credentials are not copied into the new form here.
                    this.formulier = new Forms.FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen();
                    this.formulier.Disposed += this.formulier_Disposed;
                    this.formulier.OnSettingsChanged += this.formulier_OnSettingsChanged;
                }

                return this.formulier;
            }
        }

        /// <summary>
        /// Wordt uitgevoerd bij het wijzigen van een relevant settingsveld
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            this.AdministratiesChanged();
        }

        /// <summary>
        /// Wordt uitgevoerd bij het wijzigen van een relevant settingsveld
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials must be set before GetAdministraties, which connects with them.
            // AdministratiesChanged follows the reload, so it sees the new list.
            this.Username = this.formulier.Gebruikersnaam;
            this.Password = this.formulier.Wachtwoord;

            this.GetAdministraties();
            this.AdministratiesChanged();
        }

        /// <summary>
        /// Wordt uitgevoerd bij het sluiten van het formulier
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Lets the next Formulier access build a fresh form instead of returning a disposed
            // one.
            this.formulier = null;
        }

        /// <summary>
        /// ConnectionString voor sql database op basis van gekozen database
        /// </summary>
        private string ConnectionString
        {
            get
            {
                // These checks give readable messages before the key lookup, which would otherwise
                // fail with InvalidOperationException.
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(this.Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                // The first part of the key is the database. For example, "DB1/C1/B2025" connects
                // to catalog "DB1".
                string databaseBedrijf = this.administraties.First(a => a.Value.Equals(Administratie)).Key;
                string database = databaseBedrijf.Split('/').First();

                // With both arguments set, GetConnectionString does not return null here, because
                // the server was checked above and the database comes from a key built from a
                // non-empty database name.
                return GetConnectionString(this.Server, database, Username, Password);
            }
        }
        #endregion
		
        #region --  Overrides  --

        /// <summary>
        /// Server
        /// </summary>
        private string Server
        {
            get
            {
                // The server comes from global settings shared by every instance of this link.
                return SettingsDBKoppeling.MS_Dyn_Nav_Server;
            }
        }
        
        /// <summary>
        /// Database
        /// </summary>
        private string Database
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Nav_Database;
            }
        }

        /// <summary>
        /// De pakketkoppeling is beschikbaar
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list contains the MSQNAV type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.MSQNAV);
            }
        }

        /// <summary>
        /// Geeft aan of er gebruikersnaam en wachtwoord nodig zijn
        /// Geeft NULL terug als de pakketkoppeling zelf kan bepalen of er gebruikersnaam en wachtwoord nodig zijn
        /// </summary>
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Lijst met administraties
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Returns the display texts sorted alphabetically, for use in the settings list.
                return this.administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// Financieel softwarepakket
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft " + "Navision ZALTALIA";
            }
        }

        /// <summary>
        /// ID van deze pakketkoppeling
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "ZALTALIA_MS_Dyn_Nav";
            }
        }

        /// <summary>
        /// DataTable met Budget-gegevens ophalen
        /// </summary>
        /// <returns>DataTable met Budget-gegevens</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Every column is a string, so the amounts are stored as text.
            DataTable dtJournaal = new DataTable();
            dtJournaal.Columns.AddRange(
            new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            #region "Ophalen verdelingspercentages"

            // Loads the list when it is still empty, so Inlezen also works when the settings form
            // never triggered a reload. If loading finds nothing, the First call below throws.
            if (this.administraties.Count == 0)
            {
                this.GetAdministraties();
            }

            // Splitting "database/bedrijfsId/budget name" must give exactly three parts. Otherwise
            // an empty table is returned, for example when a budget name itself contains '/'.
            string databaseBedrijfBudgetnaam = this.administraties.First(a => a.Value.Equals(Administratie)).Key;
            string[] databaseBedrijfBudgetnaamArray = databaseBedrijfBudgetnaam.Split('/');
            if (databaseBedrijfBudgetnaamArray.Length != 3)
            {
                return dtJournaal;
            }

            string bedrijfsId = databaseBedrijfBudgetnaamArray[1];
            string budgetnaam = databaseBedrijfBudgetnaamArray[2];

            // CONVERT style 112 formats the start date as yyyyMMdd, which matches the exact parse
            // below. The ordering by allocation and start date is what puts each allocation's
            // periods in sequence for the index loop later.
            string sqlText = "SELECT Allocation, CONVERT(nvarchar, [Start Date], 112), [Number of Points] " +
                "FROM [stagingYear Budget Allocation Line] " +
                "WHERE bedrijfsId = @bedrijfsId AND [Budget Name] = @budgetnaam " +
                "ORDER BY Allocation, [Start Date]";

            List<Verdeling> verdelingen = new List<Verdeling>();

            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(this.ConnectionString))
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand sql_cmnd = new System.Data.SqlClient.SqlCommand(sqlText, connection);
                sql_cmnd.CommandTimeout = this.SQLTimeout;
                sql_cmnd.Parameters.AddWithValue("@bedrijfsId", bedrijfsId);
                sql_cmnd.Parameters.AddWithValue("@budgetnaam", budgetnaam);

                System.Data.SqlClient.SqlDataReader reader = sql_cmnd.ExecuteReader();

                while (reader.Read())
                {
                    // ParseExact throws on a null start date, because an empty string does not
                    // match yyyyMMdd, and that aborts the import. The points are read as
                    // SqlDecimal, turned into text and converted back to an amount.
                    verdelingen.Add(new Verdeling()
                    {
                        Allocatie = reader[0].ToString(),
                        Startdatum = DateTime.ParseExact(reader[1].ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture),
                        Punten = BelvaRix.DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(2).ToString())
                    });
                }
            }
            #endregion

            // Returns each budget line with its account name and allocation code, plus the
            // cost-centre and cost-carrier code and name from the two configured dimensions. The
            // LEFT JOINs keep lines that have no value for a dimension, and for them the code and
            // name come back as null, which turns into an empty string when read.
            string cleanSQL = @"SELECT [stagingYear Budget Department].[G_L Account] 
,[stagingG_L Account].[Name] 
,[stagingYear Budget Department].Allocation 
,t1.[Dimension Value Code] AS [Kostenplaatscode] 
,t2.[Name] AS [Kostenplaatsomschrijving] 
,t3.[Dimension Value Code] AS [Kostendragercode] 
,t4.[Name] AS [Kostendrageromschrijving] 
,[stagingYear Budget Department].[Budget Amount]
FROM [stagingYear Budget Department] 
JOIN [stagingG_L Account] ON [stagingG_L Account].bedrijfsId = [stagingYear Budget Department].bedrijfsId AND 
 [stagingG_L Account].[No_] = [stagingYear Budget Department].[G_L Account] 
LEFT JOIN [stagingDimension Set Entry] t1 ON [stagingYear Budget Department].[bedrijfsId] = t1.[bedrijfsId] AND [stagingYear Budget Department].[Dimension Set ID] = t1.[Dimension Set ID] 
AND t1.[Dimension Code] = @dimensieKostenplaats 
LEFT JOIN [stagingDimension Value] t2 ON [stagingYear Budget Department].[bedrijfsId] = t2.[bedrijfsId] AND t1.[Dimension Code] = t2.[Dimension Code] 
AND t1.[Dimension Value Code] = t2.[Code] 
LEFT JOIN [stagingDimension Set Entry] t3 ON [stagingYear Budget Department].[bedrijfsId] = t3.[bedrijfsId] AND [stagingYear Budget Department].[Dimension Set ID] = t3.[Dimension Set ID] 
AND t3.[Dimension Code] = @dimensieKostendrager 
LEFT JOIN [stagingDimension Value] t4 ON [stagingYear Budget Department].[bedrijfsId] = t4.[bedrijfsId] AND t3.[Dimension Code] = t4.[Dimension Code] AND t3.[Dimension Value Code] = t4.[Code] 
WHERE [stagingYear Budget Department].bedrijfsId = @bedrijfsId AND [stagingYear Budget Department].[Budget Name] = @budgetnaam
 ORDER BY [stagingG_L Account].[No_], [stagingYear Budget Department].Allocation, t1.[Dimension Value Code], t3.[Dimension Value Code]";

            sqlText = cleanSQL;

            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(this.ConnectionString))
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand sql_cmnd = new System.Data.SqlClient.SqlCommand(sqlText, connection);
                sql_cmnd.CommandTimeout = this.SQLTimeout;
                // The cast holds because Formulier always returns this form type. Reading it
                // creates the form if it is not open.
                Forms.FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen instellingen = (Forms.FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen)this.Formulier;
                // A null dimension code is sent as an empty string so that the parameter always
                // carries a value.
                sql_cmnd.Parameters.AddWithValue("@dimensieKostenplaats", (object)instellingen.DimensieKostenplaats ?? string.Empty);
                sql_cmnd.Parameters.AddWithValue("@dimensieKostendrager", (object)instellingen.DimensieKostendrager ?? string.Empty);
                sql_cmnd.Parameters.AddWithValue("@bedrijfsId", bedrijfsId);
                sql_cmnd.Parameters.AddWithValue("@budgetnaam", budgetnaam);

                System.Data.SqlClient.SqlDataReader reader = sql_cmnd.ExecuteReader();

                while (reader.Read())
                {
                    string tallocatie;
                    string grootboeknr = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    tallocatie = reader[2].ToString().Trim();
                    string kostenplaats = reader[3].ToString().Trim();
                    string kostenplaatsomschrijving = reader[4].ToString().Trim();
                    string kostendrager = reader[5].ToString().Trim();
                    string kostendragerOmschrijving = reader[6].ToString().Trim();

                    // Each output column is produced from the customer's format string applied to
                    // the same six fields. This lets the account number include, for example, the
                    // cost-carrier code.
                    string grootboeknummer = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboeknr, omschrijving, kostenplaats, kostenplaatsomschrijving, kostendrager, kostendragerOmschrijving);
                    string grootboekomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboeknr, omschrijving, kostenplaats, kostenplaatsomschrijving, kostendrager, kostendragerOmschrijving);
                    string kostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboeknr, omschrijving, kostenplaats, kostenplaatsomschrijving, kostendrager, kostendragerOmschrijving);
                    string kostenplaatsbeschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboeknr, omschrijving, kostenplaats, kostenplaatsomschrijving, kostendrager, kostendragerOmschrijving);

                    // Rounds to whole units when the customer wants rounded numbers, otherwise to
                    // cents, before the spread. The per-period parts are still rounded to cents in
                    // the loop below.
                    decimal bedrag = BelvaRix.DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(7).ToString());
                    if (KlantRelatie.GetallenAfronden)
                    {
                        bedrag = Math.Round(bedrag, 0);
                    }
                    else
                    {
                        bedrag = Math.Round(bedrag, 2);
                    }

                    // Lines without an allocation cannot be spread, and zero amounts would only
                    // add rows of zeros, so both are skipped.
                    if (string.IsNullOrEmpty(tallocatie) || bedrag == 0)
                    {
                        continue;
                    }
                    
                    // Verdeling zoeken, als het aantal periodes afwijkt, MessageBox tonen waarin staat om welk grootboek het gaat
                    Verdeling[] verdelingenAllocation = verdelingen.Where(x => x.Allocatie == tallocatie && x.Startdatum.Year == jaar).ToArray();
                
                    // Only allocation lines that start in the requested year count. If their
                    // number differs from the administration's period count, the user is told
                    // which account is affected and the whole import returns an empty table rather
                    // than a partial one.
                    if (KlantRelatie.AantalPeriodes.Key != verdelingenAllocation.Count())
                    {
                        MessageBox.Show(string.Format("Rekeningnummer {0}: Aantal periodes van verdeling ({1}) wijkt af van aantal periodes administratie ({2})", grootboeknr, tallocatie, KlantRelatie.AantalPeriodes.Key));
                        dtJournaal.Clear();
                        return dtJournaal;
                    }

                    // Bedrag berekenen door periodes van jaar tot periode stap voor stap op te tellen volgens verdelingspercentage
                    decimal bedragInPeriode = 0;
                    // Precondition: periode must not exceed the number of allocation lines, which
                    // equals AantalPeriodes.Key here, or the index throws. For example, with
                    // 1200.00 and 12 lines of 8.3333 points, each part is round(99.9996, 2) =
                    // 100.00, and periode 3 gives 300.00.
                    for (int i = 0; i < periode; i++)
                    {
                        bedragInPeriode = bedragInPeriode + Math.Round(((bedrag * (verdelingenAllocation[i].Punten / 100))), 2);
                    }
                    // Bedrag van een jaar exact overnemen in de laatste periode, om rekening te houden met afrondingsverschillen
                    if (periode == KlantRelatie.AantalPeriodes.Key)
                    {
                        // In the last period the total is the yearly amount itself, so rounding
                        // remainders in the parts (such as 1199.96 against 1200.00) never reach
                        // the year total.
                        bedragInPeriode = bedrag;
                    }

                    // A positive cumulative amount goes to Debet and anything else to Credit as an
                    // absolute value, so -250.00 becomes Debet "0" and Credit "250.00".
                    string bedragDebet = bedragInPeriode > 0 ? bedragInPeriode.ToString() : "0";
                    string bedragCredit = bedragInPeriode > 0 ? "0" : Math.Abs(bedragInPeriode).ToString();

                    dtJournaal.Rows.Add(grootboeknummer, grootboekomschrijving, kostenplaatscode, kostenplaatsbeschrijving, bedragDebet, bedragCredit);
                }
            }
			
            return dtJournaal;
        }

        /// <summary>
        /// Validatie van de gemaakte instellingen
        /// </summary>
        public override string  Validate()
        {
            // Returns null when usable, otherwise a message key. Only the server is required at
            // this point.
            string melding = null;
           
            // Controleer of een server is opgegeven
            if (string.IsNullOrEmpty(this.Server))
            {
                melding = "GeenMSDynamicsNavServer";
            }

            return melding;
        }

        #endregion
		
        #region --  Voorbereiding  --

        /// <summary>
        /// Alle beschikbare instances ophalen
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared first, so a failed reload shows an empty list instead of entries from an
            // earlier server.
            this.administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(Server))
                {
                    // If the server is empty, this branch is skipped, so GetConnectionString never
                    // returns null for this master connection.
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GetConnectionString(this.Server, "master", Username, Password)))
                    {
                        conn.Open();
                      
                        System.Data.SqlClient.SqlCommand cmndDatabases = new System.Data.SqlClient.SqlCommand("sp_databases", conn);
                        cmndDatabases.CommandTimeout = this.SQLTimeout;

                        cmndDatabases.CommandType = CommandType.StoredProcedure;
                        System.Data.SqlClient.SqlDataReader dr = cmndDatabases.ExecuteReader();

                        while (dr.Read())
                        {
                            string databaseNaam = dr[0].ToString();

                            // System databases are skipped. Every other database is tried, and
                            // only those with the allocation-line table add entries.
                            if (!databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                    !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                    !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                    !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Errors in one database, such as a missing staging table or no
                                // access, are logged and the loop moves on to the next.
                                try
                                {
                                    using (System.Data.SqlClient.SqlConnection cnnDatabase = new System.Data.SqlClient.SqlConnection(GetConnectionString(this.Server, databaseNaam, Username, Password)))
                                    {
                                        if (cnnDatabase.State == ConnectionState.Closed)
                                        {
                                            cnnDatabase.Open();
                                        }

                                        // DISTINCT yields one row per company and budget, so each
                                        // budget appears once per database.
                                        System.Data.SqlClient.SqlCommand cmndAdm = new System.Data.SqlClient.SqlCommand("SELECT DISTINCT bedrijfsId, [Budget Name] FROM [stagingYear Budget Allocation Line]", cnnDatabase);
                                        cmndAdm.CommandTimeout = this.SQLTimeout;

                                        System.Data.SqlClient.SqlDataReader dread = cmndAdm.ExecuteReader();

                                        while (dread.Read())
                                        {
                                            // For database "DB1", company "C1" and budget "B2025",
                                            // the key is "DB1/C1/B2025" and the display text
                                            // "B2025 (DB1/C1/B2025)".
                                            string key = string.Format("{0}/{1}/{2}", databaseNaam, dread[0].ToString().Trim(), dread[1].ToString().Trim());
                                            string value = string.Format("{0} ({1})", dread[1].ToString().Trim(), key);

                                            // Add throws on a duplicate key, for example two rows
                                            // that differ only in trailing spaces, which Trim
                                            // makes equal. The catch above then skips the rest of
                                            // that database.
                                            administraties.Add(key, value);
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    Logger.Write(exception);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Reached when master cannot be opened or listed. The warning is owned by the
                // settings form, which Formulier creates if needed, and the error is logged.
                MessageBox.Show(this.Formulier, exception.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(exception);
            }

            // Toon de eerste (alfabetisch) administratie als er nog niks is ingesteld
            if (administraties.Count > 0)
            {
                // A selection that is already set is kept. An empty one becomes the first value
                // the dictionary enumerates.
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    this.Administratie = this.administraties.Values.First();
                }
            }
        }

        /// <summary>
        /// String teruggeven bestaande uit server, database en eventueel gebruikersnaam/wachtwoord
        /// </summary>
        /// <param name="server">Server</param>
        /// <param name="database">Database</param>
        /// <param name="username">Gebruikersnaam</param>
        /// <param name="password">Wachtwoord</param>
        /// <returns>ConnectionString</returns>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Returns null when the server or database is empty. The choice between SQL login and
            // Windows authentication is made on the Username and Password properties, while the
            // values written come from the parameters. Every caller in this class passes those
            // same properties.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }

            System.Data.SqlClient.SqlConnectionStringBuilder sb = new System.Data.SqlClient.SqlConnectionStringBuilder();
            sb.DataSource = server;
            sb.InitialCatalog = database;

            sb.PersistSecurityInfo = true;

            // Windows authenticatie of sql authenticatie?
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                // With PersistSecurityInfo on, these credentials remain readable through the
                // opened connection's ConnectionString.
                sb.UserID = username;
                sb.Password = password;
            }
            else
            {
                sb.IntegratedSecurity = true;
            }

            // The shared SQLTimeout is used as the connect timeout for every database, master
            // included.
            sb.ConnectTimeout = SQLTimeout;
            return sb.ConnectionString;
        }
        #endregion
    }
}
