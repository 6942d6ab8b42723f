/*
 * Reads a trial balance from a SQL Server company database chosen from the databases on the
 * configured server, and builds the list of selectable companies. A change on the settings form
 * copies the credentials and rescans the server. The scan stores each database name as a key, with
 * a display text built from its oadm company name. ConnectionString maps the selected display text
 * back to that database name. Inlezen then sums debit minus credit per account up to the requested
 * period and returns only non-zero balances, split into Debit and Credit strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;

namespace ObriZa
{
    public class ITC_SapB1 : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Built lazily by Formulier and cleared on dispose, so a new form is created after the old
        /// one closes.
        /// </summary>
        private FrmSapB1 formulier;

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // The handlers and credentials are set only when the form is created, which avoids
                // attaching the handlers twice.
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
            // The credentials are set before GetAdministraties, because its connection strings are
            // built from these properties.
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
                // The company check comes first, so with no company and no server the company
                // message is raised.
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

                builder.DataSource = DBServer;
                // Maps the selected display text back to its database name. First throws
                // InvalidOperationException when no loaded entry has that text, for example before
                // a scan.
                builder.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;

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
        
        /// <summary>
        /// Server name from the shared settings. When it is empty, the scan does nothing and
        /// Validate reports it.
        /// </summary>
        private string DBServer
        {
            get { return SettingsDBKoppeling.SapSQLServer; }
        }

        /// <summary>
        /// Geeft aan of de koppeling korrekt geïnstalleerd is
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.ITCSAPB1); }
        }

        /// <summary>
        /// Geeft aan of de koppeling login gegevens vereist
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Lijst met administratie namen
        /// </summary>
        public override List<string> Administraties
        {
            // Display texts of every scanned database, sorted. Unlike the preselection in
            // GetAdministraties, which takes the dictionary's first value.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        /// <summary>
        /// Geeft de naam van het financiële pakket weer
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "Sap B1 ITC"; }
        }

        /// <summary>
        /// Geeft de unieke naam van de pakketkoppeling weer
        /// </summary>
        public override string PakketID
        {
            get { return "ITC_SapB1_sql"; }
        }

        /// <summary>
        /// Lees de saldibalans uit in een datatable
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <returns>De saldibalans</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Amounts are stored as strings formatted with the current culture.
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[4] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            int p = periode;
            // When periode equals KlantRelatie.AantalPeriodes.Key, the upper period code uses 16
            // instead of the period number.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                p = 16;
            string van = jaar.ToString() + "-01";
            // Period codes are compared as text, so zero padding keeps the order right. For
            // example, periode 3 and jaar 2024 give "2024-01" to "2024-03".
            string tot = jaar.ToString() + '-' + p.ToString().PadLeft(2, '0');

            string sql;
            // Accounts with groupmask below 4 take all periods up to tot. Accounts with groupmask
            // 4 or more take only periods from van to tot, and only lines with transtype above 0.
            // The sum is debit minus credit, with nulls as 0.
            sql = String.Format(
                "SELECT t1.account,  t2.acctName, SUM(ISNULL(t1.debit, 0) - ISNULL(t1.credit, 0)) " +
                "FROM jdt1 t1 " +
                "JOIN oact t2 ON t2.acctcode = t1.Account " +
                "JOIN ofpr t3 ON t3.absentry = t1.finncpriod " +
                "WHERE (t2.groupmask < 4 AND t3.code <= '{1}') OR (t2.groupmask >= 4 AND t3.code >= '{0}' AND t3.code <= '{1}' AND t1.transtype > 0) " +
                "GROUP BY t1.account, t2.acctname " +
                "ORDER BY t1.account ", van, tot);
            // ConnectionString throws here when no company is selected or the selection is
            // unknown.
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                var cmd = new SqlCommand(sql, conn) { CommandTimeout = SQLTimeout };
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string grootboek = reader[0].ToString().Trim();
                    string naam = reader[1].ToString().Trim();
                    decimal bedrag = 0;
                    string v_bedrag = reader[2].ToString().Trim();
                    // A failed parse leaves bedrag at 0, so that row is dropped by the check below
                    // rather than raising an error.
                    decimal.TryParse(v_bedrag, out bedrag);
                    bedrag = Math.Round(bedrag, 2);
                    // Positive sums are debit and negative sums become credit as their absolute
                    // value. For example, -250.456 gives debit "0" and credit "250.46".
                    string debit = bedrag > 0 ? bedrag.ToString() : "0";
                    string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
                    // Accounts with a rounded balance of zero get no row, unlike the other
                    // trial-balance read, which keeps zero rows.
                    if (bedrag != 0)
                    {
                        dt.Rows.Add(new object[] { grootboek,naam,debit,credit});
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Controleer of de pakketkoppeling correct is ingesteld
        /// </summary>
        /// <returns>De afwijkingen</returns>
        public override string Validate()
        {
            string validatiefout = null;

            // Returns null when a server is configured, otherwise a message key.
            if (string.IsNullOrEmpty(DBServer))
            {
                validatiefout = "GeenSapServerOpgegeven";
            }
            
            return validatiefout;
        }

        #region private methods
        private void GetAdministraties()
        {
            // Cleared up front, so a failed scan leaves an empty list rather than stale companies.
            administraties.Clear();
            
            try
            {

                if (!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    // builder opens master to enumerate databases; builderdb gets each database
                    // name in turn to read its company name.
                    SqlConnectionStringBuilder builderdb = new SqlConnectionStringBuilder();

                    builder.DataSource = DBServer;
                    builder.InitialCatalog = "master";
                    builder.PersistSecurityInfo = true;
                    builderdb.DataSource = DBServer;
                    builderdb.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        builder.UserID = Username;
                        builder.Password = Password;
                        builderdb.UserID = Username;
                        builderdb.Password = Password;
                    }
                    else
                    {
                        builder.IntegratedSecurity = true;
                        builderdb.IntegratedSecurity = true;
                    }

                    builder.ConnectTimeout = SQLTimeout;
                    builderdb.ConnectTimeout = SQLTimeout;

                    // Poging tot openen sap db
                    using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                    {
                        connection.Open();

                        // Databases ophalen
                        SqlCommand cmd = new SqlCommand("sp_databases", connection) { CommandTimeout = SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;
                    
                        // Administraties inlezen
                        SqlDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            string db = reader[0].ToString();
                            if (!db.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !db.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !db.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !db.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    string compName = string.Empty;
                                    // Reusing builderdb only changes the catalog, so credentials
                                    // and timeout stay the same for every database.
                                    builderdb.InitialCatalog = db;
                                    using (SqlConnection con = new SqlConnection(builderdb.ConnectionString))
                                    {
                                        if (con.State == ConnectionState.Closed)
                                        {
                                            con.Open();
                                        }
                                        SqlCommand com = new SqlCommand("SELECT compnyname FROM oadm", con) { CommandTimeout = SQLTimeout };
                                        SqlDataReader read = com.ExecuteReader();
                                        // If oadm has several rows, the last name wins; if it has
                                        // none, the name stays empty and the text becomes " (db)".
                                        while (read.Read())
                                        {
                                            compName = read[0].ToString().Trim();
                                        }
                                    }
                                
                                    // The entry is added only after the oadm query succeeds, so
                                    // databases without that table are skipped. The database name
                                    // in brackets keeps the display texts apart when company names
                                    // repeat.
                                    administraties.Add(db, string.Format("{0} ({1})", compName, db));
                                }
                                catch (Exception ex)
                                {
                                    // Per-database failures, including a duplicate key on Add, are
                                    // logged and the scan continues.
                                    Logger.Write(ex);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures on the master connection are shown with the form as owner, then logged,
                // and not rethrown.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Preselects a company only when none is chosen yet, using the dictionary's first
            // value in enumeration order.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
        #endregion

        /// <summary>
        /// Maps database name to display text "company (database)". It is filled by
        /// GetAdministraties and read by ConnectionString and Administraties.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
    }
}
