/*
 * Reads cost-centre balances for one period from the SQL Server database behind a Dynamics 365
 * Business Central / NAV administration and lists the administrations found on the configured
 * server. The settings form reports changed credentials; the class then scans every non-system
 * database's Company table into the administraties dictionary, and the selected administration
 * plus the configured database later resolve to one entry of it. Inlezen first works out the
 * fiscal-year start and the end date of the requested period from the Accounting Period table. It
 * then sums G/L entries per account and the two global dimensions and returns debit/credit rows
 * shaped by the customer's format strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Windows.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using ObriZa.Forms;
using System.Data;

using BelvaRix;
using ValbeVel;



namespace ObriZa
{
    /// <summary>
    /// Lanlerix pakketkoppeling voor Microsoft Dynamics NAV - Cliënt/server - Talvovia
    /// </summary>
    /// 
    #region PakketKoppeling
    public class Talvovia_MS_Dyn_365_bc_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Maps each administration found by GetAdministraties to its display string, the string
        /// that the Administratie setting and the Administraties list hold; it is refilled from
        /// scratch on every settings change.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
        private FrmMS_Dyn_Nav formulier;
        public override Form Formulier
        {
            get
            {
                // Created lazily and rebuilt after disposal, so event wiring and handing over the
                // stored credentials happen once per form instance.
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);

                    // Geef opgegeven gegevens over
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

       private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // Resolves the selected display name back to its administration object, limited to
                // the configured database because equal names can exist in several databases;
                // yields null when nothing matches.
                return (from admin in administraties where admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database) select admin.Key).FirstOrDefault();
            }
        }

        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied back before reloading, because the connection strings built
            // during the reload read Username and Password.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the field makes the next Formulier access build and wire a new form.
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Both checks come before building the string, so Inlezen fails with a readable
                // message instead of a connection error; Database itself is not checked here.
                if (string.IsNullOrEmpty(Administratie))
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

        /// <summary>
        /// Server
        /// </summary>
        private string Server
        {
            get
            {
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
        /// Beschikbaar
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // The package is offered only when the licence list contains that specific licence
                // type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.MOEIMS365B);
            }
        }

        /// <summary>
        /// Requires login
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Administraties
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Only administrations of the currently configured database are listed, sorted by
                // display name; GetAdministraties picks the first of this list as the default
                // selection.
                var admins = from admin in administraties where admin.Key.Database.Equals(Database) select admin.Value;
                return
                       (from string naam in admins
                        orderby naam
                        select naam).ToList();
            }
        }

        /// <summary>
        /// FinancieelPakket
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics 365 bc Talvovia"; }
        }

        /// <summary>
        /// PakketID
        /// </summary>
        public override string PakketID
        {
            get { return "Talvovia_MS_Dyn_365_bc"; }
        }

        /// <summary>
        /// Inlezen
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var result = new DataTable();
            // All six output columns are strings; the two amount columns get a rounded positive
            // value or "0".
            result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // Start new-query
            string queryPeriode = string.Format(@"SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ",
                                                             AdministratieID.BedrijfsnaamDB.Replace("]", "]]"), jaar - 1, jaar + 1);
            // Einde new-query
            DateTime? startPeriode = null;
            DateTime? startBoekjaar = null;
            // Counts period boundaries after the fiscal-year start: once counting begins, each
            // later row's date is the start of the next period, so when i equals periode, datum is
            // the first day after period periode ends.
            int i = 0;
            bool isStartBoekjaarPeriode = false;
            DateTime datum = DateTime.MinValue;

            try
            {
                using (var cvv = new SqlConnection(ConnectionString))
                {
                    cvv.Open();
                    var cmd = new SqlCommand(queryPeriode, cvv) { CommandTimeout = SQLTimeout };
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        datum = Convert.ToDateTime(reader[0]);
                        // The flag tested here still belongs to the previous row, so counting
                        // starts on the row following a New Fiscal Year row, provided that row
                        // lies in jaar; after that every row counts. Example, monthly periods with
                        // 2023-01-01 flagged and jaar 2023: 2023-02-01 gives i = 1, so periode 1
                        // ends 2023-01-31.
                        if (i > 0 || (isStartBoekjaarPeriode && datum.Year == jaar))
                        {
                            i++;
                        }
                        if (i == periode)
                        {
                            startPeriode = datum;
                        }
                        // Updated only after the counting test, so the next row sees this row's
                        // flag.
                        isStartBoekjaarPeriode = Convert.ToBoolean(reader[1]);
                        // De eerste die de Boekjaar-vlag heeft, is de start
                        if (isStartBoekjaarPeriode && i == 0)
                        {
                            // Overwritten by each flagged row met while counting has not begun, so
                            // it ends as the flagged row directly before counting starts; the rows
                            // from jaar - 1 only serve when no later flag follows.
                            startBoekjaar = datum;
                        }
                    }
                    cvv.Close();


                    // Happens when the row after the last period of the range is not in the table
                    // yet, for example the final period of the last year that has been entered.
                    if (startPeriode == null)
                    {
                        // Laatste periode staat nog niet in de tabel. Neem de vorige periode + lengte van een periode.
                        if (i > 0 && i == periode - 1)
                        {
                            // Only when the table ends exactly at the start of the requested
                            // period is the next start derived from the customer's period type.
                            // Example: quarterly, periode 4, last row 2023-10-01 with i = 3 gives
                            // 2024-01-01, so the period ends 2023-12-31.
                            switch (KlantRelatie.AantalPeriodes.Key)
                            {
                                case (int)PeriodeTypes.KWARTAAL:
                                    startPeriode = datum.AddMonths(3);
                                    break;
                                case (int)PeriodeTypes.MAND:
                                    startPeriode = datum.AddMonths(1);
                                    break;
                                case (int)PeriodeTypes.PER_4WEKEN:
                                    startPeriode = datum.AddDays(28);
                                    break;
                                default:
                                    // An unknown period type leaves DateTime.MinValue, which later
                                    // becomes an invalid end date for the query.
                                    startPeriode = DateTime.MinValue;
                                    break;
                            }

                        }
                        else
                        {
                            // Every other gap, including a requested period beyond the table plus
                            // one, or no counting at all because no flagged row in jaar was
                            // followed by another row, is reported as a missing period.
                            throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                        }
                        if (startBoekjaar == null)
                        {
                            throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                // Every failure in this block, including the DBExceptions thrown above, is wrapped
                // once more under the same step name.
                throw new DBException(exc, "Bepalen_Periode");
            }
            // Balance columns: accounts whose Income_Balance is 1 compare the posting date with
            // itself, which drops the lower bound and sums all history, while other accounts start
            // at the fiscal-year start. The upper bound is the day before the next period start,
            // compared with 23:59:59 on that day. The company name is bracket-escaped by doubling
            // "]", and dimension names come from two separate joins on global dimension 1 and 2.
            string query = String.Format(@"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr] 
       ,[{0}$G_L Account].[Name] AS [Omschrijving] 
       ,[{0}$G_L Entry].[Global Dimension 1 Code] AS [Kostenplaatscode] 
       ,[{0}$Dimension Value].[Name] AS [Kostenplaatsomschrijving] 
       ,[{0}$G_L Entry].[Global Dimension 2 Code] AS [Kostendragercode] 
       ,t2.[Name] AS [Kostendrageromschrijving] 
       ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] 
FROM   [{0}$G_L Entry] 
JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] 
LEFT JOIN [{0}$Dimension Value] ON [{0}$G_L Entry].[Global Dimension 1 Code] = [{0}$Dimension Value].[Code] AND [{0}$Dimension Value].[Global Dimension No_] = 1 
LEFT JOIN [{0}$Dimension Value] t2 ON [{0}$G_L Entry].[Global Dimension 2 Code] = t2.[Code] AND t2.[Global Dimension No_] = 2 
WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END 
       AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) 
GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], [{0}$G_L Entry].[Global Dimension 1 Code], [{0}$Dimension Value].[Name], [{0}$G_L Entry].[Global Dimension 2 Code], t2.[Name] 
ORDER BY [{0}$G_L Account].[No_], [{0}$G_L Entry].[Global Dimension 1 Code], [{0}$G_L Entry].[Global Dimension 2 Code]",
                                            AdministratieID.BedrijfsnaamDB.Replace("]", "]]"), startPeriode.Value.AddDays(-1), startBoekjaar.Value);

            using (var cvv = new SqlConnection(ConnectionString))
            {
                cvv.Open();
                var cmd = new SqlCommand(query, cvv) { CommandTimeout = SQLTimeout };
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    var grootboekNr = reader[0].ToString().Trim();
                    var omschrijving = reader[1].ToString().Trim();
                    var kostenplaatscode = reader[2].ToString().Trim();
                    var kostenplaatsomschrijving = reader[3].ToString().Trim();
                    var kostendragercode = reader[4].ToString().Trim();
                    var kostendrageromschrijving = reader[5].ToString().Trim();
                    // The four output texts come from the customer's format strings, each fed all
                    // six trimmed values, so the cost-carrier code and name only reach the result
                    // through these formats.
                    var rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboekNr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                    var rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboekNr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                    var kpCode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboekNr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                    var kpOmschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboekNr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                    // The SqlDecimal sum goes through its text form and the shared amount
                    // converter rather than a direct cast.
                    var saldo = DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(6).ToString());
                    // A positive sum goes to Debet and a negative one to Credit as a positive
                    // number, and zero gives "0" in both. Example: -1234.567 gives Debet "0" and
                    // Credit "1234.57"; the number text follows the current culture.
                    result.Rows.Add(rekeningnummer, rekeningomschrijving, kpCode, kpOmschrijving, saldo > 0 ? Math.Round(saldo, 2).ToString() : "0", saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0");
                }
            }

            return result;
        }
        /// <summary>
        /// Validate form settings
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            // Returns null when valid, otherwise a message key; only the server setting is
            // checked.
            string validationResult = null;

            if (string.IsNullOrEmpty(Server))
            {
                validationResult = "GeenMSDynamicsNavServer";
            }

            return validationResult;
        }

        /// <summary>
        /// Haal administraties op
        /// </summary>
        private void GetAdministraties()
        {
            // Haal alle administraties op
            administraties.Clear();
            try
            {
                // Without a server the list stays empty, and the default-selection step below has
                // nothing to pick.
                if (!string.IsNullOrEmpty(Server))
                {
                    // Database names are listed through the master database with the sp_databases
                    // stored procedure.
                    SqlConnection conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password));
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };

                    cmd.CommandType = CommandType.StoredProcedure;

                    SqlDataReader rdr = cmd.ExecuteReader();
                    var databases = new List<string>();
                    while (rdr.Read())
                    {
                        string databaseNaam = rdr[0].ToString();


                        // The four system databases are skipped by case-insensitive name; every
                        // other database is tried as an administration database.
                        if (!databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                            && !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                            && !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                            && !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            try
                            {
                                // Haal administratienaam op
                                string naam = string.Empty;
                                string NavAdministratieID = string.Empty;
                                using (var connAdmin = new SqlConnection(GetConnectionString(Server, databaseNaam, Username, Password)))
                                {
                                    if (connAdmin.State == ConnectionState.Closed)
                                    {
                                        connAdmin.Open();
                                    }

                                    // Get the names of the administrations (Company table)
                                    var cmdAdmin = new SqlCommand("SELECT * FROM Company", connAdmin) { CommandTimeout = SQLTimeout };
                                    SqlDataReader rdrAdmin = cmdAdmin.ExecuteReader();

                                    // A database joins the list only after its Company query ran,
                                    // so databases without that table, or without access, are left
                                    // out and only logged.
                                    databases.Add(databaseNaam);

                                    while (rdrAdmin.Read())
                                    {
                                        naam = rdrAdmin["Name"].ToString().Trim();

                                        try
                                        {
                                            // Read in its own try because the column may not
                                            // exist; a missing column throws on every row, so the
                                            // number then stays empty.
                                            NavAdministratieID = rdrAdmin["Relatienr_"].ToString().Trim();
                                        }
                                        catch { }

                                        MS_Dyn_Nav_Administatie admin =
                                            new MS_Dyn_Nav_Administatie
                                            {
                                                AdministratieNummer = NavAdministratieID,
                                                Bedrijfsnaam = naam,
                                                Database = databaseNaam
                                            };

                                        // The display string comes from the administration's
                                        // ToString and is what the user selects and what
                                        // AdministratieID later matches.
                                        administraties.Add(admin, admin.ToString());
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                // One failing database is logged and skipped so the scan continues
                                // with the next one.
                                Logger.Write(exc);
                            }
                        }
                    }
                    // Handed to the form so it can offer the databases that actually contain a
                    // Company table.
                    formulier.Databases = databases;
                }
            }
            catch (Exception exc)
            {
                // The Formulier property is used as the owner, so a form is created if none exists
                // at that moment.
                MessageBox.Show(Formulier, exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(exc);
            }

            // Picks the alphabetically first administration of the configured database only when
            // nothing was selected, keeping an existing choice.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
        }

        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // With no server or database there is no connection string; callers receive null.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }

            var connStringBuilder = new SqlConnectionStringBuilder();
            connStringBuilder.DataSource = server;
            connStringBuilder.InitialCatalog = database;
            // Keeps the password in the connection string after opening, so the same string can be
            // reused for later connections.
            connStringBuilder.PersistSecurityInfo = true;

            // SQL authentication is used only when both the Username and Password properties are
            // filled; otherwise Windows integrated security applies.
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                connStringBuilder.UserID = Username;
                connStringBuilder.Password = Password;
            }
            else
            {
                connStringBuilder.IntegratedSecurity = true;
            }

            // The same SQLTimeout value limits both connecting and the command time set on each
            // query.
            connStringBuilder.ConnectTimeout = SQLTimeout;
            return connStringBuilder.ConnectionString;
        }
    }
    #endregion



}
