/*
 * Reads general-ledger balances per cost center from a SQL Server database and returns them to the
 * base coupling as a DataTable. A settings form supplies the server credentials. When they change,
 * GetAdministraties lists the server's user databases in which a query on up_accounting_period
 * succeeds, and the chosen one becomes the catalog of ConnectionString. VoorbereidenInlezen must
 * run before Inlezen: it fills Periodetabel with the start and end dates of numbered periods,
 * which Inlezen uses to turn a period and a year into a date range. Inlezen then sums entries per
 * account and two dimension codes and splits each sum into debit and credit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Globalization;

namespace ObriZa
{
    public class Goliath_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Cached settings form. It is reset to null when the form is disposed, so the next read of
        /// Formulier builds a fresh one.
        /// </summary>
        private FrmMS_Dyn_Nav_Goliath formulier = null;
        public override Form Formulier
        {
            get
            {
                // The form is built lazily and seeded with the current credentials only at
                // creation, so later edits flow back only through formulier_OnSettingsChanged.
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav_Goliath();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the credentials from the form before validating, so Validate and
        /// GetAdministraties work with the new values. A non-empty result from Validate is passed
        /// as a key to Taalmodule together with PakketID, and the database list is not refreshed.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            string error = Validate();
            if (!String.IsNullOrEmpty(error))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, error), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Stays null until VoorbereidenInlezen runs. Inlezen calls Any on it directly, so calling
        /// Inlezen first throws.
        /// </summary>
        private List<Periodeitem> Periodetabel = null;

        /// <summary>
        /// Builds the connection for the selected administration. The check order means a missing
        /// administration is reported before a missing server.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");
                if (String.IsNullOrEmpty(DBServer))
                    throw new Exception("Er is geen Sql-server opgegeven");
                SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
                sb.DataSource = DBServer;
                // Maps the selected display value back to its database name. First throws if
                // Administratie is not among the listed values, for example after a refresh of the
                // list dropped it.
                sb.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                sb.PersistSecurityInfo = true;
                // SQL authentication is used only when both username and password are filled in.
                // Otherwise Windows integrated security is used, and a lone username is ignored.
                if (!String.IsNullOrEmpty(this.Username) && !String.IsNullOrEmpty(this.Password))
                {
                    sb.UserID = this.Username;
                    sb.Password = this.Password;
                }
                else sb.IntegratedSecurity = true;

                sb.ConnectTimeout = SQLTimeout;
                return sb.ConnectionString;
            }
        }

        private string DBServer
        {
            get { return SettingsDBKoppeling.NavGoliathSQLServer; }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        public override List<string> Administraties
        {
            get
            {
                // Exposes only the names, sorted alphabetically. Keys and values are the same
                // database name, because GetAdministraties adds each name as both.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Navision Goliath";
            }
        }

        public override string PakketID
        {
            get
            {
                return "MS_Dyn_Nav_Goliath_sql";
            }
        }

        public Goliath_MS_Dyn_Nav_Kostenplaatsen() { }
        public override bool Beschikbaar
        {
            get
            {
                // The coupling is offered only when the license list holds the GOLIATHNAV type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.GOLIATHNAV);
            }
        }

        /// <summary>
        /// The four range parameters are not used. The whole period table is always rebuilt from
        /// every row of up_accounting_period, and any exception is swallowed, which leaves the
        /// items added before the failure.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Style 112 turns each start date into yyyyMMdd text, matching the TryParseExact
            // format below.
            string sql = "SELECT CONVERT(VARCHAR, [starting date],112) FROM up_accounting_period ORDER BY [starting date]";
            
            Periodetabel = new List<Periodeitem>();
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(sql, conn){CommandTimeout = SQLTimeout};
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Until the first row is read, jaar stays 0. That value marks that no period
                    // is open yet, so the first row only opens period 1 and nothing is stored.
                    int jaar = 0;
                    int periode = 0;
                    DateTime start = DateTime.Now;
                    DateTime datum = DateTime.Now;
                    while (dr.Read())
                    {
                        datum = DateTime.Now;
                        // Each later row closes the open period: its end date is the day before
                        // this row's start date.
                        DateTime.TryParseExact(dr[0].ToString(), "yyyyMMdd", null, DateTimeStyles.None, out datum);
                        if (jaar != 0)
                        {
                            Periodeitem item = new Periodeitem();
                            item.Jaar = jaar;
                            item.Periode = periode;
                            item.Begindatum = start;
                            item.Einddatum = datum.AddDays(-1);
                            Periodetabel.Add(item);
                            start = datum;
                        }
                        else
                        {
                            start = DateTime.Now;
                            DateTime.TryParseExact(dr[0].ToString(), "yyyyMMdd", null, DateTimeStyles.None, out start);
                            // The first start date fixes the starting year. After that, years are
                            // counted in blocks of twelve periods and never read from the dates
                            // again.
                            jaar = start.Year;
                            periode = 0;
                        }
                        periode++;
                        // Example: with start dates 2023-01-01, 2023-02-01 and so on, the 13th row
                        // (2024-01-01) stores 2023 period 12 (2023-12-01 to 2023-12-31). periode
                        // then reaches 13 and wraps to 2024 period 1. A table beginning on
                        // 2022-07-01 would label July 2022 as 2022 period 1.
                        if (periode > 12)
                        {
                            jaar++;
                            periode = 1;
                        }
                    }

                    // The last start date has no next row, so the final item runs from its own
                    // start date up to the day before the same date one month later.
                    if (jaar != 0)
                    {
                        Periodeitem item = new Periodeitem();
                        item.Jaar = jaar;
                        item.Periode = periode;
                        item.Begindatum = start;
                        item.Einddatum = start.AddMonths(1).AddDays(-1);
                        Periodetabel.Add(item);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns six string columns per account and dimension pair with a non-zero balance. If
        /// the year has no period 1, or the requested period is missing, the matching date falls
        /// back to DateTime.Now.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] 
            { new DataColumn("GrootboekNr", typeof(string))
            , new DataColumn("Omschrijving", typeof(string)) 
            , new DataColumn("Kostenplaatscode", typeof(string))
            , new DataColumn("Kostenplaatsomschrijving", typeof(string))
            , new DataColumn("Debet", typeof(string))
            , new DataColumn("Credit", typeof(string))
            });
            DateTime beginDatum = DateTime.Now;
            // The range always starts at the first day of period 1 of the year, so the result
            // covers the year to date up to the end of the requested period.
            if (Periodetabel.Any(x => x.Jaar == jaar && x.Periode == 1))
                beginDatum = Periodetabel.Where(x => x.Jaar == jaar && x.Periode == 1).First().Begindatum;
            DateTime eindDatum = DateTime.Now;
            if (Periodetabel.Any(x => x.Jaar == jaar && x.Periode == periode))
                eindDatum = Periodetabel.Where(x => x.Jaar == jaar && x.Periode == periode).First().Einddatum;
            // Rows with income_balance = 1 include every entry up to the end date and get no
            // dimension values. Rows with income_balance = 0 count only from the begin date and
            // are joined to the CLIENT and PRODUCT dimension values. HAVING drops groups whose
            // debit minus credit is exactly zero.
            string sql = string.Format(@"SELECT t1.[g_l account no_], t2.name, t3.Code, t3.Name, t4.Code, t4.name, SUM(t1.[debit amount] - t1.[credit amount])
                FROM up_g_l_entry t1 
                JOIN up_g_l_account t2 ON t2.no_ = t1.[g_l account no_]
                LEFT JOIN up_dimension_value t3 ON t2.income_balance <> 1 AND t3.[dimension code] = 'CLIENT' and t3.Code = t1.[global dimension 1 code]
                LEFT JOIN up_dimension_value t4 ON t2.income_balance <> 1 and t4.[dimension code] = 'PRODUCT' and t4.Code = t1.[global dimension 2 code]
                WHERE (t2.income_balance = 1 OR (t2.income_balance = 0 AND t1.[posting date] >= CONVERT(DATETIME, '{0}', 120))) AND 
                    t1.[posting date] <= CONVERT(DATETIME, '{1}', 120)
                GROUP BY t1.[g_l account no_], t2.name, t3.Code, t3.Name, t4.Code, t4.Name
                HAVING SUM(t1.[debit amount] - t1.[credit amount]) <> 0
                ORDER BY t1.[g_l account no_], t3.Code, t4.Code", beginDatum.ToString("yyyy-MM-dd"), eindDatum.ToString("yyyy-MM-dd"));
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn){CommandTimeout = SQLTimeout};
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // All six fields are trimmed. Missing dimension values from the left joins
                    // become empty strings, because a DBNull turns into an empty string through
                    // ToString.
                    string grootboeknr = dr[0].ToString().Trim();
                    string grootboekomschrijving = dr[1].ToString().Trim();
                    string kp1nr = dr[2].ToString().Trim();
                    string kp1omschrijving = dr[3].ToString().Trim();
                    string kp2nr = dr[4].ToString().Trim();
                    string kp2omschrijving = dr[5].ToString().Trim();

                    // Each output column is built by BepaalWaardeViaOpmaak from the matching
                    // format setting of KlantRelatie, using the same six raw fields.
                    string rekeningnummeropmaakLanlerix = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakRekeningnummer, grootboeknr, grootboekomschrijving, kp1nr, kp1omschrijving, kp2nr, kp2omschrijving);
                    string rekeningomschrijvingopmaakLanlerix = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakRekeningomschrijving, grootboeknr, grootboekomschrijving, kp1nr, kp1omschrijving, kp2nr, kp2omschrijving);
                    string kostenplaatsopmaakLanlerix = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakKostenplaatscode, grootboeknr, grootboekomschrijving, kp1nr, kp1omschrijving, kp2nr, kp2omschrijving);
                    string kostenplaatsomschrijvingopmaakLanlerix = DataUtilities.BepaalWaardeViaOpmaak(this.KlantRelatie.OpmaakKostenplaatsomschrijving, grootboeknr, grootboekomschrijving, kp1nr, kp1omschrijving, kp2nr, kp2omschrijving);


                    decimal waarde = new decimal(0);
                    string amount = dr[6].ToString().Trim();
                    // The amount is parsed with the current culture. A value that fails to parse
                    // becomes 0, and the row is then skipped.
                    decimal.TryParse(amount, out waarde);
                    waarde = Math.Round(waarde, 2);
                    // Positive sums go to Debet and all others to Credit as an absolute value.
                    // Example: -125.456 rounds to -125.46, giving Debet "0" and Credit "125.46".
                    string debet = waarde > 0 ? waarde.ToString() : "0";
                    string credit = waarde > 0 ? "0" : Math.Abs(waarde).ToString();

                    // Rounding can turn a tiny non-zero sum from SQL, such as 0.004, into 0. Such
                    // rows are left out even though HAVING let them through.
                    if (waarde != 0)
                    {
                        tabel.Rows.Add(rekeningnummeropmaakLanlerix, rekeningomschrijvingopmaakLanlerix, kostenplaatsopmaakLanlerix, kostenplaatsomschrijvingopmaakLanlerix, debet, credit);
                    }
                }
            }
            return tabel;
        }

        /// <summary>
        /// Only checks that a server is configured. It returns a message key rather than display
        /// text, or null when the setting is valid.
        /// </summary>
        public override string Validate()
        {
            string fout = null;
            if (String.IsNullOrEmpty(this.DBServer))
            {
                fout = "GeenMS_Dyn_Nav_GoliathServerOpgegeven";
            }
            return fout;
        }

        /// <summary>
        /// Rebuilds the list of databases from scratch. It uses one connection to master for
        /// sp_databases and a second builder whose catalog is switched to each candidate database.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!String.IsNullOrEmpty(this.DBServer))
                {
                    SqlConnectionStringBuilder sb_master = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
                    sb_master.DataSource = DBServer;
                    sb_master.InitialCatalog = "master";
                    sb_master.PersistSecurityInfo = true;
                    sb.DataSource = DBServer;
                    sb.PersistSecurityInfo = true;
                    if (!String.IsNullOrEmpty(this.Username) && !String.IsNullOrEmpty(this.Password))
                    {
                        sb_master.UserID = this.Username;
                        sb_master.Password = this.Password;
                        sb.UserID = this.Username;
                        sb.Password = this.Password;
                    }
                    else
                    {
                        sb_master.IntegratedSecurity = true;
                        sb.IntegratedSecurity = true;
                    }

                    sb_master.ConnectTimeout = SQLTimeout;
                    sb.ConnectTimeout = SQLTimeout;

                    using (SqlConnection conn_master = new SqlConnection(sb_master.ConnectionString))
                    {
                        conn_master.Open();
                        SqlCommand cmd = new SqlCommand("sp_databases", conn_master){CommandTimeout = SQLTimeout};
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        SqlDataReader dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            string naam = dr[0].ToString();
                            // The four system databases are skipped by a case-insensitive name
                            // comparison.
                            if (!(naam.Equals("master", StringComparison.InvariantCultureIgnoreCase) || naam.Equals("model", StringComparison.InvariantCultureIgnoreCase) || 
                                naam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) || naam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                try
                                {
                                    sb.InitialCatalog = naam;
                                    using (SqlConnection conn = new SqlConnection(sb.ConnectionString))
                                    {
                                        if (conn.State == ConnectionState.Closed)
                                        {
                                            conn.Open();
                                        }
                                        // COUNT(*) always returns one row, so a database is listed
                                        // exactly when this query succeeds. A database without the
                                        // table, or one that cannot be opened, throws here, is
                                        // logged, and is skipped.
                                        SqlCommand cmdPeriodetabel = new SqlCommand("SELECT COUNT(*) FROM up_accounting_period", conn){CommandTimeout = SQLTimeout};
                                        SqlDataReader drPeriodetabel = cmdPeriodetabel.ExecuteReader();
                                        if (drPeriodetabel.Read())
                                            administraties.Add(naam, naam);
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
                // A failure on the master connection shows a warning owned by Formulier, which
                // creates the form if it is not open. Databases found before the failure stay in
                // the list.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }
            // Picks a default only when nothing is selected yet. It takes the first value the
            // dictionary enumerates, which need not match the first entry of the sorted
            // Administraties list.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }

        /// <summary>
        /// One accounting period: the year and number assigned by VoorbereidenInlezen and its
        /// inclusive start and end dates.
        /// </summary>
        private class Periodeitem
        {
            private int jaar; private int periode; private DateTime begindatum; private DateTime einddatum;
            public int Jaar { get { return jaar; } set { jaar = value; } }
            public int Periode { get { return periode; } set { periode = value; } }
            public DateTime Begindatum { get { return begindatum; } set { begindatum = value; } }
            public DateTime Einddatum { get { return einddatum; } set { einddatum = value; } }
        }
        
    }
}
