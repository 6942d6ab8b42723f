/*
 * Lists the companies found in ledger databases on a SQL Server and reads per-account ledger
 * balances for one accounting period from the selected company's tables. The settings form
 * supplies server, database and credentials. Its settings event copies the credentials back and
 * calls GetAdministraties, which fills the company dictionary that Administraties, AdministratieID
 * and the default selection are derived from. Inlezen first walks the accounting-period table to
 * find the fiscal-year start and the end of the requested period. It then sums ledger entries per
 * account up to that end and splits each sum into debit and credit columns. Table names are built
 * from the company name and a suffix found in the table catalogue, so both lookups depend on
 * GetAdministraties having read the same database.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using ValbeVel;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Data;
using System.Net.Security;
using TorroNia;
using ObriZa.Microsoft_Dynamics_Nav;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;

namespace ObriZa
{
    public class DrasaRo_Ms_Dyn_365_bc_OP : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed, so the next
        /// access builds a new form seeded with the current credentials.
        /// </summary>
        private Forms.FrmMs_Dyn_365_bc_OP formulier;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmMs_Dyn_365_bc_OP();
                    // Handlers are attached only when a form is created, so each form instance
                    // gets them once.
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
        /// Only notifies listeners; no reload is needed, because Administraties filters the
        /// dictionary by the form's current Database on every read.
        /// </summary>
        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
                AdministratiesChanged();
        }

        /// <summary>
        /// Copies the credentials back before reloading, because GetConnectionString reads the
        /// Username and Password properties rather than the form fields.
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
        /// Maps each company found to its display text. Administraties and AdministratieID search
        /// it by that text and by the database the company was read from. Only GetAdministraties
        /// fills it, and it clears it first.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        /// <summary>
        /// Throws when no company is selected or no server is set. An empty Database still makes
        /// GetConnectionString return null.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");

                if (string.IsNullOrEmpty(Server))
                    throw new Exception("Er is geen Sql-server opgegeven");

                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        /// <summary>
        /// Reading Server or Database creates the settings form if none exists, since both go
        /// through Formulier.
        /// </summary>
        private string Server
        {
            get
            {
                return ((Forms.FrmMs_Dyn_365_bc_OP)Formulier).SQLServer;
            }
        }

        private string Database
        {
            get
            {
                return ((Forms.FrmMs_Dyn_365_bc_OP)Formulier).Database;
            }
        }

        /// <summary>
        /// Returns the first company whose display text equals the selected Administratie within
        /// the current database. It returns null when there is no match, for example before
        /// GetAdministraties has run.
        /// </summary>
        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Available only when the licence list contains the KOOIDYN365 licence type.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.KOOIDYN365);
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
        /// Display texts of the companies in the current database, sorted by text;
        /// GetAdministraties picks the first of this list as the default.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value).OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics 365 bc Bouwbedrijf Cyderix"; }
        }

        public override string PakketID
        {
            get { return "DrasaRo_Ms_Dyn_365_bc_OP"; }
        }

        /// <summary>
        /// Doubles every ']' so a value can sit inside a bracketed SQL identifier, e.g. "A]B"
        /// becomes "A]]B"; null passes through.
        /// </summary>
        private static string IdentifierDeel(string waarde)
        {
            return waarde == null ? null : waarde.Replace("]", "]]");
        }

        /// <summary>
        /// Returns one row per ledger account with the account number, the name and the rounded
        /// balance as Debet or Credit text. The period end is the day before the start of the next
        /// period, found by counting rows of the accounting-period table from the fiscal year that
        /// starts in jaar.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new[] {
                new DataColumn("GrootboekNr",typeof(string)),
                new DataColumn("Omschrijving",typeof(string)),
                new DataColumn("Debet",typeof(string)),
                new DataColumn("Credit",typeof(string)),
            });

            // ophalen periodes           
            string queryDatum = @"SELECT [Starting Date]
        ,[New Fiscal Year]
FROM   [{0}$Accounting Period{1}]
WHERE Year([Starting Date]) >= {2} AND Year([Starting Date]) <= {3}
ORDER BY [Starting Date] ";
            // Reloads the companies once when the selection has no match, and fails if there is
            // still none.
            if (AdministratieID == null)
                GetAdministraties();
            if (AdministratieID == null)
                throw new Exception("Selecteer eerst een administratie");
            // Periods are read from jaar - 1 to jaar + 1, so the preceding fiscal-year start and
            // the periods of the next fiscal year are also available. {1} is the table suffix
            // found by GetAdministraties, empty when none was found.
            string selectDatumCommand = string.Format(queryDatum, IdentifierDeel(AdministratieID.BedrijfsnaamDB), IdentifierDeel(AdministratieID.ExtensionId), jaar - 1, jaar + 1);

            DateTime? startDatumPeriode = null;
            DateTime? startDatumJaar = null;

            // tellerPeriode counts the rows after the fiscal-year start. nieuwJaar holds the
            // previous row's New Fiscal Year flag while a row is tested. datumInRow keeps the last
            // date read, for extrapolation.
            int tellerPeriode = 0;
            bool nieuwJaar = false;
            DateTime datumInRow = DateTime.MinValue;

            try
            {

                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand(selectDatumCommand, connection) { CommandTimeout = this.SQLTimeout };
                    SqlDataReader sqlDataReader = command.ExecuteReader();
                    while (sqlDataReader.Read())
                    {
                        datumInRow = Convert.ToDateTime(sqlDataReader[0]);

                        // Counting starts at a row dated in jaar that follows a row flagged New
                        // Fiscal Year, then goes on for every later row, including those of the
                        // next fiscal year. Example with months: 2023-01-01 is flagged, so
                        // 2023-02-01 gets count 1, and for periode 1 that start date gives the end
                        // date 2023-01-31.
                        if (tellerPeriode > 0 || (nieuwJaar && datumInRow.Year == jaar))
                        {
                            tellerPeriode++;
                        }

                        if (tellerPeriode == periode)
                        {
                            startDatumPeriode = datumInRow;
                        }

                        // Read after the count check so that the check above sees the previous
                        // row's flag.
                        nieuwJaar = Convert.ToBoolean(sqlDataReader[1]);

                        // Before counting starts, each flagged row overwrites startDatumJaar,
                        // which leaves the latest fiscal-year start before the counted rows.
                        if (nieuwJaar && tellerPeriode == 0)
                        {
                            startDatumJaar = datumInRow;
                        }

                    }
                    connection.Close();
                }

                // When the table stops one row short, the last row read has count periode - 1 and
                // the next start is extrapolated from its date by the period length; any other
                // shortfall is an error. Example with quarters: the last row is 2023-10-01 with
                // count 3 and periode is 4. That gives 2024-01-01, so the end date is 2023-12-31.
                if (!startDatumPeriode.HasValue)
                {

                    if (tellerPeriode > 0 && tellerPeriode == periode - 1)
                    {

                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                startDatumPeriode = datumInRow.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                startDatumPeriode = datumInRow.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                startDatumPeriode = datumInRow.AddDays(28);
                                break;
                            // Any other number of periods cannot be extrapolated, so it is reported as an error.
                            default:
                                throw new DBException(new Exception(string.Format("Aantal periodes niet ondersteund voor berekening. Aantal: {0} Periode: {1} Jaar: {2}", KlantRelatie.AantalPeriodes.Key, periode, jaar)), "Bepalen_Periode");
                        }
                    }
                    else
                    {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }

                    if (!startDatumJaar.HasValue)
                    {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }

            }
            catch (Exception ex)
            {
                // Every failure in this block, including the DBExceptions raised above, is wrapped
                // again in a DBException tagged Bepalen_Periode.
                throw new DBException(ex, "Bepalen_Periode");
            }

            // ophalen mutaties
            string query = @"SELECT [{0}$G_L Account{1}].[No_] AS [GrootboekNr]
        ,[{0}$G_L Account{1}].[Name] AS [Omschrijving]
        ,SUM([{0}$G_L Entry{1}].[Amount]) AS [Saldo]
FROM   [{0}$G_L Entry{1}] JOIN [{0}$G_L Account{1}]
ON [{0}$G_L Entry{1}].[G_L Account No_] = [{0}$G_L Account{1}].[No_]
WHERE  [{0}$G_L Entry{1}].[Posting Date] >= CASE [{0}$G_L Account{1}].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry{1}].[Posting Date] ELSE	CONVERT(Datetime, '{3:yyyy-MM-dd}', 121) END
        AND [{0}$G_L Entry{1}].[Posting Date] < CONVERT(Datetime, '{2:yyyy-MM-dd} 23:59:59', 121)
GROUP BY [{0}$G_L Account{1}].[No_], [{0}$G_L Account{1}].[Name]
ORDER BY [{0}$G_L Account{1}].[No_]";

            // Sums ledger entry amounts per account up to 23:59:59 on the day before
            // startDatumPeriode. For accounts whose Income_Balance is 1 the lower bound compares
            // Posting Date with itself, so all earlier entries count. Other accounts count only
            // entries from the fiscal-year start.
            string selectCommand = string.Format(query, IdentifierDeel(AdministratieID.BedrijfsnaamDB), IdentifierDeel(AdministratieID.ExtensionId),
                startDatumPeriode.Value.AddDays(-1), startDatumJaar.Value);

            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(selectCommand, connection) { CommandTimeout = this.SQLTimeout };
                SqlDataReader sqlDataReader = command.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    // The SQL sum passes through its text form and DataConverter to become a
                    // decimal.
                    decimal saldo = DataConverter.ConvertTextToAmount(sqlDataReader.GetSqlDecimal(2).ToString());

                    // A positive balance goes to Debet and a negative one to Credit as its
                    // absolute value, both rounded to two decimals and formatted with the current
                    // culture. For example, -125.456 gives Debet "0" and Credit "125.46". A zero
                    // balance gives "0" in both columns.
                    tabel.Rows.Add(
                        sqlDataReader[0].ToString().Trim(),
                        sqlDataReader[1].ToString().Trim(),
                        saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
                        saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0"
                    );
                }
            }

            return tabel;
        }

        /// <summary>
        /// Returns null when valid, otherwise a message key; only a missing server is checked.
        /// </summary>
        public override string Validate()
        {
            string validatiefout = null;

            if (string.IsNullOrEmpty(Server))
                validatiefout = "GeenMSDynamicsNavServer";

            return validatiefout;
        }

        /// <summary>
        /// Rebuilds the company dictionary. With a server but no database it scans every non-system
        /// database on the server and hands the form the databases that could be read; with a
        /// database set it reads only that one. Each row of the Company table becomes one entry,
        /// carrying the table-name suffix found for its database.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(Server) && string.IsNullOrEmpty(Database))
                {

                    using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = this.SQLTimeout };
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlDataReader read = cmd.ExecuteReader();
                    List<string> databases = new List<string>();
                    while (read.Read())
                    {
                        string naam = read[0].ToString();
                        // System databases are skipped; any other database that fails a query is
                        // logged and left out of the list.
                        if (!naam.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                            && !naam.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                            && !naam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                            && !naam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Ophalen administratienaam per database
                            try
                            {
                                string NaamDB = string.Empty;
                                string ExtensionID = string.Empty;

                                using (SqlConnection dbConn = new SqlConnection(GetConnectionString(Server, naam, Username, Password)))
                                {
                                if (dbConn.State == ConnectionState.Closed) dbConn.Open();

                                // Looks for a table name containing $G_L Account$ to learn the
                                // suffix used after the account table name; in LIKE each _ matches
                                // any single character.
                                string sqlQueryGetAcc = @"SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";

                                SqlCommand cmdGetAcc = new SqlCommand(sqlQueryGetAcc, dbConn) { CommandTimeout = this.SQLTimeout };
                                SqlDataReader readGetAcc = cmdGetAcc.ExecuteReader();

                                string cNamePart = "";
                                if (readGetAcc.Read())
                                {
                                    string tableName = readGetAcc["Name"].ToString().Trim();

                                    // Only a name with exactly two '$' yields a suffix, e.g.
                                    // "X$G_L Account$ab" gives "$ab". Otherwise the suffix stays
                                    // empty and the queries use "[X$G_L Account]".
                                    if (tableName.Split('$').Count() == 3)
                                    {
                                        cNamePart = "$" + readGetAcc["Name"].ToString().Trim().Split('$').Last();

                                    }
                                }
                                readGetAcc.Close();

                                SqlCommand cmd2 = new SqlCommand("SELECT * FROM Company", dbConn) { CommandTimeout = this.SQLTimeout };
                                SqlDataReader read2 = cmd2.ExecuteReader();

                                // Added only after both queries ran, so a database whose Company
                                // table cannot be read is not offered.
                                databases.Add(naam);
                                while (read2.Read())
                                {
                                    NaamDB = read2["Name"].ToString().Trim();
                                    try
                                    {
                                        // The column may be missing; the reader then throws, and
                                        // the number stays empty.
                                        ExtensionID = read2["Relatienr_"].ToString().Trim();
                                    }
                                    catch { }
                                    MS_Dyn_Nav_Administatie adm = new MS_Dyn_Nav_Administatie()
                                    {
                                        AdministratieNummer = ExtensionID,
                                        Bedrijfsnaam = NaamDB,
                                        Database = naam,
                                        ExtensionId = cNamePart,
                                    };
                                    administraties.Add(adm, adm.ToString());
                                }
                                read2.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Write(ex);
                            }
                        }
                    }
                    // Uses the field directly; the form was created when Server was read in the
                    // condition above.
                    formulier.Databases = databases;
                    }
                }
                // Errors here are not caught per database, so they reach the warning box below.
                if (!string.IsNullOrEmpty(Database))
                {

                    string NaamDB = string.Empty;
                    string ExtensionID = string.Empty;

                    using (SqlConnection dbConn = new SqlConnection(GetConnectionString(Server, Database, Username, Password)))
                    {
                    if (dbConn.State == ConnectionState.Closed) dbConn.Open();

                    string sqlQueryGetAcc = @"SELECT Table_Name AS [Name] FROM INFORMATION_SCHEMA.TABLES WHERE Table_Type ='BASE TABLE' AND Table_Name LIKE '%$G_L Account$%'";

                    SqlCommand cmdGetAcc = new SqlCommand(sqlQueryGetAcc, dbConn) { CommandTimeout = this.SQLTimeout };
                    SqlDataReader readGetAcc = cmdGetAcc.ExecuteReader();

                    string cNamePart = "";
                    if (readGetAcc.Read())
                    {
                        string tableName = readGetAcc["Name"].ToString().Trim();

                        if (tableName.Split('$').Count() == 3)
                        {
                            cNamePart = "$" + readGetAcc["Name"].ToString().Trim().Split('$').Last();

                        }
                    }
                    readGetAcc.Close();

                    SqlCommand cmd2 = new SqlCommand("SELECT * FROM Company", dbConn) { CommandTimeout = this.SQLTimeout };
                    SqlDataReader read2 = cmd2.ExecuteReader();

                    while (read2.Read())
                    {
                        NaamDB = read2["Name"].ToString().Trim();
                        try
                        {
                            ExtensionID = read2["Relatienr_"].ToString().Trim();
                        }
                        catch { }
                        MS_Dyn_Nav_Administatie adm = new MS_Dyn_Nav_Administatie()
                        {
                            AdministratieNummer = ExtensionID,
                            Bedrijfsnaam = NaamDB,
                            Database = Database,
                            ExtensionId = cNamePart,
                        };
                        administraties.Add(adm, adm.ToString());
                    }
                    read2.Close();
                    }
                }


            }
            catch (Exception ex)
            {
                // Failures are shown as a warning on the form and logged instead of thrown, so the
                // dictionary may be left partly filled.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // When nothing is selected yet, the first listed company becomes the default.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
                Administratie = Administraties.First();

        }

        /// <summary>
        /// Returns null when server or database is empty. It uses a SQL login only when both the
        /// Username and Password properties are set, otherwise Windows integrated security. The SQL
        /// timeout also limits connecting.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
                return null;

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.PersistSecurityInfo = true;

            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                builder.UserID = Username;
                builder.Password = Password;
            }
            else
                builder.IntegratedSecurity = true;

            builder.ConnectTimeout = this.SQLTimeout;

            return builder.ConnectionString;
        }
    }
}
