/*
 * Reads net balances per ledger account from a SQL Server database that is picked from those on a
 * configured server. The settings form is built lazily by Formulier and sends the user name and
 * password back through OnSettingsChanged. That handler rebuilds the administraties map by listing
 * the server's non-system databases over master and reading each one's company name, then raises
 * AdministratiesChanged. The map links database name (key) to display text (value); Administratie
 * holds the display text, and ConnectionString turns it back into the database name. Inlezen runs
 * one grouped query and splits each net balance into debit or credit strings.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;

#endregion

namespace ObriZa
{
    public class CALLEMEXSapB1 : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Settings form instance, kept until the form is disposed; while it is null, the next read
        /// of Formulier builds a new one.
        /// </summary>
        private FrmSapB1 formulier;

        public override Form Formulier
        {
            get
            {
                // The form and its two handlers are set up once per instance, and the stored
                // credentials are copied in so that the form opens showing the current login.
                if (formulier == null)
                {
                    formulier = new FrmSapB1();
                    // Clearing the field on Disposed makes a closed form get replaced by a fresh
                    // one rather than returned again in its disposed state.
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// The credentials are taken from the form before GetAdministraties because that method
        /// builds its connection strings from Username and Password; listeners are notified only
        /// after the map has been refilled.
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
        /// Rebuilt on every read, so it always reflects the current Administratie, server and
        /// credentials; it throws with a message when no administration or no server is set.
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

                var myBuilder = new SqlConnectionStringBuilder();
                myBuilder.DataSource = DBServer;
                // Looks up the database name whose display text equals Administratie; First throws
                // InvalidOperationException when nothing matches, for example while the map is
                // still empty.
                myBuilder.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                myBuilder.PersistSecurityInfo = true;

                // A SQL login is used only when both user name and password are non-empty;
                // otherwise integrated Windows security applies, so a name entered without a
                // password falls back to the current Windows account.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    myBuilder.UserID = Username;
                    myBuilder.Password = Password;
                }
                else
                {
                    myBuilder.IntegratedSecurity = true;
                }
                myBuilder.ConnectTimeout = SQLTimeout;
                return myBuilder.ConnectionString;
            }
        }

        /// <summary>
        /// Database name to display text "company name (database name)"; the dictionary keys allow
        /// one entry per database.
        /// </summary>
        private readonly Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// The server name comes from the shared settings, not from the form.
        /// </summary>
        private string DBServer => SettingsDBKoppeling.SapSQLServer;

        public override bool Beschikbaar
        {
            get
            {
                // Available only when the licence list holds the single licence type tested here.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SMTSAP);
            }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            // Callers see only the display texts, sorted with the default string comparer; these
            // are the values Administratie is matched against.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Sap B1 Periodes"; }
        }

        public override string PakketID
        {
            get { return "CALLEMEXSapB1_sql"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            var ret = new DataTable();
            ret.Columns.AddRange(new[]
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string)),
            });

            // When periode equals KlantRelatie.AantalPeriodes.Key, the query uses 16 instead: with
            // a key of 12, Inlezen(12, jaar) filters on u_se_month <= 16.
            var periode1 = periode;
            if (KlantRelatie.AantalPeriodes.Key == periode)
                periode1 = 16;

            // Sums debit minus credit per account, counting nulls as 0. Accounts of type 'N' take
            // entries whose fiscal period code is below a fixed code or whose month-table year is
            // before jaar, plus entries of jaar up to the period. Other account types take only
            // entries of jaar up to the period with transtype above 0. The month table is
            // left-joined on the posting date lying between its begin and end dates, and jaar and
            // the period are inserted into the text.
            var query = string.Format("SELECT t1.account, t2.acctName, SUM(ISNULL(t1.debit, 0) - ISNULL(t1.credit, 0)) " +
                                      "FROM jdt1 t1 " +
                                      "JOIN oact t2 ON t2.acctcode = t1.Account " +
                                      "JOIN ofpr t3 ON t3.absentry = t1.finncpriod " +
                                      "LEFT JOIN  [CALLEMEX_ORG].[dbo].[@SE_MONTHS_LIN] t4 ON t1.refdate >= t4.u_se_begin_date AND t1.refdate <= t4.u_se_end_date " +
                                      "WHERE (t2.acttype = 'N' AND ((t3.code < '2014-01' OR t4.code < '{0}') OR (t4.code = '{0}' AND t4.u_se_month <= {1}))) OR (t2.acttype <> 'N' AND t4.code = '{0}' AND t4.u_se_month <= {1} AND t1.transtype > 0) " +
                                      "GROUP BY t1.account, t2.acctname " +
                                      "ORDER BY t1.account", jaar, periode1);

            // The using block disposes the connection; the reader is drained inside it before the
            // connection closes.
            using (var Connection = new SqlConnection(ConnectionString))
            {
                Connection.Open();

                var cmdDatabase = new SqlCommand(query, Connection) { CommandTimeout = SQLTimeout };
                var myReader = cmdDatabase.ExecuteReader();

                while (myReader.Read())
                {
                    var grootboekcode = myReader[0].ToString().Trim();
                    var grootboeknaam = myReader[1].ToString().Trim();
                    var bedrag = (decimal)0;
                    var saldo = myReader[2].ToString().Trim();
                    // TryParse leaves bedrag at 0 when the text does not parse, such as the empty
                    // string from a null sum, so that row is dropped by the non-zero test below.
                    Decimal.TryParse(saldo, out bedrag);
                    bedrag = Math.Round(bedrag, 2);
                    // A positive balance goes to Debet; a zero or negative balance goes to Credit
                    // as an absolute value. For example, -125.456 rounds to -125.46 and gives
                    // Debet "0" and Credit "125.46". Both strings use the current culture's
                    // decimal separator.
                    var debet = bedrag > 0 ? bedrag.ToString() : "0";
                    var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
                    // Accounts that net to zero after rounding are left out of the table.
                    if (bedrag != 0)
                    {
                        ret.Rows.Add(grootboekcode, grootboeknaam, debet, credit);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns a message key rather than display text, or null; only the presence of a server
        /// name is checked.
        /// </summary>
        public override string Validate()
        {
            var melding = default(string);

            if (string.IsNullOrEmpty(DBServer))
                melding = "GeenSapServerOpgegeven";

            return melding;
        }

        /// <summary>
        /// Starts from an empty map, so after a failure the map is empty or holds only the
        /// databases read before the failure.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                // With no server set, nothing is queried and the map stays empty.
                if (!string.IsNullOrEmpty(DBServer))
                {
                    // Two builders share the server, credentials and timeout: one is fixed on
                    // master to list the databases, the other has its InitialCatalog switched to
                    // each listed database in turn.
                    var builderMaster = new SqlConnectionStringBuilder();
                    var builderDb = new SqlConnectionStringBuilder();
                    builderMaster.DataSource = DBServer;
                    builderMaster.InitialCatalog = "master";
                    builderMaster.PersistSecurityInfo = true;

                    builderDb.DataSource = DBServer;
                    builderDb.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        builderMaster.UserID = Username;
                        builderMaster.Password = Password;

                        builderDb.UserID = Username;
                        builderDb.Password = Password;
                    }
                    else
                    {
                        builderMaster.IntegratedSecurity = true;
                        builderDb.IntegratedSecurity = true;
                    }
                    builderMaster.ConnectTimeout = SQLTimeout;
                    builderDb.ConnectTimeout = SQLTimeout;

                    using (var connMaster = new SqlConnection(builderMaster.ConnectionString))
                    {
                    connMaster.Open();

                    // sp_databases returns one row per database on the server, with the name in
                    // column 0.
                    var cmdDatabase = new SqlCommand("sp_databases", connMaster) { CommandTimeout = SQLTimeout };
                    cmdDatabase.CommandType = CommandType.StoredProcedure;
                    var myReader = cmdDatabase.ExecuteReader();
                    var cntDB = 0;
                    var dbList = "gevonden databases: ";
                    while (myReader.Read())
                    {
                        cntDB = cntDB + 1;
                        var databaseNaam = myReader[0].ToString();
                        dbList = dbList + databaseNaam + ", ";
                        // The four system databases are skipped, matching their names
                        // case-insensitively.
                        if (!databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                            !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                            !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Each database is tried separately: one that has no oadm table or
                            // cannot be opened is logged and left out, and the loop moves on to
                            // the next.
                            try
                            {
                                const string cmd = "SELECT compnyname FROM oadm";
                                var omschrijvingAdmin = string.Empty;
                                builderDb.InitialCatalog = databaseNaam;
                                using (var connDb = new SqlConnection(builderDb.ConnectionString))
                                {
                                if (connDb.State == ConnectionState.Closed)
                                {
                                    connDb.Open();
                                }
                                var cmdDb = new SqlCommand(cmd, connDb) { CommandTimeout = SQLTimeout };
                                var readDb = cmdDb.ExecuteReader();
                                // If oadm holds several rows, the last company name read is used;
                                // with no rows the name stays empty and the display text becomes "
                                // (DB1)" for a database named DB1.
                                while (readDb.Read())
                                {
                                    omschrijvingAdmin = readDb[0].ToString().Trim();
                                }
                                }
                                administraties.Add(databaseNaam, $"{omschrijvingAdmin} ({databaseNaam})");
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
                    // Failures outside the per-database loop, such as not reaching master, are
                    // shown over the settings form and logged; reading Formulier here creates the
                    // form if none exists yet.
                    MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Logger.Write(ex);
            }
            // An empty selection gets the first value in dictionary enumeration order, not the
            // first entry of the sorted Administraties list; an existing selection is kept even if
            // it is no longer in the map.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }

        }
    }
}
