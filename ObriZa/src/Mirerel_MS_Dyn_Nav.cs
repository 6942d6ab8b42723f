/*
 * Reads general-ledger balances for one period of a fiscal year from a Microsoft Dynamics NAV
 * database on SQL Server, and lists the companies that can be read. GetAdministraties scans every
 * user database on the configured server for a Company table and fills the administraties
 * dictionary. Administraties and AdministratieID then filter that dictionary by the configured
 * database, and the form's settings-changed event triggers the scan. Inlezen first walks the
 * Accounting Period table to find the fiscal-year start and the date that closes the requested
 * period. It then sums G/L entries per account up to that date and splits each total into Debet or
 * Credit text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.SqlClient;

using System.Globalization;

using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using BelvaRix;

using ObriZa.Microsoft_Dynamics_Nav;

namespace ObriZa
{
    public class Mirerel_MS_Dyn_Nav : SQLServerPakketkoppeling
    {
        #region Private Vars
        /// <summary>
        /// Settings form, created on the first read of Formulier and set back to null when it is
        /// disposed, so the next read builds a new one.
        /// </summary>
        private Forms.FrmMS_Dyn_Nav formulier;
        #endregion
        #region Properties
        /// <summary>
        /// Finds the company entry whose display text equals the selected Administratie and whose
        /// database is the configured one; yields null when no entry matches both.
        /// </summary>
        private MS_Dyn_Nav_Administatie AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(this.Administratie) && admin.Key.Database.Equals(this.Database)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds the form lazily, subscribes to its events once per form instance and seeds it
        /// with the stored credentials; repeated reads return the same form until it is disposed.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmMS_Dyn_Nav();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.OnDatabaseChanged += new EventHandler(formulier_OnDatabaseChanged);
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                }
                return formulier;
            }
        }
        #endregion

        #region private
        /// <summary>
        /// Calls AdministratiesChanged without rescanning the server: administraties already holds
        /// companies from every database, and Administraties filters them by the newly configured
        /// Database.
        /// </summary>
        private void formulier_OnDatabaseChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }
        /// <summary>
        /// Credentials are copied from the form before GetAdministraties runs, because the scan
        /// builds its connection strings from Username and Password; AdministratiesChanged is
        /// called only after the dictionary is refilled.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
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
        /// Connection to the configured Database; throws with a user-facing message when no company
        /// is selected or no server is set, before any connection is attempted.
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
        #endregion

        #region Overrides
        /// <summary>
        /// Available only when the license list holds the SEALMSNAV type.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SEALMSNAV);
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
        /// Display names of the companies in the configured database only, sorted alphabetically;
        /// companies read from other databases stay in the dictionary but are hidden here.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                var list = administraties.Where(admin => admin.Key.Database.Equals(this.Database)).Select(admin => admin.Value);
                return list.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Dynamics Nav Mirerel";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Mirerel_MS_Dyn_Nav";
            }
        }

        /// <summary>
        /// Returns one row per G/L account with its balance up to the end of the given period of
        /// fiscal year jaar, as text in either the Debet or the Credit column. Two queries run in
        /// order: the period table fixes the date range, then the entry query sums amounts within
        /// it.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var output = new DataTable();

            output.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                       new DataColumn("Omschrijving", typeof(string)),
                                                       new DataColumn("Debet", typeof(string)),
                                                       new DataColumn("Credit", typeof(string)) });
            // Reads the periods of the year before, the year itself and the year after, in date
            // order, so the start of fiscal year jaar and the start of the period following the
            // requested one are both found, even when that lies in the next calendar year.
            var query = string.Format("SELECT [Starting Date]" +
                                      "        ,[New Fiscal Year] " +
                                      "FROM   [{0}$Accounting Period] " +
                                      "WHERE Year([Starting Date]) >= {1} " +
                                      "AND Year([Starting Date]) <= {2} " +
                                      "ORDER BY [Starting Date] ", AdministratieID.BedrijfsnaamDB, jaar - 1, jaar + 1);
            // begin_periode ends up as the start date of the period after the requested one, and
            // begin_boekjaar as the start date of fiscal year jaar; count_periode numbers the
            // periods of that year as they are read.
            DateTime? begin_periode = null;
            DateTime? begin_boekjaar = null;
            int count_periode = 0;
            bool nieuw_boekjaar = false;
            DateTime eindDatum = DateTime.MinValue;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand(query, connection) { CommandTimeout = SQLTimeout };
                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        eindDatum = Convert.ToDateTime(reader[0]);
                        // nieuw_boekjaar still holds the previous row's flag here, so counting
                        // starts at the row after the new-year row. Monthly example with jaar
                        // 2024: the 1 Jan 2024 row sets the flag, the 1 Feb 2024 row gets count 1,
                        // so for periode 1 begin_periode becomes 1 Feb 2024. Once counting starts,
                        // every later row is counted, including those of the next year.
                        if (count_periode > 0 || (nieuw_boekjaar && eindDatum.Year == jaar))
                        {
                            count_periode++;
                        }
                        if (count_periode == periode)
                        {
                            begin_periode = eindDatum;
                        }
                        // Must stay after the counting test: moving it up would start counting one
                        // row earlier and shift every period by one.
                        nieuw_boekjaar = Convert.ToBoolean(reader[1]);
                        // Each new-year row seen before counting starts overwrites begin_boekjaar,
                        // so it ends on the new-year row just before the counted periods, 1 Jan
                        // 2024 in the example; later new-year rows no longer change it.
                        if (nieuw_boekjaar && count_periode == 0)
                        {
                            begin_boekjaar = eindDatum;
                        }
                    }
                    connection.Close();
                }
                if (!begin_periode.HasValue)
                {
                    // When the table stops right after the requested period, no following start
                    // date exists, so one is estimated from the last row's start by the client's
                    // period length. Example: periode 12, monthly, last row 1 Dec 2024 gives count
                    // 11 and an estimate of 1 Jan 2025.
                    if (count_periode > 0 && count_periode == periode - 1)
                    {
                        switch (this.KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                begin_periode = eindDatum.AddMonths(3);
                                break;
                            case (int)PeriodeTypes.MAND:
                                begin_periode = eindDatum.AddMonths(1);
                                break;
                            case (int)PeriodeTypes.PER_4WEKEN:
                                begin_periode = eindDatum.AddDays(28);
                                break;
                            default:
                                begin_periode = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        // Any other shortfall means the requested period is not in the table.
                        throw new DBException(new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)), "Bepalen_Periode");
                    }
                    if (!begin_boekjaar.HasValue)
                    {
                        throw new DBException(new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)), "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in this block, including the two DBExceptions thrown above, is
                // wrapped once more with the Bepalen_Periode context.
                throw new DBException(ex, "Bepalen_Periode");
            }


            // Sums G/L entries per account with an empty Business Unit Code. The upper bound is
            // the day before begin_periode at 23:59:59, so 1 Feb 2024 ends at 31 Jan. Accounts
            // with Income_Balance 1 compare the posting date with itself and so have no lower
            // bound; all other accounts start at begin_boekjaar.
            query = string.Format("SELECT [{0}$G_L Account].[No_] AS [GrootboekNr]" +
                                  "        ,[{0}$G_L Account].[Name] AS [Omschrijving]" +
                                  "        ,SUM([{0}$G_L Entry].[Amount]) AS [Saldo] " +
                                  "FROM   [{0}$G_L Entry] " +
                                  "JOIN   [{0}$G_L Account] " +
                                  "ON [{0}$G_L Entry].[G_L Account No_] = [{0}$G_L Account].[No_] " +
                                  "WHERE  [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END" +
                                  "        AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121)" +
                                  "        AND [{0}$G_L Entry].[Business Unit Code] =  '' " +
                                  "GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name] " +
                                  "ORDER BY [{0}$G_L Account].[No_]", AdministratieID.BedrijfsnaamDB, begin_periode.Value.AddDays(-1), begin_boekjaar.Value);
            using (SqlConnection connection2 = new SqlConnection(ConnectionString))
            {
                connection2.Open();
                SqlCommand command = new SqlCommand(query, connection2) { CommandTimeout = SQLTimeout };


                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var s = reader[2].ToString();
                    decimal saldo = 0;
                    // The sum is turned to text and parsed back with the current culture; text
                    // that does not parse stops the read with a Saldo_Error DBException.
                    if (!decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out saldo))
                    {
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", s)), "Saldo_Error");
                    }
                    // Positive totals go to Debet and negative ones, sign removed, to Credit, each
                    // rounded to two decimals; a zero total still adds a row with 0 in both
                    // columns. Example: -1234.567 gives Debet 0 and Credit 1234.57.
                    output.Rows.Add(reader[0].ToString().Trim(), reader[1].ToString().Trim(), saldo > 0 ? Math.Round(saldo, 2).ToString() : "0", saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0");
                }
            }

            return output;
        }

        /// <summary>
        /// Returns an error key when no server is configured, otherwise null.
        /// </summary>
        public override string Validate()
        {
            string error = null;
            if (string.IsNullOrEmpty(Server))
            {
                error = "GeenMSDynamicsNavServer";
            }
            return error;
        }
        #endregion

        #region Platform Specific


        /// <summary>
        /// Every company found on the server, keyed by its MS_Dyn_Nav_Administatie entry, with that
        /// entry's ToString text as display name; filled by GetAdministraties.
        /// </summary>
        private Dictionary<MS_Dyn_Nav_Administatie, string> administraties = new Dictionary<MS_Dyn_Nav_Administatie, string>();
        /// <summary>
        /// Rebuilds administraties from scratch: connects to master, lists databases with
        /// sp_databases and reads the Company table of each user database. A database whose
        /// connection or query fails is logged and skipped, so one unreadable database does not
        /// stop the scan.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(Server))
                {

                    using (SqlConnection connection = new SqlConnection(GetConnectionString(Server, "master", Username, Password)))
                    {
                        connection.Open();
                        SqlCommand command = new SqlCommand("sp_databases", connection) { CommandTimeout = SQLTimeout };
                        command.CommandType = CommandType.StoredProcedure;
                        SqlDataReader reader = command.ExecuteReader();
                        List<string> databases = new List<string>();
                        while (reader.Read())
                        {
                            string db = reader[0].ToString();
                            // The four SQL Server system databases are skipped by name, ignoring
                            // case.
                            if (!db.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                            && !db.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                            && !db.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                            && !db.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    var Bedrijfsnaam = string.Empty;
                                    var AdministratieNummer = string.Empty;
                                    using (var con = new SqlConnection(GetConnectionString(Server, db, Username, Password)))
                                    {
                                        if (con.State == ConnectionState.Closed)
                                        {
                                            con.Open();
                                        }
                                        SqlCommand com = new SqlCommand("SELECT * FROM Company", con) { CommandTimeout = SQLTimeout };
                                        var adminreader = com.ExecuteReader();
                                        // A database is offered to the form only after its Company
                                        // query has run without error.
                                        databases.Add(db);
                                        while (adminreader.Read())
                                        {
                                            Bedrijfsnaam = adminreader["Name"].ToString().Trim();
                                            try
                                            {
                                                // Stays empty when the Company table has no
                                                // Relatienr_ column, since the read error is
                                                // ignored.
                                                AdministratieNummer = adminreader["Relatienr_"].ToString().Trim();
                                            }
                                            catch { }

                                            var adinfo = new MS_Dyn_Nav_Administatie()
                                            {
                                                AdministratieNummer = AdministratieNummer,
                                                Bedrijfsnaam = Bedrijfsnaam,
                                                Database = db
                                            };
                                            // Adding a key equal to an existing one throws; the
                                            // catch below logs it and the remaining rows of that
                                            // database are not read.
                                            administraties.Add(adinfo, adinfo.ToString());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Write(ex);
                                }
                            }
                        }
                        // Passes the databases that have a Company table to the form as its
                        // choices.
                        formulier.Databases = databases;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-database loop, such as reaching master, are shown over
                // the settings form and logged; the dictionary keeps whatever was read before the
                // failure.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }
            // When nothing is selected yet, the first listed company of the configured database
            // is selected.
            if (Administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = Administraties.First();
            }
        }

        /// <summary>
        /// Returns null when server or database is empty. SQL login is used only when both Username
        /// and Password are set, otherwise Windows integrated security; the connect timeout is
        /// SQLTimeout.
        /// </summary>
        private string GetConnectionString(string server, string database, string username = null, string password = null)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            { return null; }
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.InitialCatalog = database;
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
        #endregion

    }
}
