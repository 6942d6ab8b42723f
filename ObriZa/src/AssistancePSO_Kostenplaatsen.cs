/*
 * Reads balances per ledger account and cost centre from an Assistance PSO database on SQL Server,
 * and offers the companies found on that server as selectable administrations. The settings form
 * is created on demand and passes username and password back. A settings change rescans every
 * non-system database for a BEDRYF table and stores each company as a key mapped to its display
 * text. Inlezen resolves the selected name and the configured database back to that key, filters
 * its query by the company number and splits each signed balance into Debet and Credit text
 * columns.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;

#endregion

namespace ObriZa
{
    public class AssistancePSO_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        #region Recordvarianten
        /// <summary>
        /// Matches on both display text and configured database, so an identical company name in
        /// another database is not picked; yields null when no entry matches.
        /// </summary>
        private Assistance_PSO.AssistancePsoAdministratie AdministratieID
        {
            get { return administraties.Where(admin => (admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database))).Select(admin => admin.Key).FirstOrDefault(); }
        }

        /// <summary>
        /// Holds companies from all scanned databases, each keyed by its record and mapped to the
        /// record's ToString() text; GetAdministraties clears and refills it.
        /// </summary>
        private Dictionary<Assistance_PSO.AssistancePsoAdministratie, string> administraties = new Dictionary<Assistance_PSO.AssistancePsoAdministratie, string>();


        #endregion

        #region Overrides

        private FrmAssitancePSO formulier;
        /// <summary>
        /// Built on first access and reused until disposed; the credentials are copied into the
        /// form only at creation, and later changes flow back through OnSettingsChanged.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAssitancePSO();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.OnDatabaseChanged += formulier_OnDatabaseChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;

                }
                return formulier;
            }
        }

        /// <summary>
        /// Does not rescan: the dictionary already holds companies of every database, and
        /// Administraties filters them by the newly configured Database.
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Order matters: the credentials must be copied before GetAdministraties, whose connection
        /// strings read Username and Password, and the list must be rebuilt before listeners are
        /// told it changed.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the field makes the next Formulier access build a new form instead of returning
        /// the disposed one.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Both checks throw before a connection string is built; Inlezen catches these and wraps
        /// them as Inlezen_Error.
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
        private string Server => SettingsDBKoppeling.Assistance_PSO_Server;
        private string Database => SettingsDBKoppeling.Assistance_PSO_Database;
        /// <summary>
        /// True when the licence list contains either the package-specific type or the all-packages
        /// type.
        /// </summary>
        public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBASSPSO || t == SettingsDBKoppeling.LicentieType.DBALLES);
        public override bool? RequieresLogin => null;
        public override List<string> Administraties
        {
            get
            {
                // Only companies of the configured database, sorted by display text, so switching
                // Database changes this list without a rescan.
                var a = from admin in administraties where admin.Key.Database.Equals(Database) select admin.Value;
                return a.OrderBy(naam => naam).ToList();
            }
        }
        public override string FinancieelPakket => "Assistance PSO";
        public override string PakketID => "Assistance_PSO";

        public override DataTable Inlezen(int periode, int jaar)
        {
            var r = new DataTable();
            r.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // AdministratieID is null when the selected name is not listed for the current
            // database; the user is then asked to select one, before any connection is opened.
            if (AdministratieID == null)
                throw new Exception("Selecteer eerst een administratie");
            // Read once and sent as the @bedryf parameter; the query compares it against RTRIM of
            // the BEDRYF column.
            var administratieNummer = AdministratieID.AdministratieNummer;
            // B unions three sets: movements of year jaar for periods 0 to periode from JOURNAAL,
            // opening balances of balance-sheet accounts (WINST_BAL 'B') from earlier years, and
            // the same-year movements from JOU_AFGESLOTEN. Empty cost-centre codes become NULL so
            // they group together. The outer query sums per account and cost centre as Beginsaldo
            // + debet - credit; for example periode 3 takes periods 0 to 3 only. jaar fills {0}
            // and periode {1}.
            string sql = string.Format(@"SELECT DISTINCT B.rek_numm, 
     GB.rek_naam, 
     B.ckostplts, 
     KOSTPLTS.omschr, 
     SUM(Beginsaldo) + SUM(B.debet)-SUM(B.credit) as Saldo 
FROM( 
   SELECT	GRTBOEK.REK_NUMM 
       , CASE JOURNAAL.CKOSTPLTS WHEN '' THEN NULL ELSE JOURNAAL.CKOSTPLTS END AS CKOSTPLTS 
       , 0 AS Beginsaldo 
       , SUM(CASE WHEN (JOURNAAL.PERIODE BETWEEN 0 AND {1}) AND (JOURNAAL.BOEKJAAR = {0}) THEN (JOURNAAL.DEBET) ELSE (0.00) END) AS debet 
       , SUM(CASE WHEN (JOURNAAL.PERIODE BETWEEN 0 AND {1}) AND (JOURNAAL.BOEKJAAR = {0}) THEN (JOURNAAL.CREDIT) ELSE (0.00) END) AS credit 
   FROM GRTBOEK 
       LEFT OUTER JOIN JOURNAAL ON GRTBOEK.REK_NUMM = JOURNAAL.REK_NUMM AND GRTBOEK.BEDRYF = JOURNAAL.BEDRYF 
       LEFT OUTER JOIN KOSTPLTS ON LTRIM(JOURNAAL.CKOSTPLTS) = LTRIM(KOSTPLTS.CKOSTPLTS) AND JOURNAAL.BEDRYF = KOSTPLTS.BEDRYF 
   WHERE PERIODE >= 0 
       AND PERIODE <= {1} 
       AND BOEKJAAR = {0} 
       AND RTRIM(JOURNAAL.BEDRYF)= @bedryf 
   GROUP BY GRTBOEK.REK_NUMM, GRTBOEK.REK_NAAM, GRTBOEK.WINST_BAL, JOURNAAL.CKOSTPLTS, KOSTPLTS.OMSCHR 
   
   UNION ALL
   
   SELECT	JOURNAAL.REK_NUMM 
      , CASE JOURNAAL.CKOSTPLTS WHEN '' THEN NULL ELSE JOURNAAL.CKOSTPLTS END AS CKOSTPLTS 
      , SUM(JOURNAAL.DEBET) - SUM(JOURNAAL.CREDIT) as Beginsaldo 
      , 0.00 as debet 
      , 0.00 as credit 
   FROM JOURNAAL 
      LEFT OUTER JOIN GRTBOEK ON JOURNAAL.REK_NUMM = GRTBOEK.REK_NUMM AND GRTBOEK.BEDRYF = JOURNAAL.BEDRYF 
   WHERE GRTBOEK.WINST_BAL='B' 
      AND JOURNAAL.BOEKJAAR < {0} 
      AND RTRIM(JOURNAAL.BEDRYF)=@bedryf 
   GROUP BY JOURNAAL.REK_NUMM, JOURNAAL.CKOSTPLTS 
   
   UNION ALL
   
   SELECT	GRTBOEK.REK_NUMM 
       , CASE JOU_AFGESLOTEN.CKOSTPLTS WHEN '' THEN NULL ELSE JOU_AFGESLOTEN.CKOSTPLTS END AS CKOSTPLTS 
       , 0 AS Beginsaldo 
       , SUM(CASE WHEN (JOU_AFGESLOTEN.PERIODE BETWEEN 0 AND {1}) AND (JOU_AFGESLOTEN.BOEKJAAR = {0}) THEN (JOU_AFGESLOTEN.DEBET) ELSE (0.00) END) AS debet 
       , SUM(CASE WHEN (JOU_AFGESLOTEN.PERIODE BETWEEN 0 AND {1}) AND (JOU_AFGESLOTEN.BOEKJAAR = {0}) THEN (JOU_AFGESLOTEN.CREDIT) ELSE (0.00) END) AS credit 
   FROM GRTBOEK 
       LEFT OUTER JOIN JOU_AFGESLOTEN ON GRTBOEK.REK_NUMM = JOU_AFGESLOTEN.REK_NUMM AND GRTBOEK.BEDRYF = JOU_AFGESLOTEN.BEDRYF 
       LEFT OUTER JOIN KOSTPLTS ON LTRIM(JOU_AFGESLOTEN.CKOSTPLTS) = LTRIM(KOSTPLTS.CKOSTPLTS) AND JOU_AFGESLOTEN.BEDRYF = KOSTPLTS.BEDRYF 
   WHERE PERIODE >= 0 
       AND PERIODE <= {1} 
       AND BOEKJAAR = {0} 
       AND RTRIM(JOU_AFGESLOTEN.BEDRYF)= @bedryf 
   GROUP BY GRTBOEK.REK_NUMM, GRTBOEK.REK_NAAM, GRTBOEK.WINST_BAL, JOU_AFGESLOTEN.CKOSTPLTS, KOSTPLTS.OMSCHR 
) B 
JOIN GRTBOEK GB on GB.REK_NUMM = B.REK_NUMM 
LEFT OUTER JOIN KOSTPLTS ON LTRIM(B.CKOSTPLTS) = LTRIM(KOSTPLTS.CKOSTPLTS) and KOSTPLTS.BEDRYF = @bedryf 
WHERE GB.Bedryf= @bedryf 
GROUP BY B.REK_NUMM, GB.REK_NAAM, B.CKOSTPLTS, KOSTPLTS.OMSCHR 
ORDER BY REK_NUMM, CKOSTPLTS", jaar, periode);

            try
            {
                // Reading ConnectionString can throw here; that exception is caught below and
                // wrapped like any other failure.
                using (var conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();
                    var cmd = new SqlCommand(sql, conn) { CommandTimeout = SQLTimeout };
                    // A null company number is sent as an empty string so the parameter always
                    // carries a value.
                    cmd.Parameters.AddWithValue("@bedryf", administratieNummer ?? string.Empty);
                    SqlDataReader rs = cmd.ExecuteReader();
                    while (rs.Read())
                    {
                        // The balance is turned into text and parsed back with the current
                        // culture, so the decimal separator matches on both sides.
                        var saldoData = rs[4].ToString();
                        var saldo = new decimal();

                        if (!decimal.TryParse(saldoData, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out saldo))
                        {
                            // This exception is caught by the outer catch as well and ends up
                            // wrapped again as Inlezen_Error.
                            throw new DBException(new Exception($"ongeldige conversie van bedrag: {saldoData}"), "Saldo_Error");
                        }
                        // A positive balance goes to Debet and a negative one to Credit as a
                        // positive amount, the other column getting "0". For example, -125.456
                        // rounds to -125.46 and is written as Credit "125.46". Zero gives "0" in
                        // both. Math.Round uses banker's rounding by default, so 2.345 becomes
                        // 2.34.
                        r.Rows.Add(rs[0].ToString().Trim(), rs[1].ToString().Trim(), rs[2].ToString().Trim(), rs[3].ToString().Trim(), (saldo > 0) ? Math.Round(saldo, 2).ToString() : "0", (saldo < 0) ? (Math.Round(saldo, 2) * -1).ToString() : "0");
                    }
                }
            } catch (Exception e)
            {
                throw new DBException(e, "Inlezen_Error");
            }

            return r;
        }

        /// <summary>
        /// Only the server setting is checked; null means valid, otherwise the returned text is an
        /// error key.
        /// </summary>
        public override string Validate()
        {
            string error = null;
            if (string.IsNullOrEmpty(Server))
            {
                error = "GeenSQLServer";
            }
            return error;
        }
        #endregion

        /// <summary>
        /// Lists databases through sp_databases on master, skips the system ones and reads BEDRYF
        /// from each of the others. A database where that query fails is logged and skipped. If
        /// sp_databases returns no rows, the method returns early, leaves the form's database list
        /// unchanged and skips the default selection below.
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared first, so any failure that follows leaves an empty or partial list rather
            // than stale entries.
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(Server))
                {
                    try
                    {
                        using (var conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                        {
                            conn.Open();
                            var cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                            cmd.CommandType = CommandType.StoredProcedure;
                            var rs = cmd.ExecuteReader();
                            var databases = new List<string>();
                            if (!rs.HasRows)
                            {
                                Logger.Write(string.Format("Stored Procedure sp_databases geeft 0 resultaten. Controleer securitysettings voor {0}, Server: {1}", string.IsNullOrEmpty(Username) ? "de ingelogde gebruiker" : Username, Server));
                                MessageBox.Show("Geen administraties gevonden.\r\nControleer a.u.b. de beveiligingsinstellingen van de server.");
                                return;
                            }
                            while (rs.Read())
                            {
                                var database = rs[0].ToString();
                                // System databases overslaan
                                if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    try
                                    {
                                        var bedrijfsnaam = string.Empty;
                                        var administratienummer = string.Empty;
                                        using (var conn2 = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                                        {
                                            if (conn2.State == ConnectionState.Closed)
                                            {
                                                conn2.Open();
                                            }
                                            var cmd2 = new SqlCommand("SELECT [BEDRYF], [BEDR_NAAM] FROM [BEDRYF]", conn2) { CommandTimeout = SQLTimeout };
                                            var rs2 = cmd2.ExecuteReader();
                                            // Added only after the BEDRYF query ran, so the form
                                            // lists only databases with a readable company table;
                                            // an empty table still lists the database but adds no
                                            // companies.
                                            databases.Add(database);
                                            while (rs2.Read())
                                            {
                                                bedrijfsnaam = rs2["BEDR_NAAM"].ToString().Trim();
                                                try
                                                {
                                                    administratienummer = rs2["BEDRYF"].ToString().Trim();
                                                }
                                                catch { }

                                                // The record combines company number, name and
                                                // database; its ToString() becomes the display text
                                                // that Administratie later holds.
                                                var administratie = new Assistance_PSO.AssistancePsoAdministratie { AdministratieNummer = administratienummer, Bedrijfsnaam = bedrijfsnaam, Database = database };
                                                administraties.Add(administratie, administratie.ToString());

                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.Write(e);
                                    }
                                }
                            }
                            // On the path from the settings event, the form field is already set
                            // when this runs.
                            formulier.Databases = databases;
                        }
                    }
                    catch (SqlException sqlex)
                    {
                        Logger.Write(sqlex);
                        MessageBox.Show(sqlex.Message, sqlex.Server);
                    }
                }
            } catch (Exception e)
            {
                MessageBox.Show(Formulier, e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(e);
            }
            // When nothing is selected yet, the first company of the configured database, in name
            // order, becomes the default selection.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
        }

        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            // Returns null when server or database is missing instead of building a partial
            // string.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database)) { return null; }
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            // Keeps the password readable in the ConnectionString of an opened connection.
            builder.PersistSecurityInfo = true;
            // Credentials come from the Username and Password properties. A SQL login is used only
            // when both are non-empty; otherwise the connection uses integrated Windows security.
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                builder.UserID = Username;
                builder.Password = Password;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }
            // Uses the same number of seconds as the command timeouts set on each SqlCommand.
            builder.ConnectTimeout = SQLTimeout;
            return builder.ConnectionString;
        }
    }
}
