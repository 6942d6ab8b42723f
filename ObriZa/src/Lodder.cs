/*
 * Lists the user databases on a SQL Server as selectable administrations and reads a period's
 * ledger balances from the chosen one into a four-column table of account number, description,
 * debit and credit. Formulier builds the settings form once and subscribes to its events. A
 * settings change copies the credentials, rebuilds the administration list through
 * GetAdministraties and then raises AdministratiesChanged. The administraties dictionary is shared
 * state: GetAdministraties fills it, Administraties exposes its display names, and
 * ConnectionString maps the selected name back to a database name. Inlezen needs a selected
 * administration and a configured server, and queries the year-suffixed tables of that database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class Lodder : SQLServerPakketkoppeling
    {
        #region Declaraties

        /// <summary>
        /// Cached form instance; formulier_Disposed sets it back to null, so the next Formulier
        /// access builds and wires a fresh form.
        /// </summary>
        private FrmLodder formulier;
        /// <summary>
        /// collection met administraties beschikbaar op de sql-server met de databasenaam en bedrijfsnaam als value
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #endregion

        #region TransivLoon.Shared.IPluginBase

        public override Form Formulier
        {
            get
            {
                // Handlers are attached only when a new form is created, so each form instance is
                // subscribed once and receives the stored credentials as its starting values.
                if (formulier == null)
                {
                    formulier = new FrmLodder();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Credentials are copied before GetAdministraties because that method builds its
        /// connection strings from Username and Password; the list is rebuilt before
        /// AdministratiesChanged so listeners see the new names.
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

        #endregion

        #region ObriZa.SQLServerPakketkoppeling

        /// <summary>
        /// Administratie holds a display value, not a database name, so the catalog has to be
        /// looked up in administraties.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                // The database is found by matching the chosen display name; First throws when the
                // name no longer exists in the list.
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
                csb.DataSource = DBServer;
                csb.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                csb.PersistSecurityInfo = true;

                // SQL login is used only when both username and password are filled; otherwise
                // Windows authentication is used.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    csb.UserID = Username;
                    csb.Password = Password;
                }
                else
                {
                    csb.IntegratedSecurity = true;
                }
                csb.ConnectTimeout = SQLTimeout;

                return csb.ConnectionString;
            }
        }
        /// <summary>
        /// The server name comes from the shared settings, not from the form.
        /// </summary>
        private string DBServer { get { return SettingsDBKoppeling.LodderSQLServer; } }

        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list holds either the Lodder-specific licence or the
                // all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBLODDER
                                                        || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin { get { return null; } }

        /// <summary>
        /// A sorted copy of the display names; changing the returned list does not change the
        /// dictionary.
        /// </summary>
        public override List<string> Administraties { get { return this.administraties.Values.OrderBy(naam => naam).ToList(); } }

        public override string FinancieelPakket { get { return "Lodder"; } }

        public override string PakketID { get { return "Lodder_sql"; } }

        public override BronSoort BronSoort { get { return BronSoort.Beide; } }

        /// <summary>
        /// Returns one row per account with a non-zero balance and one extra row per account with a
        /// non-zero volume, all amounts as strings.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {
                    new DataColumn("GrootboekNr", typeof(string))
                ,   new DataColumn("Omschrijving", typeof(string))
                ,   new DataColumn("Debet", typeof(string))
                ,   new DataColumn("Credit", typeof(string))});

            string sql;
            // Used to pad account numbers of volume rows to the widest account number in boek.
            string sqlMaxLength = "SELECT MAX(LEN(nummer)) FROM boek";

            var maxPeriode = periode;
            // The last period of the year is widened to 99 so later periods, such as closing
            // entries, are included.
            if (KlantRelatie.AantalPeriodes.Key == periode) maxPeriode = 99;

            // Table names carry the two-digit year suffix, e.g. 2024 gives greg24 and gros24. The
            // period range starts at 0 so every period up to maxPeriode is summed.
            sql = string.Format(@"SELECT tab1.grootboeknummer AS GrootboekNr, tab2.rekeningnaam AS Omschrijving
, CAST(SUM(ISNULL(tab1.bedrag, 0)) AS NUMERIC(13,2)) as Saldo
, CAST(SUM(ISNULL(tab1.volume, 0)) AS NUMERIC(13,2)) as Volume

FROM greg{0} tab1 JOIN boek tab2 ON tab2.nummer = tab1.grootboeknummer JOIN gros{0} tab3 ON tab3.journaalnr = tab1.journaalnr

WHERE tab3.periode >= 0 AND tab3.periode <= {1}

GROUP BY tab1.grootboeknummer, tab2.rekeningnaam

ORDER BY tab1.grootboeknummer, tab2.rekeningnaam ", (jaar % 100).ToString().PadLeft(2, '0'), maxPeriode);

            // Both queries run on one connection, so the first reader is closed before the second
            // command executes.
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                var cmd = new SqlCommand(sqlMaxLength, con) { CommandTimeout = SQLTimeout };
                var reader = cmd.ExecuteReader();
                // The result of Read is not checked; the single MAX row is expected to be there.
                reader.Read();
                // int.Parse throws when boek is empty, because MAX then returns NULL.
                int lengthGrootboekNr = int.Parse(reader[0].ToString());
                reader.Close();

                cmd = new SqlCommand(sql, con) { CommandTimeout = SQLTimeout };
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    decimal saldo = 0;
                    // TryParse leaves saldo at 0 when the text cannot be parsed, so such rows
                    // produce no balance line.
                    decimal.TryParse(reader[2].ToString(), out saldo);
                    // Zero balances are skipped; a row can still produce a volume line.
                    if (saldo != 0)
                    {
                        string debet = saldo > 0 ? saldo.ToString() : "0";
                        // Only positive balances go to Debet; negative ones go to Credit as an
                        // absolute value.
                        string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                        // Example: a balance of -125.50 gives Debet "0" and Credit "125.50"; 300
                        // gives Debet "300" and Credit "0".
                        dt.Rows.Add(new object[] {reader[0].ToString().Trim(), reader[1].ToString().Trim(), debet, credit});
                    }

                    decimal volume = 0;
                    decimal.TryParse(reader[3].ToString(), out volume);
                    if (volume != 0)
                    {
                        string nummer = reader[0].ToString().Trim();
                        // PadLeft only widens the number; an account number already at the maximum
                        // width stays unchanged.
                        nummer = nummer.PadLeft(lengthGrootboekNr, '0');
                        // volume moet ook meegenomen worden in de debet en de credit deel
                        string debet = volume > 0 ? volume.ToString() : "0";
                        string credit = volume > 0 ? "0" : Math.Abs(volume).ToString();

                        // Volume rows get "1" plus the padded number and a "V:" prefix, e.g.
                        // account 80 with width 4 becomes 10080, so they do not collide with the
                        // account rows.
                        dt.Rows.Add(new object[] { "1" + nummer, "V:" + reader[1].ToString().Trim(), debet, credit });
                    }
                }
                reader.Close();
                con.Close();
            }
            return dt;
        }

        #endregion

        #region Pakketkoppeling

        /// <summary>
        /// Returns null when a server is configured, otherwise a message key for the missing
        /// server.
        /// </summary>
        public override string Validate()
        {
            string result = null;

            if (string.IsNullOrEmpty(DBServer))
            {
                result = "GeenLodderServerOpgegeven";
            }

            return result;
        }

        #endregion

        #region Private functies

        /// <summary>
        /// The list is cleared first, so any failure leaves it empty or partly filled. The server's
        /// database list is read from master via sp_databases; system databases are skipped, and
        /// each remaining database is opened to read its licence holder name.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                // Without a configured server the list stays empty and no message is shown.
                if (!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
                    // csb connects to master, and csb2 is the template for connecting to each user
                    // database with the same credentials and timeout.
                    SqlConnectionStringBuilder csb2 = new SqlConnectionStringBuilder();
                    csb.DataSource = DBServer;
                    csb.InitialCatalog = "master";
                    csb.PersistSecurityInfo = true;

                    csb2.DataSource = DBServer;
                    csb2.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        csb.UserID = Username;
                        csb.Password = Password;
                        csb2.UserID = Username;
                        csb2.Password = Password;
                    }
                    else
                    {
                        csb.IntegratedSecurity = true;
                        csb2.IntegratedSecurity = true;
                    }
                    csb.ConnectTimeout = SQLTimeout;
                    csb2.ConnectTimeout = SQLTimeout;

                    using (var con = new SqlConnection(csb.ConnectionString))
                    {
                        con.Open();
                        var cmd = new SqlCommand("sp_databases", con) { CommandTimeout = SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;

                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // The first column returned by sp_databases is the database name.
                                string dbName = reader[0].ToString();
                                if (!dbName.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                    && !dbName.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                    && !dbName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                    && !dbName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    try
                                    {
                                        string bedrijfsnaam = string.Empty;
                                        // csb2 is reused for each database with only the catalog changed.
                                        csb2.InitialCatalog = dbName;
                                        using (var conDb = new SqlConnection(csb2.ConnectionString))
                                        {
                                            // A newly created connection is closed, so Open always
                                            // runs here.
                                            if (conDb.State == ConnectionState.Closed)
                                            {
                                                conDb.Open();
                                            }

                                            var cmdDb = new SqlCommand("SELECT licentiehouder FROM lice", conDb) { CommandTimeout = SQLTimeout };
                                
                                            // With several licence rows the last one wins; with none the name
                                            // stays empty but the database is still listed.
                                            using (var readerDb = cmdDb.ExecuteReader())
                                            {
                                                while (readerDb.Read())
                                                {
                                                    bedrijfsnaam = readerDb[0].ToString().Trim();
                                                }
                                            }
                                            // Add throws for a duplicate key; the inner catch then logs it and
                                            // the database is skipped.
                                            administraties.Add(dbName, string.Format("{0} ({1})", bedrijfsnaam, dbName));
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure in one database, such as a missing lice table
                                        // or no access, is logged and that database is left out
                                        // while the listing continues.
                                        Logger.Write(ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the server or master cannot be queried; reading Formulier here
                // creates the form if none exists, so the message always has an owner.
                System.Windows.Forms.MessageBox.Show(this.Formulier, ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Only when nothing is selected yet, the first value in dictionary order becomes the
            // default, which need not be the first name in the sorted Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }

        #endregion
    }
}
