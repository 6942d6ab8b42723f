/*
 * Reads ledger balances per general-ledger account, cost centre and cost carrier from SQL Server
 * staging tables for one company and returns a six-column string table with debit and credit
 * split. The server name comes from SettingsDBKoppeling, and the login is copied from the settings
 * form when it reports changes. GetAdministraties scans every non-system database on the server
 * and reads dimBedrijf from each. It stores keys of the form "database/bedrijfsId" with display
 * names "name (database/bedrijfsId)". ConnectionString and Inlezen map the selected Administratie
 * display name back to that key. For that reason the list must be loaded before either is used;
 * otherwise First finds no match and throws. The database part selects the catalog, and the part
 * after the slash filters rows by bedrijfsId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{
    public class ZALTALIA_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        #region Instance

        //Formuliervariabelen
		private FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen formulier;
        #endregion

        #region Overridden

        //Haal het formulier op
        public override Form Formulier
        {
            get
            {
                // Created on first access; the Disposed handler clears the field, so a closed form
                // is replaced by a new one on the next access.
                if (formulier == null)
                {
                    //formulier inladen
                    formulier = new FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen();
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

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied before the reload, so GetAdministraties and later connection
            // strings use the values just entered.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        //Zet het formulier op null als het gesloten wordt
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // A company must be selected and a server configured before any connection string
                // can be built; otherwise a plain Exception with a Dutch message is thrown.
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                // Looks up the key whose display name equals the selection, e.g. "Name
                // (DB1/BED01)" gives "DB1/BED01". The text before the slash, "DB1", is used as the
                // database.
                string databaseId = administraties.First(a => a.Value.Equals(Administratie)).Key;
                string databaseName = databaseId.Split('/').First();

                return GetConnectionString(Server, databaseName, Username, Password);
            }
        }

        private string Server => SettingsDBKoppeling.MS_Dyn_Nav_Server;

        private string Database => SettingsDBKoppeling.MS_Dyn_Nav_Database;

        //Vraag op of dit pakket beschikbaar is
        public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.MSQNAV);

        public override bool? RequieresLogin => null;

        /// <summary>
        /// Display names sorted alphabetically; keys stay internal to this class.
        /// </summary>
        public override List<string> Administraties => administraties.Values.OrderBy(naam => naam).ToList();
        private Dictionary<string, string> administraties = new Dictionary<string, string>();            

        public override string FinancieelPakket => "Microsoft Navision ZALTALIA";

        public override string PakketID => "ZALTALIA_MS_Dyn_Nav";

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(new[]{
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string))});

            // Uses the text after the last slash ("BED01" in "DB1/BED01") as the @bedrijfsId
            // filter; the catalog itself comes from ConnectionString.
            string databaseId = administraties.First(a => a.Value.Equals(Administratie)).Key;
            string databaseName = databaseId.Split('/').Last();

            // The period runs from 1 January to the last day of month periode, e.g. period 2 of a
            // leap year ends on the 29th. A periode outside 1 to 12 makes the DateTime constructor
            // throw.
            var beginDate = new DateTime(jaar,1,1);
            var endDate = new DateTime(jaar,periode,DateTime.DaysInMonth(jaar,periode));

            // For accounts with Income_Balance 1 the lower bound compares the posting date with
            // itself, so every entry up to the end date counts. All other accounts count only from
            // 1 January. The cost-centre and cost-carrier dimensions are joined by parameterised
            // dimension codes. The grouping gives one row per account, cost centre and cost
            // carrier.
            string sql = "SELECT [stagingG_L Account].[No_] AS [GrootboekNr] " +
                ",[stagingG_L Account].[Name] AS [Omschrijving] " +
                ",t1.[Dimension Value Code] AS [Kostenplaatscode] " +
                ",t2.[Name] AS [Kostenplaatsomschrijving] " + 
                ",t3.[Dimension Value Code] AS [Kostendragercode] " +
                ",t4.[Name] AS [Kostendrageromschrijving] " +
                ",SUM([stagingG_L Entry].[Amount]) AS [Saldo] " +
                "FROM [stagingG_L Entry] " +

                    "JOIN [stagingG_L Account] " +
                        "ON [stagingG_L Entry].[bedrijfsId] = [stagingG_L Account].[bedrijfsId] " +
                        "AND [stagingG_L Entry].[G_L Account No_] = [stagingG_L Account].[No_] " +

                    "LEFT JOIN [stagingDimension Set Entry] t1 " +
                        "ON [stagingG_L Entry].[bedrijfsId] = t1.[bedrijfsId] " +
                        "AND [stagingG_L Entry].[Dimension Set ID] = t1.[Dimension Set ID] " +
                        "AND t1.[Dimension Code] = @kostenplaats " +  // dimensie kostenplaats
                    "LEFT JOIN [stagingDimension Value] t2 " +
                        "ON [stagingG_L Entry].[bedrijfsId] = t2.[bedrijfsId] " +
                        "AND t1.[Dimension Code] = t2.[Dimension Code] " +
                        "AND t1.[Dimension Value Code] = t2.[Code] " +

                    "LEFT JOIN [stagingDimension Set Entry] t3 " +
                        "ON [stagingG_L Entry].[bedrijfsId] = t3.[bedrijfsId] " +
                        "AND [stagingG_L Entry].[Dimension Set ID] = t3.[Dimension Set ID] " +
                        "AND t3.[Dimension Code] = @kostendrager " + // dimensie kostendrager
                    "LEFT JOIN [stagingDimension Value] t4 " +
                        "ON [stagingG_L Entry].[bedrijfsId] = t4.[bedrijfsId] " +
                        "AND t3.[Dimension Code] = t4.[Dimension Code] " +
                        "AND t3.[Dimension Value Code] = t4.[Code] " +

                "WHERE [stagingG_L Entry].[bedrijfsId] = @bedrijfsId " +
                    "AND  [stagingG_L Entry].[Posting Date] >= " +
                    "CASE [stagingG_L Account].[Income_Balance] " +
                        "WHEN 1 " +
                        "THEN [stagingG_L Entry].[Posting Date] " +
                        "ELSE	" +
                            "CONVERT(Datetime, '{0:yyyy-MM-dd}', 121) END " +
                    "AND [stagingG_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) " +
                "GROUP BY [stagingG_L Account].[No_], [stagingG_L Account].[Name], t1.[Dimension Value Code], t2.[Name], t3.[Dimension Value Code], t4.[Name] " +
                "ORDER BY [stagingG_L Account].[No_], t1.[Dimension Value Code], t3.[Dimension Value Code]";

            // Only the two date placeholders are filled by string.Format; company and dimension
            // codes travel as SQL parameters.
            string qry = string.Format(sql, beginDate, endDate);

            //Maak de connectie aan
            using (var cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                var cmd = new SqlCommand(qry, cn) { CommandTimeout = SQLTimeout };
                cmd.Parameters.AddWithValue("@bedrijfsId", databaseName);
                var instellingen = (FrmMS_Dyn_Nav_ZALTALIA_Kostenplaatsen)Formulier;
                // A null dimension setting is sent as an empty string, because AddWithValue with
                // null would leave the parameter without a value. An empty code normally matches
                // no dimension row, so those columns come back empty.
                cmd.Parameters.AddWithValue("@kostenplaats", (object)instellingen.DimensieKostenplaats ?? string.Empty);
                cmd.Parameters.AddWithValue("@kostendrager", (object)instellingen.DimensieKostendrager ?? string.Empty);
                var dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    var values = new List<Opmaakgegeven>();
                    values.Add(new Opmaakgegeven() { Code = "a", Waarde = dr[0].ToString().Trim() });
                    values.Add(new Opmaakgegeven() { Code = "b", Waarde = dr[1].ToString().Trim() });
                    values.Add(new Opmaakgegeven() { Code = "c", Waarde = dr[2].ToString().Trim() });
                    values.Add(new Opmaakgegeven() { Code = "d", Waarde = dr[3].ToString().Trim() });
                    // Codes e and f expose the cost-carrier code and name, so the configured
                    // layouts can also use them in any output field.
                    values.Add(new Opmaakgegeven() { Code = "e", Waarde = dr[4].ToString().Trim() });
                    values.Add(new Opmaakgegeven() { Code = "f", Waarde = dr[5].ToString().Trim() });

                    string grootboek = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, values);
                    string omschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, values);
                    string kostenplaats = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, values);
                    string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, values);
                    string sValue = dr[6].ToString();
                    decimal saldo = 0;
                    // The SUM is turned into text and parsed back with the current culture. A
                    // value that does not parse stops the whole import with a DBException keyed
                    // "Saldo_Error".
                    if (!decimal.TryParse(sValue, NumberStyles.Any, CultureInfo.CurrentCulture , out saldo))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", sValue)), "Saldo_Error");
                    }

                    // Positive balances become the debit and negative ones the credit, both
                    // rounded to two decimals. For example -80.456 gives debit "0" and credit
                    // "80.46"; zero gives "0" in both.
                    table.Rows.Add(grootboek, omschrijving,
                        kostenplaats,
                        kostenplaatsomschrijving,
                        saldo > 0 ? Math.Round(saldo,2).ToString() : "0",
                        saldo < 0 ? (Math.Round(saldo,2)*-1).ToString() : "0");
                }               
            }

            return table;
        }

        public override string Validate()
        {
            string result = null;

            // Only checks that a server is configured; the connection itself is not tested here.
            if (string.IsNullOrEmpty(Server))
            {
                result = "GeenMSDynamicsNavServer";
            }

            return result;
        }

        //Haal administraties op
        private void GetAdministraties()
        {
            // The list is always cleared, so a missing server or failed connection leaves it
            // empty.
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(Server))
                {
                    // Connects to master only to list the databases; each database is then opened
                    // separately with the same login.
                    using (SqlConnection cn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        cn.Open();
                        var cmdDatabases = new SqlCommand("sp_databases", cn) { CommandTimeout = SQLTimeout };
                        cmdDatabases.CommandType = CommandType.StoredProcedure;
                        var drDatabases = cmdDatabases.ExecuteReader();

                        while (drDatabases.Read())
                        {
                            string databaseName = drDatabases[0].ToString();
                            // The four SQL Server system databases are skipped by case-insensitive
                            // name.
                            if (!databaseName.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseName.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Any database that fails, for example one without a dimBedrijf
                                // table, is logged and skipped, so the scan continues with the
                                // next database.
                                try
                                {
                                    using (var cnDatabase =
                                        new SqlConnection(GetConnectionString(Server, databaseName, Username, Password)))
                                    {
                                        if (cnDatabase.State == ConnectionState.Closed)
                                        {
                                            cnDatabase.Open();
                                        }
                                        var cmdDimension = new SqlCommand("SELECT bedrijfsId, bedrijfsNaam, bedrijfsNaamImport FROM dimBedrijf", cnDatabase) { CommandTimeout = SQLTimeout };
                                        var drDimensions = cmdDimension.ExecuteReader();

                                        while (drDimensions.Read())
                                        {
                                            // The key combines the database and bedrijfsId, so the
                                            // same company id can appear in different databases. A
                                            // duplicate key within one database makes Add throw,
                                            // and the inner catch then skips the rest of that
                                            // database.
                                            string id = string.Format("{0}/{1}", databaseName, drDimensions[0].ToString().Trim());
                                            string naam = string.Format("{0} ({1})", drDimensions[1].ToString().Trim(), id);
                                            administraties.Add(id, naam);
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
                //Toon en log eventuele verbindingsproblemen
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Connection problems at server level are shown over the settings form and logged;
                // the companies found so far stay in the list.
                Logger.Write(ex);
            }
            // When nothing is selected yet, the first value in dictionary order is chosen, which
            // need not be the first name in the sorted Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }

        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Returns null instead of throwing when the server or database is missing.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }

            //Maak de connectiestring.
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
            sb.DataSource = server;
            sb.InitialCatalog = database;
            sb.PersistSecurityInfo = true;
            // SQL authentication is used only when both the Username and Password properties are
            // set; otherwise, including a user name without a password, Windows integrated
            // security is used.
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                sb.UserID = Username;
                sb.Password = Password;
            }
            else
            {
                sb.IntegratedSecurity = true;
            }
            // SQLTimeout also serves as the connect timeout, in addition to the command timeouts
            // set on each query.
            sb.ConnectTimeout = SQLTimeout;
            return sb.ConnectionString;
        }
        #endregion
    }
}
