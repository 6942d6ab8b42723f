/*
 * Connects to Delta/W databases on a configured SQL Server and reads general-ledger balances for
 * one company at a time. GetAdministraties scans each non-system database on the server for a
 * sys_bedr table. It fills the administraties dictionary with keys of the form database/company
 * number, each mapped to a display name. The settings form triggers this reload whenever the
 * credentials change. ConnectionString and Inlezen later map the selected display name back to its
 * key, using the database part as the catalog and the company part as a query filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Win32;
using ValbeVel;
using BelvaRix;
using System.Web;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    public class DeltaW : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created on demand by Formulier and reset to null when the form is disposed, so the next
        /// access builds a fresh form.
        /// </summary>
        private ObriZa.Forms.FrmDeltaW formulier;

        #region IPakketkoppeling realisatie
        /// <summary>
        /// Builds the form lazily, hooks its two events and copies the stored credentials into it;
        /// later reads return the same instance until it is disposed.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmDeltaW();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the edited credentials back first, because GetAdministraties builds its
        /// connections from Username and Password; AdministratiesChanged is called only after the
        /// dictionary has been refilled.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Throws when no administratie is selected or no server is configured. The selected
        /// display name is looked up by value, and First throws if it is no longer in the
        /// dictionary, for example after a reload. For key "sales/2" the catalog becomes "sales".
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
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
                csb.DataSource = DBServer;
                string dbase = administraties.First(a => a.Value.Equals(Administratie)).Key;
                string dbname = dbase.Split('/').First();
                csb.InitialCatalog = dbname;
                csb.PersistSecurityInfo = true;
                // A SQL login is used only when both values are non-empty; if either is missing
                // the connection falls back to integrated security.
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

        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.DeltaWSQLServer;
            }
        }

        public override Boolean? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Returns the display names sorted alphabetically, not the database/company keys.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Delta/W"; }
        }

        public override string PakketID
        {
            get { return "DeltaW_sql"; }
        }

        /// <summary>
        /// True when the licence list holds either the Delta/W type or the type covering all
        /// packages.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // Check licentie
                return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBDELTAW || t == SettingsDBKoppeling.LicentieType.DBALLES));
            }
        }

        /// <summary>
        /// Returns one row per ledger account with the summed amount from 1 January of jaar up to
        /// the last day of month periode. periode must be 1 to 12, otherwise the DateTime
        /// constructor throws.
        /// </summary>
        public override DataTable Inlezen(Int32 periode, Int32 jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {new DataColumn("GrootboekNr", typeof(string)), 
                                                   new DataColumn("Omschrijving", typeof(string)),
                                                   new DataColumn("Debet", typeof(string)),
                                                   new DataColumn("Credit", typeof(string))});

            string dbase = administraties.FirstOrDefault(x => x.Value == Administratie).Key;
            // The company number is the part after the last slash of the key, so "db1/3" gives
            // "3". Without a selected administratie, FirstOrDefault yields a null key.
            if (dbase == null)
            {
                throw new Exception("Selecteer eerst een administratie");
            }
            string dbnummer = dbase.Split('/').Last();
            DateTime dateFrom = new DateTime(jaar, 1, 1);
            // DaysInMonth makes the range end on the month's last day, for example day 29 for
            // periode 2 in a leap year, so the inclusive <= in the query covers the whole month.
            DateTime dateTo = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
            string query =
                "SELECT t1.reknr, t3.omschrijving, SUM (t1.bedrag) " +
                "FROM jnpostregels t1 " +
                    "JOIN jnpostkop t2 ON t2.jn_volgnr = t1.jn_volgnr " +
                    "JOIN fin_reknrs t3 ON t3.reknr = t1.reknr " +
                "WHERE t2.Bedr_Nr = @bedrnr AND t1.regeldatum >= @datumvan AND t1.regeldatum <= @datumtot " + 
                "GROUP BY t1.reknr, t3.omschrijving " +
                "ORDER BY t1.reknr";
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {

                conn.Open();
                SqlCommand comm = new SqlCommand(query, conn);
                comm.CommandTimeout = SQLTimeout;
                // The company part of the key is passed as a string to filter on Bedr_Nr.
                comm.Parameters.AddWithValue("@bedrnr", dbnummer);
                comm.Parameters.AddWithValue("@datumvan", dateFrom);
                comm.Parameters.AddWithValue("@datumtot", dateTo);
                SqlDataReader dr = comm.ExecuteReader();

                while (dr.Read())
                {
                    string grootboek = dr[0].ToString().Trim();
                    string beschr = dr[1].ToString().Trim();

                    // A sum that cannot be parsed, including a NULL that ToString turns into an
                    // empty string, leaves amount at 0.
                    decimal amount = 0;
                    string tekst = dr[2].ToString().Trim();
                    decimal.TryParse(tekst, out amount);
                    amount = Math.Round(amount, 2);
                    // Positive totals go to Debet and all others to Credit as an absolute value:
                    // 150.456 rounds to 150.46 and gives Debet "150.46", Credit "0", while -20
                    // gives Debet "0", Credit "20", and 0 gives "0" in both.
                    string debet = (amount > 0 ? amount.ToString() : "0");
                    string credit = (amount > 0 ? "0" : Math.Abs(amount).ToString());

                    dt.Rows.Add(grootboek, beschr, debet, credit);
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns a message key rather than display text, or null when a server is configured.
        /// </summary>
        public override string Validate()
        {
            string foutmelding = null;
            if (string.IsNullOrEmpty(DBServer))
            {
                foutmelding = "GeenDeltWServerOpgegeven";
            }
            return foutmelding;
        }
        #endregion

        /// <summary>
        /// Maps database/company-number keys to display names "company name (key)"; refilled only
        /// by GetAdministraties.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Clears the list, then lists databases through master and reads sys_bedr from each.
        /// Nothing is loaded when no server is configured, and a failure outside the per-database
        /// loop is shown to the user and logged.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder csbMaster = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
                    // Two builders share credentials and timeout: one fixed to master for listing
                    // databases, one whose catalog is switched for each database found.
                    csbMaster.DataSource = DBServer;
                    csbMaster.InitialCatalog = "master";
                    csbMaster.PersistSecurityInfo = true;
                    csb.DataSource = DBServer;
                    csb.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        csbMaster.UserID = Username;
                        csbMaster.Password = Password;
                        csb.UserID = Username;
                        csb.Password = Password;
                    }
                    else
                    {
                        csbMaster.IntegratedSecurity = true;
                        csb.IntegratedSecurity = true;
                    }
                    csbMaster.ConnectTimeout = SQLTimeout;
                    csb.ConnectTimeout = SQLTimeout;
                    using (SqlConnection conn = new SqlConnection(csbMaster.ConnectionString))
                    {
                    conn.Open();
                    // sp_databases returns the databases on the server with the name in column 0.
                    SqlCommand spRec = new SqlCommand("sp_databases", conn);
                    spRec.CommandTimeout = SQLTimeout;
                    spRec.CommandType = CommandType.StoredProcedure;
                    SqlDataReader srdr = spRec.ExecuteReader();
                    while (srdr.Read())
                    {
                        string dbname = srdr[0].ToString();
                        // onderdruk systeemdatabases
                        if (dbname.Equals("master", StringComparison.InvariantCultureIgnoreCase) ||
                            dbname.Equals("model", StringComparison.InvariantCultureIgnoreCase) ||
                            dbname.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) ||
                            dbname.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                        }
                        else
                        {
                            // A database that cannot be opened or has no sys_bedr table is only
                            // logged and skipped, so the scan continues with the next one.
                            try
                            {
                                csb.InitialCatalog = dbname;
                                using (var dbNewConn = new SqlConnection(csb.ConnectionString))
                                {
                                if (dbNewConn.State == System.Data.ConnectionState.Closed)
                                {
                                    dbNewConn.Open();
                                }
                                string admQry = "SELECT bedr_nr, bedrijfsnaam FROM sys_bedr";
                                SqlCommand rec = new SqlCommand(admQry, dbNewConn);
                                rec.CommandTimeout = SQLTimeout;
                                SqlDataReader adr = rec.ExecuteReader();
                                while (adr.Read())
                                {
                                    string bedr_nr = adr[0].ToString().Trim();
                                    string bedrijfsnaam = adr[1].ToString().Trim();
                                    string administratieID = string.Format("{0}/{1}", dbname, bedr_nr);
                                    // Add throws on a duplicate key; the inner catch then logs it
                                    // and drops the remaining rows of that database.
                                    administraties.Add(administratieID, string.Format("{0} ({1})", bedrijfsnaam, administratieID));
                                }
                                }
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
                // Reading Formulier here creates the form if it does not exist, so the message box
                // always has an owner.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }
            // default naar eerste administratie
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                // Only fills an empty selection, using the first value the dictionary enumerates,
                // which need not be the first entry of the sorted Administraties list.
                Administratie = administraties.Values.First();
            }
        }
    }
}
