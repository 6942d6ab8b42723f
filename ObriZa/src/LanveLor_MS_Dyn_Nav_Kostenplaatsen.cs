/*
 * Reads general-ledger balances from Microsoft Dynamics NAV databases on a SQL Server and returns
 * them per period as account and cost-centre rows. A settings form is created on first use and
 * supplies the credentials and the dimension code. Its events fill a dictionary with the company
 * administrations found across the server's databases. VoorbereidenInlezen must run before
 * Inlezen: it queries the selected company once and fills an account list, a cost-centre list and
 * the conversion records. Inlezen then filters and sums those in-memory lists for one period
 * without touching the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelveVik;
using ObriZa.Microsoft_Dynamics_Nav;
using System.Data.SqlClient;
using BelvaRix;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;
using ObriZa.Forms;
using ValbeVel;


namespace ObriZa
{
    public class LanveLor_MS_Dyn_Nav_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Maps each administration object to its display name. GetAdministraties fills it.
        /// AdministratieID and Administraties read it, and both keep only the entries of the
        /// current Database setting.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie_Kostenplaats, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie_Kostenplaats, string>();
        private FrmMS_Dyn_Nav_Kostenplaatsen formulier;

        /// <summary>
        /// Finds the administration whose display name equals the chosen Administratie within the
        /// current database. It returns null when none matches, for example before
        /// GetAdministraties has run.
        /// </summary>
        private MS_Dyn_Nav_Administatie_Kostenplaats AdministratieID
        {
            get {
                return (from admin in administraties where ((admin.Value.Equals(Administratie)) && (admin.Key.Database.Equals(Database))) select admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds the settings form on first use and reuses it until it is disposed. The dimension
        /// box offers two codes, and its text is taken from the chosen administration name: the
        /// text after the last '(' up to the first ')'. So "Shop (KOSTENPLAATS)" gives
        /// "KOSTENPLAATS", and a name without '(' is kept up to its first ')'.
        /// </summary>
        public override Form Formulier
        {
            get {
                if (formulier == null) {
                    formulier = new FrmMS_Dyn_Nav_Kostenplaatsen();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                    formulier.Diminsie.Items.Clear();
                    formulier.Diminsie.Items.Add("KOSTENPLAATS");
                    formulier.Diminsie.Items.Add("PRODUCTGROEP");
                    if (!string.IsNullOrEmpty(Administratie)) {
                        formulier.Diminsie.Text = Administratie.Split('(').Last().Split(')').First();
                    }
                }
                return formulier;
            }
        }

        void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Copies the form's credentials back before GetAdministraties runs, because its connection
        /// strings read Username and Password.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the field makes the next read of Formulier build a fresh form instead of
        /// returning a disposed one.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }


        #region Koppeling implementatie

        /// <summary>
        /// Throws with a user-facing message when no administration or no server is set. An empty
        /// Database still passes this check, and GetConnectionString then returns null.
        /// </summary>
        private string ConnectionString
        {
            get {
                if (string.IsNullOrEmpty(Administratie)) {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(Server)) {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                return GetConnectionString(Server, Database, Username, Password);
            }
        }

        private string Server
        {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Server; }
        }

        private string Database
        {
            get { return SettingsDBKoppeling.MS_Dyn_Nav_Database; }
        }

        public override bool Beschikbaar
        {
            // The package counts as available only when the licence list holds the BESTFRNAV
            // licence type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BESTFRNAV); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Returns the display names of the administrations in the current database, sorted, as a
        /// new list on each call.
        /// </summary>
        public override List<string> Administraties
        {
            get {
                var administraties = (from admin in this.administraties
                                      where (admin.Key.Database.Equals(Database))
                                      select admin.Value);
                return (from naam in administraties
                        orderby naam
                        select naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Navision LanveLor Group"; }
        }

        public override string PakketID
        {
            get { return "LanveLor_MS_Dyn_Nav"; }
        }


        /// <summary>
        /// Type is "R" when the Income_Balance column read "0" and "B" for any other value. Inlezen
        /// sums "B" accounts over all earlier years but "R" accounts only within the requested
        /// year.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr;
            public string Omschrijving;
            public string Type;
        }

        private class Kostenplaats
        {
            public string Code;
            public string Omschrijving;
        }

        /// <summary>
        /// Kostenplaatscode stays null for records from the first query, which carry account totals
        /// without a cost-centre split.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public string Kostenplaatscode;
            public decimal Saldo;
            public bool cumtotaal;
        }

        List<Rekening> rekeningschema = null;
        List<Kostenplaats> kostenplaatsen = null;
        List<Conversierecord> conversietabel = null;

        /// <summary>
        /// Rebuilds all three lists, so data prepared earlier is dropped. Both queries open their
        /// own connection and dereference AdministratieID, so an administration must be selected
        /// first.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            rekeningschema = new List<Rekening>();
            kostenplaatsen = new List<Kostenplaats>();
            conversietabel = new List<Conversierecord>();
            // start is the first day of its month and eind the last day of its month. start is the
            // lower bound of the second query and eind is the upper bound of both queries.
            var start = jaarstart + "-" + maandstart + "-01";
            var eind = jaartm + "-" + maandtm + "-" + DateTime.DaysInMonth(jaartm, maandtm);
            // The first query sums entries per year, month and account, from the very first entry
            // up to the end date, with no cost centre. It takes every entry of accounts with
            // Income_Balance 1, but only entries whose posting time has hour zero for the other
            // accounts. The company name becomes the table prefix: dots turn into underscores and
            // ']' is doubled so the name stays inside the bracket quoting.
            var sql = string.Format(
            "SELECT YEAR([{0}$G_L Entry].[Posting Date]), MONTH([{0}$G_L Entry].[Posting Date]), [{0}$G_L Account].[No_] AS [GrootboekNr], [{0}$G_L Account].[Name] AS [Omschrijving], [{0}$G_L Account].[Income_Balance], SUM([{0}$G_L Entry].[Amount]) AS [Saldo] FROM [{0}$G_L Entry] JOIN [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] WHERE [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1} 23:59:59', 121) AND ([{0}$G_L Account].[Income_Balance] = 1 OR DATEPART(hh, [{0}$G_L Entry].[Posting Date]) = 0) GROUP BY  YEAR([{0}$G_L Entry].[Posting Date]), MONTH([{0}$G_L Entry].[Posting Date]), [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], [{0}$G_L Account].[Income_Balance] ORDER BY  YEAR([{0}$G_L Entry].[Posting Date]), MONTH([{0}$G_L Entry].[Posting Date]), [{0}$G_L Account].[No_]",
                AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"), eind);

            using (var conn = new SqlConnection(ConnectionString)) {
                conn.Open();
                var cmd = new SqlCommand(sql, conn);
                cmd.CommandTimeout = SQLTimeout;
                var r = cmd.ExecuteReader();
                while (r.Read()) {
                    int jaar = 0;
                    int.TryParse(r[0].ToString(), out jaar);
                    int periode = 0;
                    int.TryParse(r[1].ToString(), out periode);
                    var rekeningnummer = r[2].ToString();
                    var omschrijving = r[3].ToString();
                    var type = r[4].ToString();
                    var saldo = r[5].ToString().ConvertTextToAmount();


                    // The first name seen for an account number is kept; later rows only add
                    // balances.
                    if (!(rekeningschema.Any(x => x.GrootboekNr == rekeningnummer))) {
                        rekeningschema.Add(
                            new Rekening() {
                                GrootboekNr = rekeningnummer,
                                Omschrijving = omschrijving,
                                Type = type == "0"?"R":"B"
                            }
                        );
                    }

                    // Zero sums are dropped, so an account can appear in rekeningschema without
                    // any conversion records.
                    if (saldo != 0) {
                        conversietabel.Add(
                            new Conversierecord() {
                                Jaar = jaar, Periode = periode, GrootboekNr = rekeningnummer, Saldo = saldo
                            }
                        );
                    }
                }

            }

            // The second query sums entries from start to eind per account and per value of the
            // dimension passed as @dimensie. It covers only accounts with Account Type 0 and
            // Income_Balance other than 1. The inner join on Ledger Entry Dimension keeps only
            // entries that carry that dimension, so entries without it appear only in the first
            // query's totals.
            sql = string.Format("SELECT YEAR([{0}$G_L Entry].[Posting Date]), MONTH([{0}$G_L Entry].[Posting Date]), [{0}$G_L Account].[No_] AS [GrootboekNr], [{0}$G_L Account].[Name] AS [Omschrijving], [{0}$G_L Account].[Income_Balance], PDD.[Dimension Value Code] AS Kostenplaatscode, DV.Name as [Kostenplaatsomschrijving], ISNULL(ROUND(SUM([{0}$G_L Entry].[Amount]), 2), 0.00) AS [Saldo] FROM [{0}$G_L Account] LEFT JOIN [{0}$G_L Entry] ON [{0}$G_L Account].[No_] = [{0}$G_L Entry].[G_L Account No_] AND [{0}$G_L Entry].[Posting Date] >= CONVERT(Datetime, '{1}', 121) AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{2} 23:59:59', 121) JOIN [{0}$Ledger Entry Dimension] PDD on [{0}$G_L Entry].[Entry No_] = PDD.[Entry No_] AND PDD.[Dimension Code]=@dimensie LEFT JOIN [{0}$Dimension Value] DV ON PDD.[Dimension Code] = DV.[Dimension Code] AND PDD.[Dimension Value Code] = DV.[Code] WHERE [{0}$G_L Account].[Account Type] = 0 AND [{0}$G_L Account].[Income_Balance] <> 1 AND DATEPART(hh, [{0}$G_L Entry].[Posting Date]) = 0 GROUP BY YEAR([{0}$G_L Entry].[Posting Date]), MONTH([{0}$G_L Entry].[Posting Date]), [{0}$G_L Account].[No_], [{0}$G_L Account].[Name], [{0}$G_L Account].[Income_Balance], PDD.[Dimension Value Code], DV.Name ORDER BY YEAR([{0}$G_L Entry].[Posting Date]), MONTH([{0}$G_L Entry].[Posting Date]), [{0}$G_L Account].[No_], PDD.[Dimension Value Code]", AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"), start, eind);

            using (var conn = new SqlConnection(ConnectionString)) {
                conn.Open();
                var cmd = new SqlCommand(sql, conn);
                cmd.CommandTimeout = SQLTimeout;
                // The dimension code was copied from the form's dimension box when the
                // administration was loaded; a null code is sent as an empty string.
                cmd.Parameters.AddWithValue("@dimensie", AdministratieID.Kostenplaats ?? string.Empty);
                var r = cmd.ExecuteReader();
                while (r.Read()) {
                    int jaar = 0;
                    int.TryParse(r[0].ToString(), out jaar);
                    int periode = 0;
                    int.TryParse(r[1].ToString(), out periode);
                    var rekeningnummer = r[2].ToString();
                    var omschrijving = r[3].ToString();
                    var type = r[4].ToString();
                    var Kostenplaatscode = r[5].ToString();
                    // When the left join finds no Dimension Value, the DBNull reads as an empty
                    // description.
                    string Kostenplaatsomschrijving = r[6].ToString();
                    var saldo = r[7].ToString().ConvertTextToAmount();


                    if (!(rekeningschema.Any(x => x.GrootboekNr == rekeningnummer))) {
                        rekeningschema.Add(
                            new Rekening() {
                                GrootboekNr = rekeningnummer,
                                Omschrijving = omschrijving,
                                Type = type == "0"?"R":"B"
                            }
                        );
                    }

                    // Cost centres are deduplicated by code, and the first description seen is
                    // kept.
                    if (!(kostenplaatsen.Any(x => x.Code == Kostenplaatscode))) {
                        kostenplaatsen.Add(
                            new Kostenplaats() {
                                Code = Kostenplaatscode,
                                Omschrijving = Kostenplaatsomschrijving
                            }
                        );
                    }                    

                    if (saldo != 0) {
                        conversietabel.Add(
                            new Conversierecord() {
                                Jaar = jaar, 
                                Periode = periode, 
                                GrootboekNr = rekeningnummer, 
                                Kostenplaatscode = Kostenplaatscode,
                                Saldo = saldo
                            }
                        );
                    }
                }
            }

        }
        

        /// <summary>
        /// Builds one output row per account and cost centre for the given period from the lists
        /// that VoorbereidenInlezen filled. Debet and Credit are text: a positive balance goes to
        /// Debet, and a zero or negative balance goes to Credit as its absolute value.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var uittabel = new DataTable();
            uittabel.Columns.AddRange(new[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // Joins each record to its account and cost centre; the account is always found
            // because both loops add the account before the record. Balance ("B") records count
            // when their year is earlier, or the same year with a period up to periode. Result
            // ("R") records count only in the same year, periods 1 to periode. For jaar Y and
            // periode 3, a "B" record of year Y-1 period 12 counts and an "R" one does not. Groups
            // are summed per account and cost centre and ordered by account, then by code.
            var data = (from x in
                (from r in conversietabel from x in rekeningschema.Where(j => j.GrootboekNr == r.GrootboekNr).DefaultIfEmpty() select new { x = r, y = x })
             from z in kostenplaatsen.Where(j => j.Code == x.x.Kostenplaatscode).DefaultIfEmpty()
             select new { t1 = x.x, t2 = x.y, t3 = z })
             .Where(s => 
                ((s.t2.Type == "B") && ((s.t1.Jaar < jaar) || (s.t1.Jaar == jaar && s.t1.Periode <= periode)))
                || ((s.t2.Type == "R") && (s.t1.Jaar == jaar && s.t1.Periode <= periode)))
             .GroupBy(s => new {
                    reknr = s.t1.GrootboekNr,
                    rekoms = s.t2.Omschrijving, 
                        kstpl = s.t1.Kostenplaatscode,
                        kstploms = s.t3 != null ? s.t3.Omschrijving : ""
                    }).OrderBy( g => g.Key.reknr).ThenBy( g => g.Key.kstpl)
                .Select(g => new {g.Key.reknr, g.Key.rekoms, g.Key.kstpl, g.Key.kstploms, Saldo = g.Sum(x => x.t1.Saldo)});

            foreach (var item in data) {
                var rekeningnummer = item.reknr;
                var omschrijving = item.rekoms;
                var Kostenplaatscode = item.kstpl;
                var Kostenplaatsomschrijving = item.kstploms;

                // Each output field is produced by its own template from KlantRelatie, with the
                // account number, account name, cost-centre code and cost-centre description
                // offered under codes a to d.
                var compArray = new List<Opmaakgegeven>();
                compArray.Add(new Opmaakgegeven() { Code = "a", Waarde = rekeningnummer });
                compArray.Add(new Opmaakgegeven() { Code = "b", Waarde = omschrijving });
                compArray.Add(new Opmaakgegeven() { Code = "c", Waarde = Kostenplaatscode });
                compArray.Add(new Opmaakgegeven() { Code = "d", Waarde = Kostenplaatsomschrijving });

                var newrekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, compArray);
                var newomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, compArray);
                var newKostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, compArray);
                var newKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, compArray);

                var saldo = item.Saldo;

                // The row without a cost centre holds the first query's total, so the same
                // account's cost-centre rows are subtracted to leave only the unassigned
                // remainder. For example, a total of 1000 with cost centres of 600 and 300 gives
                // 100 in Debet, and a remainder of -50 gives Debet "0" and Credit "50". Because
                // data is a deferred query, this sum runs the whole join again.
                if (string.IsNullOrEmpty(Kostenplaatscode)) {
                    var saldoToDeduct = (from x in data
                                         where (x.reknr == rekeningnummer) && (!string.IsNullOrEmpty(x.kstpl))
                                         select x.Saldo).Sum();
                    saldo = saldo - saldoToDeduct;
                }

                var debet = (saldo > 0 ? saldo.ToString() : "0");
                var credit = (saldo > 0 ? "0" : Math.Abs(saldo).ToString());

                // The test uses the group total before subtraction, so a row without a cost centre
                // whose remainder is zero is still written as "0" and "0".
                if (item.Saldo != 0) {
                    uittabel.Rows.Add(new object[] {
                        newrekeningnummer,
                        newomschrijving,
                        newKostenplaatscode,
                        newKostenplaatsomschrijving,
                        debet,
                        credit
                    });
                }
            }

            return uittabel;
        }

        /// <summary>
        /// Returns a message key when no server is configured and null otherwise.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            if (string.IsNullOrEmpty(Server)) {
                result = "GeenMSDynamicsNavServer";
            }
            return result;
        }


        /// <summary>
        /// Rebuilds the administration dictionary by listing the server's databases through master
        /// and reading each one's Company table. It reads and writes formulier, so the form must
        /// exist when this runs. A database whose Company query fails is logged and skipped. Any
        /// other failure shows a warning box and is logged, and whatever was gathered up to that
        /// point is kept.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try {
                if (!string.IsNullOrEmpty(Server)) {
                    using (var conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password))) {
                        conn.Open();
                        var cmd = new SqlCommand("sp_databases", conn);
                        cmd.CommandTimeout = SQLTimeout;
                        cmd.CommandType = CommandType.StoredProcedure;
                        var r = cmd.ExecuteReader();
                        List<string> databases = new List<string>();
                        while (r.Read()) {
                            var database = r[0].ToString();
                            // The four system databases are skipped.
                            if (!(
                            database.Equals("master", StringComparison.InvariantCultureIgnoreCase) 
                            || database.Equals("model", StringComparison.InvariantCultureIgnoreCase) 
                            || database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) 
                            || database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))) {
                                try {
                                    string naam = string.Empty;
                                    string kostenplaats = string.Empty;
                                    using (var temp = new SqlConnection(GetConnectionString(Server, database, Username, Password))) {
                                        if (temp.State == ConnectionState.Closed) {
                                            temp.Open();
                                        }
                                        var tempcmd = new SqlCommand("SELECT * FROM Company", temp);
                                        tempcmd.CommandTimeout = SQLTimeout;
                                        var tempr = tempcmd.ExecuteReader();
                                        // A database is passed to the form as soon as its Company
                                        // query runs, even if it returns no companies.
                                        databases.Add(database);
                                        while (tempr.Read()) {
                                            naam = tempr["Name"].ToString().Trim();
                                            // Each company becomes an administration that carries
                                            // the dimension code currently shown in the form, so a
                                            // changed code reaches the administrations only after
                                            // a reload.
                                            var admin = new MS_Dyn_Nav_Administatie_Kostenplaats()
                                            {
                                                Bedrijfsnaam = naam,
                                                Database = database,
                                                Kostenplaats = formulier.Diminsie.Text
                                            };
                                            // The value is the object's ToString(), which is the
                                            // text that Administratie is compared against.
                                            administraties.Add(admin, admin.ToString());
                                        }
                                    }
                                } catch (Exception ex) {
                                    Logger.Write(ex);
                                }
                            }
                        }
                        formulier.Databases = databases;
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }
            // Selects the first listed administration when none was chosen yet.
            if ((Administraties.Count > 0) && (string.IsNullOrEmpty(Administratie))) {
                Administratie = Administraties.First();
            }
        }

        /// <summary>
        /// Returns null when the server or database is missing. The credentials come from the
        /// Username and Password properties: SQL login when both are set, and Windows integrated
        /// security otherwise. PersistSecurityInfo keeps the password readable in the connection
        /// string after the connection opens, and the connect timeout equals SQLTimeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if ((string.IsNullOrEmpty(server))
                || (string.IsNullOrEmpty(database))) return null;
            
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            builder.PersistSecurityInfo = true;
            if (!string.IsNullOrEmpty(Username) && (!string.IsNullOrEmpty(Password))) {
                builder.UserID = Username;
                builder.Password = Password;
            } else {
                builder.IntegratedSecurity = true;
            }
            builder.ConnectTimeout = SQLTimeout;

            return builder.ConnectionString;
        }


        #endregion


    }
}
