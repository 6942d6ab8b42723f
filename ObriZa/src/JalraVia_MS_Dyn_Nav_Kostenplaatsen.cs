/*
 * Reads general-ledger balances per account and cost-centre dimension from a Microsoft Dynamics
 * NAV database on SQL Server. It returns them as a table of formatted rows with separate debit and
 * credit columns. A settings form, created on demand, supplies the credentials and the chosen
 * database and company; its events reload the list of administrations, which GetAdministraties
 * builds by scanning every non-system database on the server for its companies and their 'DIV'
 * dimension values. AdministratieID finds the chosen administration again by its display text, and
 * that lookup only works while the form exists. Inlezen first works out the period's end date and
 * the fiscal-year start from the company's accounting-period table, then sums ledger entries
 * between those dates.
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
using ObriZa.Microsoft_Dynamics_Nav;
using BelvaRix;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class JalraVia_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Null until Formulier is first read, and null again after the form is disposed;
        /// AdministratieID, Administraties and the event handlers depend on it.
        /// </summary>
        private FrmMS_Dyn_Nav_BL formulier;
        /// <summary>
        /// Every known administration, keyed by its object with its display text as value.
        /// GetAdministraties fills it, and every reader filters it by the configured database and
        /// the company (Group) chosen on the form.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administratie_BL, string> administraties = new Dictionary<MS_Dyn_Nav_Administratie_BL, string>();


        protected MS_Dyn_Nav_Administratie_BL AdministratieID
        {
            get
            {
                // Returns null while no form is open. Otherwise it matches the selected display
                // text, the configured database and the form's company; when several entries share
                // all three, the first in dictionary order wins.
                return formulier == null
                    ? null
                    : administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database) && admin.Key.Bedrijfsnaam.Equals(formulier.Group)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // Created lazily so the handlers are attached once per form instance; after
                // disposal the next read builds and wires a new form.
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav_BL();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.OnGroupChanged += formulier_OnGroupChanged;
                    formulier.OnDatabaseChanged += formulier_DatabaseChanged;
                    // Prefills the stored credentials; they flow back only through
                    // formulier_OnSettingsChanged.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        void formulier_DatabaseChanged(object sender, System.EventArgs e)
        {
            LaadGroepen();
        }

        /// <summary>
        /// Fills the form's company list with the distinct company names found in the configured
        /// database. It reads administraties, so it shows nothing new until GetAdministraties has
        /// run.
        /// </summary>
        private void LaadGroepen()
        {
            IEnumerable<string> groepen = administraties
                .Where(admin => admin.Key.Database.Equals(Database))
                .Select(admin => admin.Key.Bedrijfsnaam);

            // The InvariantCulture comparer is case-sensitive, so names that differ only in case
            // stay separate entries.
            formulier.Groups = groepen.Distinct(StringComparer.InvariantCulture).ToList();
        }

        private void formulier_OnGroupChanged(object sender, System.EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Order matters here. Credentials are copied first because GetAdministraties connects with
        /// them, and the company list is rebuilt from the freshly loaded administraties before
        /// listeners are told the set changed.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, System.EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            LaadGroepen();
            AdministratiesChanged();
        }


        void formulier_Disposed(object sender, System.EventArgs e)
        {
            // Drops the reference so Formulier creates a new form instead of returning a disposed
            // one.
            formulier = null;
        }

        /// <summary>
        /// Throws rather than returning a partial string: an administration must be selected and a
        /// server configured. The database comes from the settings, not from the selected
        /// administration.
        /// </summary>
        protected string ConnectionString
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

        protected string Server
        {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Server; }
        }

        private string Database
        {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Database; }
        }

        public override bool Beschikbaar
        {
            // Available only when the licence list holds the BAKLOGNAV type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.BAKLOGNAV); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            get
            {
                if (formulier == null)
                {
                    return new List<string>();
                }
                else
                {
                    // Same filter as AdministratieID without the name match. The list is sorted,
                    // so the default picked at the end of GetAdministraties is the alphabetically
                    // lowest entry.
                    var list = administraties.Where(admin => admin.Key.Database.Equals(Database) && admin.Key.Bedrijfsnaam.Equals(formulier.Group)).Select(admin => admin.Value);
                    return list.OrderBy(naam => naam).ToList();
                }
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics Nav JalraVia"; }
        }

        public override string PakketID
        {
            get { return "MS_Dyn_Nav_JalraVia"; }
        }
 

        /// <summary>
        /// Produces one row per combination of account, cost centre and cost carrier, with the
        /// balance split into Debet and Credit strings. The carrier only feeds the formatting
        /// templates. Needs an open form with a selected administration, because AdministratieID is
        /// read for both queries.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[]
                                {
                                    new DataColumn("GrootboekNr", typeof(string)),
                                    new DataColumn("Omschrijving", typeof(string)),
                                    new DataColumn("Kostenplaatscode", typeof(string)),
                                    new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                    new DataColumn("Debet", typeof(string)),
                                    new DataColumn("Credit", typeof(string))
                                });


            // The company name becomes the NAV table prefix: dots turn into underscores, and ']'
            // is doubled so the name stays inside the brackets. Rows from one calendar year on
            // each side of jaar are read in date order, which the counting loop below relies on.
            String sqlQuery = String.Format(
@"SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"), jaar - 1, jaar + 1);

            DateTime? startPeriode = null;
            DateTime? startBoekjaar = null;
            Int32 periodeVolgNummer = 0;
            Boolean isBoekjaarStart = false;
            DateTime prevDate = DateTime.MinValue;

            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();

                    SqlCommand command = new SqlCommand(sqlQuery, connection) { CommandTimeout = SQLTimeout };
                    SqlDataReader reader = command.ExecuteReader();

                    // Counting starts at the first row in year jaar that follows a row flagged as
                    // a new fiscal year; when tested, isBoekjaarStart still holds the previous
                    // row's flag. Row n then begins the period after period n, so its date minus
                    // one day is the last day of period n. Example: monthly periods, fiscal year
                    // starting 1 Jan 2023, jaar 2023, periode 3. Here 1 Feb gets 1 and 1 Apr gets
                    // 3, which gives an end date of 31 Mar 2023.
                    while (reader.Read())
                    {
                        prevDate = Convert.ToDateTime(reader[0]);

                        if (periodeVolgNummer > 0 || (isBoekjaarStart && prevDate.Year == jaar))
                        {
                            periodeVolgNummer++;
                        }

                        if (periodeVolgNummer == periode)
                        {
                            startPeriode = prevDate;
                        }

                        isBoekjaarStart = Convert.ToBoolean(reader[1]);

                        // Each flagged row seen before counting starts overwrites startBoekjaar,
                        // so the last fiscal-year start before the counted periods is kept; flags
                        // after counting has begun are ignored.
                        if (isBoekjaarStart && periodeVolgNummer == 0)
                        {
                            startBoekjaar = prevDate;
                        }
                    }

                    connection.Close();
                }

                // If the table stops right after the last period's start, the counter ends at
                // periode - 1 and the next start is extrapolated from the last row's date by the
                // customer's period type. Example: monthly periods, last row on 1 Dec 2023,
                // periode 12. This gives 1 Jan 2024 and an end date of 31 Dec 2023.
                if (startPeriode == null)
                {
                    if (periodeVolgNummer > 0 && periodeVolgNummer == periode - 1)
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                startPeriode = prevDate.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                startPeriode = prevDate.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                startPeriode = prevDate.AddDays(28);
                                break;
                            default:
                                startPeriode = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        // Any other miss means the period cannot be placed, including a table with
                        // no fiscal-year flag ahead of year jaar.
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }

                    if(startBoekjaar == null)
                    {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex)
            {
                // Everything raised while reading periods, including the DBExceptions thrown
                // above, leaves wrapped in a DBException tagged "Bepalen_Periode".
                throw new DBException(ex, "Bepalen_Periode");
            }
            

            // Sums entries per account with Account Type 0, per KPL and KDR dimension value, up to
            // the day before startPeriode at 23:59:59. Accounts with Income_Balance 1 take every
            // entry up to that bound, because their lower-bound CASE compares the date with
            // itself; the others start at startBoekjaar. The LEFT JOINs keep accounts without
            // entries, which then get a zero balance and empty dimension columns.
            sqlQuery = string.Format(@"SELECT  [{0}$G_L Account].No_ AS GrootboekNr, 
        [{0}$G_L Account] .Name AS Omschrijving, 
        DSE_KPL.[Dimension Value Code] as Kostenplaatscode, 
        DV_KPL.Name as KostenplaatsOmschrijving, 
      	 DSE_KDR.[Dimension Value Code] as Kostendragercode, 
        DV_KDR.Name as KostendragerOmschrijving, 
        ISNULL(SUM(E.Amount), 0.00) AS Saldo 
      FROM [{0}$G_L Account]  
      LEFT JOIN [{0}$G_L Entry] E ON  
        [{0}$G_L Account].[No_] = E.[G_L Account No_] 
        AND E.[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN E.[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END 
        AND E.[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) 
      LEFT JOIN [{0}$Dimension Set Entry] DSE_DIV ON E.[Dimension Set ID] = DSE_DIV.[Dimension Set ID] 
        AND DSE_DIV.[Dimension Code] = 'DIV' AND DSE_DIV.[Dimension Value Code] = @DivisionCode 
 
      --Kostenplaats 
      LEFT JOIN [{0}$Dimension Set Entry] DSE_KPL ON E.[Dimension Set ID] = DSE_KPL.[Dimension Set ID] 
        AND DSE_KPL.[Dimension Code] = 'KPL' 
      LEFT JOIN [{0}$Dimension Value] DV_KPL ON DSE_KPL.[Dimension Value Code] = DV_KPL.[Code] 
        AND DV_KPL.[Dimension Code] = 'KPL' 
 
      --Kostendrager 
      LEFT JOIN [{0}$Dimension Set Entry] DSE_KDR ON E.[Dimension Set ID] = DSE_KDR.[Dimension Set ID] 
        AND DSE_KDR.[Dimension Code] = 'KDR' 
      LEFT JOIN [{0}$Dimension Value] DV_KDR ON DSE_KDR.[Dimension Value Code] = DV_KDR.[Code] 
        AND DV_KDR.[Dimension Code] = 'KDR' 
 
      WHERE [{0}$G_L Account].[Account Type] = 0 
      GROUP BY [{0}$G_L Account].No_,  [{0}$G_L Account].Name,  
        DSE_KPL.[Dimension Value Code] , DV_KPL.Name, 
        DSE_KDR.[Dimension Value Code], DV_KDR.Name 
      ORDER BY  [{0}$G_L Account].No_, 
        DSE_KPL.[Dimension Value Code], 
        DSE_KDR.[Dimension Value Code]"
                , AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]")
                , startPeriode.Value.AddDays(-1)
                , startBoekjaar.Value
                );

            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();

                SqlCommand command = new SqlCommand(sqlQuery, connection) { CommandTimeout = SQLTimeout };
                // A null DivisionCode is passed as DBNull.Value, which SqlClient needs in order to
                // send SQL NULL.
                command.Parameters.AddWithValue("@DivisionCode", (object)AdministratieID.DivisionCode ?? DBNull.Value);
                SqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // The sum is read as text and parsed back with the current culture, the same
                    // culture its ToString used. An unparsable value stops the whole read with a
                    // "Saldo_Error" DBException.
                    string xSaldo = reader[6].ToString();
                    decimal saldo = 0;
                    if (!decimal.TryParse(xSaldo, NumberStyles.Any, CultureInfo.CurrentCulture, out saldo))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", xSaldo)), "Saldo_Error");
                    }

                    string grootboek = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    string kostenplaats = reader[2].ToString().Trim();
                    string kpOmschrijving = reader[3].ToString().Trim();
                    string kostendrager = reader[4].ToString().Trim();
                    string kdOmschrijving = reader[5].ToString().Trim();
                    
                    // Each output column comes from DataUtilities.BepaalWaardeViaOpmaak applied to
                    // a KlantRelatie template. It receives all six trimmed values, including the
                    // cost-carrier code and name, which have no column of their own.
                    string opmaakGrootboek = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboek, omschrijving, kostenplaats, kpOmschrijving, kostendrager, kdOmschrijving);
                    string opmaakrekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboek, omschrijving, kostenplaats, kpOmschrijving, kostendrager, kdOmschrijving);
                    string opmaakKostenplaats = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboek, omschrijving, kostenplaats, kpOmschrijving, kostendrager, kdOmschrijving);
                    string opmaakKpOmschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboek, omschrijving, kostenplaats, kpOmschrijving, kostendrager, kdOmschrijving);
                    
                    // A positive balance goes to Debet, and a negative one goes to Credit as a
                    // positive number. Both are rounded to two decimals and formatted with the
                    // current culture. Example: -125.456 gives Debet "0" and Credit 125.46; a zero
                    // balance gives "0" in both.
                    tabel.Rows.Add(opmaakGrootboek, 
                                   opmaakrekeningomschrijving, 
                                   opmaakKostenplaats, 
                                   opmaakKpOmschrijving,
                                   saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
                                   saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0"
                                   );
                }
            }

            return tabel;
        }

        /// <summary>
        /// Returns the message key "GeenMSDynamicsNavServer" when no server is configured,
        /// otherwise null; only the server setting is checked.
        /// </summary>
        public override string Validate()
        {
            string ret = null;

            if (string.IsNullOrEmpty(Server))
            {
                ret = "GeenMSDynamicsNavServer";
            }

            return ret;
        }

        /// <summary>
        /// Rebuilds administraties from scratch. It lists databases on master through sp_databases
        /// and, for each non-system database, adds one entry per company and 'DIV' dimension value
        /// pair; companies without DIV values give no entry. A failure in one database or company
        /// is logged and skipped, while a failure at the outer level is shown to the user and
        /// logged. The form must exist, because formulier.Databases is set.
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared before the server check, so an empty server leaves the list empty.
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(Server))
                {
                    using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        conn.Open();
                        SqlCommand command = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        SqlDataReader reader = command.ExecuteReader();
                        List<string> databases = new List<string>();

                        while (reader.Read())
                        {
                            string databaseName = reader[0].ToString();
                            // System databases are skipped, compared case-insensitively.
                            if (!databaseName.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                 && !databaseName.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                 && !databaseName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                 && !databaseName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    string naam = string.Empty;
                                    string relatienr = string.Empty;
                                    using (SqlConnection compConn = new SqlConnection(GetConnectionString(Server, databaseName, Username, Password)))
                                    {

                                        if (compConn.State == ConnectionState.Closed)
                                        {
                                            compConn.Open();
                                        }

                                        SqlCommand compCommand = new SqlCommand("SELECT * FROM Company", compConn) { CommandTimeout = SQLTimeout };
                                        SqlDataReader compReader = compCommand.ExecuteReader();
                                        // A database is listed only after its Company query has
                                        // run, so databases without a readable Company table do
                                        // not appear on the form.
                                        databases.Add(databaseName);

                                        while (compReader.Read())
                                        {
                                            naam = compReader["Name"].ToString().Trim();
                                            try
                                            {
                                                // The column is read inside its own try, so a
                                                // missing Relatienr_ column does not skip the
                                                // company.
                                                relatienr = compReader["Relatienr_"].ToString().Trim();
                                            }
                                            catch
                                            {                                        
                                                //niet bij elke administratie gevuld
                                            }
                                            try
                                            {
                                                // A second connection is needed because compReader
                                                // keeps compConn busy; without MARS, one
                                                // SqlConnection cannot run another command while a
                                                // reader is open.
                                                using (SqlConnection conn2 = new SqlConnection(GetConnectionString(Server, databaseName, Username, Password)))
                                                {

                                                    if (conn2.State == ConnectionState.Closed)
                                                    {
                                                        conn2.Open();
                                                    }

                                                    string sqlQuery = string.Format(@"SELECT  DV_DIV.[Code] AS DivisionCode, 
        DV_DIV.Name as Division 
FROM [{0}$Dimension Value] DV_DIV 
WHERE DV_DIV.[Dimension Code] = 'DIV'",
                                                                           naam.Replace(".", "_").Replace("]", "]]")
                                                                           );

                                                    SqlCommand comd = new SqlCommand(sqlQuery, conn2) { CommandTimeout = SQLTimeout};
                                                    SqlDataReader read = comd.ExecuteReader();
                                                    while (read.Read())
                                                    {
                                                        MS_Dyn_Nav_Administratie_BL admin = new MS_Dyn_Nav_Administratie_BL()
                                                        {
                                                            AdministratieNummer = relatienr,
                                                            Bedrijfsnaam = naam,
                                                            Database = databaseName,
                                                            DivisionCode = read[0].ToString(),
                                                            DivisionName = read[1].ToString(),
                                                        };

                                                        // AdministratieID and Administraties match the
                                                        // user's selection against this ToString text.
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
                                }
                                catch (Exception ex)
                                {
                                    Logger.Write(ex);
                                }
                            }
                        }

                        formulier.Databases = databases;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reading Formulier here creates a form if none exists, so the dialog has an
                // owner.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // When no administration has been chosen yet, the first listed entry becomes the
            // default, so a connection string can be built.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
        }

        /// <summary>
        /// Returns null when server or database is empty. Credentials come from the Username and
        /// Password properties: SQL authentication when both are set, otherwise Windows integrated
        /// security. ConnectTimeout reuses SQLTimeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }

            SqlConnectionStringBuilder connbuilder = new SqlConnectionStringBuilder();
            connbuilder.DataSource = server;
            connbuilder.InitialCatalog = database;
            // PersistSecurityInfo keeps the password readable in the connection's ConnectionString
            // after the connection is opened.
            connbuilder.PersistSecurityInfo = true;

            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                connbuilder.UserID = Username;
                connbuilder.Password = Password;
            }
            else
            {
                connbuilder.IntegratedSecurity = true;
            }


            connbuilder.ConnectTimeout = SQLTimeout;

            return connbuilder.ConnectionString;
        }
    }
}
