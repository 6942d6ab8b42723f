/*
 * Reads period balances per ledger account and cost centre from a SQL Server accounting database
 * and returns them as a DataTable of debit and credit strings. Formulier creates a settings form
 * on first access; it supplies the server, the database and the credentials. When the form's
 * settings change, GetAdministraties scans every non-system database for Company rows and caches
 * them in administraties, and the form's current Database filters that cache. Inlezen resolves the
 * selected company through AdministratieID, reads the period and fiscal-year start from the
 * Accounting Period table, and then runs three balance queries on one shared connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Microsoft_Dynamics_Nav;

namespace ObriZa
{
    public class StateOfArt_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Created on first access to Formulier and reset to null when the form is disposed; Server
        /// and Database read from it directly.
        /// </summary>
        private FrmMS_Dyn_Nav formulier = null;

        /// <summary>
        /// Every company found on the server, keyed by its record, with its display text as the
        /// value; entries span all databases, so readers filter on Database.
        /// </summary>
        Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();

        protected MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                // Matches on both display text and database, so the same company name in two
                // databases resolves to the one in the form's current database; yields null when
                // nothing matches.
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                // The form is built once and reused until disposed, and the handlers are attached
                // only here, so they are not added twice to the same form.
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav();

                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);

                    // The form starts with the stored credentials; formulier_OnSettingsChanged
                    // copies any edits back.
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                }

                return formulier;
            }
        }

        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            // Only a notification is needed, because the cache already holds companies of every
            // database and Administraties filters by the newly chosen one each time it is read.
            this.AdministratiesChanged();
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials must be stored before GetAdministraties, which builds its connection
            // strings from them; the notification comes last so listeners see the refreshed list.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            GetAdministraties();

            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes the next Formulier access build and wire a fresh form.
            formulier = null;
        }

        protected string ConnectionString
        {
            get
            {
                // Both checks run first because GetConnectionString returns null for an empty
                // server or database, and the failure would otherwise only surface when the
                // connection opens.
                if (String.IsNullOrEmpty(Administratie)) throw new Exception("Selecteer eerst een administratie");
                if (String.IsNullOrEmpty(Server)) throw new Exception("Er is geen Sql-server opgegeven");

                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        protected string Server
        {
            get
            {
                // Server and Database are read from the form's fields each time, so they follow
                // whatever the form currently shows.
                return formulier.SQLServer;
            }
        }

        private string Database
        {
            get
            {
                return formulier.Database;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // The package is offered only when the licence list contains the STOFARTNAV type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.STOFARTNAV);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Only names from the form's current database are listed, sorted alphabetically.
                var a = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
                return a.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Navision State Of Art";
            }
        }

        public override string PakketID
        {
            get
            {
                return "StateOfArt_MS_Dyn_Nav";
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("GrootboekNr", typeof(string)), 
                    new DataColumn("Omschrijving", typeof(string)),
                    new DataColumn("Kostenplaatscode", typeof(string)),
                    new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                    new DataColumn("Debet", typeof(string)),
                    new DataColumn("Credit", typeof(string))});

            // The range runs from jaar - 1 to jaar + 1, so the row that follows the last period of
            // jaar is read as well; BedrijfsnaamDB is the company prefix of every table name.
            string sql = String.Format("SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);

            // startPeriode ends up as the starting date of the period after the requested one, and
            // the day before it is the last day included; index counts periods from the
            // fiscal-year start in jaar.
            DateTime? startPeriode = null;
            DateTime? startBoekjaar = null;
            int index = 0;
            bool newFiscalYear = false;
            DateTime accountingPeriodDate = DateTime.MinValue;

            try
            {
                // Data uit de tabellen Accounting Period halen
                using (SqlConnection connRekeningschema = new SqlConnection(ConnectionString))
                {
                    connRekeningschema.Open();
                    SqlCommand cmdRekeningschema = new SqlCommand(sql, connRekeningschema) { CommandTimeout = SQLTimeout };
                    SqlDataReader drRekeningschema = cmdRekeningschema.ExecuteReader();

                    while (drRekeningschema.Read())
                    {
                        accountingPeriodDate = Convert.ToDateTime(drRekeningschema[0]);
                        // newFiscalYear still holds the previous row's flag here, so counting
                        // begins at the row after jaar's flagged row, and that row gets index 1.
                        // Example with monthly rows from 2023-01-01 (flagged), jaar 2023, periode
                        // 1: January leaves index 0, February sets index 1 and becomes
                        // startPeriode, so the period ends on 2023-01-31.
                        if (index > 0 || (newFiscalYear && accountingPeriodDate.Year == jaar)) index++;

                        if (index == periode) startPeriode = accountingPeriodDate;

                        newFiscalYear = Convert.ToBoolean(drRekeningschema[1]);
                        // Until counting starts, each flagged row replaces startBoekjaar; after
                        // that it stays fixed at the start of jaar's fiscal year.
                        if (newFiscalYear && index == 0) startBoekjaar = accountingPeriodDate;
                    }

                    connRekeningschema.Close();
                }

                // Periode niet gevonden? Probeer einddatum te schatten
                if (startPeriode == null)
                {
                    // index == periode - 1 means the rows ended right after the requested period's
                    // start, so no following row exists and the next start is estimated from the
                    // last date by the customer's period length. Example: quarterly, periode 4,
                    // last row 2023-10-01 gives 2024-01-01.
                    if(index > 0 && index == periode -1)
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                startPeriode = accountingPeriodDate.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                startPeriode = accountingPeriodDate.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                startPeriode = accountingPeriodDate.AddDays(28);
                                break;
                            default:
                                startPeriode = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        // Any other shortfall, such as counting never starting or stopping two or
                        // more periods short, cannot be estimated.
                        throw new DBException(new Exception(String.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                }

                // Without a fiscal-year start, the lower date bound of the main balance query
                // cannot be built.
                if (startBoekjaar == null) throw new DBException(new Exception(String.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");

            }
            catch (Exception ex)
            {
                // Every failure in this block, including the DBExceptions thrown above, is wrapped
                // once more under the Bepalen_Periode key.
                throw new DBException(ex, "Bepalen_Periode");
            }

            string sqlSALDO = "";

            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                // For accounts with Income_Balance 1 the CASE yields the posting date itself, so
                // they have no lower bound; other accounts start at startBoekjaar. The upper bound
                // is the day before startPeriode up to 23:59:59. Only entries whose hour is 0 are
                // summed. Dimension 1 supplies the cost centre and dimension 2 the cost carrier;
                // the LEFT JOINs keep entries that lack a dimension value, with empty names.
                sqlSALDO = String.Format(@"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr] 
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
       AND DATEPART(hh, [{0}$G_L Entry].[Posting Date]) = 0 GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], [{0}$G_L Entry].[Global Dimension 1 Code], [{0}$Dimension Value].[Name], [{0}$G_L Entry].[Global Dimension 2 Code], t2.[Name] 
ORDER BY [{0}$G_L Account].[No_], [{0}$G_L Entry].[Global Dimension 1 Code], [{0}$G_L Entry].[Global Dimension 2 Code]", AdministratieID.BedrijfsnaamDB, startPeriode.Value.AddDays(-1), startBoekjaar.Value);

                SqlCommand cmdSALDO = new SqlCommand(sqlSALDO, conn) { CommandTimeout = SQLTimeout };
                SqlDataReader drSALDO = cmdSALDO.ExecuteReader();
                {
                    string grootboeknr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving;
                    string opgemaaktGrootboeknr, opgemaakteOmschrijving, opgemaakteKostenplaatscode, opgemaakteKostenplaatsomschrijving;
                    string saldo;
                    while (drSALDO.Read())
                    {
                        grootboeknr = drSALDO[0].ToString().Trim();
                        omschrijving = drSALDO[1].ToString().Trim();
                        kostenplaatscode = drSALDO[2].ToString().Trim();
                        kostenplaatsomschrijving = drSALDO[3].ToString().Trim();
                        kostendragercode = drSALDO[4].ToString().Trim();
                        kostendrageromschrijving = drSALDO[5].ToString().Trim();

                        // Each of the four output texts is built from the same six raw values
                        // through a customer-specific format; the cost-carrier code and name reach
                        // the table only through these formats.
                        opgemaaktGrootboeknr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboeknr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                        opgemaakteOmschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboeknr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                        opgemaakteKostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboeknr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                        opgemaakteKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboeknr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, kostendragercode, kostendrageromschrijving);
                        
                        saldo = drSALDO[6].ToString();
                        decimal dBedrag = 0;
                        // The value was produced by ToString in the current culture, so parsing
                        // with that culture reads it back; a failure aborts the whole read.
                        if (!Decimal.TryParse(saldo, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out dBedrag))
                        {
                            throw new DBException(new Exception(String.Format("ongeldige conversie van bedrag: {0}", saldo)), "Saldo_Error");
                        }
                        // The sign chooses the column: a positive amount goes to Debet, a negative
                        // one to Credit as an absolute value, and the other column gets "0".
                        // Example: -1234.567 gives Debet "0" and Credit "1234.57"; zero gives "0"
                        // in both.
                        dt.Rows.Add(
                            opgemaaktGrootboeknr,
                            opgemaakteOmschrijving,
                            opgemaakteKostenplaatscode,
                            opgemaakteKostenplaatsomschrijving,
                            (dBedrag > 0 ? Math.Round(dBedrag, 2).ToString() : "0"),
                            (dBedrag < 0 ? (Math.Round(dBedrag, 2) * -1).ToString() : "0"));
                    }
                    // The reader must be closed before the next command on the same connection,
                    // since SqlConnection allows only one open reader unless multiple active
                    // result sets are enabled.
                    drSALDO.Close();

                    string grootboekrekeningNrCloseEnde = "";
                    // Selects the accounts that carry entries with the Close Income Statement
                    // source code, limited to Income_Balance 1 accounts, and keeps the highest
                    // number. With no match, MAX returns NULL, whose ToString is empty, so the
                    // next query filters on an empty account number.
                    sqlSALDO = String.Format("SELECT MAX([{0}$G_L Entry].[G_L Account No_]) FROM   [{0}$G_L Entry] WITH (NOLOCK) JOIN   [{0}$G_L Account] WITH (NOLOCK) ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] JOIN   [{0}$Source Code Setup] WITH (NOLOCK) ON [{0}$G_L Entry].[Source Code] = [{0}$Source Code Setup].[Close Income Statement] WHERE  [{0}$G_L Account].[Income_Balance] = 1", AdministratieID.BedrijfsnaamDB);

                    cmdSALDO = new SqlCommand(sqlSALDO, conn) { CommandTimeout = SQLTimeout };
                    drSALDO = cmdSALDO.ExecuteReader();
                    if (drSALDO.Read()) grootboekrekeningNrCloseEnde = drSALDO[0].ToString();
                    drSALDO.Close();

                    // This query sums only entries with a non-midnight time on the closing
                    // account. Its bound is the end of the day preceding the period start, as in
                    // the main query. The rows have no cost centre and are appended after the
                    // grouped rows.
                    sqlSALDO = String.Format(@"SELECT [{0}$G_L Entry].[G_L Account No_]        ,[{0}$G_L Account].[Name]        ,SUM([{0}$G_L Entry].Amount) FROM   [{0}$G_L Entry] WITH (NOLOCK) JOIN   [{0}$G_L Account] WITH (NOLOCK) ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] WHERE  [{0}$G_L Entry].[G_L Account No_] = @grootboeknr       AND [{0}$G_L Entry].[Posting Date] < DATEADD(day, 1, CONVERT(Datetime, '{1:yyyy-MM-dd}', 121))        AND DATEPART(hh, [{0}$G_L Entry].[Posting Date]) <> 0 GROUP BY [{0}$G_L Entry].[G_L Account No_], [{0}$G_L Account].[Name]", AdministratieID.BedrijfsnaamDB, startPeriode.Value.AddDays(-1));

                    cmdSALDO = new SqlCommand(sqlSALDO, conn) { CommandTimeout = SQLTimeout };
                    // The account number goes in as a parameter, while the company prefix and the
                    // date are formatted into the text.
                    cmdSALDO.Parameters.AddWithValue("@grootboeknr", grootboekrekeningNrCloseEnde);
                    drSALDO = cmdSALDO.ExecuteReader();

                    while (drSALDO.Read())
                    {
                        saldo = drSALDO[2].ToString();
                        decimal dBedrag = 0;
                        if (!Decimal.TryParse(saldo, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out dBedrag))
                        {
                            throw new DBException(new Exception(String.Format("ongeldige conversie van bedrag: {0}", saldo)), "Saldo_Error");
                        }
                        // These rows bypass the format settings, so the account number and name
                        // appear raw, and the cost-centre columns stay empty.
                        dt.Rows.Add(
                            drSALDO[0].ToString().Trim(),
                            drSALDO[1].ToString().Trim(),
                            "",
                            "",
                            (dBedrag > 0 ? Math.Round(dBedrag, 2).ToString() : "0"),
                            (dBedrag < 0 ? (Math.Round(dBedrag, 2) * -1).ToString() : "0"));
                    }
                    drSALDO.Close();
                }
            }
            return dt;
        }

        public override string Validate()
        {
            string error = null;

            // Returns a message key when no server is set; null means the settings pass.
            if (String.IsNullOrEmpty(Server)) error = "GeenMSDynamicsNavServer";

            return error;
        }

        private void GetAdministraties()
        {
            // Cleared first, so a failed scan leaves an empty list rather than stale companies.
            administraties.Clear();

            try
            {
                if (!String.IsNullOrEmpty(Server))
                {
                    // Administraties ophalen. 
                    using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        conn.Open();

                        // Run against master, sp_databases returns the name of each database on
                        // the server in its first column.
                        SqlCommand cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;

                        SqlDataReader dr = cmd.ExecuteReader();

                        List<string> dbs = new List<string>();

                        while (dr.Read())
                        {
                            string databaseNaam = dr[0].ToString();
                            // System databases are skipped because they hold no Company table.
                            if (!databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    string administratieNaam = String.Empty;
                                    string AdministratieNummer = String.Empty;
                                    // Company tabel uitlezen
                                    using (SqlConnection connCompany = new SqlConnection(GetConnectionString(Server, databaseNaam, Username, Password)))
                                    {
                                        if (connCompany.State == ConnectionState.Closed) connCompany.Open();

                                        SqlCommand cmdCompany = new SqlCommand("SELECT * FROM Company", connCompany) { CommandTimeout = SQLTimeout };
                                        SqlDataReader drCompany = cmdCompany.ExecuteReader();

                                        // A database is listed only after its Company query has
                                        // run, so databases where the open or the query fails are
                                        // left out; the catch below logs the error and the scan
                                        // continues with the next database.
                                        dbs.Add(databaseNaam);
                                        while (drCompany.Read())
                                        {
                                            administratieNaam = drCompany["Name"].ToString().Trim();
                                            try
                                            {
                                                // This column is read inside its own try, so
                                                // databases whose Company table lacks it still load
                                                // their companies.
                                                AdministratieNummer = drCompany["Relatienr_"].ToString().Trim();
                                            }
                                            catch
                                            {
                                            }
                                            var administratie = new MS_Dyn_Nav_Administatie
                                            {
                                                AdministratieNummer = AdministratieNummer,
                                                Bedrijfsnaam = administratieNaam,
                                                Database = databaseNaam
                                            };

                                            // The record's ToString is the text that Administratie
                                            // holds and that AdministratieID matches against.
                                            administraties.Add(administratie, administratie.ToString());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Write(ex);
                                }
                            }
                        }

                        // The form's database list is replaced with the databases whose Company
                        // query ran, including those with no companies.
                        formulier.Databases = dbs;
                    }
                }
            }
            catch (Exception ex)
            {
                // Formulier is passed as the owner and creates the form if needed; the error is
                // also logged, and the scan ends with whatever it collected.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // A default is chosen only when none is selected: the first company of the form's
            // current database, in dictionary enumeration order.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie)) Administratie = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value).FirstOrDefault();
        }

        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Null signals a missing server or database; callers either check for it first or fail
            // when the connection opens.
            if (String.IsNullOrEmpty(server) || String.IsNullOrEmpty(database)) return null;

            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.PersistSecurityInfo = true;
            // The credentials come from the Username and Password properties. SQL login is used
            // only when both are set; otherwise Windows integrated security applies.
            if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
            {
                builder.UserID = Username;
                builder.Password = Password;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }
            // The same SQLTimeout value limits connecting as well as every command.
            builder.ConnectTimeout = SQLTimeout;

            return builder.ConnectionString;
        }
    }
}
