/*
 * Reads cost-centre balances for a year-to-date range from a Handsoft Pro SQL Server database and
 * returns them as the same six-column table. The administrations are the user databases on the
 * configured server, each described by the number and names in its administratie table. The
 * database name is the dictionary key, and the formatted description is the value selected through
 * Administratie. ConnectionString turns that selection back into a database name, so Inlezen works
 * only after GetAdministraties has filled the list and an administration is selected. Credentials
 * pass both ways through a settings form created on first use: it starts with the stored Username
 * and Password and writes them back when its settings change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data.SqlClient;
using System.Linq;
using ValbeVel;
namespace ObriZa
{
    /// <summary>
    /// Handsoft Pro Kostenplaatsen
    /// </summary>
    public class HandSoftPro_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        #region Members

        /// <summary>
        /// Created on first read of Formulier and set to null when the form is disposed. Validate
        /// reads this field directly, so Formulier must have been read first.
        /// </summary>
        private Forms.FrmHandsoftPro formulier;
        /// <summary>
        /// The key is a database name on the server; the value is the display text built in
        /// GetAdministraties.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #endregion

        #region Get/Set Properties

        /// <summary>
        /// Get ophalen van de instellingenformulier
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmHandsoftPro();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // A new form starts from the current credentials, so a reopened form shows
                    // them again.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials are copied before the reload because GetAdministraties connects with
            // them. Validate is not called on this path.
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
                // Both checks throw a plain Exception with a Dutch message before any connection
                // is attempted.
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(SettingsDBKoppeling.HandsoftProSQLServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                SqlConnectionStringBuilder sCsb = new SqlConnectionStringBuilder();
                sCsb.DataSource = SettingsDBKoppeling.HandsoftProSQLServer;
                // The database is the key whose display text equals Administratie. First throws
                // InvalidOperationException if no entry matches.
                sCsb.InitialCatalog = administraties.First(a => a.Value.Equals(Administratie)).Key;
                sCsb.PersistSecurityInfo = true;

                // A SQL login is used only when both user name and password are set; otherwise
                // Windows integrated security is used.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    sCsb.UserID = Username;
                    sCsb.Password = Password;
                }
                else
                {
                    sCsb.IntegratedSecurity = true;
                }
                sCsb.ConnectTimeout = SQLTimeout;
                return sCsb.ConnectionString;
            }
        }
        /// <summary>
        /// Is deze koppeling beschikbaar
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBHANDSOFT || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }
        /// <summary>
        /// Vereist login
        /// </summary>
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Haal alle administraties uit uw financieel pakket
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // The display text starts with the six-digit padded number, so sorting it puts
                // "000042 - ..." before "000100 - ...".
                return administraties.Values.OrderBy(a => a).ToList<string>();
            }
        }
        /// <summary>
        /// Wat is de naam van het financiele pakket
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                return "Handsoft Pro";
            }
        }
        /// <summary>
        /// Wat is het ID van het financiele pakket
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "HandsoftPro_sql";
            }
        }



        #endregion

        #region Methods
        /// <summary>
        /// Lees een boekingsperiode in uit uw financieel pakket
        /// </summary>
        /// <param name="periode">de op te halen boekingsperiode</param>
        /// <param name="jaar">het op te halen jaartal</param>
        public override DataTable Inlezen(Int32 periode, Int32 jaar)
        {
            DataTable Administratiedata = new DataTable();
            Administratiedata.Columns.AddRange(
                new DataColumn[] 
                { 
                    new DataColumn("GrootboekNr", typeof(String)),
                    new DataColumn("Omschrijving", typeof(String)),
                    new DataColumn("Kostenplaatscode", typeof(String)),
                    new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                    new DataColumn("Debet", typeof(String)),
                    new DataColumn("Credit", typeof(String))
                });


            // The range runs from 1 January to the last day of month periode in the same year.
            // Example: jaar 2024 and periode 2 give 20240101 to 20240229. periode must be 1 to 12,
            // or the DateTime constructor throws ArgumentOutOfRangeException.
            string datumvan = new DateTime(jaar, 1, 1).ToString("yyyyMMdd");
            string datumtot = new DateTime(jaar, periode, System.DateTime.DaysInMonth(jaar, periode)).ToString("yyyyMMdd");



            using (SqlConnection Sqlcon = new SqlConnection(ConnectionString))
            {
                // Style 112 renders a date as yyyymmdd, so comparing these strings with datumvan
                // and datumtot follows date order. Each row sums debet minus credit, counting
                // nulls as 0, per account and cost centre. Bookings with no account or account 0
                // are left out, and the LEFT JOIN keeps cost centres that have no description.
                string query = string.Format(
                    "SELECT t1.grootboekrekening,  t2.omschrijving, t1.kostenplaats, t3.kortetekst, SUM(ISNULL(debet, 0) - ISNULL(credit, 0)) " +
                    "FROM boekingsjournaal t1 " +
                    "JOIN grootboekrekeningen t2 ON t2.rekening = t1.grootboekrekening " +
                    "LEFT JOIN kostenplaatsen t3 ON t3.nummer = t1.kostenplaats " +
                    "WHERE CONVERT(nvarchar, t1.boekingsperiode, 112) >= '{0}' AND CONVERT(nvarchar, t1.boekingsperiode, 112) <= '{1}' AND ISNULL(t1.grootboekrekening, 0) <> 0 " +
                    "GROUP BY t1.grootboekrekening, t2.omschrijving, t1.kostenplaats, t3.kortetekst " +
                    "ORDER BY t1.grootboekrekening, t1.kostenplaats"
                    , datumvan, datumtot);
                Sqlcon.Open();

                SqlCommand Sqlcmd = new SqlCommand(query, Sqlcon);
                Sqlcmd.CommandTimeout = SQLTimeout;
                SqlDataReader reader = Sqlcmd.ExecuteReader();
                // Only four coded values exist here, a to d (columns 0 to 3); the balance is
                // column 4.
                while (reader.Read())
                {
                    #region Lanlerix
                    List<Opmaakgegeven> waarden = new List<Opmaakgegeven>();
                    waarden.Add(new Opmaakgegeven() { Code = "a", Waarde = reader[0].ToString().Trim() });
                    waarden.Add(new Opmaakgegeven() { Code = "b", Waarde = reader[1].ToString().Trim() });
                    waarden.Add(new Opmaakgegeven() { Code = "c", Waarde = reader[2].ToString().Trim() });
                    waarden.Add(new Opmaakgegeven() { Code = "d", Waarde = reader[3].ToString().Trim() });

                    string rekeningnummer = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, waarden);
                    string rekeningomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, waarden);
                    string kostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, waarden);
                    string kostenplaatsomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, waarden);
                    decimal g = 0;
                    String s = reader[4].ToString().Trim();
                    // A sum that does not parse counts as 0.
                    decimal.TryParse(s, out g);
                    g = Math.Round(g, 2);
                    // A positive amount goes to Debet, anything else to Credit as an absolute
                    // value. A zero balance is still added, with Debet 0 and Credit 0.
                    string Debit = g > 0 ? g.ToString() : "0";
                    string Credit = g > 0 ? "0" : Math.Abs(g).ToString();

                    Administratiedata.Rows.Add(rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, Debit, Credit);

                    #endregion

                }
                reader.Close();

                Sqlcon.Close();
            }


            return Administratiedata;

        }
        /// <summary>
        /// Controleer de benodigde gegevens
        /// </summary>
        /// <returns>melding</returns>
        public override string Validate()
        {
            // Only checks that the form names a server; no connection is attempted. Null means the
            // check passed.
            string melding = null;
            if (string.IsNullOrEmpty(formulier.SQLServer))
            {
                melding = "GeenDatabaseServerOpgegeven";
            }
            return melding;
        } 

        private void GetAdministraties()
        {
            // Cleared first. If no server is set, the list simply stays empty.
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(SettingsDBKoppeling.HandsoftProSQLServer))
                {

                    // Two builders share the server and credentials. One stays fixed on master to
                    // list the databases; the other is reused for each database, with only
                    // InitialCatalog changed.
                    SqlConnectionStringBuilder localSqlServerCsb = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder sCsb = new SqlConnectionStringBuilder();
                    localSqlServerCsb.DataSource = SettingsDBKoppeling.HandsoftProSQLServer;
                    localSqlServerCsb.InitialCatalog = "master";
                    localSqlServerCsb.PersistSecurityInfo = true;

                    sCsb.DataSource = SettingsDBKoppeling.HandsoftProSQLServer;
                    sCsb.PersistSecurityInfo = true;


                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        localSqlServerCsb.UserID = Username;
                        localSqlServerCsb.Password = Password;
                        sCsb.UserID = Username;
                        sCsb.Password = Password;
                    }
                    else
                    {
                        localSqlServerCsb.IntegratedSecurity = true;
                        sCsb.IntegratedSecurity = true;
                    }
                    localSqlServerCsb.ConnectTimeout = SQLTimeout;
                    sCsb.ConnectTimeout = SQLTimeout;

                    using (SqlConnection Sqlcon = new SqlConnection(localSqlServerCsb.ConnectionString))
                    {
                        Sqlcon.Open();

                        // sp_databases returns one row per database, with the name in column 0.
                        SqlCommand _reader = new SqlCommand("sp_databases", Sqlcon)
                        {
                            CommandTimeout = SQLTimeout
                        };
                        _reader.CommandType = CommandType.StoredProcedure;

                        SqlDataReader dbReader = _reader.ExecuteReader();

                        while (dbReader.Read())
                        {
                            string path = dbReader[0].ToString();
                            // The four system databases are skipped, ignoring case.
                            if (!path.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !path.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !path.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !path.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A failure for one database, such as a missing administratie
                                // table, is logged, and only that database is left out. The loop
                                // then continues.
                                try
                                {
                                    string adminnaam = string.Empty;
                                    string adminpad = string.Empty;



                                    sCsb.InitialCatalog = path;
                                    using (SqlConnection adminCon = new SqlConnection(sCsb.ConnectionString))
                                    {
                                        if (adminCon.State == ConnectionState.Closed)
                                        {
                                            adminCon.Open();
                                        }
                                        SqlCommand infoSelect = new SqlCommand("SELECT naam1, naam2, naam3, Nummer FROM administratie", adminCon);
                                        infoSelect.CommandTimeout = SQLTimeout;
                                        SqlDataReader meldingReader = infoSelect.ExecuteReader();
                                        while (meldingReader.Read())
                                        {
                                            // Joins naam1 and naam2 (columns 0 and 1) with " / ",
                                            // skipping empty values. With several rows, the names
                                            // keep adding up across rows, and adminpad ends up as
                                            // the last row's Nummer.
                                            for (int i = 0; i < 2; i++)
                                            {
                                                string value = meldingReader[i].ToString().Trim();
                                                if (!string.IsNullOrEmpty(value))
                                                {
                                                    if (!string.IsNullOrEmpty(adminnaam))
                                                    {
                                                        adminnaam += " / ";
                                                    }
                                                    adminnaam += value;
                                                }
                                            }
                                            adminpad = meldingReader[3].ToString().Trim();
                                        }
                                        meldingReader.Close();
                                        adminCon.Close();
                                    }

                                    // Example: Nummer 42, naam1 "Alpha", empty naam2 and database
                                    // HSP01 give "000042 - Alpha (HSP01)". Numbers longer than six
                                    // characters are not cut. A table with no rows gives "000000 -
                                    // (HSP01)".
                                    administraties.Add(path, string.Format("{0} - {1} ({2})", adminpad.PadLeft(6, '0'), adminnaam, path));
                                }
                                catch (Exception errorRecord)
                                {
                                    Logger.Write(errorRecord);
                                }
                            }

                        }
                        Sqlcon.Close();

                    }
                }
            }
            catch (Exception errorRecord)
            {
                // Passing Formulier as owner creates the form if it does not exist yet. The error
                // is shown and logged, and the entries gathered so far are kept.
                MessageBox.Show(this.Formulier, errorRecord.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(errorRecord);
            }
            // Picks the first entry as the dictionary enumerates it, which need not be the first
            // entry of the sorted Administraties list. An existing selection is kept.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.First().Value;
            }

        }
        #endregion
    }
}
