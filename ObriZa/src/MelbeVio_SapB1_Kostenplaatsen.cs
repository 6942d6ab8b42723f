/*
 * Reads cost-centre balances from SAP Business One databases on a SQL Server for a given period
 * and year, and returns them as a DataTable with account, cost centre, debit and credit as
 * strings. The settings form hands credentials back through OnSettingsChanged. That handler
 * rebuilds the administraties map by listing the server's databases and reading each one's company
 * name from oadm. ConnectionString turns the selected display name back into a database name, so
 * the map must hold a matching entry before Inlezen can connect. SQL login is used only when both
 * username and password are filled in; otherwise the connection uses integrated security.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class MelbeVio_SapB1_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        // GUI
        private FrmSapB1 formulier;

        // Instellingen
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region Form

        /// <summary>
        ///     Het formulier voor het koppelen
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // The form is built lazily; formulier_Disposed clears the field, so the next
                // access creates a new form loaded with the current credentials.
                if (formulier == null)
                {
                    formulier = new FrmSapB1();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied before GetAdministraties because that method builds its
            // connection strings from Username and Password.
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

        private string ConnectionString
        {
            get
            {
                // Both checks throw a plain Exception whose message is meant for the user, before
                // any lookup or connection is attempted.
                if (string.IsNullOrEmpty(Administratie))
                    throw new Exception("Selecteer eerst een administratie");

                if (string.IsNullOrEmpty(DBServer))
                    throw new Exception("Er is geen Sql-server opgegeven");

                SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
                sb.DataSource = DBServer;
                // Reverse lookup from display text to database name, e.g. "Name (DB1)" gives
                // catalog "DB1"; First throws InvalidOperationException when no value matches,
                // such as when the map is empty or the selection is stale.
                sb.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                sb.PersistSecurityInfo = true;

                // An empty password with a filled-in username still falls through to integrated
                // security.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    sb.UserID = Username;
                    sb.Password = Password;
                }
                else
                {
                    sb.IntegratedSecurity = true;
                }
                sb.ConnectTimeout = SQLTimeout;

                return sb.ConnectionString;
            }
        }

        private string DBServer
        {
            get { return SettingsDBKoppeling.SapSQLServer; }
        }

        /// <summary>
        /// Available only when the licence list holds the TELDARIASAP type.
        /// </summary>
        public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.TELDARIASAP); } }

        public override bool? RequieresLogin { get { return null; } }

        public override List<string> Administraties
        {
            get
            {
                // Sorted by display text, which begins with the company name, so the order can
                // differ from the database names.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket { get { return "Sap B1 MelbeVio"; } }

        public override string PakketID
        {
            get { return "MelbeVio_SapB1_sql"; }
        }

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

            int mnd = periode;
            // When periode equals AantalPeriodes.Key, the upper bound becomes month 16 so that
            // period codes past 12 are also included; e.g. periode 12 with Key 12 gives "J-01" to
            // "J-16", while periode 3 gives "J-01" to "J-03".
            if (KlantRelatie.AantalPeriodes.Key == periode)
                mnd = 16;

            string vanafperiode = jaar + "-01";
            // PadLeft keeps months at two digits because t3.code is compared as text, so "J-09"
            // sorts before "J-10".
            string totperiode = jaar + "-" + mnd.ToString().PadLeft(2, '0');

            // Accounts below '40000' sum every period up to totperiode with no start; from '40000'
            // only periods inside the year range with transtype above zero count. Account numbers
            // compare as text. Each group sums debit minus credit with nulls as zero, and the LEFT
            // JOIN keeps lines that have no matching cost centre.
            string query = string.Format("SELECT t1.account, "
                                         + " t2.acctName, "
                                         + " t1.profitcode, "  // kostenplaatscode, codering volgens opzet in sap
                                         + " t4.prcname,"      // kostenplaatsomschrijving, naam volgens opzet in sap
                                         + " SUM(ISNULL(t1.debit, 0) - ISNULL(t1.credit, 0)) "
                                         + " FROM jdt1 t1 "
                                         + " JOIN oact t2 ON t2.acctcode = t1.Account "
                                         + " JOIN ofpr t3 ON t3.absentry = t1.finncpriod "
                                         + " LEFT JOIN oprc t4 ON t4.prccode = t1.profitcode "
                                         + " WHERE (t1.account < '40000' AND t3.code <= '{1}') OR "
                                         + " (t1.account >= '40000' AND t3.code >= '{0}' AND t3.code <= '{1}' "
                                         + " AND t1.transtype > 0) GROUP BY t1.account, t2.acctname, t1.profitcode, t4.prcname "
                                         + " ORDER BY t1.account, t1.profitcode ", vanafperiode, totperiode);

            using (SqlConnection sqlCon = new SqlConnection(ConnectionString))
            {
                sqlCon.Open();

                SqlCommand command = new SqlCommand(query, sqlCon);
                command.CommandTimeout = SQLTimeout;
                
                SqlDataReader reader = command.ExecuteReader();
                
                while (reader.Read())
                {
                    #region rData toevoegen
                    string rekeningnummer = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    string kpcode = reader[2].ToString().Trim();
                    string kpomschrijving = reader[3].ToString().Trim();

                    decimal saldo = 0;
                    // The sum is formatted and parsed in the same current culture; if parsing
                    // fails TryParse leaves saldo at 0, so the row is dropped below.
                    string saldoSTR = reader[4].ToString().Trim();
                    decimal.TryParse(saldoSTR, out saldo);
                    // Math.Round on a decimal rounds midpoints to even, e.g. -12.345 becomes
                    // -12.34.
                    saldo = Math.Round(saldo, 2);

                    // A positive balance goes to Debet and a negative one to Credit as its
                    // absolute value, e.g. -12.34 gives Debet "0" and Credit "12.34" in
                    // current-culture formatting.
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // Groups whose rounded balance is zero are left out of the result.
                    if (saldo != 0)
                    {
                        dt.Rows.Add(
                            rekeningnummer,
                            omschrijving,
                            kpcode,
                            kpomschrijving,
                            debet,
                            credit);
                    }
                    #endregion
                }
            }

            return dt;
        }

        public override string Validate()
        {
            // Returns null when valid, otherwise a message key rather than display text.
            string melding = null;

            if (string.IsNullOrEmpty(DBServer))
            {
                melding = "GeenSapServerOpgegeven";
            }

            return melding;
        }

        private void GetAdministraties()
        {
            // Clearing first means a failed refresh leaves the map empty, and ConnectionString
            // will then throw on lookup.
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    // msServersb targets master so sp_databases can be run; sb is reused below
                    // with its catalog switched per database.
                    SqlConnectionStringBuilder msServersb = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
                    msServersb.DataSource = DBServer;
                    msServersb.InitialCatalog = "master";
                    msServersb.PersistSecurityInfo = true;

                    sb.DataSource = DBServer;
                    sb.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        msServersb.UserID = Username;
                        msServersb.Password = Password;

                        sb.UserID = Username;
                        sb.Password = Password;
                    }
                    else
                    {
                        msServersb.IntegratedSecurity = true;
                        sb.IntegratedSecurity = true;
                    }
                    msServersb.ConnectTimeout = SQLTimeout;
                    sb.ConnectTimeout = SQLTimeout;

                    using (SqlConnection msSqlConnection = new SqlConnection(msServersb.ConnectionString))
                    {
                        msSqlConnection.Open();

                        SqlCommand msCommand = new SqlCommand("sp_databases", msSqlConnection);
                        msCommand.CommandTimeout = SQLTimeout;
                        msCommand.CommandType = CommandType.StoredProcedure;

                        SqlDataReader msReader = msCommand.ExecuteReader();

                        int databaseCount = 0;
                        string databases = "gevonden databases: ";

                        while (msReader.Read())
                        {
                            databaseCount++;
                            string databeseName = msReader[0].ToString();
                            databases += databeseName + ", ";

                            // System databases are excluded by name, ignoring case.
                            if (!databeseName.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !databeseName.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !databeseName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !databeseName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Each database is tried on its own: one without an oadm table or
                                // one that refuses the login is logged and skipped, and the loop
                                // moves on to the next.
                                try
                                {
                                    string administratieNaam = string.Empty;
                                    sb.InitialCatalog = databeseName;
                                    using (SqlConnection sqlConnection = new SqlConnection(sb.ConnectionString))
                                    {
                                        if (sqlConnection.State == ConnectionState.Closed)
                                            sqlConnection.Open();

                                        SqlCommand comm = new SqlCommand("SELECT compnyname FROM oadm", sqlConnection);
                                        comm.CommandTimeout = SQLTimeout;
                                    
                                        SqlDataReader reader = comm.ExecuteReader();
                                        // If oadm returns several rows the last one wins; with no
                                        // rows the name stays empty and the display becomes "
                                        // (database)".
                                        while (reader.Read())
                                        {
                                            administratieNaam = reader[0].ToString().Trim();
                                        }
                                    }
                                    administraties.Add(databeseName, string.Format("{0} ({1})", administratieNaam, databeseName));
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
                // Server-level failures such as an unreachable host are shown as a warning owned
                // by the form, and reading Formulier here creates the form if it does not exist
                // yet.
                MessageBox.Show(Formulier, e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(e);
            }

            // Selects automatically only when nothing is chosen yet; it takes the first value the
            // dictionary enumerates, which is not necessarily the first one in the sorted
            // Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
                Administratie = administraties.Values.First();
        }
    }
}
