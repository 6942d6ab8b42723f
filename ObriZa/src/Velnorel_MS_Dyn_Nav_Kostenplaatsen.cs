/*
 * Reads general-ledger balances per account, cost center and cost unit for one period from the SQL
 * Server database of a Dynamics NAV installation, and offers a settings form for choosing the
 * company and the two dimension codes. GetAdministraties scans each database on the configured
 * server other than master, model, msdb and tempdb for a Company table and fills the shared
 * administraties dictionary, which Administraties, AdministratieID and the form's defaults all
 * depend on. Inlezen first works out the period's end date and the fiscal-year start from the
 * company's Accounting Period table, then sums ledger entries up to that end date in a second
 * query and splits each sum into debit and credit text. Credentials reach Username and Password
 * through the form's settings event, and GetConnectionString uses them for every connection.
 */
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
    public class Velnorel_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Maps each company found by GetAdministraties to its display string; the value is what
        /// the user picks as Administratie, so lookups go from that string back to the key. It is
        /// cleared and refilled on every GetAdministraties call.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie_Kostenplaats, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie_Kostenplaats, string>();

        /// <summary>
        /// Created lazily by Formulier and reset to null on dispose; while it exists, its two combo
        /// boxes supply the dimension codes instead of DimensieCode.
        /// </summary>
        private FrmMS_Dyn_Nav_Kostendragers formulier = null;
        /// <summary>
        /// Finds the entry whose display string matches the chosen Administratie within the
        /// configured Database; yields null when none matches, for example before GetAdministraties
        /// has run.
        /// </summary>
        private MS_Dyn_Nav_Administatie_Kostenplaats AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(this.Administratie) && admin.Key.Database.Equals(this.Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds the settings form on first access and returns that same instance until it is
        /// disposed. Both combo boxes get the same eight dimension codes, and their selection is
        /// taken from the text in the last parentheses of Administratie.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav_Kostendragers();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.OnDatabaseChanged += formulier_OnDatabaseChanged;

                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                    var dimensiesLijst = new List<string>();
                    dimensiesLijst.Add("ARTIKELGROEP");
                    dimensiesLijst.Add("BUDGETCODE");
                    dimensiesLijst.Add("CONTRACTNUMMER");
                    dimensiesLijst.Add("DOSSIER");
                    dimensiesLijst.Add("GRB");
                    dimensiesLijst.Add("KOSTENDRAGER");
                    dimensiesLijst.Add("KOSTENPLAATS");
                    dimensiesLijst.Add("PROJECT");
                    formulier.DiminsieKostenplaatsen.Items.Clear();
                    formulier.DiminsieKostenplaatsen.Items.AddRange(dimensiesLijst.ToArray());

                    formulier.DiminsieKostendragers.Items.Clear();
                    formulier.DiminsieKostendragers.Items.AddRange(dimensiesLijst.ToArray());

                    if (!String.IsNullOrEmpty(this.Administratie))
                    {
                        // For an Administratie like "Name (KOSTENPLAATS/PROJECT)" the text between
                        // the last '(' and the next ')' is "KOSTENPLAATS/PROJECT"; the part before
                        // the slash goes here, the part after it to the next line. Without a
                        // slash, First and Last return the same piece, so both boxes show the same
                        // code.
                        formulier.DiminsieKostenplaatsen.Text = this.Administratie.Split('(').Last().Split(')').First().Split('/').First();
                        formulier.DiminsieKostendragers.Text = this.Administratie.Split('(').Last().Split(')').First().Split('/').Last();
                    }
                    else
                    {
                        // With no administration chosen yet, both boxes start on the first code,
                        // ARTIKELGROEP.
                        formulier.DiminsieKostenplaatsen.SelectedIndex = 0;
                        formulier.DiminsieKostendragers.SelectedIndex = 0;
                    }
                }

                return this.formulier;
            }
        }

        /// <summary>
        /// Only notifies listeners; the dictionary holds companies of every database on the server,
        /// and Administraties filters it by the current Database setting on each read, so no rescan
        /// is done here.
        /// </summary>
        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            this.AdministratiesChanged();
        }

        /// <summary>
        /// Credentials are copied before the rescan because GetAdministraties connects with
        /// Username and Password; listeners are notified last so they see the new list.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;
            GetAdministraties();
            this.AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // The next Formulier access then builds a fresh form, and Inlezen and
            // GetAdministraties fall back to DimensieCode for the dimension codes.
            this.formulier = null;
        }

        /// <summary>
        /// Connection to the configured NAV database; it throws when no administration is chosen or
        /// no server is set, so Inlezen stops before any query runs.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");
                if (String.IsNullOrEmpty(Server))
                    throw new Exception("Er is geen Sql-server opgegeven");

                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        /// <summary>
        /// Server and Database come from the shared connection settings, not from the chosen
        /// administration; the company within the database is picked through AdministratieID.
        /// </summary>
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

        #region Koppelingspecifieke eigenschappen
        public override bool Beschikbaar
        {
            // Available only when the license list contains VOGELBNAV.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.VOGELBNAV); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Lists only companies in the configured Database, sorted by display string;
                // GetAdministraties takes the first of this list as the default choice.
                var adminslist = administraties.Where(admin => admin.Key.Database.Equals(this.Database)).Select(admin => admin.Value);
                return adminslist.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Navision Velnorel"; }
        }

        public override string PakketID
        {
            get { return "Velnorel_MS_Dyn_Nav"; }
        }
        #endregion

        #region Koppelingsfunctionaliteit
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // Every column holds text: four formatted descriptive values, then Debet and Credit,
            // each zero or positive.
            var result = new DataTable();
            result.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(String)), new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Kostenplaatscode", typeof(String)), new DataColumn("Kostenplaatsomschrijving", typeof(String)), new DataColumn("Debet", typeof(String)), new DataColumn("Credit", typeof(String)) });

            // Loads the companies on first use so AdministratieID can supply the table-name
            // prefix.
            if (administraties.Count == 0)
                GetAdministraties();

            // Period rows from the year before jaar through the year after are read, so both the
            // fiscal-year start preceding jaar and the period following the requested one fall in
            // range. The company's BedrijfsnaamDB is formatted in as the table-name prefix.
            var sqlPeriode = String.Format(@"SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);
            DateTime? periodeStart = null;
            DateTime? boekjaarStart = null;
            int periodeCount = 0;
            bool vorigeNewFiscalYearIsBoekjaarStart = false;
            // Despite its name, holds the starting date of the latest period row read.
            DateTime lastPeriodeEnd = DateTime.MinValue;
            try
            {
                using (var SqlConn = new SqlConnection(this.ConnectionString))
                {
                    SqlConn.Open();
                    using (var sqlCmdPeriode = new SqlCommand(sqlPeriode, SqlConn) { CommandTimeout = this.SQLTimeout })
                    {
                        SqlDataReader dR = sqlCmdPeriode.ExecuteReader();
                        // Counting starts at the row after one flagged New Fiscal Year when that
                        // row lies in jaar, and then continues over every later row. periodeStart
                        // takes the row whose count equals periode, which is the start of the
                        // period after the requested one. Example with monthly periods and
                        // 2024-01-01 flagged: row 2024-02-01 gets count 1, so periode 1 yields
                        // periodeStart 2024-02-01 and boekjaarStart 2024-01-01.
                        while (dR.Read())
                        {
                            lastPeriodeEnd = Convert.ToDateTime(dR[0]);
                            if (periodeCount > 0 || (vorigeNewFiscalYearIsBoekjaarStart && lastPeriodeEnd.Year == jaar))
                            {
                                periodeCount++;
                            }
                            if (periodeCount == periode)
                            {
                                periodeStart = lastPeriodeEnd;
                            }
                            // Stored after the checks above so that, on the next row, it describes
                            // the previous row.
                            vorigeNewFiscalYearIsBoekjaarStart = Convert.ToBoolean(dR[1]);
                            // Keeps the most recent fiscal-year start seen before counting began.
                            if (vorigeNewFiscalYearIsBoekjaarStart && periodeCount == 0)
                            {
                                boekjaarStart = lastPeriodeEnd;
                            }
                        }
                        SqlConn.Close();
                    }
                    // No row is found, for instance, for periode 12 when jaar+1 has no periods
                    // yet: the count stops at 11 with the last row 2024-12-01, and for monthly
                    // periods the next start is estimated as 2025-01-01 from the customer's period
                    // length.
                    if (!periodeStart.HasValue)
                    {
                        if (periodeCount > 0 && periodeCount == periode - 1)
                        {
                            switch (KlantRelatie.AantalPeriodes.Key)
                            {
                                case (int)PeriodeTypes.KWARTAAL:
                                    periodeStart = lastPeriodeEnd.AddMonths(3);
                                    break;
                                case (int)PeriodeTypes.MAND:
                                    periodeStart = lastPeriodeEnd.AddMonths(1);
                                    break;
                                case (int)PeriodeTypes.PER_4WEKEN:
                                    periodeStart = lastPeriodeEnd.AddDays(28);
                                    break;
                                default:
                                    periodeStart = DateTime.MinValue;
                                    break;
                            }
                        }
                        else
                        {
                            // Any other shortfall means the requested period is not in the table
                            // at all.
                            throw new DBException(new Exception(String.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                        }

                        if (!boekjaarStart.HasValue)
                        {
                            throw new DBException(new Exception(String.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure here, including the DBExceptions thrown above and the
                // missing-setting errors from ConnectionString, is wrapped again under
                // Bepalen_Periode.
                throw new DBException(ex, "Bepalen_Periode");
            }

            // Sums ledger entries per account and per value of the two chosen dimensions; the LEFT
            // JOINs keep entries lacking either dimension, with empty codes. The upper bound is
            // the day before periodeStart, the requested period's last day, up to 23:59:59.
            // Accounts with Income_Balance 1 get no lower bound and thus a cumulative balance,
            // while other accounts are summed from the fiscal-year start.
            var sqlSelect = String.Format(@"SELECT [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], PDD.[Dimension Value Code], DV.Name, PDD2.[Dimension Value Code], DV2.Name, ISNULL(ROUND(SUM([{0}$G_L Entry].[Amount]), 2), 0.00) FROM [{0}$G_L Entry] JOIN [{0}$G_L Account] ON [{0}$G_L Account].[No_] = [{0}$G_L Entry].[G_L Account No_] LEFT JOIN [{0}$Dimension Set Entry] PDD on [{0}$G_L Entry].[Dimension Set ID] = PDD.[Dimension Set ID] AND PDD.[Dimension Code] = @kostenplaats LEFT JOIN [{0}$Dimension Value] DV ON PDD.[Dimension Code] = DV.[Dimension Code] AND PDD.[Dimension Value Code] = DV.[Code] LEFT JOIN [{0}$Dimension Set Entry] PDD2 on [{0}$G_L Entry].[Dimension Set ID] = PDD2.[Dimension Set ID] AND PDD2.[Dimension Code] = @kostendrager LEFT JOIN [{0}$Dimension Value] DV2 ON PDD2.[Dimension Code] = DV2.[Dimension Code] AND PDD2.[Dimension Value Code] = DV2.[Code] WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], PDD.[Dimension Value Code], DV.Name, PDD2.[Dimension Value Code], DV2.Name ORDER BY [{0}$G_L Account].[No_], PDD.[Dimension Value Code], PDD2.[Dimension Value Code]", AdministratieID.BedrijfsnaamDB, periodeStart.Value.AddDays(-1), boekjaarStart.Value);

            using (var SqlConn = new SqlConnection(this.ConnectionString))
            {
                SqlConn.Open();

                using (var SqlCmd = new SqlCommand(sqlSelect, SqlConn) { CommandTimeout = this.SQLTimeout })
                {
                    // Uses the form's current choice when the form is open, otherwise the codes
                    // stored in the Administratie text.
                    SqlCmd.Parameters.AddWithValue("@kostenplaats", formulier != null ? formulier.DiminsieKostenplaatsen.Text : DimensieCode(true));
                    SqlCmd.Parameters.AddWithValue("@kostendrager", formulier != null ? formulier.DiminsieKostendragers.Text : DimensieCode(false));
                    SqlDataReader dR = SqlCmd.ExecuteReader();
                    while (dR.Read())
                    {
                        var rekening = dR[0].ToString().Trim();
                        var rekeningomschr = dR[1].ToString().Trim();
                        var kpl = dR[2].ToString().Trim();
                        var kplomschr = dR[3].ToString().Trim();
                        var kostendrag = dR[4].ToString().Trim();
                        var kostendragomschr = dR[5].ToString().Trim();

                        // The four output strings come from the six trimmed values through the
                        // customer's format settings; the cost unit values reach the result only
                        // through these formats.
                        string pRekening = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, rekening, rekeningomschr, kpl, kplomschr, kostendrag, kostendragomschr);
                        string pOmschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, rekening, rekeningomschr, kpl, kplomschr, kostendrag, kostendragomschr);
                        string pKostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, rekening, rekeningomschr, kpl, kplomschr, kostendrag, kostendragomschr);
                        string pKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, rekening, rekeningomschr, kpl, kplomschr, kostendrag, kostendragomschr);

                        // The value is turned into text and parsed back under the current culture,
                        // so both steps use the same separators.
                        var bedrag = dR[6].ToString();
                        var dBedrag = new decimal();
                        if (!Decimal.TryParse(bedrag, NumberStyles.Any, CultureInfo.CurrentCulture, out dBedrag))
                            throw new DBException(new Exception(String.Format("ongeldige conversie van bedrag: {0}", bedrag)), "Saldo_Error");

                        // Positive sums go to Debet and negative ones to Credit as positive
                        // numbers, the other column getting "0": -1234.57 gives Debet "0" and
                        // Credit "1234.57", and zero gives "0" in both.
                        result.Rows.Add(pRekening, pOmschrijving, pKostenplaatscode, pKostenplaatsomschrijving, dBedrag > 0 ? Math.Round(dBedrag, 2).ToString() : "0", dBedrag < 0 ? (Math.Round(dBedrag, 2) * -1).ToString() : "0");
                    }
                }
            }

            return result;
        }

        public override string Validate()
        {
            // Returns a message key when no server is configured and null when the setting is
            // present.
            string response = null;
            if (String.IsNullOrEmpty(Server))
                response = "GeenMSDynamicsNavServer";
            return response;
        }
        #endregion

        #region Pakketspecifieke methoden
        private void GetAdministraties()
        {
            // The dictionary is rebuilt from scratch; with no server configured it stays empty.
            this.administraties.Clear();
            try
            {
                if (!String.IsNullOrEmpty(this.Server))
                {
                    // Connects to master only to list the databases; each remaining database is
                    // then opened on its own connection.
                    using (SqlConnection SqlConn = new SqlConnection(GetConnectionString(this.Server, "master", this.Username, this.Password)))
                    {
                        SqlConn.Open();
                        using (SqlCommand SqlCmd = new SqlCommand("sp_databases", SqlConn) { CommandTimeout = this.SQLTimeout })
                        {
                            SqlCmd.CommandType = CommandType.StoredProcedure;

                            SqlDataReader dR = SqlCmd.ExecuteReader();
                            var databases = new List<string>();
                            while (dR.Read())
                            {
                                var dbNaam = dR[0].ToString();
                                if (!dbNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                    && !dbNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                    && !dbNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                    && !dbNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)
                                    )
                                {
                                    // Failures are handled per database: one that cannot be opened
                                    // or has no Company table is logged and skipped, and the scan
                                    // continues.
                                    try
                                    {
                                        var bedrijfsnaam = String.Empty;
                                        using (SqlConnection dbConn = new SqlConnection(GetConnectionString(this.Server, dbNaam, this.Username, this.Password)))
                                        {
                                            if (dbConn.State == ConnectionState.Closed)
                                                dbConn.Open();
                                            using (SqlCommand cmd = new SqlCommand("SELECT * FROM Company", dbConn) { CommandTimeout = this.SQLTimeout })
                                            {
                                                SqlDataReader readerBedrijfsnaam = cmd.ExecuteReader();

                                                // Added once the Company query succeeds, so a
                                                // database with an empty Company table still appears
                                                // in the form's database list but adds no
                                                // administrations.
                                                databases.Add(dbNaam);
                                                while (readerBedrijfsnaam.Read())
                                                {
                                                    bedrijfsnaam = readerBedrijfsnaam["Name"].ToString().Trim();
                                                    // Every company gets the dimension codes currently
                                                    // chosen in the form, or those of the selected
                                                    // administration when there is no form.
                                                    var admin = new MS_Dyn_Nav_Administatie_Kostenplaats { Bedrijfsnaam = bedrijfsnaam, Database = dbNaam, Kostenplaats = formulier != null ? formulier.DiminsieKostenplaatsen.Text : DimensieCode(true), Kostendrager = formulier != null ? formulier.DiminsieKostendragers.Text : DimensieCode(false) };
                                                    this.administraties.Add(admin, admin.ToString());
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                                    }
                                }
                            }
                            // The form's database list is refreshed only while the form exists.
                            if (this.formulier != null)
                                this.formulier.Databases = databases;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Passing Formulier as owner builds the form if it does not exist yet.
                MessageBox.Show(this.Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            // Runs even after a failure, choosing the first sorted company of the configured
            // database when none is selected.
            if (Administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
                Administratie = Administraties.First();
        }

        /// <summary>
        /// Reads a dimension code from the text in the last parentheses of the selected
        /// administration: the part before the slash or the part after it (empty when there is
        /// no slash, as ToString leaves out an empty cost unit).
        /// </summary>
        private string DimensieCode(bool kostenplaats)
        {
            var codes = this.Administratie.Split('(').Last().Split(')').First().Split('/');
            return kostenplaats ? codes[0] : (codes.Length > 1 ? codes[1] : string.Empty);
        }

        /// <summary>
        /// Returns null when server or database is empty. The login comes from the instance's
        /// Username and Password: with both set it uses a SQL login, otherwise Windows integrated
        /// security.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (String.IsNullOrEmpty(server) || String.IsNullOrEmpty(database))
                return null;
            else
            {
                var cs = new SqlConnectionStringBuilder();
                cs.DataSource = server;
                cs.InitialCatalog = database;
                cs.PersistSecurityInfo = true;
                if (!String.IsNullOrEmpty(this.Username) && !String.IsNullOrEmpty(this.Password))
                {
                    cs.UserID = this.Username;
                    cs.Password = this.Password;
                }
                else
                {
                    cs.IntegratedSecurity = true;
                }
                // The same SQLTimeout value serves as the connect timeout here and as the command
                // timeout on each query.
                cs.ConnectTimeout = this.SQLTimeout;
                return cs.ConnectionString;
            }
        }
        #endregion
    }
}
