/*
 * Budget connector that reads budget data from a SQL Server warehouse and turns it into per-period
 * ledger/cost-center tables. The settings form provides the server, database and credentials.
 * After the settings change, GetAdministraties lists each administration and budget version pair.
 * VoorbereidenInlezen must run before Inlezen: it loads the account chart, cost centers, cost
 * units and the budget lines for a year range into memory in one pass. Each Inlezen call then
 * filters and sums those cached lines without touching the database. If preparation fails, the
 * cached budget lines are null and Inlezen returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using ValbeVel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Budget connector for the VELROTEC data warehouse. It loads the account chart, cost centers,
    /// cost units and budget lines once, then builds period tables from memory.
    /// </summary>
    public class VELROTEC_Datawarehouse_Budget : SQLServerPakketkoppelingBudget
    {
        /// <summary>
        /// Maps the key "admnr/versioncode" to the display name "name (admnr/versioncode)"; the
        /// selected Administratie holds the display name, which VoorbereidenInlezen maps back to
        /// the key.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();


        /// <summary>
        /// These four caches are null until VoorbereidenInlezen runs; Inlezen refuses to work while
        /// any of them is null.
        /// </summary>
        private List<Rekening> rekeningschema = null;
        private List<Kostenplaats> kostenplaatsen = null;
        private List<Kostendrager> kostendragers = null;
        private List<Conversierecord> conversietabel = null;

        private FrmDatawarehouse_VELROTEC formulier;
        /// <summary>
        /// Creates the form lazily on first access and seeds it with the stored credentials.
        /// DBServer and Database also read from it, so using them creates the form too.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmDatawarehouse_VELROTEC();
                    // Clearing the field on dispose makes the next access build a fresh form
                    // instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Copies the credentials back from the form, then reloads the administration list so that
        /// listeners notified by AdministratiesChanged see the new entries.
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
        /// Throws when the server or database is empty. It uses SQL authentication only when both
        /// username and password are filled in; otherwise it uses Windows integrated security.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                if (string.IsNullOrEmpty(Database))
                {
                    throw new Exception("Er is geen database opgegeven");
                }

                SqlConnectionStringBuilder conStringBuilder = new SqlConnectionStringBuilder();

                conStringBuilder.DataSource = DBServer;
                conStringBuilder.InitialCatalog = Database;
                conStringBuilder.PersistSecurityInfo = true;

                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    conStringBuilder.UserID = Username;
                    conStringBuilder.Password = Password;
                }
                else
                {
                    conStringBuilder.IntegratedSecurity = true;
                }

                conStringBuilder.ConnectTimeout = SQLTimeout;

                return conStringBuilder.ConnectionString;
            }
        }

        private string DBServer
        {
            get
            {
                return ((FrmDatawarehouse_VELROTEC)Formulier).SQLServer;
            }
        }

        private string Database
        {
            get
            {
                return ((FrmDatawarehouse_VELROTEC)Formulier).SQLDatabase;
            }
        }

        /// <summary>
        /// Returns null rather than true or false for the login requirement.
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            // Sorted by display name, so the list order does not depend on dictionary order.
            get { return administraties.Values.OrderBy((naam) => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Datawarehouse VELROTEC"; }
        }

        public override string PakketID
        {
            get { return "VELROTEC_Datawarehouse_sql"; }
        }

        public override bool Beschikbaar
        {
            // The connector is offered only when the licence list contains the datawarehouse
            // licence type.
            get { return SettingsDBKoppeling.Licentie.Any((t) => t == SettingsDBKoppeling.LicentieType.AHKDATAWHS); }
        }

        /// <summary>
        /// Only the year bounds narrow the budget query: all periods of every year from jaarstart
        /// to jaartm are loaded, and Inlezen picks the periods later.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            try
            {
                //Ophalen administratienummer en versiecode
                string administratie = administraties.First((x) => x.Value == Administratie).Key;

                // The key is split at '/'; for example, "100/B1" gives administration "100" and
                // version "B1".
                string administratienr = administratie.Split('/').First();
                string versiecode = administratie.Split('/').Last();

                //Initialiseren rekeningschema, kostenplaatsen en kostendragers
                rekeningschema = new List<Rekening>();
                kostenplaatsen = new List<Kostenplaats>();
                kostendragers = new List<Kostendrager>();

                // One connection serves all four queries in turn, and each reader is closed before
                // the next command runs.
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    cn.Open();

                    //REKENINGSCHEMA

                    string query = "SELECT t1.acc_nr, (SELECT TOP 1 t2.description FROM exact.ledger t2 WHERE t2.acc_nr = t1.acc_nr ORDER BY t2.date_lc DESC, t2.time_lc DESC) FROM exact.ledger t1 GROUP BY t1.acc_nr";
                    SqlCommand cmd = new SqlCommand(query, cn) { CommandTimeout = SQLTimeout };

                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // The rows of this query are not filtered by administration, so the chart
                        // spans every administration in the database.
                        rekeningschema.Add(new Rekening() { GrootboekNr = dr[0].ToString().Trim(), Omschrijving = dr[1].ToString().Trim() });
                    }
                    dr.Close();

                    //KOSTENPLAATSEN

                    query = "SELECT adm_nr, cost_center, descr FROM [exact].[ccent]";
                    cmd = new SqlCommand(query, cn) { CommandTimeout = SQLTimeout };
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        kostenplaatsen.Add(new Kostenplaats() { Admin = dr[0].ToString().Trim(), Code = dr[1].ToString().Trim(),
                            Omschrijving = dr[2].ToString().Trim() });
                    }
                    dr.Close();

                    //KOSTENDRAGERS

                    query = "SELECT adm_nr, cost_unit, descr FROM [exact].[cunit]";
                    cmd = new SqlCommand(query, cn) { CommandTimeout = SQLTimeout };
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        kostendragers.Add(new Kostendrager() { Admin = dr[0].ToString().Trim(), Code = dr[1].ToString().Trim(),
                            Omschrijving = dr[2].ToString().Trim() });
                    }
                    dr.Close();

                    //Conversiegegevens

                    query = string.Format(
                        "SELECT year, period, acc_nr, cost_center, cost_unit, amount_debit_dc - amount_credit_dc FROM exact.bdtrs " +
                        "WHERE adm_nr = @admnr AND version_code = @versiecode AND year >= {0} AND year <= {1} ",
                        jaarstart, jaartm);

                    conversietabel = new List<Conversierecord>();
                    cmd = new SqlCommand(query, cn) { CommandTimeout = SQLTimeout };
                    cmd.Parameters.AddWithValue("@admnr", administratienr);
                    cmd.Parameters.AddWithValue("@versiecode", versiecode);
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // int.Parse throws on a non-numeric year or period. That exception reaches
                        // the catch below, which discards the whole load.
                        conversietabel.Add(new Conversierecord()
                        {
                            Jaar = int.Parse(dr[0].ToString().Trim()),
                            Periode = int.Parse(dr[1].ToString().Trim()),
                            GrootboekNr = dr[2].ToString().Trim(),
                            Kostenplaatscode = dr[3].ToString().Trim(),
                            Kostendragercode = dr[4].ToString().Trim(),
                            Saldo = DataConverter.ConvertTextToAmount(dr[5].ToString().Trim())
                        });
                    }
                    dr.Close();
                }

            }
            catch (Exception ex)
            {
                // Errors are only logged. Any failure leaves the conversion data null, so Inlezen
                // returns null.
                conversietabel = null;
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// Builds one table row per ledger/cost-center/cost-unit combination, with the balance for
        /// the year summed up to and including the given period.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            //Voorzorgsmaatregel
            if (rekeningschema == null || kostenplaatsen == null || kostendragers == null || conversietabel == null)
            {
                return null;
            }

            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] {new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            //Bepalen laatste periode
            int speriode = periode;

            // The configured last period stands for the whole year: periods 1 to 13 are included.
            // For example, with 12 periods configured, Inlezen(12, 2023) sums periods 1 to 13.
            if (periode == KlantRelatie.AantalPeriodes.Key)
                speriode = 13;

            //Collapsen per grootboek kostenplaats kostendrager jaar en periode

            var collapsed = conversietabel.Where((x) => x.Jaar == jaar && x.Periode <= speriode)
                .GroupBy((x) => new { x.GrootboekNr, x.Kostenplaatscode, x.Kostendragercode }).OrderBy((g) => g.Key.GrootboekNr)
                .Select((g) => new { g.Key.GrootboekNr, g.Key.Kostenplaatscode, g.Key.Kostendragercode, Saldo = g.Sum((x) => x.Saldo) });

            foreach (var saldiregel in collapsed)
            {
                string grootboeknr = saldiregel.GrootboekNr;

                // A code that is missing from its lookup list gets an empty description instead of
                // failing; with duplicate codes, the first match wins.
                Rekening rekening = rekeningschema.FirstOrDefault((x) => x.GrootboekNr == saldiregel.GrootboekNr);
                string rekeningomschrijving = (rekening == null) ? "" : rekening.Omschrijving;

                string kstpl = saldiregel.Kostenplaatscode;

                Kostenplaats kpl = kostenplaatsen.FirstOrDefault((x) => x.Code == saldiregel.Kostenplaatscode);
                string kstplomschrijving = (kpl == null) ? "" : kpl.Omschrijving;

                string kstdr = saldiregel.Kostendragercode;

                Kostendrager kdr = kostendragers.FirstOrDefault((x) => x.Code == saldiregel.Kostendragercode);
                string kstdromschrijving = (kdr == null) ? "" : kdr.Omschrijving;


                decimal saldo = saldiregel.Saldo;
                // A balance of 150 gives Debet "150", Credit "0"; -40 gives Debet "0", Credit
                // "40"; zero gives "0" in both. decimal.ToString follows the current culture.
                string debet = (saldo > 0) ? saldo.ToString() : "0";
                string credit = (saldo > 0) ? "0" : Math.Abs(saldo).ToString();

                // The codes "a" to "f" name the six raw values that the format settings in
                // KlantRelatie can combine into the output fields.
                List<Opmaakgegeven> opmaakgegevens = new List<Opmaakgegeven>()
                {
                    new Opmaakgegeven() { Code="a", Waarde=grootboeknr },
                    new Opmaakgegeven() { Code="b", Waarde=rekeningomschrijving },
                    new Opmaakgegeven() { Code="c", Waarde=kstpl },
                    new Opmaakgegeven() { Code="d", Waarde=kstplomschrijving },
                    new Opmaakgegeven() { Code="e", Waarde=kstdr },
                    new Opmaakgegeven() { Code="f", Waarde=kstdromschrijving }
                };

                // The table's four text columns are not the raw codes: each is built from its own
                // format setting and the six values above.
                string rekeningnummerXALedgerCode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                string rekeningomschrijvingXALedgerCode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                string kostenplaatsXALedgerCode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                string kostenplaatsomschrijvingXALedgerCode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

                tabel.Rows.Add(new object[] { rekeningnummerXALedgerCode, rekeningomschrijvingXALedgerCode, kostenplaatsXALedgerCode,
                    kostenplaatsomschrijvingXALedgerCode, debet, credit });
            }

            return tabel;
        }

        /// <summary>
        /// Both checks run in order, so when server and database are both empty the database
        /// message is returned. An empty result means the settings are complete.
        /// </summary>
        public override string Validate()
        {
            string resultaat = null;

            if (string.IsNullOrEmpty(DBServer))
            {
                resultaat = "GeenServerOpgegeven";
            }

            if (string.IsNullOrEmpty(Database))
            {
                resultaat = "GeenDatabaseOpgegeven";
            }

            return resultaat;
        }

        /// <summary>
        /// The list is cleared first, so if the server or database is missing, or the query fails,
        /// fewer entries or none remain.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(DBServer) && !string.IsNullOrEmpty(Database))
                {
                    SqlConnection sqlCon = new SqlConnection(ConnectionString);
                    if (sqlCon.State == ConnectionState.Closed)
                    {
                        sqlCon.Open();
                    }

                    // One entry per budget version of each administration; an administration with
                    // several versions appears several times, with different keys.
                    string query = "SELECT t2.adm_nr, t2.adm_name, t1.version_code FROM exact.bdvers t1 JOIN exact.admdat t2 ON t2.adm_nr = t1.adm_nr";
                    SqlCommand cmd = new SqlCommand(query, sqlCon) { CommandTimeout = SQLTimeout };

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        string euaid = reader[0].ToString().Trim();
                        string euaadmin = reader[1].ToString().Trim();
                        string euacode = reader[2].ToString().Trim();

                        string administratie = string.Format("{0}/{1}", euaid, euacode);

                        string weergavenaam = string.Format("{0} ({1})", euaadmin, administratie);

                        // Add throws on a duplicate key. The catch below reports it, and the
                        // entries read before it are kept.
                        administraties.Add(administratie, weergavenaam);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the user as a warning on the settings form and are also logged.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Logger.Write(ex);
            }

            // When nothing is selected yet, the first display name the dictionary yields becomes
            // the default selection.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }

        /// <summary>
        /// One account from the ledger: its number and the latest description found for it.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// Cost center as read from the warehouse, with the administration it belongs to.
        /// </summary>
        private class Kostenplaats
        {
            public string Admin { get; set; }
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// Cost unit as read from the warehouse, with the administration it belongs to.
        /// </summary>
        private class Kostendrager
        {
            public string Admin { get; set; }
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// One budget line for one period: Saldo is debit minus credit, so a negative value is a
        /// net credit.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string Kostenplaatscode { get; set; }
            public string Kostendragercode { get; set; }
            public string GrootboekNr { get; set; }
            public decimal Saldo { get; set; }
        }
    }
}
