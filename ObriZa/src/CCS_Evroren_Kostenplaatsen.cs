/*
 * Lists the company administrations found on a SQL Server and reads cost-center balances for one
 * of them into a DataTable. The administraties dictionary ties the two together: GetAdministraties
 * fills it with keys of the form "database/company number" and display labels of the form "name
 * (key)". Administratie holds the chosen label, so ConnectionString and Inlezen look the key back
 * up from it. The settings form feeds credentials in, and each settings change rebuilds the
 * dictionary. The dictionary must therefore be filled before Inlezen runs, or the key lookup
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ObriZa.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;

namespace ObriZa
{
    public class CCS_Evroren_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        private FrmCCS_Evroren formulier;

        public override Form Formulier
        {
            get
            {
                // The form is created lazily and the credentials are copied into it only at
                // creation. The Disposed handler resets the field, so the next access builds a
                // fresh form.
                if (formulier == null)
                {
                    formulier = new FrmCCS_Evroren();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Copies the edited credentials back and rebuilds the administration list before raising
        /// AdministratiesChanged, so listeners read the refreshed list and not the old one.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;

            GetAdministraties();

            this.AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Both checks run before any lookup, so a missing selection or server gives a
                // readable message instead of a failed dictionary search.
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(this.DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                //SQLServer connectie instellen
                SqlConnectionStringBuilder connSQLServer = new SqlConnectionStringBuilder();

                //Gegevens instellen
                connSQLServer.DataSource = this.DBServer;
                // First throws if the selected label is no longer in the dictionary, for example
                // after a rescan. For the key "DBX/01", InitialCatalog becomes "DBX", the part
                // before the slash.
                string tmpAdministratie = administraties.First(a => a.Value.Equals(this.Administratie)).Key;
                string tmpDatabase = tmpAdministratie.Split('/').First();
                connSQLServer.InitialCatalog = tmpDatabase;
                connSQLServer.PersistSecurityInfo = true;
                // SQL login is used only when both username and password are filled in; otherwise
                // Windows integrated security is used.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    connSQLServer.UserID = Username;
                    connSQLServer.Password = Password;
                }
                else
                {
                    connSQLServer.IntegratedSecurity = true;
                }
                connSQLServer.ConnectTimeout = this.SQLTimeout;

                return connSQLServer.ConnectionString;
            }
        }

        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.CCS_Evroren_SQLServer;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available only when the licence list contains SCHOUTCCS.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SCHOUTCCS);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Returns the labels rather than the keys, sorted as text. Because each label
                // starts with the company name, the list is ordered by name.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "CCS Evroren Zekerheid"; }
        }

        public override string PakketID
        {
            get
            {
                return "CCS_Evroren_sql";
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable BE = new DataTable();

            //Cols toevoegen
            BE.Columns.AddRange(new DataColumn[]
                {
                    new DataColumn("GrootboekNr", typeof(string)),
                    new DataColumn("Omschrijving", typeof(string)),
                    new DataColumn("Kostenplaatscode", typeof(string)),
                    new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                    new DataColumn("Debet", typeof(string)),
                    new DataColumn("Credit", typeof(string))
                });

            //Selectie van administratie/boekjaar
            string tmpAdministratie = administraties.First(a => a.Value.Equals(this.Administratie)).Key;
            // Takes the part after the slash, the company number, which the query filters on
            // through @bedrijf.
            string tmpDatabase = tmpAdministratie.Split('/').Last();

            //Query om de transacties op te halen
            string query = @"SELECT t1.nr_grb, t2.omschr, t1.nr_kostenpl, t3.omschr, SUM(t1.bedrag)
                                FROM fin_grbk t1
                                JOIN fin_grbnr t2 ON t2.nr_grb = t1.nr_grb AND t2.nr_nivo = 1
                                LEFT JOIN fin_kostp t3 ON t3.nr_kostenpl = t1.nr_kostenpl
                                WHERE t1.nr_bedrijf = @bedrijf
                                AND YEAR(t1.dt_boekdat) = @jaar
                                AND MONTH(t1.dt_boekdat) <= @periode
                                GROUP BY t1.nr_grb, t2.omschr, t1.nr_kostenpl, t3.omschr
                                ORDER BY t1.nr_grb, t1.nr_kostenpl";

            //Connectie met SQLServer
            using (SqlConnection connSQLServer = new SqlConnection(this.ConnectionString))
            {
                connSQLServer.Open();

                //Transacties
                SqlCommand cmdTransacties = new SqlCommand(query, connSQLServer);
                // The query sums amounts per ledger account and cost center for this company.
                // Because it matches the year and every month up to and including periode, the
                // totals are year-to-date: periode 3 covers January to March. The inner join keeps
                // only accounts that have a level 1 row in fin_grbnr. The left join keeps bookings
                // whose cost center has no match in fin_kostp.
                cmdTransacties.Parameters.AddWithValue("@bedrijf", tmpDatabase);
                cmdTransacties.Parameters.AddWithValue("@jaar", jaar);
                cmdTransacties.Parameters.AddWithValue("@periode", periode);

                cmdTransacties.CommandTimeout = this.SQLTimeout;
                SqlDataReader transacties = cmdTransacties.ExecuteReader();

                while (transacties.Read())
                {
                    List<Opmaakgegeven> regel = new List<Opmaakgegeven>();
                    // The four raw fields are tagged a to d so that the client's format settings
                    // can refer to them when building each output column.
                    regel.Add(new Opmaakgegeven() { Code = "a", Waarde = transacties[0].ToString().Trim() });
                    regel.Add(new Opmaakgegeven() { Code = "b", Waarde = transacties[1].ToString().Trim() });
                    // Removes every occurrence of "0,00" from the cost-center text, so a value
                    // rendered as "0,00" ends up empty.
                    regel.Add(new Opmaakgegeven() { Code = "c", Waarde = transacties[2].ToString().Trim().Replace("0,00", "") });
                    regel.Add(new Opmaakgegeven() { Code = "d", Waarde = transacties[3].ToString().Trim() });

                    string rekeningnr = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakRekeningnummer, regel);
                    string rekeningomschr = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakRekeningomschrijving, regel);
                    string kostenpl = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakKostenplaatscode, regel);
                    string kostenplomschr = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakKostenplaatsomschrijving, regel);

                    decimal bedrag = 0;

                    string sDec = transacties[4].ToString().Trim();

                    // If parsing fails, bedrag stays 0 and the row is written with both debet and
                    // credit set to "0".
                    decimal.TryParse(sDec, out bedrag);

                    bedrag = Math.Round(bedrag, 2);

                    // Positive sums go to debet and all others go to credit as absolute values.
                    // For example, -125.456 rounds to -125.46 and gives debet "0" and credit
                    // "125.46". A sum of 0 gives "0" in both columns.
                    string debet = bedrag > 0 ? bedrag.ToString() : "0";
                    string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    BE.Rows.Add(new object[]{
                            rekeningnr,
                            rekeningomschr,
                            kostenpl,
                            kostenplomschr,
                            debet,
                            credit
                        });
                }
            }

            return BE;
        }

        /// <summary>
        /// Returns null when a server is configured, and otherwise the message key for a missing
        /// server.
        /// </summary>
        public override string Validate()
        {
            string uitkomst = null;

            if (string.IsNullOrEmpty(this.DBServer))
            {
                uitkomst = "GeenCCSServerOpgegeven";
            }

            return uitkomst;
        }

        private void GetAdministraties()
        {
            // The dictionary is cleared first, so after a failed scan it is left empty or only
            // partly filled, never mixed with old entries.
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(this.DBServer))
                {
                    SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
                    // sb connects to master to list the databases. sb2 carries the same
                    // credentials and gets a new InitialCatalog for each database it visits.
                    SqlConnectionStringBuilder sb2 = new SqlConnectionStringBuilder();

                    sb.DataSource = this.DBServer;
                    sb.InitialCatalog = "master";
                    sb.PersistSecurityInfo = true;

                    sb2.DataSource = this.DBServer;
                    sb2.PersistSecurityInfo = true;
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        sb.UserID = Username;
                        sb.Password = Password;
                        sb2.UserID = Username;
                        sb2.Password = Password;
                    }
                    else
                    {
                        sb.IntegratedSecurity = true;
                        sb2.IntegratedSecurity = true;
                    }
                    sb.ConnectTimeout = this.SQLTimeout;
                    sb2.ConnectTimeout = this.SQLTimeout;

                    using (SqlConnection conn = new SqlConnection(sb.ConnectionString))
                    {
                    conn.Open();

                    // sp_databases returns one row per database, with the name in the first
                    // column. The four system databases are skipped below.
                    SqlCommand cmd = new SqlCommand("sp_databases", conn);
                    cmd.CommandTimeout = this.SQLTimeout;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    SqlDataReader reader = cmd.ExecuteReader();

                    int i = 0;
                    string log = "gevonden databases: ";
                    while (reader.Read())
                    {
                        i++;
                        string database = reader[0].ToString();
                        log += database + ", ";
                        //Admins opvragen
                        if (!database.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                            && !database.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                            && !database.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                            && !database.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A database without a readable bedrijf table throws here. The error
                            // is logged and the scan moves on to the next database. A duplicate
                            // key also throws from Dictionary.Add, which drops the remaining rows
                            // of that database.
                            try
                            {
                                string nrAdmin = string.Empty;
                                string nmAdmin = string.Empty;

                                sb2.InitialCatalog = database;

                                using (SqlConnection connAdmin = new SqlConnection(sb2.ConnectionString))
                                {
                                if (connAdmin.State == ConnectionState.Closed)
                                {
                                    connAdmin.Open();
                                }

                                SqlCommand cmdAdmin = new SqlCommand("SELECT nr_bedr, nm_bedr FROM bedrijf", connAdmin);
                                cmdAdmin.CommandTimeout = this.SQLTimeout;

                                SqlDataReader drAdmin = cmdAdmin.ExecuteReader();

                                while (drAdmin.Read())
                                {
                                    nrAdmin = drAdmin[0].ToString().Trim();
                                    nmAdmin = drAdmin[1].ToString().Trim();


                                    // For database "DBX", company number "01" and company name
                                    // "Alpha", the key is "DBX/01" and the label is "Alpha
                                    // (DBX/01)".
                                    string key = string.Format("{0}/{1}", database, nrAdmin);

                                    administraties.Add(key, string.Format("{0} ({1})", nmAdmin, key));
                                }
                                }
                            }
                            catch (Exception ex)
                            {
                                Logger.Write(ex);
                                continue;
                            }
                        }
                    }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures such as an unreachable server or a rejected login end up here. Reading
                // Formulier as the owner creates the form if none exists yet.
                MessageBox.Show(this.Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // When nothing is selected yet, the first entry in the dictionary's enumeration is
            // picked, which need not be the alphabetically first label that Administraties
            // returns.
            if (administraties.Count > 0
                && string.IsNullOrEmpty(this.Administratie))
            {
                this.Administratie = administraties.Values.First();
            }
        }

        /// <summary>
        /// Keys are "database/company number" and values are display labels. Inlezen and
        /// ConnectionString find the key by searching the values.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
    }
}
