/*
 * Reads yearly budget lines from staging tables in Microsoft Dynamics 365 Business Central SQL
 * Server databases and turns them into a table of debit and credit amounts per account and cost
 * centre, cumulated up to a given period. A settings form supplies the SQL credentials and the two
 * dimension codes. Each settings change rebuilds a map of selectable administrations: each
 * database is scanned for company and budget-name pairs. `Inlezen` then reads the spreading points
 * of the selected budget and applies them to each budget line, so `Administratie` must hold one of
 * the map's display values before it is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
    /// <summary>
    /// Budget link for one package; selection state lives in the `administraties` map and in the
    /// inherited `Administratie`, `Username` and `Password`.
    /// </summary>
    public class ZALTALIA_MS_Dyn_365_bc_Budget : SQLServerPakketkoppelingBudget
    {
        /// <summary>
        /// One spreading line of an allocation key, holding the share of the yearly amount that
        /// falls in the period starting on `Startdatum`.
        /// </summary>
        public class Verdeling
        {
            public string Allocatie { get; set; }
            public DateTime Startdatum { get; set; }
            /// <summary>
            /// Used as a percentage: `Inlezen` divides it by 100, so a value of 25 spreads a
            /// quarter of the yearly amount into that period.
            /// </summary>
            public decimal Punten { get; set; }
        }

        /// <summary>
        /// Backing field for `Formulier`; it is reset to null when the form is disposed.
        /// </summary>
        private Forms.FrmMS_Dyn_365_bc_ZALTALIA_Kostenplaatsen formulier;

        /// <summary>
        /// Creates the settings form lazily and wires its events only on creation, so each form
        /// instance is subscribed exactly once.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmMS_Dyn_365_bc_ZALTALIA_Kostenplaatsen();
                    // Clearing the field on dispose makes the next access build and wire a fresh
                    // form instead of returning a disposed one.
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Copies the credentials from the form first, because `GetAdministraties` connects with
        /// them, then reloads the list and reports the change.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Maps key "database/bedrijfsId/Budget Name" to the display text "Budget Name (key)", so
        /// `Administratie` holds a display value and the key is found by a reverse lookup.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Builds the connection for the database part of the selected administration; it throws if
        /// no administration or server is set.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                // `First` throws `InvalidOperationException` when no entry has the selected
                // display value, for example after a reload cleared the map.
                string key = administraties.First(a => a.Value.Equals(Administratie)).Key;
                // For key "Sales/C1/B2024" the database is "Sales".
                string database = key.Split('/').First();

                return GetConnectionString(Server, database, Username, Password);
            }
        }

        private string Server
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_365_bc_Server;
            }
        }

        private string Database
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_365_bc_Database;
            }
        }

        /// <summary>
        /// Available only when the loaded licences include the `MSQNAV` type.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.MSQNAV);
            }
        }

        /// <summary>
        /// Returns null rather than true or false, leaving the login choice undecided here.
        /// </summary>
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the display values, sorted by ordinal or culture string order, for the user to
        /// choose from.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return (from naam in administraties.Values
                        orderby naam
                        select naam).ToList();
            }
        }


        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics 365 bc ZALTALIA"; }
        }

        public override string PakketID
        {
            get { return "ZALTALIA_MS_Dyn_365_bc"; }
        }

        /// <summary>
        /// Result rows hold text amounts; a budget line goes into the table only when it has an
        /// allocation key and a non-zero rounded amount. For a key that does not split into exactly
        /// three parts, the empty table is returned.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)) ,
                new DataColumn("Debet", typeof(string)) ,
                new DataColumn("Credit", typeof(string))
            });

            // Repeats the reverse lookup from `ConnectionString`, so it throws in the same way
            // when the selection is not in the map.
            string key = administraties.First(a => a.Value.Equals(Administratie)).Key;
            string[] keyparts = key.Split('/');

            
            // A budget name containing '/' splits into more than three parts and skips all
            // reading.
            if (keyparts.Count() == 3) //with company name
            {
                // The middle key part, the company id, is named `database` here. It filters the
                // `bedrijfsId` column, while the database name itself reaches the query through
                // `ConnectionString`.
                string database = keyparts[1];
                string budget_name = keyparts[2];


                // Style 112 of `CONVERT` yields yyyyMMdd, which matches the `ParseExact` format
                // below. Ordering by start date keeps each key's lines in period order for
                // indexing later.
                string strVerdelingssleutel = $@"SELECT Allocation, CONVERT(nvarchar, [Start Date], 112), [Number of Points] FROM [stagingYear Budget Allocation Line{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}] WHERE bedrijfsId = @bedrijfsId AND [Budget Name] = @budgetName ORDER BY Allocation, [Start Date]";
                List<Verdeling> verdelingen = new List<Verdeling>();
                // The spreading lines are read completely on their own connection before the
                // budget query runs.
                using (SqlConnection con = new SqlConnection(this.ConnectionString))
                {
                    con.Open();

                    SqlCommand cmd = new SqlCommand(strVerdelingssleutel, con);
                    cmd.CommandTimeout = SQLTimeout;
                    cmd.Parameters.AddWithValue("@bedrijfsId", database);
                    cmd.Parameters.AddWithValue("@budgetName", budget_name);
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Points go through text and `ConvertTextToAmount` rather than a direct
                        // decimal read.
                        verdelingen.Add(new Verdeling() { 
                            Allocatie = reader[0].ToString(), 
                            Startdatum = DateTime.ParseExact(reader[1].ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture),
                            Punten = BelvaRix.DataConverter.ConvertTextToAmount( reader.GetSqlDecimal(2).ToString())
                        });
                    }
                }


                // Each budget line is joined to its account name and, through the dimension set,
                // to the two configured dimension values. The LEFT JOINs keep lines that have no
                // such dimension, leaving those columns null.
                string strbudget = $@"SELECT [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[G_L Account] 
,[stagingG_L Account{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[Name] 
,[stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].Allocation 
,t1.[Dimension Value Code] AS [Kostenplaatscode] 
,t2.[Name] AS [Kostenplaatsomschrijving] 
,t3.[Dimension Value Code] AS [Kostendragercode] 
,t4.[Name] AS [Kostendrageromschrijving] 
,[stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[Budget Amount] 
FROM [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}]  
	JOIN [stagingG_L Account{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}]
		ON [stagingG_L Account{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].bedrijfsId = [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].bedrijfsId
		AND  [stagingG_L Account{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[No_] = [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[G_L Account] 
	LEFT JOIN [stagingDimension Set Entry{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}] t1 ON [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[bedrijfsId] = t1.[bedrijfsId] AND [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[Dimension Set ID] = t1.[Dimension Set ID] AND t1.[Dimension Code] = @dimensieKostenplaats 
	LEFT JOIN [stagingDimension Value{ "$d809cdc6-44fd-485c-b9ed-2841276bbf32"}] t2 ON [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[bedrijfsId] = t2.[bedrijfsId] 
		AND t1.[Dimension Code] = t2.[Dimension Code] 
		AND t1.[Dimension Value Code] = t2.[Code] 
	LEFT JOIN [stagingDimension Set Entry{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}] t3  ON [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[bedrijfsId] = t3.[bedrijfsId] AND [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[Dimension Set ID] = t3.[Dimension Set ID] AND t3.[Dimension Code] = @dimensieKostendrager 
	LEFT JOIN [stagingDimension Value{ "$d809cdc6-44fd-485c-b9ed-2841276bbf32"}] t4 ON [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[bedrijfsId] = t4.[bedrijfsId] 
		AND t3.[Dimension Code] = t4.[Dimension Code] 
		AND t3.[Dimension Value Code] = t4.[Code] 

WHERE [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].bedrijfsId = @bedrijfsId 
AND [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[Budget Name] = @budgetName 
ORDER BY [stagingG_L Account{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].[No_], [stagingYear Budget Department{"$d809cdc6-44fd-485c-b9ed-2841276bbf32"}].Allocation, t1.[Dimension Value Code], t3.[Dimension Value Code]";

                using (SqlConnection con = new SqlConnection(this.ConnectionString))
                {
                    con.Open();

                    SqlCommand cmd = new SqlCommand(strbudget, con);
                    cmd.CommandTimeout = SQLTimeout;
                    // The form is obtained through Formulier, which creates it again when it has
                    // been disposed. A null dimension code becomes an empty string, so the
                    // join matches only entries with an empty dimension code.
                    cmd.Parameters.AddWithValue("@dimensieKostenplaats", ((Forms.FrmMS_Dyn_365_bc_ZALTALIA_Kostenplaatsen)Formulier).DimensieKostenplaats ?? string.Empty);
                    cmd.Parameters.AddWithValue("@dimensieKostendrager", ((Forms.FrmMS_Dyn_365_bc_ZALTALIA_Kostenplaatsen)Formulier).DimensieKostendrager ?? string.Empty);
                    // Same company id and budget name as the spreading query, so both result sets
                    // describe the same budget.
                    cmd.Parameters.AddWithValue("@bedrijfsId", database);
                    cmd.Parameters.AddWithValue("@budgetName", budget_name);
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Null columns from the LEFT JOINs become empty strings through
                        // `ToString`.
                        string rekeningnummer = reader[0].ToString().Trim();
                        string rekeningomschrijving = reader[1].ToString().Trim();
                        string verdelingssleutel = reader[2].ToString().Trim();
                        string kostenplaatscode = reader[3].ToString().Trim();
                        string kostenplaatsomschrijving = reader[4].ToString().Trim();
                        string kostendragercode = reader[5].ToString().Trim();
                        string kostenplaatsdrageromschrijving = reader[6].ToString().Trim();

                        // Each of the four output texts is built from its own format in
                        // `KlantRelatie`, from the same six source values.
                        string formated_rekeningnummer = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostenplaatsdrageromschrijving);
                        string forated_rekeningomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostenplaatsdrageromschrijving);
                        string formated_kostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostenplaatsdrageromschrijving);
                        string formated_kostenplaatsomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostenplaatsdrageromschrijving);


                        // Rounded to whole units when `GetallenAfronden` is set, otherwise to two
                        // decimals; 1234.567 becomes 1235 or 1234.57.
                        decimal saldo = Math.Round(BelvaRix.DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(7).ToString()), KlantRelatie.GetallenAfronden ? 0 : 2);

                        if (!string.IsNullOrEmpty(verdelingssleutel) && saldo != 0)
                        {
                            // Only spreading lines starting in the requested year count. Their
                            // order comes from the query, so index i is period i + 1.
                            Verdeling[] verdeling = (from x in verdelingen
                                                     where x.Allocatie == verdelingssleutel && x.Startdatum.Year == jaar
                                                     select x).ToArray();

                            // Any mismatch between the number of spreading lines and the
                            // administration's period count aborts the whole read. After the
                            // message, an empty table is returned even if earlier rows were added.
                            if ((KlantRelatie.AantalPeriodes).Key != verdeling.Count())
                            {
                                MessageBox.Show($"Rekeningnummer {rekeningnummer}: Aantal periodes van verdeling ({verdelingssleutel}) wijkt af van aantal periodes administratie ({(KlantRelatie.AantalPeriodes).Key})");
                                dt.Clear();

                                return dt;
                            }

                            // Cumulates periods 1 to `periode`, each share rounded to cents. With
                            // a saldo of 1000 and 8.3333 points per period, three periods give
                            // 83.33 × 3 = 249.99.
                            decimal budget = 0;
                            for (int i = 0; i < periode; i++) budget += Math.Round(saldo * (verdeling[i].Punten / 100), 2);
                            // For the last period the full saldo replaces the sum, so rounding
                            // residue cannot leave the year total off by a few cents.
                            if (periode == KlantRelatie.AantalPeriodes.Key) budget = saldo;

                            // A positive budget goes to debit and anything else to credit as its
                            // absolute value. Both use the current culture's decimal format.
                            string debet = budget > 0 ? budget.ToString() : "0";
                            string credit = budget > 0 ? "0" : Math.Abs(budget).ToString();

                            dt.Rows.Add(formated_rekeningnummer, forated_rekeningomschrijving, formated_kostenplaatscode, formated_kostenplaatsomschrijving, debet, credit);
                        }
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns an error id when no server is configured, otherwise null.
        /// </summary>
        public override string Validate()
        {
            string errid = null;

            if (string.IsNullOrEmpty(Server))
            {
                errid = "GeenMSDynamicsNavServer";// "Geen MicrosoftDynamics NAV-server gekozen";
            }

            return errid;
        }

        /// <summary>
        /// Haal Microsoft Dynamics 365 bc-administraties op
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared up front, so the map stays empty after a failure and `ConnectionString`
            // lookups then throw.
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(Server))
                {
                    // Connects to `master` only to list the databases on the server.
                    using (SqlConnection con = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        con.Open();

                        // `sp_databases` returns one row per database, with the name in the first
                        // column.
                        SqlCommand cmd = new SqlCommand("sp_databases", con);
                        cmd.CommandTimeout = SQLTimeout;
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            string database = reader[0].ToString();

                            //skip default databases
                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Each database is tried on its own. A database without the
                                // staging table, or one that refuses the login, is logged and
                                // skipped without stopping the scan.
                                try
                                {
                                    using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                                    {
                                        if (conn.State == ConnectionState.Closed)
                                        {
                                            conn.Open();
                                        }

                                        // `DISTINCT` yields one entry per company and budget name
                                        // pair found in the spreading lines.
                                        SqlCommand cmd1 = new SqlCommand(
                                            string.Format("SELECT DISTINCT bedrijfsId, [Budget Name] FROM [stagingYear Budget Allocation Line{0}]", "$d809cdc6-44fd-485c-b9ed-2841276bbf32")
                                            , conn);

                                        cmd1.CommandTimeout = SQLTimeout;
                                        SqlDataReader reader1 = cmd1.ExecuteReader();
                                        while (reader1.Read())
                                        {
                                            // The database name leads the key because
                                            // `ConnectionString` takes the first '/' part to pick
                                            // the database.
                                            string key = $"{database}/{reader1[0].ToString().Trim()}/{reader1[1].ToString().Trim()}";
                                            string value = $"{reader1[1].ToString().Trim()} ({key})";
                                            // `Add` throws on a duplicate key. That exception is
                                            // caught per database, so the remaining pairs of that
                                            // database are skipped.
                                            administraties.Add(key, value);
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(exc);
                                }
                            }

                        }
                    }


                }
            }
            catch (Exception exc)
            {
                // Server-level failures, such as an unreachable server, are shown over the
                // settings form and logged.
                System.Windows.Forms.MessageBox.Show(Formulier, exc.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(exc);
            }
            // Picks a default only when nothing is selected yet, taking the first value the
            // dictionary yields rather than the first sorted one.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }

        /// <summary>
        /// Haal connctiestring op voor MK Microsoft Dynamics 365 bc-database
        /// </summary>
        /// <param name="server"></param>
        /// <param name="database"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Returns null when server or database is missing, so callers get no connection string
            // instead of a partial one.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.PersistSecurityInfo = true;

            // Credentials come from the `Username` and `Password` properties. SQL authentication
            // is used only when both are set; otherwise Windows integrated security applies.
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                builder.UserID = Username;
                builder.Password = Password;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }

            // The connect timeout uses the same `SQLTimeout` value as the command timeouts.
            builder.ConnectTimeout = SQLTimeout;

            return builder.ConnectionString;
        }
    }
}
