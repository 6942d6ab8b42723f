/*
 * Reads year-to-date ledger balances per account and business unit from a Handsoft Pro SQL Server
 * database and returns them as cost-centre rows. A settings form is created on demand. When its
 * settings change, the credentials are copied back, the server is scanned for databases that hold
 * an administratie table, and the list of selectable administrations is rebuilt. The
 * administration the user picks is mapped back to its database name to build the connection that
 * Inlezen uses. The server name comes from SettingsDBKoppeling, and the credentials from the
 * inherited Username and Password.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa;
using ObriZa.Forms;



namespace ObriZa
{
    public class ZalraVia_HandSoftPro_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Maps database name (key) to the display text shown to the user (value).
        /// GetAdministraties fills it, Administraties exposes the sorted values, and
        /// ConnectionString looks up the key again by display text.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmHandsoftPro formulier;

        /// <summary>
        /// Creates the form lazily and gives it the current credentials. The Disposed handler
        /// clears the field, so the next access builds a fresh form instead of returning a disposed
        /// one.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmHandsoftPro();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Credentials must be copied back before GetAdministraties runs, because it builds its
        /// connections from Username and Password. Only after that is AdministratiesChanged raised
        /// on the rebuilt list.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Both checks throw before any lookup, so callers get a readable message when no
        /// administration or no server is set.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(SettingsDBKoppeling.HandsoftProSQLServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                // bouw verbinding met SqlServer
                SqlConnectionStringBuilder hs = new SqlConnectionStringBuilder();
                hs.DataSource = SettingsDBKoppeling.HandsoftProSQLServer;
                // Reverse lookup from the selected display text to its database name. First throws
                // if no value matches, for example when the selection was made before the list was
                // rebuilt.
                hs.InitialCatalog = administraties.First(a => a.Value.Equals(this.Administratie)).Key;
                hs.PersistSecurityInfo = true;
                // Uses the stored credentials. When either
                // credential is empty, Windows authentication is used instead.
                if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
                {
                    hs.UserID = this.Username;
                    hs.Password = this.Password;
                }
                else
                {
                    hs.IntegratedSecurity = true;
                }

                hs.ConnectTimeout = SQLTimeout;
                return hs.ConnectionString;

            }
        }

        public override Boolean Beschikbaar
        {
            // The package is offered only when the licence list contains the Handsoft licence
            // type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BOBHANDSFT); }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<String> Administraties
        {
            // Display texts start with a six-digit zero-padded number, so this alphabetical sort
            // orders administrations by number for numbers up to six digits.
            get { return (from a in administraties.Values orderby a select a).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Handsoft Pro ZalraVia"; }
        }

        public override string PakketID
        {
            get { return "HandsoftPro_sql_ZalraVia"; }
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

            // The range runs from the start of the year to the last day of month periode. For
            // periode 2 the end is the 28th or 29th, depending on the year. A periode outside 1 to
            // 12 throws from the DateTime constructor.
            string begindatum = new DateTime(jaar, 1, 1).ToString("yyyy-MM-dd");
            string einddatum = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode)).ToString("yyyy-MM-dd");

            using (var myConnection = new SqlConnection(this.ConnectionString))
            {
                string SQl =
                    "SELECT t1.grootboekrekening, " +
                    "t2.omschrijving, " +
                    "t3.naam1, " +
                    "t1.onderneming, " +
                    "SUM(ISNULL(debet, 0) - ISNULL(credit, 0)) " +
                    "FROM boekingsjournaal t1 " +
                    "JOIN grootboekrekeningen t2 " +
                    "ON t2.rekening = t1.grootboekrekening " +
                    "LEFT JOIN bedrijfsonderdelen t3 " +
                    "ON t3.kortenaam = t1.onderneming " +
                    "WHERE " +
                    "t1.boekingsperiode >= @begindatum " +
                    "AND t1.boekingsperiode <= @einddatum " +
                    "AND ISNULL(t1.grootboekrekening, 0) <> 0 " +
                    "GROUP BY t1.grootboekrekening, t2.omschrijving, t3.naam1, t1.onderneming " +
                    "ORDER BY t1.grootboekrekening, t3.naam1";

                myConnection.Open();
                // The dates are passed as yyyy-MM-dd strings and compared against boekingsperiode
                // on the server side.
                var myCommand = new SqlCommand(SQl, myConnection) { CommandTimeout = SQLTimeout };
                myCommand.Parameters.AddWithValue("@begindatum", begindatum);
                myCommand.Parameters.AddWithValue("@einddatum", einddatum);
                SqlDataReader myReader = myCommand.ExecuteReader();

                // Each result row is one ledger account and business unit pair with its net
                // balance. Rows with an empty or zero account number are filtered out by the
                // query.
                while (myReader.Read())
                {
                    // Codes a to d expose the account number, account description, business unit
                    // name and business unit short name. The customer's format settings are then
                    // resolved against these codes to produce the four text columns.
                    List<Opmaakgegeven> extras = new List<Opmaakgegeven>();
                    extras.Add(new Opmaakgegeven() { Code = "a", Waarde = myReader[0].ToString().Trim() });
                    extras.Add(new Opmaakgegeven() { Code = "b", Waarde = myReader[1].ToString().Trim() });
                    extras.Add(new Opmaakgegeven() { Code = "c", Waarde = myReader[2].ToString().Trim() });
                    extras.Add(new Opmaakgegeven() { Code = "d", Waarde = myReader[3].ToString().Trim() });

                    string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, extras);
                    string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, extras);
                    string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, extras);
                    string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, extras);

                    decimal saldo = 0;
                    // TryParse leaves saldo at 0 when the summed value cannot be parsed, so such a
                    // row is written with zero in both columns.
                    decimal.TryParse(myReader[4].ToString().Trim(), out saldo);
                    // Math.Round on a decimal uses round-half-to-even. A sum of -150.456 becomes
                    // -150.46, which yields debet 0 and credit 150.46.
                    saldo = Math.Round(saldo, 2);

                    // bilanssaldo's negatief mogelijk (ondanks debet/credit-kolommen), dus bij positief saldo gaat het om debet. 
                    // bij negatief saldo credit
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    // A zero balance falls into the credit branch, and Math.Abs(0) gives 0, so
                    // both columns read 0.
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    dt.Rows.Add(new object[] { rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit });
                }

                myReader.Close();
                myConnection.Close();
            }

            return dt;
        }

        /// <summary>
        /// Returns an error key when no database server is filled in on the form, and null when
        /// validation passes.
        /// </summary>
        public override string Validate()
        {
            string error = null;
            if (string.IsNullOrEmpty(formulier.SQLServer))
            {
                error = "GeenDatabaseServerOpgegeven";
            }
            return error;

        }

        /// <summary>
        /// Rebuilds the administration map from scratch. It connects to master, lists databases
        /// with sp_databases, and probes each non-system database for an administratie table.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(SettingsDBKoppeling.HandsoftProSQLServer))
                {
                    // bouw verbinding met SqlServer
                    SqlConnectionStringBuilder hs = new SqlConnectionStringBuilder();

                    // A second builder shares the server and credentials but has its catalog
                    // switched per database. This keeps the master connection string unchanged
                    // while the probes run.
                    SqlConnectionStringBuilder hsTests = new SqlConnectionStringBuilder();

                    hs.DataSource = SettingsDBKoppeling.HandsoftProSQLServer;
                    hs.InitialCatalog = "master";
                    hs.PersistSecurityInfo = true;

                    hsTests.DataSource = SettingsDBKoppeling.HandsoftProSQLServer;
                    hsTests.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        hs.UserID = Username;
                        hs.Password = Password;
                        hsTests.UserID = Username;
                        hsTests.Password = Password;
                    }
                    else
                    {
                        hs.IntegratedSecurity = true;
                        hsTests.IntegratedSecurity = true;
                    }

                    hs.ConnectTimeout = SQLTimeout;
                    hsTests.ConnectTimeout = SQLTimeout;

                    using (var myConnection = new SqlConnection(hs.ConnectionString))
                    {
                        myConnection.Open();
                        var myCommand = new SqlCommand("sp_databases", myConnection) { CommandTimeout = SQLTimeout };
                        myCommand.CommandType = CommandType.StoredProcedure;
                        SqlDataReader myReader = myCommand.ExecuteReader();

                        int i = 0;
                        while (myReader.Read())
                        {
                            i = i + 1;
                            string result = myReader[0].ToString();
                            // sla database master over omdat de account hier geen rechten op heeft
                            // en model, msdb en tempdb
                            if (!result.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !result.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !result.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !result.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    string naam = String.Empty;
                                    string nummer = String.Empty;

                                    // Each candidate database gets its own connection. Any failure
                                    // here only skips that database, because the inner catch logs
                                    // it and the loop continues.
                                    hsTests.InitialCatalog = result;
                                    using (var connTest = new SqlConnection(hsTests.ConnectionString))
                                    {
                                        if (connTest.State == ConnectionState.Closed)
                                        {
                                            connTest.Open();
                                        }

                                        SqlCommand commTest = new SqlCommand("SELECT naam1, naam2, naam3, Nummer FROM administratie", connTest) { CommandTimeout = SQLTimeout };
                                        var testReader = commTest.ExecuteReader();
                                        // The name accumulates across all rows read, joining
                                        // non-empty values with " / ", while nummer keeps the
                                        // value from the last row.
                                        while (testReader.Read())
                                        {
                                            for (int tel = 0; tel < 2; tel++)
                                            {
                                                string waarde = testReader[tel].ToString().Trim();
                                                if (!string.IsNullOrEmpty(waarde))
                                                {
                                                    if (!string.IsNullOrEmpty(naam))
                                                    {
                                                        naam += " / ";
                                                    }
                                                    naam += waarde;
                                                }
                                            }
                                            nummer = testReader[3].ToString().Trim();
                                        }
                                        testReader.Close();
                                        connTest.Close();
                                    }

                                    // With nummer 42, naam Alpha / Beta and database HS01 the
                                    // entry becomes 000042 - Alpha / Beta (HS01). Including the
                                    // database name keeps display texts distinct, so the reverse
                                    // lookup in ConnectionString stays unambiguous.
                                    administraties.Add(result, string.Format("{0} - {1} ({2})", nummer.PadLeft(6, '0'), naam, result));
                                }
                                catch (Exception ex)
                                {
                                    // database zonder (leesbare) administratietabel wordt overgeslagen
                                    Logger.Write(ex);
                                }

                            }
                        }
                        myConnection.Close();
                    }

                }

            }
            catch (Exception ex)
            {
                // Failures outside the per-database probes, such as no connection to master, end
                // the scan. Databases already added stay in the map. The message box is owned by
                // Formulier, which creates the form if none exists.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }

            // stel standaard in op eerste administratie
            if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
            {
                // Picks the first entry the dictionary enumerates, which can differ from the first
                // entry of the sorted Administraties list. A selection that already exists is
                // never replaced.
                this.Administratie = administraties.First().Value;
            }
        }
    }
}
