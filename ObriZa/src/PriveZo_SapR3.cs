/*
 * Reads general-ledger balances for one period of a fiscal year from SAP tables in a SQL Server
 * database, and lists the company codes that can be read. GetAdministraties scans every user
 * database on the configured server for prd.T001 rows and stores each under a key of database,
 * client and company code joined by slashes. ConnectionString and Inlezen look the selected
 * display name back up to that key. They take the database from its first part and the client and
 * company code from the others. Inlezen sums the HSLVT column and the period columns of prd.GLT0
 * per account up to the requested period and splits each total into Debet or Credit text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    public class PriveZo_SapR3 : SQLServerPakketkoppeling
    {
        #region Private Vars
        /// <summary>
        /// Settings form, created on the first read of Formulier and set back to null when it is
        /// disposed, so the next read builds a new one.
        /// </summary>
        private Forms.FrmSapR3 formulier;
        #endregion
        #region Properties
        /// <summary>
        /// Builds the form lazily, subscribes to its events once per form instance and seeds it
        /// with the stored credentials.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmSapR3();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                }
                return formulier;
            }
        }
        #endregion

        #region private
        /// <summary>
        /// Credentials are copied from the form before GetAdministraties runs, because the scan
        /// builds its connection strings from Username and Password.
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
        /// Connects to the database named in the first part of the selected company's key; key
        /// PRD/100/1000 opens database PRD. Throws when no company is selected or no server is set,
        /// and First throws when no entry carries the selected display name.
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

                string database_client = administraties.Where(a => a.Value.Equals(this.Administratie)).First().Key;
                var database_client_array = database_client.Split('/');

                var builder = new SqlConnectionStringBuilder();
                builder.DataSource = DBServer;
                builder.InitialCatalog = database_client_array[0];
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

        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.SapSQLServer;
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Available only when the license list holds the BAKKGRSAP type.
        /// </summary>
        public override bool Beschikbaar
        {
            get 
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BAKKGRSAP);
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
        /// All display names from every database, sorted; these, not the keys, are what
        /// Administratie holds.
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
            get
            {
                return "Sap R3/SE PriveZo";
            }
        }

        public override string PakketID
        {
            get
            {
                return "SapR3_sql";
            }
        }

        /// <summary>
        /// Returns one row per account with a non-zero balance for year jaar up to the given
        /// period, as text in either the Debet or the Credit column.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable output = new DataTable();
            output.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                       new DataColumn("Omschrijving", typeof(string)),
                                                       new DataColumn("Debet", typeof(string)),
                                                       new DataColumn("Credit", typeof(string)) });

            // The key's second and third parts are the client and company code used to filter the
            // ledger.
            string database_client = administraties.Where(a => a.Value.Equals(this.Administratie)).First().Key;
            var database_client_array = database_client.Split('/');
            var mandant = database_client_array[1];
            var bukrs = database_client_array[2];
            // Reads through the Formulier property, which creates the form when it does not exist.
            var Language = ((Forms.FrmSapR3)Formulier).Taalcode;
            // Chart of accounts from the form; a null value here, like a null language code, is
            // sent as an empty string below.
            var ch_ka = ((Forms.FrmSapR3)Formulier).Rekeningschema;
            

            int aantalPeriodes = periode;
            // For the client's last period, when AantalPeriodes.Key equals periode, the sum runs
            // through column 14, so periods after the last regular one are included; otherwise it
            // stops at the requested period.
            if (this.KlantRelatie.AantalPeriodes.Key == periode) aantalPeriodes = 14; 

            String query = "SELECT t2.SAKAN, t3.TXT50, SUM( t1.HSLVT";
            
            // Adds one two-digit period column per period. Example: periode 3 of 12 gives SUM(
            // t1.HSLVT + t1.HSL01 + t1.HSL02 + t1.HSL03 ), and periode 12 of 12 runs to t1.HSL14.
            for (int p = 1; p <= aantalPeriodes; p++)
                query = query + " + t1.HSL" + p.ToString("00");

            // Account number and text come from prd.SKA1 and prd.SKAT for the same client and
            // chart of accounts, the text in the form's language. Only the year limits the rows;
            // the period cut comes from which columns are summed.
            query = query +  " ) " +
                               "FROM prd.GLT0 t1 " +
                               "JOIN prd.SKA1 t2 ON t2.MANDT = @mandant AND t2.KTOPL = @rekeningschema AND t2.SAKNR = t1.RACCT " +
                               "JOIN prd.SKAT t3 ON t3.MANDT = @mandant AND t3.KTOPL = @rekeningschema AND t3.SPRAS = @taalcode AND t3.SAKNR = t1.RACCT " + 
                               "WHERE t1.RCLNT = @mandant AND t1.BUKRS = @bukrs AND t1.RYEAR = @jaar " +
                               "GROUP BY  t2.SAKAN, t3.TXT50 " +
                               "ORDER BY  t2.SAKAN";
            
            using (SqlConnection connection2 = new SqlConnection(ConnectionString))
            {
                connection2.Open();
                SqlCommand command = new SqlCommand(query, connection2) { CommandTimeout = SQLTimeout };
                // All values go in as parameters; only the number of summed columns is built into
                // the query text.
                command.Parameters.AddWithValue("@mandant", mandant);
                command.Parameters.AddWithValue("@bukrs", bukrs);
                command.Parameters.AddWithValue("@jaar", jaar);
                command.Parameters.AddWithValue("@taalcode", Language ?? string.Empty);
                command.Parameters.AddWithValue("@rekeningschema", ch_ka ?? string.Empty);


                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {

                    String AccountCode = reader[0].ToString().Trim();
                    String AccountName = reader[1].ToString().Trim();

                    decimal saldo = 0;                   

                    String sSaldo = reader[2].ToString().Trim();
                    // Parsed with the current culture; text that does not parse leaves saldo at 0,
                    // so that account is dropped by the zero check below.
                    decimal.TryParse(sSaldo, out saldo);

                    saldo = Math.Round(saldo, 2);
                    
                    // Positive totals go to Debet, negative ones without sign to Credit, both
                    // rounded to two decimals. Example: -250.456 becomes -250.46, giving Debet 0
                    // and Credit 250.46.
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // alleen als het saldo ongelijk is aan nul wordt deze rij toegevoegd
                    if (saldo != 0)
                        output.Rows.Add(AccountCode, AccountName, debet, credit);
                }
            }

            return output;
        }

        /// <summary>
        /// Returns an error key when no SQL server is configured, otherwise null.
        /// </summary>
        public override string Validate() 
        {
            string error = null;
            if (string.IsNullOrEmpty(DBServer))
            {
                error = "GeenSapServerOpgegeven";
            }
            return error;
        }
        #endregion

        #region Platform Specific

        /// <summary>
        /// Company codes found on the server: the key is database/client/company code, the value is
        /// the company name followed by that key in brackets, such as Name (PRD/100/1000).
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Rebuilds administraties from scratch. builder opens master to list databases with
        /// sp_databases, and builder2, with the same server, credentials and timeout, is pointed at
        /// each user database in turn to read prd.T001. A database whose connection or query fails
        /// is logged and skipped.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    var builder = new SqlConnectionStringBuilder();
                    var builder2 = new SqlConnectionStringBuilder();

                    builder.DataSource = DBServer;
                    builder.InitialCatalog = "master";
                    builder.PersistSecurityInfo = true;

                    builder2.DataSource = DBServer;
                    builder2.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        builder.UserID = Username;
                        builder.Password = Password;

                        builder2.UserID = Username;
                        builder2.Password = Password;
                        
                    }
                    else
                    {
                        builder.IntegratedSecurity = true;
                        builder2.IntegratedSecurity = true;
                    }

                    builder.ConnectTimeout = SQLTimeout;
                    builder2.ConnectTimeout = SQLTimeout;

                    using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                    {
                        connection.Open();
                        SqlCommand command = new SqlCommand("sp_databases", connection) { CommandTimeout = SQLTimeout };
                        command.CommandType = CommandType.StoredProcedure;
                        SqlDataReader reader = command.ExecuteReader();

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
                                    String administratie = string.Empty;
                                    String bedrijfsnaam = string.Empty;

                                    // builder2 is reused; only its catalog changes per database.
                                    builder2.InitialCatalog = db;
                                    using (var con = new SqlConnection(builder2.ConnectionString))
                                    {

                                        if (con.State == ConnectionState.Closed)
                                        {
                                            con.Open();
                                        }

                                        // Each row of prd.T001 is one client and company code with
                                        // its company name.
                                        SqlCommand com2 = new SqlCommand("SELECT MANDT, BUKRS, BUTXT FROM prd.T001", con){ CommandTimeout = SQLTimeout };
                                        var r = com2.ExecuteReader();



                                        while (r.Read())
                                        {
                                            String mandant = r[0].ToString().Trim();
                                            String bukrs = r[1].ToString().Trim();

                                            administratie = String.Format("{0}/{1}/{2}", db, mandant, bukrs );
                                            bedrijfsnaam = r[2].ToString().Trim();

                                            // Dictionary.Add throws on a key already present; the
                                            // catch below logs it and the remaining rows of that
                                            // database are not read.
                                            administraties.Add(administratie, String.Format("{0} ({1})", bedrijfsnaam, administratie));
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
                // Failures outside the per-database loop, such as reaching master, are shown over
                // the settings form and logged; the dictionary keeps whatever was read before the
                // failure.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }

            // When nothing is selected yet, Administratie takes the first value in dictionary
            // order, which need not be the first entry of the sorted Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
        #endregion

    }
}
