/*
 * Connects to Microsoft Dynamics NAV company databases on a configured SQL Server and reads
 * trial-balance figures for one accounting period. The settings form feeds credentials back
 * through its events, and GetAdministraties scans every non-system database on the server for a
 * Company table to build the list of administrations. Inlezen resolves the chosen administration
 * to a company table prefix. It first walks the Accounting Period table to find the fiscal-year
 * start and the end of the requested period, then sums G/L entries per account into Debet and
 * Credit columns. Server and database names come from SettingsDBKoppeling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using static ObriZa.SettingsDBKoppeling;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
using BelvaRix;

namespace ObriZa
{
    public class Norridex_MS_Dyn_Nav : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Maps each discovered company to its display string; GetAdministraties clears and refills
        /// it, and the lookups below filter it by the configured database.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
        private FrmMS_Dyn_Nav formulier;

        /// <summary>
        /// Reverse lookup from the selected display name to its company, limited to the configured
        /// database; yields null when nothing matches.
        /// </summary>
        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie) && admin.Key.Database.Equals(Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Created lazily and seeded with the stored credentials; the Disposed handler clears the
        /// field so the next access builds and wires a fresh form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav();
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

        /// <summary>
        /// Credentials are copied back before GetAdministraties runs, because the connection
        /// strings it builds read the Username and Password properties.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Requires a selected administration and a server; an empty configured database makes
        /// GetConnectionString return null.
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
            get
            {
               return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.RENDONNAV);
            }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Display names of companies in the configured database only, sorted alphabetically.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                IEnumerable<string> result = administraties.Where(admin => admin.Key.Database.Equals(Database)).Select(admin => admin.Value);
                return result.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Navision Norridex"; }
        }

        public override string PakketID
        {
            get { return "Norridex_MS_Dyn_Nav"; }
        }

        /// <summary>
        /// Doubles closing brackets so a company name can sit inside [ ] identifier quoting, e.g.
        /// "A]B" becomes "A]]B"; null stays null.
        /// </summary>
        private static string TabelNaam(string naam)
        {
            return naam == null ? null : naam.Replace("]", "]]");
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable resultaat = new DataTable();
            resultaat.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });
            // Reads period start dates from the year before to the year after, so both the
            // fiscal-year start and the period following the requested one can be found.
            string sql = string.Format("SELECT [Starting Date]        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", TabelNaam(AdministratieID.BedrijfsnaamDB), jaar - 1, jaar + 1);
            DateTime? begin = null;
            DateTime? start = null;
            int teller = 0;
            bool nieuwFiscaalJaar = false;
            DateTime huidigePeriode = DateTime.MinValue;
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(sql, conn) { CommandTimeout = SQLTimeout };
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        huidigePeriode = Convert.ToDateTime(dr[0]);
                        // nieuwFiscaalJaar still holds the previous row's flag here, so counting
                        // begins with the row after a fiscal-year start row whose date falls in
                        // jaar, and then continues for every later row. Example: rows Jan 1 (flag
                        // set), Feb 1, Mar 1 in 2023 give Feb 1 the count 1.
                        if (teller > 0 || (nieuwFiscaalJaar && huidigePeriode.Year == jaar))
                        {
                            teller++;
                        }
                        // begin is the start of the period after the requested one, so the second
                        // query ends one day earlier; with periode 1 in the example, begin is Feb
                        // 1 and January is read.
                        if (teller == periode)
                        {
                            begin = huidigePeriode;
                        }
                        nieuwFiscaalJaar = Convert.ToBoolean(dr[1]);
                        // Each fiscal-year start seen before counting begins overwrites start, so
                        // the latest one before the requested year's periods is kept.
                        if (nieuwFiscaalJaar && teller == 0)
                        {
                            start = huidigePeriode;
                        }
                    }
                    conn.Close();
                }
                if (!begin.HasValue)
                {
                    // No following row exists for the last period, so its end is derived from the
                    // last start date and the period type, e.g. last row Dec 1 with teller 11,
                    // periode 12 and monthly periods gives begin Jan 1.
                    if (teller > 0 && teller == periode - 1)
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL: begin = huidigePeriode.AddMonths(3); break;
                            case (int)PeriodeTypes.MAND: begin = huidigePeriode.AddMonths(1); break;
                            case (int)PeriodeTypes.PER_4WEKEN: begin = huidigePeriode.AddDays(28); break;
                            default: begin = DateTime.MinValue; break;
                        }
                    }
                    else
                    {
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                    if (!start.HasValue)
                    {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure above, including the DBExceptions thrown inside, is wrapped again
                // under "Bepalen_Periode".
                throw new DBException(ex, "Bepalen_Periode");
            }
            // Accounts with Income_Balance 1 compare the posting date with itself, so their sum
            // covers all entries up to the period end; other accounts only count from the
            // fiscal-year start. The upper bound is the day before begin at 23:59:59.
            string sql2 = string.Format("SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]        ,[{0}$G_L Account].[Name] AS [Omschrijving]        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] FROM   [{0}$G_L Entry] JOIN   [{0}$G_L Account] ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name] ORDER BY [{0}$G_L Account].[No_]", TabelNaam(AdministratieID.BedrijfsnaamDB), begin.Value.AddDays(-1), start.Value);
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql2, conn) { CommandTimeout = SQLTimeout };
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    string bedrag = dr[2].ToString();
                    decimal saldo = 0;
                    // The decimal sum is turned into text and parsed back with the same current
                    // culture.
                    if (!decimal.TryParse(bedrag, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out saldo))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", bedrag)), "Saldo_Error");
                    }
                    // Positive balances go to Debet and negative ones to Credit as a positive
                    // number, both rounded to two decimals; e.g. -1250.456 gives Debet "0" and
                    // Credit "1250.46". A zero balance yields "0" in both.
                    resultaat.Rows.Add(dr[0].ToString().Trim(), dr[1].ToString().Trim(),
                                       saldo > 0 ? Math.Round(saldo, 2).ToString() : "0",
                                       saldo < 0 ? (Math.Round(saldo, 2) * (-1)).ToString() : "0");

                }
                conn.Close();
            }

            return resultaat;
        }

        /// <summary>
        /// Returns a message key when no server is configured, or null when the settings are
        /// usable.
        /// </summary>
        public override string Validate()
        {
            string fout = null;
            if (string.IsNullOrEmpty(Server))
            {
                fout = "GeenMSDynamicsNavServer";
            }
            return fout;
        }

        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(Server))
                {
                    SqlConnection conn;
                    // The master database is used only to list the databases on the server through
                    // sp_databases.
                    using (conn = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        conn.Open();
                        SqlCommand cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataReader dr = cmd.ExecuteReader();
                        List<string> databases = new List<string>();
                        while (dr.Read())
                        {
                            string database = dr[0].ToString();
                            // System databases are skipped; each remaining one is probed with its
                            // own connection.
                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    string bedrijfsnaam = string.Empty;
                                    string relatienr = string.Empty;
                                    using (SqlConnection conn2 = new SqlConnection(GetConnectionString(Server, database, Username, Password)))
                                    {
                                        if (conn2.State == ConnectionState.Closed)
                                        {
                                            conn2.Open();
                                        }
                                        SqlCommand cmd2 = new SqlCommand("SELECT * FROM Company", conn2) { CommandTimeout = SQLTimeout };
                                        SqlDataReader dr2 = cmd2.ExecuteReader();
                                        // A database is listed only once its Company query
                                        // succeeds; failures jump to the catch below and are
                                        // logged, and the scan continues.
                                        databases.Add(database);
                                        while (dr2.Read())
                                        {
                                            bedrijfsnaam = dr2["Name"].ToString().Trim();
                                            try
                                            {
                                                // Relatienr_ is read when the column exists;
                                                // otherwise the administration number stays empty.
                                                relatienr = dr2["Relatienr_"].ToString().Trim();
                                            }
                                            catch { }
                                            MS_Dyn_Nav_Administatie admin = new MS_Dyn_Nav_Administatie
                                            {
                                                AdministratieNummer = relatienr,
                                                Bedrijfsnaam = bedrijfsnaam,
                                                Database = database
                                            };
                                            administraties.Add(admin, admin.ToString());

                                        }
                                        dr2.Close();
                                        conn2.Close();
                                    }

                                }
                                catch (Exception xex)
                                {
                                    Logger.Write(xex);
                                }
                            }
                        }
                        // Only databases with a readable Company table are offered on the form.
                        formulier.Databases = databases;
                    }
                }
            }
            catch (Exception ex)
            {
                // Server-level errors are shown with the form as owner and logged; whatever was
                // collected before the error stays in the dictionary.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }
            // Selects the first listed administration of the configured database only when none
            // was chosen yet.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }

        }

        /// <summary>
        /// Returns null when server or database is empty. Credentials come from the Username and
        /// Password properties: a SQL login is used only when both are set, otherwise Windows
        /// integrated security.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return null;
            }
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
            // Keeps the password in the connection's ConnectionString after it is opened.
            builder.PersistSecurityInfo = true;
            if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                builder.UserID = Username;
                builder.Password = Password;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }
            builder.ConnectTimeout = SQLTimeout;
            return builder.ConnectionString;
        }
    }
}
