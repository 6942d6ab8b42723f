/*
 * Reads a trial balance for one period from a Dynamics NAV company stored in SQL Server, and lists
 * the companies a user can choose from. The settings form is created lazily through Formulier, and
 * its events copy credentials back and rebuild the company list through GetAdministraties.
 * GetAdministraties fills the administraties dictionary from the Company table of each non-system
 * database that sp_databases returns. Administraties and AdministratieID read that dictionary
 * filtered by the configured database, so GetAdministraties must have run before Inlezen can find
 * the selected company. Inlezen first locates the period boundaries in the company's Accounting
 * Period table, then sums ledger entries per account into a debit/credit table.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;

namespace ObriZa
{
    public class Belranor_MS_Dyn_Nav : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created on the first read of Formulier and reset to null when the form is disposed;
        /// GetAdministraties writes the scanned database list into it.
        /// </summary>
        private FrmMS_Dyn_Nav formulier;

        /// <summary>
        /// Maps each company found by GetAdministraties to its display text. Keys carry their
        /// database name, so companies from all scanned databases are kept and readers filter them
        /// by the configured Database.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // A company is identified by its display text together with its database. The same
                // company name in two databases resolves to the entry for the selected database.
                // The result is null when nothing matches, which Inlezen checks first.
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                // Credentials are pushed into the form only when it is created; later edits flow
                // back through formulier_OnSettingsChanged.
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// No rescan happens here: administraties already holds companies from the scanned
        /// databases, and Administraties filters them by the newly configured Database.
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Credentials are copied before GetAdministraties because its connection strings are built
        /// from Username and Password. The list is rebuilt before AdministratiesChanged is called,
        /// so it reflects the new settings.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the field makes Formulier build a new form on its next read instead of
        /// returning the disposed one.
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Both checks run before the string is built. When Database is empty, GetConnectionString
        /// returns null instead of throwing.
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

                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        private string Server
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
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.KIWITZNAV);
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
        /// Returns the display texts of companies in the configured Database in sorted order;
        /// GetAdministraties preselects its first entry.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                var a = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
                return a.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Navision Belranor";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Belranor_MS_Dyn_Nav";
            }
        }

        /// <summary>
        /// Returns string columns GrootboekNr, Omschrijving, Debet and Credit for the given period
        /// number and fiscal year. It throws when no company is selected or the period cannot be
        /// located, and returns the empty table when the period's end cannot be derived.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[]
				{
					new DataColumn("GrootboekNr", typeof (string)),
					new DataColumn("Omschrijving", typeof (string)),
					new DataColumn("Debet", typeof (string)),
					new DataColumn("Credit", typeof (string))
					});

            // Null when GetAdministraties has not run, or when the selected text matches no
            // company in the configured database.
            if (AdministratieID == null)
            {
                throw new Exception("Selecteer eerst een administratie");
            }

            // Rows from one year on each side of jaar are read, so the row that starts the period
            // after the requested one is present even at the end of the fiscal year.
            string CheckPeriodeQuery;
            CheckPeriodeQuery = string.Format(
                "SELECT [Starting Date]" +
            "        ,[New Fiscal Year] " +
            "FROM   [{0}$Accounting Period] " +
            "WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} " +
            "ORDER BY [Starting Date] ", AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);

            DateTime? PeriodeDatumTot = null;
            DateTime? PeriodeDatumVan = null;
            int aantalperiodesPassed = 0;
            bool startZelfdeJaar = false;
            DateTime startPeriode = DateTime.MinValue;
            try
            {
                // The selection and server checks in ConnectionString throw inside this try, so
                // they also surface as Bepalen_Periode errors.
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();
                    SqlCommand com =
                        new SqlCommand(CheckPeriodeQuery, conn)
                        {
                            CommandTimeout = SQLTimeout
                        };
                    SqlDataReader rdr = com.ExecuteReader();
                    // When startZelfdeJaar is tested, it still holds the previous row's New Fiscal
                    // Year flag. Counting therefore starts on the row after a flagged row if that
                    // row lies in jaar, and then continues. The count reaches n on the start date
                    // of period n+1. For example, with monthly periods and a flagged first period
                    // in jaar, periode 3 sets PeriodeDatumTot to the fourth period's start date.
                    while (rdr.Read())
                    {
                        startPeriode = Convert.ToDateTime(rdr[0]);
                        if (aantalperiodesPassed > 0 || (startZelfdeJaar && startPeriode.Year == jaar))
                        {
                            aantalperiodesPassed++;
                        }

                        if (aantalperiodesPassed == periode) PeriodeDatumTot = startPeriode;

                        // The flag is read after the count test so the next row sees this row's
                        // flag. Until counting begins, each flagged row overwrites
                        // PeriodeDatumVan, leaving the latest fiscal-year start before counting.
                        startZelfdeJaar = Convert.ToBoolean(rdr[1]);
                        if (startZelfdeJaar && aantalperiodesPassed == 0)
                        {
                            PeriodeDatumVan = startPeriode;
                        }
                    }
                    conn.Close();
                }
                if (!PeriodeDatumTot.HasValue)
                {
                    // When the requested period is the last row read, no following start date
                    // exists. Its end is then estimated from the last start date and the
                    // customer's period type; for example, a quarter adds three months and four
                    // weeks adds 28 days. An unknown type yields DateTime.MinValue, which makes
                    // Inlezen return the empty table.
                    if (aantalperiodesPassed > 0 && aantalperiodesPassed == periode - 1)
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                PeriodeDatumTot = startPeriode.AddMonths(3);
                                break;

                            case (int)PeriodeTypes.MAND:
                                PeriodeDatumTot = startPeriode.AddMonths(1);
                                break;

                            case (int)PeriodeTypes.PER_4WEKEN:
                                PeriodeDatumTot = startPeriode.AddDays(28);
                                break;

                            default:
                                PeriodeDatumTot = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }

                    if (!PeriodeDatumVan.HasValue)
                    {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in the try, including the DBExceptions raised above and connection
                // errors, leaves wrapped in a DBException tagged Bepalen_Periode.
                throw new DBException(ex, "Bepalen_Periode");
            }

            // MinValue marks an unknown period type from the fallback above. Otherwise
            // PeriodeDatumTot is the next period's start, so the balance query ends on the day
            // before it. Accounts with Income_Balance 1 get no lower date bound and sum all
            // earlier entries, while other accounts sum only from PeriodeDatumVan, the fiscal year
            // start.
            if (PeriodeDatumTot.Value == DateTime.MinValue)
            {
                return tabel;
            }

            //query voor niet resultaat rekeningen controleren aan de hand van het eerste boekingsperiode!
            string query = string.Format("SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]" +
                "        ,[{0}$G_L Account].[Name] AS [Omschrijving]" +
                "        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] " +
                "FROM   [{0}$G_L Entry] " +
                "JOIN   [{0}$G_L Account] " +
                "ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] " +
                "WHERE  [{0}$G_L Entry].[Posting Date] >= " +
                "CASE [{0}$G_L Account].[Income_Balance] " +
                "WHEN 1 THEN [{0}$G_L Entry].[Posting Date] " +
                "ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) " +
                "END" +
                "        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) " +
                "GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name] " +
                "ORDER BY [{0}$G_L Account].[No_]", AdministratieID.BedrijfsnaamDB, PeriodeDatumTot.Value.AddDays(-1), PeriodeDatumVan.Value);

            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlCommand com =
                    new SqlCommand(query, conn)
                    {
                        CommandTimeout = SQLTimeout
                    };
                SqlDataReader rdr = com.ExecuteReader();
                while (rdr.Read())
                {
                    // The summed amount is turned into text and parsed back with the current
                    // culture. A value that fails to parse, such as the empty text of a NULL sum,
                    // aborts the whole read with a Saldo_Error DBException.
                    string s = rdr[2].ToString();
                    decimal saldo = new decimal(0);
                    if (!decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out saldo))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", s)), "Saldo_Error");
                    }

                    // A positive balance goes to Debet and a negative one to Credit as a positive
                    // number, each rounded to two decimals in the current culture's format; the
                    // other column gets "0". For example, a sum of -1234.567 gives Debet "0" and
                    // Credit 1234.57, and zero gives "0" in both columns.
                    tabel.Rows.Add(rdr[0].ToString().Trim(), rdr[1].ToString().Trim(),
                        saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
                        saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0");
                }
            }

            return tabel;
        }

        /// <summary>
        /// Returns null when a server is configured and the code GeenMSDynamicsNavServer otherwise;
        /// only the server setting is checked.
        /// </summary>
        public override string Validate()
        {
            string result = null;

            if (string.IsNullOrEmpty(Server))
            {
                result = "GeenMSDynamicsNavServer";
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the company list from scratch: it lists the server's databases through
        /// sp_databases on master, skips the four system databases and reads the Company table of
        /// each remaining one. A database that fails to open or query is logged and skipped, so the
        /// scan continues. Errors reaching master are shown in a warning box and logged. Without a
        /// server the list stays empty.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(Server))
                {
                    using (SqlConnection connection = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                    connection.Open();
                    SqlCommand command = new SqlCommand("sp_databases", connection)
                    {
                        CommandTimeout = SQLTimeout
                    };
                    command.CommandType = CommandType.StoredProcedure;
                    SqlDataReader reader = command.ExecuteReader();
                    List<string> databases = new List<string>();
                    while (reader.Read())
                    {
                        string database = reader[0].ToString();
                        if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            try
                            {
                                string bedrijfCompany = string.Empty;
                                string bedrijfNummer = string.Empty;
                                using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                                {
                                if (conn.State == ConnectionState.Closed)
                                {
                                    conn.Open();
                                }
                                SqlCommand com = new SqlCommand("SELECT * FROM Company", conn)
                                {
                                    CommandTimeout = SQLTimeout
                                };
                                SqlDataReader rdr = com.ExecuteReader();
                                // A database is added only after its Company query succeeded, so
                                // the form's list holds only databases with a readable Company
                                // table.
                                databases.Add(database);
                                while (rdr.Read())
                                {
                                    bedrijfCompany = rdr["Name"].ToString().Trim();
                                    // A missing Relatienr_ column makes the reader's indexer
                                    // throw; the error is ignored and the company is still added.
                                    try
                                    {
                                        bedrijfNummer = rdr["Relatienr_"].ToString().Trim();
                                    }
                                    catch { }
                                    var admin = new MS_Dyn_Nav_Administatie { AdministratieNummer = bedrijfNummer, Bedrijfsnaam = bedrijfCompany, Database = database };
                                    // Dictionary.Add throws when a key compares equal to an
                                    // existing one; inside this try that ends the current
                                    // database's scan and the error is logged.
                                    administraties.Add(admin, admin.ToString());
                                }
                                }
                            }
                            catch (Exception e)
                            {
                                Logger.Write(e);
                            }
                        }
                    }
                    // Set once after the scan, listing databases in the order sp_databases
                    // returned them.
                    formulier.Databases = databases;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(Formulier, e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(e);
            }
            // When no company is selected yet, the first one of the configured database, in
            // name order, is preselected.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
        }

        /// <summary>
        /// Returns null when the server or database is empty. SQL authentication is used only when
        /// both the Username and Password properties are set; otherwise the string uses Windows
        /// integrated security. For example, an empty Password with any user name gives an
        /// integrated-security string. The connect timeout reuses SQLTimeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = server;
            csb.InitialCatalog = database;
            csb.PersistSecurityInfo = true;
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                csb.UserID = Username;
                csb.Password = Password;
            }
            else
            {
                csb.IntegratedSecurity = true;
            }
            csb.ConnectTimeout = SQLTimeout;
            return csb.ConnectionString;
        }
    }
}
