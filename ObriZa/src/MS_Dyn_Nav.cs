/*
 * Reads general-ledger balances per company from an accounting database on SQL Server and returns
 * them as a DataTable. The settings form is created lazily by Formulier and supplies server,
 * database and credentials. When those settings change, GetAdministraties fills the administraties
 * dictionary from sp_databases and each database's Company table, and Administraties and
 * AdministratieID filter that dictionary by the selected database. Inlezen first walks the
 * Accounting Period table to find the period boundary and fiscal-year start, then sums ledger
 * entries per account and splits each sum into debit and credit text. Server and Database read
 * through the form, so it must exist before they are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;

namespace ObriZa
{
    public class MS_Dyn_Nav : SQLServerPakketkoppeling
    {
        #region Declaraties

        /// <summary>
        /// Built on first access of Formulier and set back to null when the form is disposed, so
        /// the next access builds a fresh form with new handlers.
        /// </summary>
        private FrmMS_Dyn_Nav formulier;
        /// <summary>
        /// collection met administraties beschikbaar op de sql-server met de poule-id en bedrijfsnaam als value
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
        /// <summary>
        /// Needs both the display text and the form's current database to match, because the same
        /// company text can occur in several databases; yields null when nothing matches, which
        /// Inlezen rejects.
        /// </summary>
        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get { return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault(); }
        }

        #endregion

        #region TransivLoon.Shared.IPluginBase

        public override Form Formulier
        {
            get
            {
                // Handlers and the stored credentials are attached once per form instance, so a
                // disposed and recreated form is wired again.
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

        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            // Only signals the change; the dictionary is not reloaded here, and Administraties
            // re-filters it by the new Database on its next read.
            AdministratiesChanged();
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied back before reloading, because GetAdministraties and
            // GetConnectionString read Username and Password, not the form.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();

            // The reload runs before the notification, so listeners see the rebuilt list.
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Server and Database read through this field, so they need a live form; Formulier
            // will build a new one on its next access.
            formulier = null;
        }

        #endregion

        #region ObriZa.SQLServerPakketkoppeling

        private string ConnectionString
        {
            get
            {
                // The selection is checked first, so an empty selection reports that message even
                // when the server is also missing.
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
        private string Server { get { return formulier.SQLServer; } }
        private string Database { get { return formulier.Database; } }

        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list holds either the package-specific type or the
                // type covering all packages.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBMSDYNNAV ||
                                                        t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin { get { return null; } }

        public override List<string> Administraties
        {
            get
            {
                // Only companies in the currently selected database are returned, sorted by
                // display text; with no database selected no entry matches and the list is empty.
                var bedrijven = (from admin in administraties 
                                 where admin.Key.Database.Equals(Database) 
                                 select admin.Value);

                var result = from naam in bedrijven
                             orderby naam
                             select naam;

                return result.ToList();
            }
        }

        public override string FinancieelPakket { get { return "Microsoft Dynamics Nav"; } }

        public override string PakketID { get { return "MS_Dyn_Nav"; } }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {
                    new DataColumn("GrootboekNr", typeof(string))
                ,   new DataColumn("Omschrijving", typeof(string))
                ,   new DataColumn("Debet", typeof(string))
                ,   new DataColumn("Credit", typeof(string))});

            // Table names are built from the company's database name, so the lookup must succeed
            // before any query is formed.
            if (AdministratieID == null)
            {
                throw new Exception("Selecteer eerst een administratie");
            }

            // Omdat middels met het veld [{0}$Accounting Period].[New Fiscal Year] niet uit de pr kan worden afgeleid wat de startdatum is van het boekjaar
            String sqlAccountingPeriod = string.Format(@"SELECT [Starting Date]
        ,[New Fiscal Year]
FROM   [{0}$Accounting Period]
WHERE Year([Starting Date]) >= {1}
AND Year([Starting Date]) <= {2}
ORDER BY [Starting Date] ",
                                                      QuoteName(AdministratieID.BedrijfsnaamDB),
                                                      jaar - 1,
                                                      jaar + 1);

            // The query covers period rows from the year before to the year after jaar, so a
            // neighbouring fiscal-year start is included in the rows read.
            DateTime? begindatumperiode = null;
            DateTime? begindatumboekjaar = null;
            Int32 boekjaarPeriode = 0;
            bool newFiscalYear = false;
            DateTime dbStartingDate = DateTime.MinValue;
            try
            {
                using (SqlConnection con = new SqlConnection(ConnectionString))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand(sqlAccountingPeriod, con) { CommandTimeout = SQLTimeout };
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        dbStartingDate = Convert.ToDateTime(reader[0]);

                        // newFiscalYear still holds the previous row's flag here, so counting
                        // starts at the row after a fiscal-year start row dated in jaar. With
                        // monthly rows and a fiscal year whose start row is the first row of jaar,
                        // period 3 stops at the fourth row, whose start date ends period 3.
                        if (boekjaarPeriode > 0 || (newFiscalYear && dbStartingDate.Year == jaar))
                        {
                            boekjaarPeriode++;
                        }

                        // Despite its name this is the start of the following period, used below
                        // as the exclusive end of the requested one.
                        if (boekjaarPeriode == periode)
                        {
                            begindatumperiode = dbStartingDate;
                        }

                        newFiscalYear = Convert.ToBoolean(reader[1]);

                        // Overwritten by each fiscal-year start row until counting begins;
                        // counting only starts after such a row, so a found boundary always comes
                        // with a fiscal-year start.
                        if (newFiscalYear && boekjaarPeriode == 0)
                        {
                            begindatumboekjaar = dbStartingDate;
                        }
                    }
                    con.Close();
                }

                // Als er geen einddatum van de periode is bepaald maar wel een periode is gevonden voor het betreffende boekjaar
                // En de periode kleiner of gelijk aan het aantal periodes moet dan er wordt gecorrigeerd naar de beginperiode van het volgende boekjaar
                if (begindatumperiode == null)
                {
                    // Here the requested period is the last row read, so its end is estimated by
                    // adding one period length to that row's start; for monthly periods a last row
                    // starting on the first of a month yields the first of the next month.
                    if (boekjaarPeriode > 0 && boekjaarPeriode == (periode - 1))
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                begindatumperiode = dbStartingDate.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                begindatumperiode = dbStartingDate.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                begindatumperiode = dbStartingDate.AddDays(28);
                                break;
                            // Any other period type gives DateTime.MinValue.
                            default:
                                begindatumperiode = DateTime.MinValue;
                                break;
                        }
                        
                    }
                    else
                    {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                    // Als er geen einddatum van de periode is bepaald en er is geen datum van het begin van het boekjaar (new fiscal year) bepaald dan is één van beiden verplicht en wordt bij ontbreken hiervan een foutmelding gegeven
                    if (begindatumboekjaar == null)
                    {
                        // A boundary extrapolated in this branch still needs a fiscal-year start
                        // for the query's lower bound.
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex)
            {
                // Everything in the block, including the DBExceptions thrown above, leaves wrapped
                // in a new DBException tagged Bepalen_Periode.
                throw new DBException(ex, "Bepalen_Periode");
            }

            // Accounts whose Income_Balance is 1 sum all entries up to the end date; all other
            // accounts sum only from the fiscal-year start. The end is the day before the
            // boundary, up to 23:59:59 and exclusive of that second.
            string sql = string.Format(@"SELECT   [{0}$G_L Account].[No_] AS [GrootboekNr]
        ,[{0}$G_L Account].[Name] AS [Omschrijving]
        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo]
FROM   [{0}$G_L Entry]
JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_]
WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] 
        WHEN 1 THEN [{0}$G_L Entry].[Posting Date] 
        ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121)
        END
        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121)
GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name]
ORDER BY [{0}$G_L Account].[No_]"
          , QuoteName(AdministratieID.BedrijfsnaamDB)
          , begindatumperiode.Value.AddDays(-1), begindatumboekjaar.Value);

            // The connection string is built again, so the selection and server checks run again.
            using (var con = new SqlConnection(ConnectionString))
            {
                con.Open();
                var cmd = new SqlCommand(sql, con) { CommandTimeout = SQLTimeout };
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // A positive sum goes to Debet and a negative one to Credit as its absolute
                    // value, each rounded to two decimals; a sum of -150.456 gives Debet "0" and
                    // Credit "150.46", and zero gives "0" in both.
                    decimal saldo = BelvaRix.DataConverter.ConvertTextToAmount(reader.GetSqlDecimal(2).ToString());
                    dt.Rows.Add(new object[] {reader[0].ToString().Trim(), reader[1].ToString().Trim(),
                        saldo > 0 ? Math.Round(saldo, 2).ToString() : "0", saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0"});
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns null when server or database is empty. SQL login is used when both the Username
        /// and Password properties are filled; otherwise Windows integrated security is used.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
                return null;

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

        #endregion

        #region ObriZa.Pakketkoppeling

        /// <summary>
        /// Returns a message key when no server is set and null when the settings pass.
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

        #endregion

        #region Private functies

        /// <summary>
        /// Doubles each closing bracket so the name stays inside the surrounding [...] of the SQL
        /// text, for example A]B becomes A]]B; the brackets themselves come from the format
        /// strings.
        /// </summary>
        private static string QuoteName(string naam)
        {
            return naam == null ? null : naam.Replace("]", "]]");
        }

        /// <summary>
        /// Always starts from an empty dictionary. With a server but no database, every non-system
        /// database is probed. With a database selected, only that database's companies are loaded;
        /// after the first case Database is still empty, so one call never does both.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(Server) && string.IsNullOrEmpty(Database))
                {
                    using (var con = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        con.Open();

                        // Runs against master, because no database has been chosen yet.
                        var cmd = new SqlCommand("sp_databases", con) { CommandTimeout = SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;

                        var reader = cmd.ExecuteReader();
                        var databases = new List<string>();
                        while (reader.Read())
                        {
                            string dbName = reader[0].ToString();
                            if (!dbName.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                && !dbName.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                && !dbName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                && !dbName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A database whose Company query fails is logged and skipped, so
                                // one unreachable or foreign database does not stop the rest.
                                try
                                {
                                    string bedrijfsnaam = string.Empty;
                                    string relatienr = string.Empty;
                                    using (var conDb = new SqlConnection(GetConnectionString(Server, dbName, Username, Password)))
                                    {
                                        if (conDb.State == ConnectionState.Closed)
                                        {
                                            conDb.Open();
                                        }

                                        var cmdDb = new SqlCommand("SELECT * FROM Company", conDb) { CommandTimeout = SQLTimeout };
                                        var readerDb = cmdDb.ExecuteReader();
                                        // Added only after the Company query has run, so the
                                        // form's list holds only databases with a readable Company
                                        // table.
                                        databases.Add(dbName);
                                        while (readerDb.Read())
                                        {
                                            bedrijfsnaam = readerDb["Name"].ToString().Trim();
                                            // The Relatienr_ column is optional; when it is absent
                                            // the lookup throws and relatienr stays empty.
                                            try
                                            {
                                                relatienr = readerDb["Relatienr_"].ToString().Trim();
                                            }
                                            catch { }
                                            var admin = new MS_Dyn_Nav_Administatie() { AdministratieNummer = relatienr, Bedrijfsnaam = bedrijfsnaam, Database = dbName };
                                            administraties.Add(admin, admin.ToString());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Write(ex);
                                }
                            }
                        }
                        // The form's database list is replaced only in this probing case.
                        formulier.Databases = databases;
                    }
                }

                if (!string.IsNullOrEmpty(Database))
                {
                    string bedrijfsnaam = string.Empty;
                    string relatienr = string.Empty;
                    using (var conDb = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
                    {
                        if (conDb.State == ConnectionState.Closed)
                        {
                            conDb.Open();
                        }

                        var cmdDb = new SqlCommand("SELECT * FROM Company", conDb) { CommandTimeout = SQLTimeout };
                        var readerDb = cmdDb.ExecuteReader();
                        while (readerDb.Read())
                        {
                            bedrijfsnaam = readerDb["Name"].ToString().Trim();
                            try
                            {
                                relatienr = readerDb["Relatienr_"].ToString().Trim();
                            }
                            catch { }
                            var admin = new MS_Dyn_Nav_Administatie() { AdministratieNummer = relatienr, Bedrijfsnaam = bedrijfsnaam, Database = Database };
                            administraties.Add(admin, admin.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as a warning on the form and logged; entries added before
                // the failure stay in the dictionary.
                System.Windows.Forms.MessageBox.Show(this.Formulier, ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Without a selection, the first listed administration becomes the default.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                // Administraties is filtered by the selected database, so this default only
                // applies once a database is chosen; it is the alphabetically first company.
                Administratie = Administraties.First();
            }
        }

        #endregion
    }
}
