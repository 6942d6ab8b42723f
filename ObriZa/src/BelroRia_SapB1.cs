/*
 * Connects to a SQL Server that hosts package databases, lists the usable databases as
 * administrations, and reads a trial balance for one period into a four-column string table. The
 * settings form sends user name and password back through its OnSettingsChanged event; the handler
 * rebuilds the administraties dictionary and then notifies the base class. ConnectionString turns
 * the selected Administratie display text back into a database name through that dictionary, so
 * GetAdministraties must have filled it before Inlezen runs. The server name is read from
 * SettingsDBKoppeling.SapSQLServer on every access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using static ObriZa.SettingsDBKoppeling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using System.Windows.Forms;
using BelvaRix;

namespace ObriZa
{
    public class BelroRia_SapB1 : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Cached settings form. It is created on the first Formulier access and cleared again when
        /// the form is disposed.
        /// </summary>
        FrmSapB1 formulier;


        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // The event handlers are hooked up only when a new form is built, so each form
                // instance gets exactly one subscription. Credentials are copied into the form at
                // creation, not on later accesses.
                if (formulier == null)
                {
                    formulier = new FrmSapB1();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }


        /// <summary>
        /// Credentials are stored before GetAdministraties runs because that method builds its
        /// connection strings from Username and Password. The list is rebuilt before
        /// AdministratiesChanged, so listeners see the new entries.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }


        /// <summary>
        /// Dropping the reference makes the next Formulier access build a fresh form instead of
        /// returning a disposed one.
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Throws when no administration is selected or no server is set. The selected display text
        /// is mapped back to its database key; if that text is not a value in administraties, First
        /// throws InvalidOperationException.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (String.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
                b.DataSource = DBServer;
                b.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                b.PersistSecurityInfo = true;

                
                // SQL authentication is used only when both user name and password are non-empty;
                // otherwise the connection falls back to Windows integrated security.
                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                {
                    b.UserID = Username;
                    b.Password = Password;
                }
                else
                    b.IntegratedSecurity = true;
                b.ConnectTimeout = SQLTimeout;
                return b.ConnectionString;

            }
        }

        private string DBServer
        {
            get { return SettingsDBKoppeling.SapSQLServer; }
        }

        /// <summary>
        /// Key is the database name; value is the display text "company name (database name)" that
        /// the user selects.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.STARCSAPB1); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }



        /// <summary>
        /// Returns a new list of the display texts sorted alphabetically, so callers cannot change
        /// the dictionary through it.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam=>naam).ToList();
            }
        }


        public override string FinancieelPakket
        {
            get { return "Sap B1 BelroRia"; }
        }


        public override string PakketID
        {
            get { return "BelroRia_SapB1_sql"; }
        }


        /// <summary>
        /// Returns one row per account with a non-zero rounded balance, with the sign split into
        /// Debet and Credit strings.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable temp = new DataTable();
            temp.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            bool extraPeriode = false;
            int gebruikPeriode = periode;
            // Requesting the last period (equal to AantalPeriodes.Key) sets the upper period code
            // to 16 instead of the period number.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                extraPeriode = true;
                gebruikPeriode = 16;
            }

            // Period codes are compared as strings: for periode 3 and jaar 2024, datumVanaf is
            // "2024-01" and datumTot is "2024-03"; for the last period, datumTot becomes
            // "2024-16".
            string datumVanaf = jaar + "-01";

            string datumTot = jaar + "-" + gebruikPeriode.ToString().PadLeft(2, '0');
            string cmdText = "";

            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                // Accounts with acttype 'N' are summed over every period code up to datumTot,
                // without a lower bound. All other accounts are summed only from datumVanaf to
                // datumTot and only for transtype above zero. Each sum is debit minus credit, with
                // NULLs counted as 0.
                cmdText = "SELECT t1.account, t2.acctName, SUM(ISNULL(t1.debit, 0) - ISNULL(t1.credit, 0)) " +
                                        "FROM jdt1 t1 " +
                                        "JOIN oact t2 ON (t2.acctcode = t1.Account) " +
                                        "JOIN ofpr t3 ON (t3.absentry = t1.finncpriod) " +
                                        "WHERE ((t2.acttype = 'N' AND t3.code <= @datumTot) OR " +
                                        "(t2.acttype <> 'N' AND t3.code >= @datumVanaf AND t3.code <= @datumTot AND t1.transtype > 0)) " +
                                        "GROUP BY t1.account, t2.acctname " +
                                        "ORDER BY t1.account";

                using (SqlCommand cmd = new SqlCommand(cmdText, conn) { CommandTimeout = SQLTimeout })
                {
                    cmd.Parameters.AddWithValue("@datumVanaf", datumVanaf);
                    cmd.Parameters.AddWithValue("@datumTot", datumTot);
                    SqlDataReader data = cmd.ExecuteReader();

                    while(data.Read())
                    {
                        string account = data[0].ToString().Trim();
                        string omschrijving = data[1].ToString().Trim();
                        decimal bedrag = 0;
                        string waarde = data[2].ToString().Trim();
                        // A value that does not parse leaves bedrag at 0, so that account is
                        // dropped by the zero check below.
                        Decimal.TryParse(waarde, out bedrag);

                        bedrag = Math.Round(bedrag, 2);
                        // Positive balances go to Debet and negative ones to Credit as an absolute
                        // value: -125.456 rounds to -125.46, giving Debet "0" and Credit "125.46".
                        string debet = bedrag > 0 ? bedrag.ToString() : "0";
                        string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString(); 
                        // Accounts whose rounded balance is exactly zero are left out of the
                        // result.
                        if (bedrag != 0)
                        {
                            temp.Rows.Add(account, omschrijving, debet, credit);
                        }
                    }

                    data.Close();
                }
            }

            return temp;
        }

        /// <summary>
        /// Returns null when the settings are usable, otherwise a message key.
        /// </summary>
        public override string Validate()
        {
            string problemen = null;
            if (String.IsNullOrEmpty(DBServer))
            {
                problemen = "GeenSapServerOpgegeven";
            }

            return problemen;
        }

        /// <summary>
        /// Clears administraties first, so when the server cannot be reached the list stays empty
        /// instead of keeping old entries.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (string.IsNullOrEmpty(DBServer))
                    return;
                // bMaster connects to master to enumerate databases; b keeps the same credentials
                // and is pointed at each candidate database in turn.
                SqlConnectionStringBuilder bMaster = new SqlConnectionStringBuilder();
                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
                bMaster.DataSource = DBServer;
                bMaster.InitialCatalog = "master";
                bMaster.PersistSecurityInfo = true;
                b.DataSource = DBServer;
                b.PersistSecurityInfo = true;
                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                {
                    bMaster.UserID = Username;
                    bMaster.Password = Password;
                    b.UserID = Username;
                    b.Password = Password;
                }
                else
                {
                    bMaster.IntegratedSecurity = true;
                    b.IntegratedSecurity = true;
                }
                bMaster.ConnectTimeout = SQLTimeout;
                b.ConnectTimeout = SQLTimeout;

                #region Ophalen administraties
                using (SqlConnection conn = new SqlConnection(bMaster.ConnectionString))
                {
                conn.Open();
                SqlCommand cmdUser = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                cmdUser.CommandType = CommandType.StoredProcedure;
                SqlDataReader data = cmdUser.ExecuteReader();
                int count = 0;
                string foundDBNames = "gevonden databases: ";
                while (data.Read())
                {
                    count++;
                    string databaseName = data[0].ToString();
                    foundDBNames += databaseName + ", ";

                    // The four system databases are skipped, compared case-insensitively.
                    if (!databaseName.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                        !databaseName.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                        !databaseName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                        !databaseName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // A database that cannot be opened, or that has no oadm table, is logged
                        // here and left out; the loop goes on with the next database.
                        try
                        {
                            #region Ophalen te synchroniseren administraties
                            string bedrijfNaam = string.Empty;

                            b.InitialCatalog = databaseName;

                            using (SqlConnection connLanlerix = new SqlConnection(b.ConnectionString))
                            {
                            if (connLanlerix.State == ConnectionState.Closed)
                            {
                                connLanlerix.Open();
                            }
                            SqlCommand cmdUserDb = new SqlCommand("SELECT compnyname FROM oadm", connLanlerix) { CommandTimeout = SQLTimeout };
                            SqlDataReader dataDb = cmdUserDb.ExecuteReader();
                            // If oadm has several rows, the last one read wins; with no rows the
                            // company name stays empty and the entry reads " (database)".
                            while (dataDb.Read())
                            {
                                bedrijfNaam = dataDb[0].ToString().Trim();
                            }
                            }

                            administraties.Add(databaseName, string.Format("{0} ({1})", bedrijfNaam, databaseName));
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            Logger.Write(ex);
                        }
                    }

                }

                }
                #endregion
            }
            catch (Exception ex)
            {
                // Showing the message on Formulier creates the settings form if none exists yet.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Picks an administration only when none is selected yet. It takes the first value in
            // dictionary enumeration order, which need not be the alphabetically first entry shown
            // by Administraties.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
