/*
 * Connects to an accounting database on SQL Server and turns its general-journal entries into
 * per-account trial balances. A settings form supplies credentials, and changes to it scan the
 * server for databases with a LEDGER table, filling a map of ledgers to display names.
 * VoorbereidenInlezen must run before Inlezen: it loads a year range of fiscal periods, the ledger
 * accounts and the monthly totals into three lists that this instance keeps. Inlezen then only
 * queries those lists in memory and returns, per account, the balance accumulated from the start
 * of a year up to a given period, split into debit and credit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Ax;

namespace ObriZa
{
    public class Renvivik_MS_Dyn_AX : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Maps each ledger found on the server to the display name shown in the list; filled by
        /// GetAdministraties and filtered by the configured database wherever it is read.
        /// </summary>
        private Dictionary<MS_Dyn_Ax_Administatie, string> administraties = new Dictionary<MS_Dyn_Ax_Administatie, string>();

        /// <summary>
        /// Filled by VoorbereidenInlezen and read by Inlezen; they stay null until the first
        /// preparation, and each preparation replaces them with new lists.
        /// </summary>
        List<AxPeriode> AxPeriodes = null;
        List<AxRekening> AxRekeningen = null;
        List<AxSaldo> AxSaldi = null;

        MS_Dyn_Ax_Administatie AdministratieID
        {
            get
            {
                // Matches on both the display name and the configured database, so the same
                // display name in two databases cannot select the wrong ledger; yields null when
                // nothing matches.
                var gevonden = administraties.Where(admin => admin.Value.Equals(Administratie)).Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
                return gevonden;
            }
        }

        private FrmMS_Dyn_Ax formulier;
        public override Form Formulier
        {
            get
            {
                // Created lazily and reset to null on Disposed, so a closed form is rebuilt on the
                // next access with the current credentials copied in.
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Ax();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.OnDatabaseChanged += formulier_OnDatabaseChanged;

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied before the rescan because GetAdministraties builds its
            // connection strings from them.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    // Both checks run on every access, so any query attempted before a ledger and
                    // server are chosen fails with this message instead of a connection error.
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
            get { return SettingsDBKoppeling.MS_Dyn_Ax_Server; }
        }

        private string Database
        {
            get { return SettingsDBKoppeling.MS_Dyn_Ax_Database; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SYNDUSMSAX); }
        }

        public override bool? RequieresLogin
        {
            get
            {
                // Returns null rather than true or false.
                return null;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Only ledgers in the currently configured database are offered, sorted by display
                // name.
                var aantal = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);

                return aantal.OrderBy(naam => naam).ToList();                                                                                  
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Ax Renvivik"; }
        }

        public override string PakketID
        {
            get { return "Renvivik_MS_Dyn_Ax"; }
        }

        //Bepaal initieel welke rekeningen er bestaan en welke saldi er zijn.
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            DateTime beginDatum;
            DateTime eindDatum;

            AxPeriodes = new List<AxPeriode>();
            AxRekeningen = new List<AxRekening>();
            AxSaldi = new List<AxSaldo>();

            /*Bepalen periodes. Er moet hier rekenig worden gehouden met het openstellen van extra perioden,
           dus beter is te kijken naar de werkelijke periodes en de posteringen tijdens de perioden */

            var ledger = AdministratieID.Id;

            // The year names are compared as strings against the parameters, and only periods of
            // TYPE 1 are read; ordering by year and then RECID is what the period numbering below
            // relies on.
            string query = "SELECT T2.NAME, T1.STARTDATE, T1.ENDDATE, T1.MONTH FROM FISCALCALENDARPERIOD T1 " +
                                          "JOIN FISCALCALENDARYEAR T2 ON T2.RECID = T1.FISCALCALENDARYEAR " +
                                          "JOIN LEDGER T3 ON T3.FISCALCALENDAR = T1.FISCALCALENDAR " +
                                          "WHERE " +
                                          " T3.RECID = @ledger AND " +
                                          "T2.NAME >= @jaarstart AND " +
                                          "T2.NAME <= @jaartm AND " +
                                          "TYPE = 1 " +
                                          "ORDER BY T2.NAME, T1.RECID ";

            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    SqlCommand com = new SqlCommand(query, conn) { CommandTimeout = SQLTimeout };
                    com.Parameters.AddWithValue("@ledger", ledger);
                    com.Parameters.AddWithValue("@jaarstart", jaarstart.ToString());
                    com.Parameters.AddWithValue("@jaartm", jaartm.ToString());
                    SqlDataReader rdr = com.ExecuteReader();
                    int vorigjaar = 0;
                    int vp = 0;
                    while (rdr.Read())
                    {
                        var jaar = Convert.ToInt32(rdr[0]);
                        // Periods are numbered 1, 2, 3 within each year in RECID order, restarting
                        // when the year changes; for example twelve rows for 2020 followed by rows
                        // for 2021 give 2020 periods 1 to 12 and then 2021 period 1.
                        if (jaar != vorigjaar)
                        {
                            vp = 0;
                        }
                        vp++;
                        var beginperiodedatum = Convert.ToDateTime(rdr[1]);
                        var eindperiodedatum = Convert.ToDateTime(rdr[2]);
                        var maand = Convert.ToInt32(rdr[3]);

                        var periode = new AxPeriode
                        {
                            Jaar = jaar,
                            Periode = vp,
                            BeginDatum = beginperiodedatum,
                            EindDatum = eindperiodedatum,
                            Maand = maand
                        };

                        AxPeriodes.Add(periode);

                        vorigjaar = jaar;
                    }

                    conn.Close();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.StackTrace, E.Message);
                throw new DBException(E, "Bepalen_Periode");
            }

            // The reading range runs from the start of the first period of the start year to the
            // end of the last period of the end year; if a year has no periods, the default is
            // null and the property access throws.
            beginDatum = (from bd in AxPeriodes  where (bd.Jaar == jaarstart) select bd).FirstOrDefault().BeginDatum;            
            eindDatum = (from bd in AxPeriodes  where (bd.Jaar == jaartm) select bd).LastOrDefault().EindDatum;            
            
            //Bepalen grootboekrekeningen en saldi. 
            var q2 = "SELECT T4.MAINACCOUNTID, T4.NAME, T6.NAME, T5.MONTH, SUM(T1.ACCOUNTINGCURRENCYAMOUNT) FROM GENERALJOURNALACCOUNTENTRY T1 " +
                                    "JOIN GENERALJOURNALENTRY T2 ON T2.RECID = T1.GENERALJOURNALENTRY " +
                                    "JOIN DIMENSIONATTRIBUTEVALUECOMBINATION T3 ON T3.RECID = T1.LEDGERDIMENSION " +
                                    "JOIN MAINACCOUNT T4 ON T4.RECID = T3.MAINACCOUNT " +
                                    "JOIN FISCALCALENDARPERIOD T5 ON T5.PARTITION = T1.PARTITION AND T5.FISCALCALENDAR = (SELECT L.FISCALCALENDAR FROM LEDGER L WHERE L.RECID = T2.LEDGER) AND T2.ACCOUNTINGDATE >= T5.STARTDATE AND T2.ACCOUNTINGDATE <= T5.ENDDATE AND T5.TYPE = 1 " +
                                    "JOIN FISCALCALENDARYEAR T6 ON T6.RECID = T5.FISCALCALENDARYEAR " +
                                    "WHERE T2.LEDGER = @ledger AND T2.ACCOUNTINGDATE <= @einddatum AND T2.ACCOUNTINGDATE >= @begindatum AND T2.POSTINGLAYER = 0 " +
                                    "GROUP BY T4.MAINACCOUNTID, T4.NAME, T6.NAME, T5.MONTH ORDER BY T4.MAINACCOUNTID, T6.NAME, T5.MONTH";

            ledger = AdministratieID.Id;

            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();

                    SqlCommand com = new SqlCommand(q2, conn) { CommandTimeout = SQLTimeout };
                    com.Parameters.AddWithValue("@ledger", ledger);
                    // Pushes the end date to the last second of its day, e.g. 31-12-2021 becomes
                    // 31-12-2021 23:59:59, so entries carrying a time on the final day still
                    // count.
                    com.Parameters.AddWithValue("@einddatum", eindDatum.Date.AddDays(1).AddSeconds(-1));
                    com.Parameters.AddWithValue("@begindatum", beginDatum.Date);
                    SqlDataReader rdrSaldo = com.ExecuteReader();
                    while (rdrSaldo.Read())
                    {
                        var grootboeknr = rdrSaldo[0].ToString();
                        var omschrijving = rdrSaldo[1].ToString();
                        var jaar = Convert.ToInt32(rdrSaldo[2]);
                        var maand = Convert.ToInt32(rdrSaldo[3]);

                        // Converts the year and month of the totals row into the sequential period
                        // number built above, so saldi and periods share one numbering.
                        var periode = AxPeriodes.FirstOrDefault(p => p.Jaar == jaar && p.Maand == maand).Periode;

                        var saldo = new decimal(0);
                        // TryParse leaves saldo at 0 when the value cannot be read in the current
                        // culture, so such a row contributes zero instead of failing.
                        decimal.TryParse(rdrSaldo[4].ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out saldo);

                        // Each account number is stored once, keeping the name from its first row,
                        // while every monthly total becomes its own AxSaldo.
                        var rekening = AxRekeningen.FirstOrDefault(rk => rk.GrootboekNr == grootboeknr);
                        if (rekening == null)
                        {
                            rekening = new AxRekening
                            {
                                GrootboekNr = grootboeknr,
                                Omschrijving = omschrijving
                            };

                            AxRekeningen.Add(rekening);
                        }

                        var axsaldo = new AxSaldo
                        {
                            GrootboekNr = grootboeknr,
                            Jaar = jaar,
                            Periode = periode,
                            Saldo = saldo
                        };

                        AxSaldi.Add(axsaldo);
                    }

                    conn.Close();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.StackTrace, E.Message);
                throw new DBException(E, "Lezen_Saldi");
            }
        }

        /// <summary>
        /// Reads only the lists filled by VoorbereidenInlezen, so that method must have been called
        /// for a range containing this year.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), 
                                                            new DataColumn("Omschrijving", typeof(string)),
                                                            new DataColumn("Debet", typeof(string)),
                                                            new DataColumn("Credit", typeof(string)) });

            // Selecting every period up to and including the requested one makes the result a
            // year-to-date balance rather than the movement of a single period.
            var x = from a in AxSaldi
                    join b in AxRekeningen on a.GrootboekNr equals b.GrootboekNr
                    where (a.Jaar == jaar) && (a.Periode <= periode)
                    select new { a, b };

            var t = from a in x
                    group a.a by new { a.a.GrootboekNr, a.b.Omschrijving } into g
                    select new { g.Key.GrootboekNr, g.Key.Omschrijving, Saldo = g.Sum(s => s.Saldo) };

            foreach (var dr in t)
            {
                // Positive balances go to Debet and all others to Credit as an absolute value;
                // e.g. -150.456 rounds to -150.46 and gives Debet "0", Credit "150.46", while 0
                // gives "0" in both columns.
                var saldo = Math.Round(dr.Saldo, 2);

                // The amounts are written as strings with the current culture's formatting.
                var debet = saldo > 0 ? saldo.ToString() : "0";
                var credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                tabel.Rows.Add(dr.GrootboekNr, dr.Omschrijving, debet, credit);
            }

            return tabel;
        }

        public override string Validate()
        {
            string status = null;

            if (string.IsNullOrEmpty(Server))
            {
                // The returned text is a status key, not a message; null means the settings are
                // complete enough to connect.
                status = "GeenMSDynamicsAxServer";
            }

            return status;
        }

        private void GetAdministraties()
        {
            // The map is rebuilt from scratch on each call, so ledgers from a previous server or
            // credentials do not survive.
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(Server))
                {
                    using (SqlConnection myConn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        myConn.Open();
                        // Lists the server's databases through master; the four system databases
                        // are skipped below and each remaining one is probed for a LEDGER table.
                        SqlCommand myCommand = new SqlCommand("sp_databases", myConn) { CommandTimeout = SQLTimeout };
                        myCommand.CommandType = CommandType.StoredProcedure;
                        SqlDataReader myReader = myCommand.ExecuteReader();
                        var databases = new List<string>();

                        while (myReader.Read())
                        {
                            string database = myReader[0].ToString();

                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                                try
                                {
                                    string recId = string.Empty;
                                    string bedrijfsnaam = string.Empty;
                                    string appCode = string.Empty;

                                    using (SqlConnection conn = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                                    {

                                        if (conn.State == ConnectionState.Closed)
                                        {
                                            conn.Open();
                                        }

                                        SqlCommand myCommand2 = null;
                                        SqlDataReader myReader2 = null;
                                    
                                        // A database without a readable LEDGER table makes this
                                        // query fail; the empty catch leaves the reader null, so
                                        // the Read below throws and the per-database catch logs
                                        // it, after the database has already been added to the
                                        // list.
                                        try
                                        {
                                            myCommand2 = new SqlCommand("SELECT RECID, DESCRIPTION, '' FROM LEDGER", conn) { CommandTimeout = SQLTimeout };
                                            myReader2 = myCommand2.ExecuteReader();
                                        }
                                        catch
                                        {
                                    
                                        }

                                        // Every database that accepts a connection is listed on
                                        // the form, whether or not ledgers are then read from it.
                                        databases.Add(database);

                                        while (myReader2.Read())
                                        {
                                            recId = myReader2[0].ToString().Trim(); 
                                            bedrijfsnaam = myReader2[1].ToString().Trim();
                                            appCode = myReader2[2].ToString().Trim();

                                            // The ledger's RECID becomes Id, which the period and
                                            // balance queries filter on; the third column is an
                                            // empty literal in the query.
                                            var administratie = new MS_Dyn_Ax_Administatie
                                            {
                                                Id = recId,
                                                Bedrijfsnaam = bedrijfsnaam,
                                                RecId = appCode,
                                                Database = database
                                            };

                                            // The display text comes from the object's ToString,
                                            // and AdministratieID and Administraties look ledgers
                                            // up by that text.
                                            administraties.Add(administratie, administratie.ToString());
                                        }
                                    }
                                }
                                catch (Exception E)
                                {
                                    Logger.Write(E);
                                }
                        }

                        formulier.Databases = databases;
                    }
                }
            }
            catch (Exception E)
            {
                // Failures in connecting to master or listing databases are shown to the user and
                // logged; per-database failures above are only logged.
                MessageBox.Show(Formulier, E.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(E);
            }

            // When nothing is selected yet, the first ledger of the configured database becomes
            // the selection, or null if none of the found ledgers belongs to it.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value).FirstOrDefault();
            }
        }

        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Returns null instead of throwing when server or database is empty, so a missing
            // database setting only surfaces once the connection is opened.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }

            SqlConnectionStringBuilder sqlStringBuilder = new SqlConnectionStringBuilder();

            sqlStringBuilder.DataSource = server;
            sqlStringBuilder.InitialCatalog = database;
            sqlStringBuilder.PersistSecurityInfo = true;

            // SQL login is used only when both a user name and a password are set; otherwise the
            // connection uses integrated Windows security.
            if(!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password)){
                sqlStringBuilder.UserID = Username;
                sqlStringBuilder.Password = Password;
            }
            else
            {
                sqlStringBuilder.IntegratedSecurity = true;
            }
            sqlStringBuilder.ConnectTimeout = SQLTimeout;

            return sqlStringBuilder.ConnectionString;
        }

        /// <summary>
        /// One fiscal period: Periode is its 1-based position within Jaar, and Maand is the month
        /// value from the fiscal calendar, which the balance query is matched against.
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
        /// Net total of one account for one period of a year; Inlezen adds these up to get
        /// year-to-date balances.
        /// </summary>
        private class AxSaldo
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public decimal Saldo { get; set; }
        }
    }

}
