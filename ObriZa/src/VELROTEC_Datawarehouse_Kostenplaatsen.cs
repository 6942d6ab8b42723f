using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class VELROTEC_Datawarehouse_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        #region fields

        FrmDatawarehouse_VELROTEC formulier = null;

        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        // Tabellen voor formaatconversie
        private List<Rekening> rekeningschema = null;

        private List<Kostenplaats> kostenplaatsen = null;

        private List<Kostendrager> kostendragers = null;

        private List<Conversierecord> conversietabel = null;

        #endregion

        #region properties

        public override Form Formulier
        {
            get
            {
                // The form is created lazily. It gets the stored credentials and hooks up the
                // events only on creation.
                if (formulier == null)
                {
                    formulier = new FrmDatawarehouse_VELROTEC();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials are copied first because GetAdministraties builds the connection
            // string from Username and Password.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            GetAdministraties();

            // Listeners are notified only after the administration list has been reloaded.
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, System.EventArgs e)
        {
            // Clearing the field makes the next Formulier access build a fresh form instead of
            // using a disposed one.
            formulier = null;
        }

        /// <summary>
        /// Connectionstring van de SQL-Server
        /// </summary>
        private string ConnectionString
        {
            get
            {
                // These throw before any connection attempt. VoorbereidenInlezen logs and rethrows
                // them, while GetAdministraties checks the same values beforehand.
                if (string.IsNullOrEmpty(DBServer)) throw new Exception("Er is geen Sql-server opgegeven");
                if (string.IsNullOrEmpty(Database)) throw new Exception("Er is geen database opgegeven");

                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = DBServer;
                builder.InitialCatalog = Database;
                // PersistSecurityInfo keeps the password readable in the connection's
                // ConnectionString after it is opened.
                builder.PersistSecurityInfo = true;

                // SQL authentication is used only when both user name and password are filled in.
                // Otherwise Windows integrated security is used.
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
        /// These read the form field directly, so Formulier must have been accessed first.
        /// Otherwise formulier is null and the access throws.
        /// </summary>
        private string DBServer { get { return formulier.SQLServer; } }
        private string Database { get { return formulier.SQLDatabase; } }

        /// <summary>
        /// Koppeling vereist geen gebruikersnaam en wachtwoord.
        /// </summary>
        public override bool? RequieresLogin
        {
            // null is returned instead of true or false. Credentials are optional because
            // integrated security is used when they are absent.
            get { return null; }
        }

        /// <summary>
        /// Administratie waarvoor te exporteren. Deze properties wordt vooraf op waarde gezet m.b.v. functie GetAdministraties
        /// </summary>
        public override List<string> Administraties
        {
            // Intern wordt gewerkt met een Dictionary. Extern is de dictionary voor Administraties vertaald naar
            // de entries van administraties. Op deze manier kan de administratiecode worden verderwerkt, terwijl extern de
            // administratienamen worden getoond.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        #endregion

        #region inherited members

        /// <summary>
        /// Naam van het financiele pakket waarvoor deze koppeling geschikt is.
        /// </summary>
        /// <returns>Naam</returns>
        public override string FinancieelPakket
        {
            get { return "Datawarehouse VELROTEC"; }
        }

        /// <summary>
        /// Unieke identificatiecode voor de pakketkoppeling.
        /// </summary>
        /// <returns>Unieke identificatie voor de pakketkoppeling</returns>
        public override string PakketID
        {
            get { return "VELROTEC_Datawarehouse_sql"; }
        }

        /// <summary>
        /// Geeft aan of de koppeling bruikbaar zal zijn voor het geselecteerde type administratie
        /// </summary>
        public override bool Beschikbaar
        {
            // Available only when the licence list contains AHKDATAWHS.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.AHKDATAWHS); }
        }

        /// <summary>
        /// Deze methode wordt aangeroepen, voordat alle maanden worden geëxporteerd,
        /// zodat je eenmaaldig bijv. rekeningschema en andere basisgegevens kunt inlezen
        /// </summary>
        /// <param name="maandstart">eerste maand van de te exporteren periode</param>
        /// <param name="jaarstart">eerste jaar van de te exporteren periode</param>
        /// <param name="maandtm">laatste maand van de te exporteren periode</param>
        /// <param name="jaartm">laatste jaar van de te exporteren periode</param>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            try
            {
                // First throws if the selected name is not among the loaded administrations. The
                // catch below logs this and passes the exception on to the caller.
                var administratieID = administraties.First(x => x.Value == Administratie).Key;

                rekeningschema = new List<Rekening>();
                kostenplaatsen = new List<Kostenplaats>();
                kostendragers = new List<Kostendrager>();

                using (var connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();

                    // Het rekeningschema
                    var commandtext = "SELECT t1.acc_nr, " +
                        "(SELECT TOP 1 t2.description FROM exact.ledger t2 WHERE t2.acc_nr = t1.acc_nr ORDER BY t2.date_lc DESC, t2.time_lc DESC) " +
                        "FROM exact.ledger t1 GROUP BY t1.acc_nr";
                    var command = new SqlCommand(commandtext, connection) { CommandTimeout = SQLTimeout };
                    // Each reader is closed before the next command runs, because one connection
                    // allows only a single open reader unless MARS is enabled.
                    var sr = command.ExecuteReader();
                    while (sr.Read())
                    {
                        rekeningschema.Add(new Rekening()
                        {
                            GrootboekNr = sr[0].ToString().Trim(),
                            Omschrijving = sr[1].ToString().Trim()
                        });
                    }
                    sr.Close();

                    // Kostenplaatsen
                    commandtext = "SELECT adm_nr, cost_center, descr FROM [exact].[ccent]";
                    command = new SqlCommand(commandtext, connection) { CommandTimeout = SQLTimeout };
                    sr = command.ExecuteReader();
                    while (sr.Read())
                    {
                        kostenplaatsen.Add(new Kostenplaats()
                        {
                            Admin = sr[0].ToString().Trim(),
                            Code = sr[1].ToString().Trim(),
                            Omschrijving = sr[2].ToString().Trim()
                        });
                    }
                    sr.Close();

                    // Kostendragers
                    commandtext = "SELECT adm_nr, cost_unit, descr FROM [exact].[cunit]";
                    command = new SqlCommand(commandtext, connection) { CommandTimeout = SQLTimeout };
                    sr = command.ExecuteReader();
                    while (sr.Read())
                    {
                        kostendragers.Add(new Kostendrager()
                        {
                            Admin = sr[0].ToString().Trim(),
                            Code = sr[1].ToString().Trim(),
                            Omschrijving = sr[2].ToString().Trim()
                        });
                    }
                    sr.Close();

                    // Saldi per jaar, periode, rekening, kostenplaats en kostendrager
                    commandtext = "SELECT fin_yr, period, acc_nr, cost_center, cost_unit, SUM(amt_def_cur) " +
                    "FROM [exact].[ledtrs] WHERE adm_nr = @adm_nr AND fin_yr >= @fin_yr AND fin_yr <= @fin_yr_tm " +
                    "GROUP BY fin_yr, period, acc_nr, cost_center, cost_unit " +
                    "ORDER BY fin_yr, period, acc_nr, cost_center, cost_unit";
                    // Only rows for the chosen administration and the years from start to end are loaded here.
                    // Inlezen then filters this table in memory for each period.
                    conversietabel = new List<Conversierecord>();
                    command = new SqlCommand(commandtext, connection) { CommandTimeout = SQLTimeout };
                    command.Parameters.AddWithValue("@adm_nr", administratieID);
                    command.Parameters.AddWithValue("@fin_yr", jaarstart);
                    // The upper bound for the year is bound to jaartm.
                    command.Parameters.AddWithValue("@fin_yr_tm", jaartm);
                    sr = command.ExecuteReader();
                    while (sr.Read())
                    {
                        conversietabel.Add(new Conversierecord()
                        {
                            Jaar = int.Parse(sr[0].ToString().Trim()),
                            Periode = int.Parse(sr[1].ToString().Trim()),
                            GrootboekNr = sr[2].ToString().Trim(),
                            Kostenplaatscode = sr[3].ToString().Trim(),
                            Kostendragercode = sr[4].ToString().Trim(),
                            Saldo = DataConverter.ConvertTextToAmount(sr[5].ToString().Trim())
                        });
                    }
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                throw;
            }
        }

        /// <summary>
        /// Voer de te exporteren gegevens in voor 1 periode. Het resultaat dient te worden opgeleverd in een
        /// datatable met 6 kolommen:
        /// 
        /// 1.  GrootboekNr              string      rekeningnummer
        /// 2.  Omschrijving             string      omschrijving van de rekening
        /// 3.  Kostenplaatscode         string      code van de kostenplaats
        /// 4.  Kostenplaatsomschrijving string      omschrijving van de kostenplaats
        /// 5.  Debet                    string      bedrag in debet
        /// 6.  Credit                   string      bedrag in credit
        /// </summary>
        /// <param name="periode">de te exporteren periode</param>
        /// <param name="jaar">het jaar van de te exporteren periode</param>
        /// <returns>het te exporteren saldo m.b.t. de te exporteren periode</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var result = new DataTable();
            result.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            var speriode = periode;
            // When the last period of the customer's year is requested, the limit is raised to 13.
            // This also takes in period 13 rows, so closing entries end up in the final period.
            if (periode == KlantRelatie.AantalPeriodes.Key)
                speriode = 13;

            // Balances are cumulative: every period from 1 up to speriode in the requested year is
            // summed per account, cost centre and cost unit. For example, periode 3 adds periods
            // 1, 2 and 3.
            var saldi = from x in conversietabel.Where(x => x.Jaar == jaar && x.Periode <= speriode).GroupBy(x => new { x.GrootboekNr, x.Kostenplaatscode, x.Kostendragercode })
                        orderby x.Key.GrootboekNr
                        select new
                        {
                            x.Key.GrootboekNr,
                            x.Key.Kostenplaatscode,
                            x.Key.Kostendragercode,
                            Saldo = x.Sum(r => r.Saldo)
                        };

            // Rows come out sorted by account number only. Within one account, the order of
            // centres and units follows the grouping.
            foreach (var saldiregel in saldi)
            {
                string grootboeknr = saldiregel.GrootboekNr;
                var rrek = rekeningschema.FirstOrDefault(x => x.GrootboekNr == saldiregel.GrootboekNr);
                string omschrijving = rrek == null ? "" : rrek.Omschrijving;

                string kostenplaatscode = saldiregel.Kostenplaatscode;
                // This matches on code alone and ignores Admin, so the first centre with that code
                // from any administration supplies the description. A missing code gives an empty
                // description.
                var rpl = kostenplaatsen.FirstOrDefault(x => x.Code == saldiregel.Kostenplaatscode);
                string omschrijvingkostenplaats = rpl == null ? "" : rpl.Omschrijving;

                string kostendragercode = saldiregel.Kostendragercode;
                // Cost units appear in the output only through format codes "e" and "f". The table
                // has no column of its own for them.
                var rkd = kostendragers.FirstOrDefault(x => x.Code == saldiregel.Kostendragercode);
                string omschrijvingkostendrager = rkd == null ? "" : rkd.Omschrijving;

                decimal bedrag = saldiregel.Saldo;

                // A positive balance goes to Debet. Zero and negative balances go to Credit as an
                // absolute value, so a zero balance shows "0" in both columns. Amounts use
                // decimal.ToString with the current culture.
                string debet = bedrag > 0 ? bedrag.ToString() : "0";
                string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                #region Opmaakcodes

                List<Opmaakgegeven> opmaakgegevens = new List<Opmaakgegeven>();

                // Grootboek
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "a",
                    Waarde = grootboeknr
                });

                // Omschrijving grootboek
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "b",
                    Waarde = omschrijving
                });

                // Kostenplaatscode
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "c",
                    Waarde = kostenplaatscode
                });

                // Omschrijving Kostenplaats
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "d",
                    Waarde = omschrijvingkostenplaats
                });

                // Kostendragercode
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "e",
                    Waarde = kostendragercode
                });

                // Omschrijving kostendrager
                opmaakgegevens.Add(new Opmaakgegeven()
                {
                    Code = "f",
                    Waarde = omschrijvingkostendrager
                });

                // Opmaken ...
                string OpmaakRekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                string OpmaakRekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                string OpmaakKostenplaatsnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                string OpmaakKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);
                #endregion

                result.Rows.Add(OpmaakRekeningnummer, OpmaakRekeningomschrijving, OpmaakKostenplaatsnummer, OpmaakKostenplaatsomschrijving, debet, credit);
            }

            return result;
        }

        #endregion

        #region functions

        /// <summary>
        /// Controleert op ongeldige waarde in configuratieparameters (zoals server en database)
        /// </summary>
        /// <returns>null of enkele tekst die aangeeft van welk probleem sprake is.</returns>
        public override string Validate()
        {
            // Both checks run one after the other, so when server and database are both empty, the
            // database message is returned.
            string result = null;

            if (string.IsNullOrEmpty(DBServer))
            {
                result = "GeenServerOpgegeven";
            }
            if (string.IsNullOrEmpty(Database))
            {
                result = "GeenDatabaseOpgegeven";
            }
            return result;
        }

        #endregion

        #region subroutines


        private void GetAdministraties()
        {
            // The list is emptied first, so a failed reload leaves no stale administrations. Only
            // the rows read before the failure remain.
            administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(DBServer) && !string.IsNullOrEmpty(Database))
                {
                    SqlConnection connection = new SqlConnection(ConnectionString);
                    if (connection.State == System.Data.ConnectionState.Closed)
                    {
                        connection.Open();
                    }

                    SqlCommand command = new SqlCommand("SELECT adm_nr, adm_name FROM exact.admdat", connection) { CommandTimeout = SQLTimeout };
                    SqlDataReader sr = command.ExecuteReader();

                    while (sr.Read())
                    {
                        var ID = sr[0].ToString().Trim();
                        var Name = sr[1].ToString().Trim();

                        // The key is adm_nr, and a duplicate adm_nr throws from Add. The catch
                        // reports it, and the entries read before it are kept. Adding the ID to
                        // the display text keeps names distinct when two administrations share a
                        // name.
                        administraties.Add(ID, string.Format("{0} ({1})", Name, ID));
                    }
                }
            }
            catch (Exception ex)
            {
                // Passing Formulier as owner creates the form if it does not exist yet.
                MessageBox.Show(Formulier, ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                Logger.Write(ex);
            }

            // A default is picked only when nothing is selected yet, so an existing choice
            // survives a reload even if it is no longer in the list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
        #endregion

        // Hierna nog wat klassen ...

        #region classes

        private class Rekening
        {
            public string GrootboekNr { get; set; }

            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// Admin is read but not used when looking up descriptions.
        /// </summary>
        private class Kostenplaats
        {
            public string Admin { get; set; }

            public string Code { get; set; }

            public string Omschrijving { get; set; }
        }

        private class Kostendrager
        {
            public string Admin { get; set; }

            public string Code { get; set; }

            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// One summed ledger row for a year, period, account, cost centre and cost unit. Saldo is
        /// signed: positive means debit.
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
        #endregion

    }
}
