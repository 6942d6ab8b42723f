/*
 * Reads general-ledger balances per account and cost centre from a Microsoft Dynamics NAV database
 * on SQL Server and returns them as a table of debit and credit amounts. The settings form is
 * created on first access. Changes on the form copy the credentials back, rebuild the list of
 * administrations and notify listeners. That list is built from every non-system database on the
 * server that has a Company table, and is then filtered by the database selected in the settings.
 * Inlezen first uses the Accounting Period table to work out the fiscal-year start and the end
 * date of the requested period, then sums ledger entries up to that date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using FBLicentieType = ObriZa.SettingsDBKoppeling.LicentieType;

namespace ObriZa
{
    public class Raldalor_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        private FrmMS_Dyn_Nav formulier;
        /// <summary>
        /// Each key describes one company row found in a database. The value is the display name
        /// shown to the user and stored in Administratie, so lookups go from display name back to
        /// key.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        /// <summary>
        /// De ID van de geselecteerde administratie
        /// </summary>
        protected MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // Both the display name and the selected database must match, because the same
                // company can appear in several databases. FirstOrDefault yields null when nothing
                // matches.
                return administraties
                            .Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database))
                            .Select( admin => admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get 
            {
                // The form is built only once and reused until it is disposed. The current
                // Username and Password are copied into it only at creation, so later changes to
                // those properties do not reach an open form.
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav();
                    // Clearing the field on dispose means the next access to Formulier builds a
                    // fresh form instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            //database is veranderd. geef een signaal aan het administratiescherm
            AdministratiesChanged();
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are taken from the form before GetAdministraties runs, because that
            // method connects to the server with them.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        protected string ConnectionString
        {
            get
            {
                // The administration is checked before the server, so when both are missing the
                // user sees the administration message. An empty Database does not throw here;
                // GetConnectionString then returns null.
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

        protected string Server
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Nav_Server;
            }
        }

        private string Database
        {
            get
            {
                return SettingsDBKoppeling.MS_Dyn_Nav_Database;
            }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == FBLicentieType.NANOGTNAV); }
        }

        public override Boolean? RequieresLogin
        {
            get
            {
                // Null is returned rather than true or false. Credentials are optional here:
                // GetConnectionString falls back to integrated security when they are absent.
                return null;
            }
        }

        public override List<string> Administraties
        {
            get 
            {
                //filter op geselecteerde database
                var administraties = this.administraties
                                        .Where(admin => admin.Key.Database.Equals(Database))
                                        .Select(admin => admin.Value);

                return administraties.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Navision Raldalor"; }
        }

        public override string PakketID
        {
            get { return "Raldalor_MS_Dyn_Nav"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] {  new DataColumn("GrootboekNr", typeof(string)),
                                                        new DataColumn("Omschrijving", typeof(string)),
                                                        new DataColumn("Kostenplaatscode", typeof(string)),
                                                        new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                        new DataColumn("Debet", typeof(string)),
                                                        new DataColumn("Credit", typeof(string))});

            // The period table is read for the year before, the year itself and the year after, in
            // date order. This way the period that follows the requested one can still be found
            // when it falls in the next calendar year. Closing brackets in the company name are
            // doubled so that it stays inside the [..] identifier.
            string strSQL = string.Format(@"SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", AdministratieID.BedrijfsnaamDB.Replace("]", "]]"), jaar - 1, jaar + 1);

            System.Nullable<DateTime> eerstePeriode = null;
            System.Nullable<DateTime> boekJaarStart = null;
            int nummer = 0;
            bool isNieuwBoekjaar = false;
            DateTime datum = DateTime.MinValue;

            try
            {

                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    cn.Open();

                    SqlCommand cmd = new SqlCommand(strSQL, cn) { CommandTimeout = this.SQLTimeout };
                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        datum = Convert.ToDateTime(reader[0]);
                        // isNieuwBoekjaar still holds the previous row's flag at this point.
                        // Counting therefore starts at the row that follows a new-fiscal-year row
                        // dated in jaar, and continues for every later row. Example with monthly
                        // periods where 2023-01-01 is flagged: 2023-02-01 gets number 1,
                        // 2023-03-01 gets number 2, and so on.
                        if (nummer > 0 || (isNieuwBoekjaar && datum.Year == jaar))
                        {
                            nummer++;
                        }
                        // eerstePeriode ends up as the start date of the period after the
                        // requested one; the amounts query later uses the day before it as the end
                        // date. Example: periode 1 with the dates above gives 2023-02-01, so the
                        // end date becomes 2023-01-31.
                        if (nummer == periode)
                        {
                            eerstePeriode = datum;
                        }
                        isNieuwBoekjaar = Convert.ToBoolean(reader[1]);
                        // Only flagged rows seen before counting starts are recorded. The last
                        // such row, the start of the fiscal year that contains jaar, becomes
                        // boekJaarStart.
                        if (isNieuwBoekjaar && nummer == 0)
                        {
                            boekJaarStart = datum;
                        }
                    }

                    cn.Close();                   
                }

                if (!eerstePeriode.HasValue)
                {
                    // When the requested period is the last one counted, no following start date
                    // exists. That start date is then extrapolated from the last date read.
                    // Example: monthly periods, periode 12 with 11 counted rows and a last date of
                    // 2023-12-01 gives 2024-01-01, so the end date is 2023-12-31.
                    if (nummer > 0 && nummer == periode-1)
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL: // kwartaal
                                eerstePeriode = datum.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND: // maand
                                eerstePeriode = datum.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:                                
                                eerstePeriode = datum.AddDays(28);
                                break;
                            default:
                                eerstePeriode = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        throw new DBException(new Exception(String.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }

                    // This check runs only when the fallback above was needed.
                    if (!boekJaarStart.HasValue)
                    {
                        throw new DBException(new Exception(String.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception x)
            {
                // Every exception from the period lookup, including the DBExceptions thrown above,
                // is wrapped once more under the Bepalen_Periode tag.
                throw new DBException(x, "Bepalen_Periode");
            }

            //haal nu bedragen ed op
            string query = string.Format(
@"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr] 
       ,[{0}$G_L Account].[Name] AS [Omschrijving] 
       ,[{0}$G_L Entry].[Global Dimension 2 Code] AS [Kostenplaatscode] 
       ,[{0}$Dimension Value].[Name] AS [Kostenplaatsomschrijving] 
       ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] 
FROM   [{0}$G_L Entry] 
JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] 
LEFT JOIN [{0}$Dimension Value] ON [{0}$G_L Entry].[Global Dimension 2 Code] = [{0}$Dimension Value].[Code] AND [{0}$Dimension Value].[Global Dimension No_] = 2 
WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END 
       AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) 
GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], [{0}$G_L Entry].[Global Dimension 2 Code], [{0}$Dimension Value].[Name] 
ORDER BY [{0}$G_L Account].[No_], [{0}$G_L Entry].[Global Dimension 2 Code]", AdministratieID.BedrijfsnaamDB.Replace("]", "]]"), eerstePeriode.Value.AddDays(-1), boekJaarStart.Value);

            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();

                SqlCommand cmd = new SqlCommand(query, cn) { CommandTimeout = this.SQLTimeout };
                SqlDataReader reader = cmd.ExecuteReader();


                while (reader.Read())
                {
                    // These four trimmed values are passed to every format pattern below, together
                    // with two empty extras. How each output column is composed is therefore
                    // decided by the KlantRelatie patterns, not by this code.
                    string obj = reader["GrootboekNr"].ToString().Trim();
                    string grbomschr = reader["Omschrijving"].ToString().Trim();
                    string kprcode = reader["Kostenplaatscode"].ToString().Trim();
                    string kprsubcode = reader["Kostenplaatsomschrijving"].ToString().Trim();
                    string extra1 = "";
                    string extra2 = "";

                    var rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, obj, grbomschr, kprcode, kprsubcode, extra1, extra2);
                    var rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, obj, grbomschr, kprcode, kprsubcode, extra1, extra2);
                    var kostenplaatsCode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, obj, grbomschr, kprcode, kprsubcode, extra1, extra2);
                    var kostenplaatsOmschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, obj, grbomschr, kprcode, kprsubcode, extra1, extra2);

                    string plaatsSaldo = reader["Saldo"].ToString();
                    decimal plaatsBedrag = 0;

                    // The sum is turned into text and parsed back with the current culture, so
                    // separators written by ToString are read the same way.
                    if (!Decimal.TryParse(plaatsSaldo, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out plaatsBedrag))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", plaatsSaldo)), "Saldo_Error");
                    }

                    // A positive balance goes into Debet and a negative one into Credit as a
                    // positive number; a zero balance gives "0" in both. Example: -125.456 is
                    // rounded to -125.46, and Credit becomes 125.46.
                    result.Rows.Add(new object[]{ rekeningnummer, rekeningomschrijving,
                                                  kostenplaatsCode, kostenplaatsOmschrijving,
                                                  plaatsBedrag > 0 ? Math.Round(plaatsBedrag, 2).ToString() : "0",
                                                  plaatsBedrag < 0 ? (Math.Round(plaatsBedrag, 2)*-1).ToString() : "0"});
                }
            }

            return result;
        }

        public override string Validate()
        {
            string result = null;

            if (string.IsNullOrEmpty(Server))
            {
                // Only the server setting is checked here. The result is a message key, and null
                // means the settings are valid.
                result = "GeenMSDynamicsNavServer";
            }

            return result;
        }

        private void GetAdministraties()
        {
            // The dictionary is emptied before the connection is attempted. A failure therefore
            // leaves an empty list rather than stale entries.
            administraties.Clear();
            try
            {
                //haal alle databases op op de server en lever ze aan het formulier
                if (!string.IsNullOrEmpty(Server))
                {
                    // sp_databases is run against master to list every database on the server, and
                    // each one is then tried in turn.
                    using (SqlConnection cn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        cn.Open();
                        SqlCommand cmd = new SqlCommand("sp_databases", cn) { CommandTimeout = this.SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataReader reader = cmd.ExecuteReader();

                        List<string> databases = new List<string>();
                        while (reader.Read())
                        {
                            string dbName = reader[0].ToString();
                            // The four SQL Server system databases are skipped by name, ignoring
                            // case.
                            if (!dbName.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !dbName.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !dbName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !dbName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {

                                    string bedrijfsnaam = string.Empty;
                                    string administratienummer = string.Empty;                               

                                    // Each candidate database gets its own connection. A database
                                    // that cannot be opened, or that has no Company table, raises
                                    // an exception that is logged below and skipped. Such a
                                    // database is not added to the list, because databases.Add
                                    // runs only after the query succeeds.
                                    using (SqlConnection cn2 = new SqlConnection(GetConnectionString(Server, dbName, Username, Password)))
                                    {
                                        if (cn2.State == ConnectionState.Closed)
                                        {
                                            cn2.Open();
                                        }

                                        SqlCommand cmd2 = new SqlCommand("SELECT * FROM Company", cn2) {CommandTimeout = this.SQLTimeout };
                                        SqlDataReader reader2 = cmd2.ExecuteReader();

                                        databases.Add(dbName);
                                        while (reader2.Read())
                                        {
                                            // Each Company row becomes one administration, so one
                                            // database can yield several.
                                            bedrijfsnaam = reader2["Name"].ToString().Trim();
                                            try
                                            {
                                                // The Relatienr_ column is optional. When reading it
                                                // fails, the exception is swallowed and
                                                // administratienummer keeps its earlier value, which
                                                // is empty for the first row.
                                                administratienummer = reader2["Relatienr_"].ToString().Trim();
                                            }
                                            catch { }
                                            MS_Dyn_Nav_Administatie administratie = new MS_Dyn_Nav_Administatie
                                            {
                                                AdministratieNummer = administratienummer,
                                                Bedrijfsnaam = bedrijfsnaam,
                                                Database = dbName
                                            };
                                            administraties.Add(administratie, administratie.ToString());
                                        }
                                    }
                                }
                                catch (Exception x)
                                {
                                    //Uiteraard kunnen we niet alle databases op de sql-server opvragen, Microsoft gebruikt deze zelf helaas ook (en ook nog wel met hetzelfde gebruikersnaam als de onze na de upgrade van SQL2008 naar SQL2008R2
                                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(x);
                                }
                            }
                        }
                        // The form must already exist at this point; this method is reached from
                        // its settings-changed handler.
                        formulier.Databases = databases;
                    }
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(Formulier, x.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(x);
            }

            // When nothing has been chosen yet, the first administration found for the current
            // database is selected. This follows the dictionary's enumeration order, not the
            // sorted order of Administraties.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                //set the first administration as default administration
                Administratie = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns null when the server or the database is empty, which the callers pass straight
        /// to SqlConnection. The credentials are read from the Username and Password properties.
        /// SQL authentication is used only when both are filled in; otherwise Windows integrated
        /// security is used. The connect timeout reuses SQLTimeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }
            else
            {
                SqlConnectionStringBuilder builder =  new SqlConnectionStringBuilder();
                builder.DataSource = server;
                builder.InitialCatalog = database;
                builder.PersistSecurityInfo = true;
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    builder.UserID = Username;
                    builder.Password = Password;
                }
                else
                {
                    builder.IntegratedSecurity = true;
                }
                builder.ConnectTimeout = this.SQLTimeout;
                return builder.ConnectionString;
            }
        }        
    }
}
