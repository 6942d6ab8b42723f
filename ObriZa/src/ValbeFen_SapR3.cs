/*
 * Connects to a SQL Server that holds SAP ECC tables, lists the company codes found in its
 * databases and reads a balance per general ledger account for a given period and year. The
 * settings form is created lazily. When its settings change, the credentials are copied back,
 * GetAdministraties rebuilds the administraties dictionary and AdministratiesChanged is called.
 * Each dictionary key is "database/MANDT/BUKRS" and each value is a display text ending in that
 * key, and Administratie holds such a value. ConnectionString and Inlezen look the key up again
 * from that value and split it, so Administratie must match a value from the last load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;

namespace ObriZa
{
    /// <summary>
    /// Pakket-Koppeling voor het Sap R3/ECC-systeem
    /// </summary>
    /// 
    public class ValbeFen_SapR3 : SQLServerPakketkoppeling
    {
        #region Formulier

        /// <summary>
        /// Null until Formulier is first read, and null again after the form is disposed.
        /// </summary>
        private Forms.FrmSapR3 formulier;
        public override Form Formulier
        {
            get
            {
                // Handlers are attached only when a new form is built, so each form instance gets
                // them once; the form starts with the current Username and Password.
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
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            // The list is rebuilt with the new credentials before AdministratiesChanged is called,
            // so listeners see the fresh set.
            GetAdministraties();
            AdministratiesChanged();
        }
        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the field makes the next read of Formulier build a new form instead of
            // returning the disposed one.
            formulier = null;
        }
        #endregion

        private string ConnectionString
        {
            get
            {
                // Both checks run before the lookup, so an empty selection or an empty server
                // gives a readable message instead of a failed lookup.
                if (string.IsNullOrEmpty(Administratie)) throw new Exception("Selecteer eerst een administratie");
                if (string.IsNullOrEmpty(DBServer)) throw new Exception("Er is geen Sql-server opgegeven");

                // Administratie holds the display value, so the matching key is found and split on
                // '/' into database, MANDT and BUKRS; only the database is used here. First throws
                // when no value matches.
                string[] selecteerd = administraties.First(a => a.Value.Equals(Administratie)).Key.Split('/');

                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = DBServer;
                builder.InitialCatalog = selecteerd[0];
                builder.PersistSecurityInfo = true;
                // SQL login is used only when both user name and password are set; otherwise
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
                return SettingsDBKoppeling.SapSQLServer;
            }
        }

        #region IPakketSynchronisatie implementatie

        public override bool Beschikbaar
        {
            // True when the license list contains the VALBEFENSAP type.
            get { return SettingsDBKoppeling.Licentie.Any(t=>t==SettingsDBKoppeling.LicentieType.VALBEFENSAP); }
        }
        public override bool? RequieresLogin
        {
            get { return null; }
        }

        /// <summary>
        /// Gebruik het Administraties-dictionary voor interne berekeningen
        /// </summary>
        public override List<string> Administraties
        {
            // Callers get the display values sorted by name; the keys stay internal.
            get { return administraties.Values.OrderBy(naam=>naam).ToList(); }
        }
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override string FinancieelPakket
        {
            get { return "Sap ECC ValbeFen";}
        }

        public override string PakketID
        {
            get { return "SapECC_sql"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable balans = new DataTable();
            balans.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(System.String)),
                new DataColumn("Omschrijving", typeof(System.String)),
                new DataColumn("Debet", typeof(System.String)),
                new DataColumn("Credit", typeof(System.String))});

            // Example: key "db1/100/1000" gives database "db1", mandt "100" and bukrs "1000".
            // Taalcode and Rekeningschema are read from the form field itself, so Formulier must
            // have been read before Inlezen is called.
            string[] selecteerd = administraties.First(a => a.Value.Equals(Administratie)).Key.Split('/');
            string mandt = selecteerd[1];
            string bukrs = selecteerd[2];
            string taalCode = formulier.Taalcode;
            string rekeningschema = formulier.Rekeningschema;
            int aantalperioden = periode;
            // When periode equals KlantRelatie.AantalPeriodes.Key, the sum runs through column
            // HSL14 instead of stopping at periode.
            if (KlantRelatie.AantalPeriodes.Key == periode) aantalperioden = 14;
            
			string sql = @"SELECT t3.SAKNR, t3.TXT50, SUM( t1.HSLVT";
            // Adds one HSLnn column per period to HSLVT. For periode 3 the text becomes "SUM(
            // t1.HSLVT + t1.HSL01 + t1.HSL02 + t1.HSL03". Only loop numbers are concatenated; all
            // other values go in as parameters.
            for (int i=1; i<=aantalperioden; i++)
            {
                sql = sql + " + t1.HSL" + i.ToString("00");
            }
            // Account texts are joined from SKAT for the given mandt, rekeningschema and taalcode.
            // Rows are grouped per account and ordered by account number.
            sql = sql
				+ @" ) FROM prd.GLT0 t1 JOIN prd.SKAT t3 ON t3.MANDT = @mandt AND t3.KTOPL = @rekeningschema AND t3.SPRAS = @taalcode AND t3.SAKNR = t1.RACCT "
                + @"WHERE t1.RCLNT = @mandt AND t1.BUKRS = @bukrs AND t1.RYEAR = @jaar "
                + @"GROUP BY  t3.SAKNR, t3.TXT50 ORDER BY  t3.SAKNR";
			
            using (SqlConnection cnn = new SqlConnection(ConnectionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand(sql, cnn);
                cmd.CommandTimeout = SQLTimeout;
                cmd.Parameters.AddWithValue("@mandt", mandt);
                cmd.Parameters.AddWithValue("@bukrs", bukrs);
                cmd.Parameters.AddWithValue("@jaar", jaar);
                // Null form values are replaced by empty strings so each parameter gets a value.
                cmd.Parameters.AddWithValue("@taalcode", taalCode ?? string.Empty);
                cmd.Parameters.AddWithValue("@rekeningschema", rekeningschema ?? string.Empty);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string grootboek = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    decimal saldo = 0;
                    string sldString = reader[2].ToString().Trim();
                    // Rows whose sum does not parse are skipped. The saldo is rounded to two
                    // decimals. A positive saldo goes to Debet and a negative one goes to Credit
                    // as its absolute value; zero rows are dropped. Example: -250.456 gives Debet
                    // "0" and Credit "250.46".
                    if (decimal.TryParse(sldString, out saldo))
                    {
                        saldo = Math.Round(saldo, 2);
                        string debet = saldo > 0 ? saldo.ToString() : "0";
                        string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                        if (saldo != 0) balans.Rows.Add(new Object[] { grootboek, omschrijving, debet, credit });
                    }
                }
            }

            return balans;
        }

        public override string Validate()
        {
            // Returns null when a server is set, otherwise the key text "GeenSapServerOpgegeven".
            string foutmelding = null;

            if (string.IsNullOrEmpty(DBServer))
            {
                foutmelding = "GeenSapServerOpgegeven";
            }

            return foutmelding;
        }

        #endregion

        #region Utility functions

        private void GetAdministraties()
        {
            // The dictionary is emptied first, so a failed load leaves no stale entries.
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    // builder targets master to list the databases. azBuilder gets the same
                    // server, credentials and timeout, and its catalog is set later for each
                    // database.
                    SqlConnectionStringBuilder azBuilder = new SqlConnectionStringBuilder();
                    builder.DataSource = azBuilder.DataSource = DBServer;
                    builder.InitialCatalog = "master";
                    builder.PersistSecurityInfo = azBuilder.PersistSecurityInfo = true;
                    
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        builder.UserID = azBuilder.UserID = Username;
                        builder.Password = azBuilder.Password = Password;
                    }
                    else
                    {
                        builder.IntegratedSecurity = azBuilder.IntegratedSecurity = true;
                    }
                    builder.ConnectTimeout = SQLTimeout;
                    azBuilder.ConnectTimeout = SQLTimeout;
                    
                    SqlConnection connectie = new SqlConnection(builder.ConnectionString);
                    connectie.Open();
                    // sp_databases returns one row per database, with the name in the first
                    // column.
                    SqlCommand commando = new SqlCommand("sp_databases", connectie);
                    commando.CommandTimeout = SQLTimeout;
                    commando.CommandType = System.Data.CommandType.StoredProcedure;
					
                    SqlDataReader reader = commando.ExecuteReader();
                    int aantalDatabases = 0;
                    string gevonden = "gevonden databases: ";
                    while (reader.Read())
                    {
                        aantalDatabases++;
                        string databaseNaam = reader[0].ToString(); // ExecuteReader()[Database_Name]
                        gevonden += databaseNaam + ", ";
                        // The four system databases are skipped; every other database is probed
                        // for the T001 table.
                        if ( !databaseNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                             !databaseNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                             !databaseNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                             !databaseNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)
                            )
                        {
							// Each database has its own try, so a database without T001 or without
							// access is logged and the scan goes on. A repeated key makes Add
							// throw, which stops reading that database at that row.
							try
							{
								string administratie = string.Empty;
								string sapOmschrijving = string.Empty;

								azBuilder.InitialCatalog = databaseNaam;
                                SqlConnection connectie2 = new SqlConnection(azBuilder.ConnectionString);
                                if (connectie2.State == ConnectionState.Closed) connectie2.Open();
                                SqlCommand commando2 = new SqlCommand("SELECT MANDT, BUKRS, BUTXT FROM prd.T001", connectie2);
                                commando2.CommandTimeout = SQLTimeout;
                                SqlDataReader reader2 = commando2.ExecuteReader();

                                while (reader2.Read())
                                {
                                    string mandt = reader2[0].ToString().Trim();
                                    string bukrs = reader2[1].ToString().Trim();
                                    // The key is what ConnectionString and Inlezen split later.
                                    // The value is "BUTXT (key)", which stays unique because it
                                    // embeds the unique key.
                                    administratie = string.Format("{0}/{1}/{2}", databaseNaam, mandt, bukrs);
                                    sapOmschrijving = reader2[2].ToString().Trim();

                                    administraties.Add(administratie, string.Format("{0} ({1})", sapOmschrijving, administratie));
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
            catch (Exception ex)
            {
                // Errors outside the per-database try, such as a failed master connection, are
                // shown over the settings form and logged; reading Formulier here creates the form
                // if needed. Entries read before the error remain.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // When nothing is selected yet, the first value the dictionary enumerates becomes the
            // default, not the first in the sorted order of Administraties.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }

        # endregion
    }
}
