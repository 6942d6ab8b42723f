/*
 * Connects to a Microsoft Dynamics AX SQL Server database and turns its general-ledger postings
 * into balances per account, cost centre and cost carrier, with separate debit and credit columns.
 * The settings form supplies the credentials and the cost-centre and cost-carrier choices.
 * Changing the settings rescans the server's databases for ledgers through GetAdministraties.
 * VoorbereidenInlezen must run before Inlezen: it reads the fiscal periods and the summed postings
 * of the selected ledger into private lists, and Inlezen then aggregates those lists for one
 * period without touching the database.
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
using ObriZa.Microsoft_Dynamics_Ax;

namespace ObriZa
{
    /// <summary>
    /// Package link for a Dynamics AX ledger. Its state lives in the three lists filled by
    /// VoorbereidenInlezen and in the administraties map filled by GetAdministraties.
    /// </summary>
    public class Renvivik_MS_Dyn_AX_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        #region Privates
        /// <summary>
        /// Fiscal periods read by VoorbereidenInlezen, in year order, each with a sequential period
        /// number within its year. The list is null until that method runs.
        /// </summary>
        private List<AxPeriode> AxPeriodes = null;
        /// <summary>
        /// One entry per main account number, holding the description from the first saldo row seen
        /// for that account.
        /// </summary>
        private List<AxRekening> AxRekeningen = null;
        /// <summary>
        /// Summed postings per account, cost centre, cost carrier, year and period, as read from
        /// the ledger. Inlezen aggregates these.
        /// </summary>
        private List<AxSaldo> AxSaldi = null;
        /// <summary>
        /// Every ledger found on the server, across all databases, mapped to its display text. The
        /// public lists filter it by the current Database.
        /// </summary>
        private Dictionary<MS_Dyn_Ax_Administatie, string> administraties = new Dictionary<MS_Dyn_Ax_Administatie, string>();

        /// <summary>
        /// Jaar comes from the fiscal year name. Periode is the position within that year, counted
        /// by VoorbereidenInlezen. Maand is the month column used to map postings back to a period.
        /// </summary>
        private class AxPeriode
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public DateTime BeginDatum { get; set; }
            public DateTime EindDatum { get; set; }
            public int Maand { get; set; }
        }

        private class AxRekening
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// Kostenplaats and Kostendrager hold dimension display values. They are empty where a
        /// posting lacks that dimension.
        /// </summary>
        private class AxSaldo
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Kostenplaats { get; set; }
            public string Kostendrager { get; set; }
            public decimal Saldo { get; set; }
        }

        /// <summary>
        /// Finds the ledger whose display text equals the selected Administratie within the current
        /// Database. FirstOrDefault yields null when nothing matches, for example before
        /// GetAdministraties has run.
        /// </summary>
        private MS_Dyn_Ax_Administatie AdministratieID { get { return (from admin in administraties where admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database) select admin.Key).FirstOrDefault(); } }
        #endregion Privates

        private FrmMS_Dyn_Ax_Kostendragers formulier;

        /// <summary>
        /// Builds the settings form on first access and caches it. The Disposed handler clears the
        /// cache, so the next access builds a fresh form filled with the current credentials.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new FrmMS_Dyn_Ax_Kostendragers();
                    this.formulier.Disposed += new System.EventHandler(this.formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    this.formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);

                    this.formulier.Gebruikersnaam = Username;
                    this.formulier.Wachtwoord = Password;
                    // The cost-centre choices map to dimension attribute names in the switch in
                    // VoorbereidenInlezen, so a new item needs a matching case there.
                    this.formulier.Kostenplaats.Items.Clear();
                    this.formulier.Kostenplaats.Items.Add("BUSINESS UNIT");
                    this.formulier.Kostenplaats.Items.Add("COST CENTER MEDEWERKER");
                    this.formulier.Kostenplaats.Items.Add("COST CENTER PROJECT");
                    this.formulier.Kostenplaats.Items.Add("ARTIKELGROEP");
                    this.formulier.Kostenplaats.Text = "BUSINESS UNIT";
                    this.formulier.Kostendrager.Items.Clear();
                    // The blank first item lets the user pick no cost carrier. The switch in
                    // VoorbereidenInlezen then leaves the carrier dimension name empty.
                    this.formulier.Kostendrager.Items.Add("");
                    this.formulier.Kostendrager.Items.Add("BUSINESS UNIT");
                    this.formulier.Kostendrager.Items.Add("COST CENTER MEDEWERKER");
                    this.formulier.Kostendrager.Items.Add("COST CENTER PROJECT");
                    this.formulier.Kostendrager.Items.Add("ARTIKELGROEP");
                }
                return this.formulier;
            }
        }

        /// <summary>
        /// Only the selected database changed. Because administraties already holds the ledgers of
        /// every database, listeners are just notified and Administraties refilters.
        /// </summary>
        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// The credentials must be copied before GetAdministraties runs, because the connection
        /// strings it builds read Username and Password.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, System.EventArgs e)
        {
            this.formulier = null;
        }

        #region Properties
        /// <summary>
        /// Throws with a Dutch user message when no ledger is selected or no server is configured.
        /// This makes every read in VoorbereidenInlezen fail before any connection is attempted.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");
                else if (String.IsNullOrEmpty(Server))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                else
                    return GetConnectionString(Server, Database, Username, Password);
            }
        }

        private string Server
        {
            get { return SettingsDBKoppeling.MS_Dyn_Ax_Server; }
        }

        private string Database
        {
            get { return SettingsDBKoppeling.MS_Dyn_Ax_Database; }
        }

        private string KostenplaatsKolom
        {
            get { return SettingsDBKoppeling.MS_Dyn_Ax_KostenplaatsKolom; }
        }


        /// <summary>
        /// Available only when the licence list contains the SYNDUSMSAX licence type.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SYNDUSMSAX));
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
        /// Display texts of the ledgers in the current Database, sorted alphabetically. The list is
        /// empty until GetAdministraties has filled the map.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                IEnumerable<string> s = from admin in administraties where admin.Key.Database.Equals(Database) select admin.Value;
                return (from naam in s orderby naam select naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Ax Renvivik";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Renvivik_MS_Dyn_Ax";
            }
        }
        #endregion Properties

        /// <summary>
        /// Reads all data for the run into memory in two steps: first the fiscal periods of the
        /// years jaarstart to jaartm, then the summed postings from the first day of jaarstart to
        /// the last day of jaartm. Existing lists are replaced, so each call starts clean. Both
        /// steps show the stack trace in a message box and rethrow as DBException, tagged with the
        /// step name.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            AxPeriodes = new List<AxPeriode>();
            AxRekeningen = new List<AxRekening>();
            AxSaldi = new List<AxSaldo>();
            DateTime begindatum;
            DateTime einddatum;

            #region Periodes

            string ledgerId = AdministratieID.Id;
            // Year names are compared as strings against the numeric bounds. Rows come ordered by
            // year name and then RECID, and the period counter below relies on that order.
            string periodeQuery = String.Format("SELECT T2.NAME, T1.STARTDATE, T1.ENDDATE, T1.MONTH " +
                                            "FROM FISCALCALENDARPERIOD T1 " +
                                            "JOIN FISCALCALENDARYEAR T2 ON T2.RECID = T1.FISCALCALENDARYEAR " +
                                            "JOIN LEDGER T3 ON T3.FISCALCALENDAR = T1.FISCALCALENDAR " + 
                                            "WHERE  T3.RECID = @ledger " +
                                            "AND T2.NAME >= '{0}' " +
                                            "AND T2.NAME <= '{1}' " +     
                                            "AND TYPE = 1 " + 
                                            "ORDER BY T2.NAME, T1.RECID ", jaarstart, jaartm);
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    SqlCommand cmd = new SqlCommand(periodeQuery, conn);
                    cmd.CommandTimeout = SQLTimeout;
                    cmd.Parameters.AddWithValue("@ledger", ledgerId);
                    SqlDataReader rdr = cmd.ExecuteReader();
                    // Period numbers restart at 1 whenever the year changes. Twelve rows for one
                    // year become periods 1 to 12, and the next year's first row becomes period 1
                    // again.
                    int prevJaar = 0;
                    int periode = 0;
                    while (rdr.Read())
                    {
                        // The fiscal year name must convert to an integer; otherwise the whole
                        // step fails as Bepalen_Periode.
                        int jaar = Convert.ToInt32(rdr[0]);
                        if (jaar != prevJaar) periode = 0;
                        periode++;

                        begindatum = Convert.ToDateTime(rdr[1]);
                        einddatum = Convert.ToDateTime(rdr[2]);
                        int mnd = Convert.ToInt32(rdr[3]);

                        AxPeriode p = new AxPeriode()
                              {
                                  Jaar = jaar,
                                  Periode = periode,
                                  BeginDatum = begindatum,
                                  EindDatum = einddatum,
                                  Maand = mnd
                              };
                        AxPeriodes.Add(p);
                        prevJaar = jaar;
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, ex.Message);
                throw new DBException(ex, "Bepalen_Periode");
            }

            #endregion Periodes

            #region Saldi
            string kostenplaatsKolom = "";
            // Reads the form field directly, so the form must have been created through Formulier
            // before this runs. BUSINESS UNIT, and any text not listed, falls to the default
            // A_Businessunit.
            switch (formulier.Kostenplaats.Text)
            {
                case "COST CENTER MEDEWERKER":
                    kostenplaatsKolom = "C_Costcenter_mw";
                    break;
                case "COST CENTER PROJECT":
                    kostenplaatsKolom = "K_Costcenter_proj";
                    break;
                case "ARTIKELGROEP":
                    kostenplaatsKolom = "I_Artikelgroep";
                    break;
                default:
                    kostenplaatsKolom = "A_Businessunit";
                    break;
            }

            string kostendrager = "";
            // Unlike the cost centre, this switch has no default: the blank choice leaves
            // kostendrager empty.
            switch (formulier.Kostendrager.Text)
            {
                case "BUSINESS UNIT":
                    kostendrager = "A_Businessunit";
                    break;
                case "COST CENTER MEDEWERKER":
                    kostendrager = "C_Costcenter_mw";
                    break;
                case "COST CENTER PROJECT":
                    kostendrager = "K_Costcenter_proj";
                    break;
                case "ARTIKELGROEP":
                    kostendrager = "I_Artikelgroep";
                    break;
            }

            // The date range runs from the first period read for jaarstart to the last period read
            // for jaartm. Both years therefore need at least one period in the ledger's calendar.
            begindatum = AxPeriodes.Where(x => x.Jaar == jaarstart).FirstOrDefault().BeginDatum;
            einddatum = AxPeriodes.Where(x => x.Jaar == jaartm).LastOrDefault().EindDatum;

            // Sums accounting-currency amounts per main account, cost-centre value, cost-carrier
            // value, fiscal year and month. Each entry is matched to the fiscal period whose date
            // range holds its accounting date. The two LEFT JOIN subqueries pick the display value
            // of the dimension attribute named by the parameters, so postings without that
            // dimension still count, with a null value. Format arguments are end then start,
            // matching upper bound {0} and lower bound {1}. The end bound is set to 23:59:59 so
            // the whole last day is included.
            string query = string.Format("SELECT T4.MAINACCOUNTID, T4.NAME, T10.DISPLAYVALUE, T11.DISPLAYVALUE, T6.NAME, T5.MONTH, SUM(T1.ACCOUNTINGCURRENCYAMOUNT) " +
                                         "FROM GENERALJOURNALACCOUNTENTRY T1 " +
                                         "JOIN GENERALJOURNALENTRY T2 ON T2.RECID = T1.GENERALJOURNALENTRY " +
                                         "JOIN DIMENSIONATTRIBUTEVALUECOMBINATION T3 ON T3.RECID = T1.LEDGERDIMENSION " +
                                         "JOIN MAINACCOUNT T4 ON T4.RECID = T3.MAINACCOUNT " +
                                         "JOIN LEDGER T9 ON T9.RECID = T2.LEDGER " +
                                         "JOIN FISCALCALENDARPERIOD T5 ON T5.PARTITION = T1.PARTITION AND T5.FISCALCALENDAR = T9.FISCALCALENDAR AND T2.ACCOUNTINGDATE >= T5.STARTDATE AND T2.ACCOUNTINGDATE <= T5.ENDDATE AND T5.TYPE = 1 " +
                                         "JOIN FISCALCALENDARYEAR T6 ON T6.RECID = T5.FISCALCALENDARYEAR " +
                                         "LEFT JOIN ( " +
                                         "SELECT T1.RECID, T6.DISPLAYVALUE " +
                                         "FROM GENERALJOURNALACCOUNTENTRY T1 " +
                                         "JOIN DIMENSIONATTRIBUTEVALUECOMBINATION T3 ON T3.RECID = T1.LEDGERDIMENSION " +
                                         "JOIN MAINACCOUNT T4 ON T4.RECID = T3.MAINACCOUNT " +
                                         "JOIN DIMENSIONATTRIBUTEVALUEGROUPCOMBINATION T5 ON T5.PARTITION = T1.PARTITION AND T5.DIMENSIONATTRIBUTEVALUECOMBINATION = T1.LEDGERDIMENSION " +
                                         "JOIN DIMENSIONATTRIBUTELEVELVALUE T6 ON T6.PARTITION = T1.PARTITION AND T6.DIMENSIONATTRIBUTEVALUEGROUP = T5.DIMENSIONATTRIBUTEVALUEGROUP " +
                                         "JOIN DIMENSIONATTRIBUTEVALUE T7 ON T7.RECID = T6.DIMENSIONATTRIBUTEVALUE " +
                                         "JOIN DIMENSIONATTRIBUTE T8 ON T8.RECID = T7.DIMENSIONATTRIBUTE AND T8.NAME = @kostenplaatsKolom " +
                                         ") T10 ON T10.RECID = T1.RECID " +
                                         "LEFT JOIN ( " +
                                         "SELECT T1.RECID, T6.DISPLAYVALUE " +
                                         "FROM GENERALJOURNALACCOUNTENTRY T1 " +
                                         "JOIN DIMENSIONATTRIBUTEVALUECOMBINATION T3 ON T3.RECID = T1.LEDGERDIMENSION " +
                                         "JOIN MAINACCOUNT T4 ON T4.RECID = T3.MAINACCOUNT " +
                                         "JOIN DIMENSIONATTRIBUTEVALUEGROUPCOMBINATION T5 ON T5.PARTITION = T1.PARTITION AND T5.DIMENSIONATTRIBUTEVALUECOMBINATION = T1.LEDGERDIMENSION " +
                                         "JOIN DIMENSIONATTRIBUTELEVELVALUE T6 ON T6.PARTITION = T1.PARTITION AND T6.DIMENSIONATTRIBUTEVALUEGROUP = T5.DIMENSIONATTRIBUTEVALUEGROUP " +
                                         "JOIN DIMENSIONATTRIBUTEVALUE T7 ON T7.RECID = T6.DIMENSIONATTRIBUTEVALUE " +
                                         "JOIN DIMENSIONATTRIBUTE T8 ON T8.RECID = T7.DIMENSIONATTRIBUTE AND T8.NAME = @kostendrager " +
                                         ") T11 ON T11.RECID = T1.RECID " +
                                         "WHERE T2.LEDGER = @ledger " +
                                         "AND T2.ACCOUNTINGDATE <= CONVERT(Datetime, '{0:yyyy-MM-dd} 23:59:59',121)  " +
                                         "AND T2.ACCOUNTINGDATE >= CONVERT(Datetime, '{1:yyyy-MM-dd} 00:00:00',121)  " +
                                         "AND T2.POSTINGLAYER = 0 " +
                                         "GROUP BY T4.MAINACCOUNTID, T4.NAME, T10.DISPLAYVALUE, T11.DISPLAYVALUE, T6.NAME, T5.MONTH " +
                                         "ORDER BY T4.MAINACCOUNTID, T10.DISPLAYVALUE, T11.DISPLAYVALUE, T6.NAME, T5.MONTH", einddatum, begindatum);

            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.CommandTimeout = SQLTimeout;
                    // Dimension names go in as parameters, while the dates above are formatted
                    // into the SQL text.
                    cmd.Parameters.AddWithValue("@ledger", ledgerId);
                    cmd.Parameters.AddWithValue("@kostenplaatsKolom", kostenplaatsKolom);
                    cmd.Parameters.AddWithValue("@kostendrager", kostendrager);
                    SqlDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        string grootboeknr = rdr[0].ToString();
                        string omschrijving = rdr[1].ToString();
                        // A null dimension value from a LEFT JOIN arrives as DBNull, and ToString
                        // turns it into an empty string.
                        string kostenplaats = rdr[2].ToString();
                        string drager = rdr[3].ToString();
                        int jaar = Convert.ToInt32(rdr[4]);
                        int mnd = Convert.ToInt32(rdr[5]);
                        // Translates the month back to the sequential period number counted
                        // earlier. In a fiscal year whose first period is month 7, a sum for month
                        // 7 becomes period 1.
                        int periode = AxPeriodes.Where(x => x.Jaar == jaar && x.Maand == mnd).FirstOrDefault().Periode;

                        decimal saldo = 0;
                        // TryParse leaves saldo at 0 if the summed value cannot be read. The value
                        // is printed and parsed with the same current culture.
                        decimal.TryParse(rdr[6].ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out saldo);

                        // Accounts are kept once per number. Because rows are ordered by account
                        // number, the description comes from the first row for that account.
                        AxRekening r = AxRekeningen.Where(x => x.GrootboekNr == grootboeknr).FirstOrDefault();

                        #region Groep 1
                        if (r == null)
                        {
                            r = new AxRekening()
                                    {
                                        GrootboekNr = grootboeknr,
                                        Omschrijving = omschrijving,
                                    };
                            AxRekeningen.Add(r);
                        }
                        #endregion Groep 1

                        AxSaldo s = new AxSaldo()
                            {
                                GrootboekNr = grootboeknr,
                                Kostenplaats = kostenplaats,
                                Kostendrager = drager,
                                Jaar = jaar,
                                Periode = periode,
                                Saldo = saldo
                            };
                        AxSaldi.Add(s);
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace, ex.Message);
                throw new DBException(ex, "Lezen_Saldi");
            }
            #endregion Saldi
        }

        /// <summary>
        /// Builds the result for one period from the in-memory lists, so VoorbereidenInlezen must
        /// have run for a range that includes jaar. Balances are year-to-date: every saldo of jaar
        /// with a period up to and including periode is summed per account, description, cost
        /// centre and carrier.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]
                                    {   
                                        new DataColumn("GrootboekNr", typeof(string)),
                                        new DataColumn("Omschrijving", typeof(string)),
                                        new DataColumn("Kostenplaatscode", typeof(string)),
                                        new DataColumn("Kostenplaatsomschrijving", typeof(string)), 
                                        new DataColumn("Debet", typeof(string)),
                                        new DataColumn("Credit", typeof(string))
                                    });

            // Each saldo joins exactly one account, since VoorbereidenInlezen keeps accounts
            // unique by number and adds one for every saldo row.
            var saldoquery = from a in
                          (from x in this.AxSaldi
                           join y in this.AxRekeningen on x.GrootboekNr equals y.GrootboekNr
                           where x.Jaar == jaar && x.Periode <= periode
                           select new { x, y }) 
                             group a.x by new { a.x.GrootboekNr, a.y.Omschrijving, a.x.Kostenplaats, a.x.Kostendrager } into g
                             select new { GrootboekNr = g.Key.GrootboekNr, Omschrijving = g.Key.Omschrijving, Kostenplaats = g.Key.Kostenplaats, Kostendrager = g.Key.Kostendrager, 
                                 Saldo = g.Sum(x => x.Saldo) };
        
            foreach (var s in saldoquery)
            {
                // Codes a, b, c and e expose the account number, description, cost centre and
                // carrier to the customer's format templates in KlantRelatie. Those templates
                // produce the four text columns.
                List<Opmaakgegeven> list = new List<Opmaakgegeven>();
                list.Add(new Opmaakgegeven { Code = "a", Waarde = s.GrootboekNr });
                list.Add(new Opmaakgegeven { Code = "b", Waarde = s.Omschrijving });
                list.Add(new Opmaakgegeven { Code = "c", Waarde = s.Kostenplaats });
                list.Add(new Opmaakgegeven { Code = "e", Waarde = s.Kostendrager });

                string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, list);
                string omschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, list);
                string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, list);
                string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, list);
                // The balance is rounded to two decimals with the default to-even rule, then
                // split. A positive balance goes to Debet; zero or negative goes to Credit as its
                // absolute value. For example, -12.345 rounds to -12.34 and gives Debet 0 and
                // Credit 12.34.
                decimal saldo = Math.Round(s.Saldo, 2);

                string debet = (saldo > 0) ? saldo.ToString() : "0";
                string credit = (saldo > 0) ? "0" : Math.Abs(saldo).ToString();

                // Amounts are written as strings in the current culture, matching the string-typed
                // columns.
                dt.Rows.Add(rekeningnummer, omschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
            }

            return dt;
        }

        /// <summary>
        /// Returns an error code when no server is configured, and null when the settings pass.
        /// </summary>
        public override string Validate()
        {
            string foutCode = null;
            if (String.IsNullOrEmpty(Server))
                foutCode = "GeenMSDynamicsAxServer";

            return foutCode;
        }

        /// <summary>
        /// Rebuilds administraties from scratch. It lists the server's databases through
        /// sp_databases on master, skips the four system databases and reads the LEDGER table of
        /// each remaining one. A failure inside one database is logged and the scan moves on; a
        /// failure reaching the server shows a warning and is logged. It is called from the
        /// settings handler, so the form field is set when Databases is assigned.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                // De master-database uitlezen.
                if (!string.IsNullOrEmpty(Server))
                {
                    // Requires Server; without it nothing is read and the map stays empty.
                    using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        conn.Open();
                        SqlCommand comm = new SqlCommand("sp_databases", conn);
                        comm.CommandTimeout = SQLTimeout;
                        comm.CommandType = CommandType.StoredProcedure;
                        SqlDataReader reader = comm.ExecuteReader();
                        List<string> databases = new List<string>();
                        while (reader.Read())
                        {
                            // Hierbij de systeemdatabases weglaten.
                            string database = reader[0].ToString();
                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                    && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                    && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                    && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    string recid = String.Empty;
                                    string bedrijfsnaam = String.Empty;
                                    string templateid = String.Empty;
                                    using (SqlConnection converConn = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                                    {
                                        if (converConn.State == ConnectionState.Closed)
                                        {
                                            converConn.Open();
                                        }

                                        SqlCommand converComm = null;

                                        SqlDataReader converReader = null;
                                        try
                                        {
                                            converComm = new SqlCommand("SELECT RECID, DESCRIPTION, '' FROM LEDGER", converConn);
                                            converComm.CommandTimeout = SQLTimeout;
                                            // If this query fails, the reader stays null. The Read
                                            // call below then throws, and the per-database catch
                                            // logs that exception.
                                            converReader = converComm.ExecuteReader();
                                        }
                                        catch
                                        {
                                            //geen table, ignore
                                        }


                                        // The database is listed before its ledgers are read, so
                                        // the form shows every non-system database that opens,
                                        // even one without ledgers.
                                        databases.Add(database);

                                        while (converReader.Read())
                                        {
                                            recid = converReader[0].ToString().Trim(); // eerste veld
                                            bedrijfsnaam = converReader[1].ToString().Trim(); // tweede veld
                                            templateid = converReader[2].ToString().Trim(); // derde veld

                                            MS_Dyn_Ax_Administatie administratie = new MS_Dyn_Ax_Administatie() { Id = recid, Bedrijfsnaam = bedrijfsnaam, RecId = templateid, Database = database };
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
                        formulier.Databases = databases;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Keeps an existing selection. Otherwise it picks the first ledger found in the
            // current Database, and the selection stays null if that database has none.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
                Administratie = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value).FirstOrDefault();
        }

        /// <summary>
        /// Returns null when the server or database is empty, so callers get no connection string
        /// rather than a partial one. When both a user name and a password are set, a SQL Server
        /// login is used; otherwise integrated Windows security is used. ConnectTimeout reuses the
        /// command timeout SQLTimeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }
            else
            {
                SqlConnectionStringBuilder sqlcsb = new SqlConnectionStringBuilder();
                sqlcsb.DataSource = server;
                sqlcsb.InitialCatalog = database;
                sqlcsb.PersistSecurityInfo = true;
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    sqlcsb.UserID = Username;
                    sqlcsb.Password = Password;
                }
                else
                    sqlcsb.IntegratedSecurity = true;
                sqlcsb.ConnectTimeout = SQLTimeout;
                return sqlcsb.ConnectionString;
            }
        }
    }
}
