/*
 * Reads account totals from SAP tables stored in SQL Server databases on the server named in the
 * settings. GetAdministraties walks every non-system database on that server. For each one it
 * records the schema that holds table T001 and lists that table's client/company rows as
 * "database/client/company" keys with display descriptions. The form edits the credentials, and
 * saving copies them back and reruns that scan, which also picks a default administration when
 * none is set. ConnectionString and Inlezen then resolve the selected description to its key, open
 * its database and sum the period columns per account into debit/credit rows, using the schema the
 * scan recorded.
 */
using static ObriZa.SettingsDBKoppeling;
using SettingsDB = ObriZa.SettingsDBKoppeling;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    public class Brimefen_SapR3 : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created lazily by Formulier and cleared on dispose; the next access builds a new form
        /// with the current credentials.
        /// </summary>
        private FrmSapR3 formulier;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmSapR3();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // The credentials come from the base class, so a reopened form shows the
                    // values last saved.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Copied back before the scan, because GetAdministraties reads Username and Password.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Throws rather than returning an empty string, so callers get a readable reason
                // before any connection attempt.
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                
                // Only the first key segment, the database name, is used: "SAPDB/100/1000" gives
                // catalog "SAPDB". First throws when no description matches Administratie.
                var DBNaam = administraties.First(a => a.Value.Equals(Administratie)).Key.Split('/');

                var builder = new SqlConnectionStringBuilder();
                builder.DataSource = DBServer;
                builder.InitialCatalog = DBNaam[0];
                builder.PersistSecurityInfo = true;

                // A SQL login is used only when both name and password are filled in; otherwise
                // Windows integrated security is used.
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

        private string DBServer
        {
            get
            {
                return SettingsDB.SapSQLServer;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDB.Licentie.Any(t => t == LicentieType.LANTORSAP);
            }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            // Only descriptions are exposed, sorted; keys are found again by matching a
            // description.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Sap R3/SE Brimefen"; }
        }

        public override string PakketID
        {
            get { return "SapR3_sql"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable gegevens = new DataTable();
            gegevens.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)),
            });

            // The key layout comes from GetAdministraties: [0] is the database, [1] the client and
            // [2] the company code.
            string[] adminInfo = administraties.First(a => a.Value.Equals(Administratie)).Key.Split('/');
            string mandant = adminInfo[1];
            string bedrijf = adminInfo[2];
            // Going through Formulier creates the form if needed. A null code is sent as an empty
            // string below.
            string taalcode = ((FrmSapR3)Formulier).Taalcode;

            // When periode equals KlantRelatie.AantalPeriodes.Key, fourteen period columns are
            // summed instead. With a key of 12, periode 12 sums HSLVT plus HSL01 to HSL14, while
            // periode 5 sums HSLVT plus HSL01 to HSL05.
            int saldoperiodes = periode;
            if (KlantRelatie.AantalPeriodes.Key == periode)
                saldoperiodes = 14;

            string getGegevens = "SELECT t3.SAKAN, t4.TXT50, SUM( t1.HSLVT";
            for (int x = 1; x <= saldoperiodes; x++)
                getGegevens += " + t1.HSL" + x.ToString("00");

            getGegevens += " )";

            // The schema is the one the latest GetAdministraties scan found in the database of the
            // selected administration, so that scan must run before Inlezen.
            getGegevens += string.Format("FROM {0}GLT0 t1 JOIN {0}T001 t2 ON t2.MANDT = t1.RCLNT AND t2.BUKRS = t1.BUKRS JOIN {0}SKA1 t3 ON t3.MANDT = t1.RCLNT AND t3.KTOPL = t2.KTOPL AND t3.SAKNR = t1.RACCT LEFT JOIN {0}SKAT t4 ON t4.MANDT = t1.RCLNT AND t4.KTOPL = t2.KTOPL AND t4.SPRAS = @taalcode AND t4.SAKNR = t1.RACCT "
                + "WHERE t1.RCLNT = @mandant AND t1.BUKRS = @bedrijf AND t1.RYEAR = {1} "
                + "GROUP BY t3.SAKAN, t4.TXT50 ORDER BY t3.SAKAN", sapschemas[adminInfo[0]], jaar);

            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                // Language, client and company are passed as SQL parameters. Only the schema
                // prefix and the year are formatted into the text.
                var comm = new SqlCommand(getGegevens, conn) {CommandTimeout = SQLTimeout};
                comm.Parameters.AddWithValue("@taalcode", taalcode ?? string.Empty);
                comm.Parameters.AddWithValue("@mandant", mandant);
                comm.Parameters.AddWithValue("@bedrijf", bedrijf);
                var reader = comm.ExecuteReader();
                while (reader.Read())
                {
                    string grootboeknummer = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    decimal saldoPeriode = 0;
                    var saldoPeriodeString = reader[2].ToString().Trim();
                    decimal.TryParse(saldoPeriodeString, out saldoPeriode);
                    // Amounts are taken as stored and rounded to two places; a value that does not
                    // parse stays 0.
                    saldoPeriode = Math.Round(saldoPeriode, 2);

                    decimal saldo = saldoPeriode;
                    // Positive totals go to Debet, and others go to Credit as absolute values, so
                    // -12.5 gives "0"/"12.5". Zero totals are skipped below.
                    var debet = saldo > 0 ? saldo.ToString() : "0";
                    var credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    if (saldo != 0)
                        gegevens.Rows.Add(grootboeknummer, omschrijving, debet, credit);
                }
            }
            return gegevens;
        }

        public override string Validate()
        {
            string melding = null;

            // Only checks that a server is configured; no connection is attempted here.
            if (string.IsNullOrEmpty(DBServer))
            {
                melding = "GeenSapServerOpgegeven";
            }

            return melding;
        }

        private void GetAdministraties()
        {
            // Both maps are emptied first, so after a failed scan they hold only what this scan
            // found.
            administraties.Clear();
            sapschemas.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    // The two builders share server, credentials and timeout. systemBuilder points
                    // at master to list the databases, and userBuilder gets each database in turn
                    // as its catalog.
                    var systemBuilder = new SqlConnectionStringBuilder();
                    var userBuilder = new SqlConnectionStringBuilder();
                    systemBuilder.DataSource = DBServer;
                    systemBuilder.InitialCatalog = "master";
                    systemBuilder.PersistSecurityInfo = true;
                    userBuilder.DataSource = DBServer;
                    userBuilder.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        systemBuilder.UserID = Username;
                        systemBuilder.Password = Password;
                        userBuilder.UserID = Username;
                        userBuilder.Password = Password;
                    }
                    else
                    {
                        systemBuilder.IntegratedSecurity = true;
                        userBuilder.IntegratedSecurity = true;
                    }

                    systemBuilder.ConnectTimeout = SQLTimeout;
                    userBuilder.ConnectTimeout = SQLTimeout;
                    using (var conn = new SqlConnection(systemBuilder.ConnectionString))
                    {
                        conn.Open();
                        // sp_databases returns one row per database, with the name in column 0.
                        var comm = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                        comm.CommandType = System.Data.CommandType.StoredProcedure;
                        var reader = comm.ExecuteReader();
                        int records = 0;
                        string info = "gevonden databases: ";
                        while (reader.Read())
                        {
                            records++;
                            var database = reader[0].ToString();
                            info += database + ", ";
                            // The system databases are skipped, compared case-insensitively.
                            if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Errors for a single database, such as no access or no T001
                                // table, are logged and the loop continues with the next database.
                                try
                                {
                                    var key = string.Empty;
                                    var admOmschrijving = string.Empty;

                                    userBuilder.InitialCatalog = database;
                                    using (var sqlcon = new SqlConnection(userBuilder.ConnectionString))
                                    {
                                    if (sqlcon.State == ConnectionState.Closed)
                                    {
                                        sqlcon.Open();
                                    }

                                    // Stores the schema of T001 with a trailing dot, for example
                                    // "dbo.", so it can prefix table names. When no schema is
                                    // found, the empty string leaves names unqualified. The value
                                    // is kept per database for Inlezen.
                                    sapschema = "";
                                    var command = new SqlCommand("SELECT TABLE_SCHEMA FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME='T001'", sqlcon) { CommandTimeout = SQLTimeout };
                                    var dr = command.ExecuteReader();
                                    if (dr.Read())
                                        sapschema = dr[0].ToString().Trim() + ".";
                                    dr.Close();
                                    sapschemas[database] = sapschema;

                                    command = new SqlCommand(string.Format("SELECT MANDT, BUKRS, BUTXT FROM {0}T001", sapschema), sqlcon) { CommandTimeout = SQLTimeout };
                                    dr = command.ExecuteReader();
                                    while (dr.Read())
                                    {
                                        var mandt = dr[0].ToString().Trim();
                                        var bukrs = dr[1].ToString().Trim();
                                        // Each key has the form database/client/company, for
                                        // example "SAPDB/100/1000", and ConnectionString and
                                        // Inlezen split it on '/'. A duplicate key makes Add
                                        // throw, which ends that database's listing through the
                                        // catch below.
                                        key = string.Format("{0}/{1}/{2}", database, mandt, bukrs);

                                        admOmschrijving = dr[2].ToString().Trim();
                                        administraties.Add(key, string.Format("{0} ({1})", admOmschrijving, key));

                                    }
                                    dr.Close();
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.Write(e);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures outside the per-database loop, such as master being unreachable, show a
                // warning owned by the form and are logged. The Formulier getter creates the form
                // if needed.
                MessageBox.Show(Formulier, e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(e);
            }

            // Runs even after an error. When nothing is selected yet, it picks the alphabetically
            // first description, so "Alpha (DB/100/1000)" wins over "Beta (DB/100/2000)".
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.OrderBy(x => x).First();
            }
        }

        /// <summary>
        /// Maps "database/client/company" keys to display descriptions.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private string sapschema = "";
        /// <summary>
        /// Maps each database name to the schema prefix found in it. Inlezen indexes this by the
        /// key's first segment and throws when the last scan did not record that database.
        /// </summary>
        private Dictionary<string, string> sapschemas = new Dictionary<string, string>();
    }
}
