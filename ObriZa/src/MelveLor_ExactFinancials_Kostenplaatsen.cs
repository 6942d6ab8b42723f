/*
 * Links a cost-centre import to a financial package's SOAP web service and turns its balance data
 * into rows for import. When the login settings on the form change, a login yields a security code
 * and the list of administrations is loaded; the selected administration's number is then passed
 * to every search in VoorbereidenInlezen. VoorbereidenInlezen must run before Inlezen. It fetches
 * the ledger accounts and then, for each financial year, the balances per account and per cost
 * centre or cost unit, all into Conversietabel. Inlezen sums that table cumulatively up to a
 * period, takes the cost-centre amounts out of the account totals, and writes each sum as a
 * debit/credit row of a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using ValbeVel;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Reads either cost centres or cost units; the form's Type text decides which of the two for
    /// every year that is read.
    /// </summary>
    public class MelveLor_ExactFinancials_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Maps the administration number, as text, to its display text "description (number)";
        /// Administraties exposes only the display texts, and AdministratieID maps a selected text
        /// back to its number.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        // Binding en endpoint
        private BasicHttpBinding Binding = new BasicHttpBinding()
                                               {
                                                   MaxReceivedMessageSize = 2147483647,
                                                   Security = new BasicHttpSecurity
                                                                  {
                                                                      Mode = BasicHttpSecurityMode.Transport
                                                                  }
                                               };

        /// <summary>
        /// Every service client in the class is built from this binding and endpoint, so login,
        /// administrations and all searches go to one service over transport security. The
        /// received-message limit is set to int.MaxValue so that large wildcard search results are
        /// not rejected for size.
        /// </summary>
        private EndpointAddress Endpoint = new EndpointAddress("https://financials.example/wsaexact/wsaexact");

        // Beveiligingscode
        private string Beveiligingscode;

        // Formulier
        private Forms.FrmExactFinancials_MelveLor_kpl formulier;

        // Opgehaalde grootboeken, kostenplaatsen en kostendragers
        private MelveLor_Ledger.po_dscontext3 Ledger;

        /// <summary>
        /// Cost-centre list of the administration, kept so that balance rows can get a description
        /// by matching cost_center; it is replaced after each year's successful lookup.
        /// </summary>
        private MelveLor_Ccent.po_dscontext3 Ccents;

        /// <summary>
        /// Cost-unit list, kept and replaced in the same way as Ccents but matched on cost_unit.
        /// </summary>
        private MelveLor_Cunit.po_dscontext3 Cunits;

        // Conversietabel
        private List<Conversierecord> Conversietabel;

        /// <summary>
        /// Eigenschap om het formulier waarin het koppelingsspecifieke deel wordt ingevoerd te tonen
        /// </summary>
        public override Form Formulier
        {
            // Creates the form on first access and hooks its events once. Once the form is
            // disposed, the handler clears the field, so the next access builds and hooks a fresh
            // form.
            get
            {
                if (formulier == null)
                {
                    this.formulier = new Forms.FrmExactFinancials_MelveLor_kpl();
                    this.formulier.Disposed += this.formulier_Disposed;
                    this.formulier.OnSettingsChanged += this.formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Without both a user name and a password, the list of administrations is emptied and the
        /// service is not contacted; otherwise it is reloaded through a new login.
        /// AdministratiesChanged is called in both cases.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.formulier.Gebruikersnaam) || string.IsNullOrEmpty(this.formulier.Wachtwoord))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                GetAdministraties();
            }
            this.AdministratiesChanged();
        }

        /// <summary>
        /// Event Handler om de referentie naar het formulier te verwijderen wanneer het formulier niet langer
        /// wordt gebruikt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Without this, Formulier would keep returning the disposed form instead of creating a
            // new one.
            this.formulier = null;
        }

        /// <summary>
        /// Eigenschap om aan te geven of er een gebruikersnaam en wachtwoord voor het pakket nodig zijn
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Eigenschap om de lijst met administraties in het geselecteerde pakket op te halen 
        /// </summary>
        public override List<string> Administraties => this.administraties.Select(admin => admin.Value).ToList();

        /// <summary>
        /// Eigenschap om een korte omschrijving van het financieel softwarepakket te geven
        /// </summary>
        public override string FinancieelPakket => "Exact Financials (BRARATO Synolor)";

        /// <summary>
        /// Eigenschap om de ID van de koppeling te geven
        /// </summary>
        public override string PakketID => "MelveLor_ExactFinancials_db";

        /// <summary>
        /// Eigenschap om aan te geven of de koppeling licentietechnisch beschikbaar is
        /// </summary>
        public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.GGDFLEVEXF);

        /// <summary>
        /// Huidige Administratiecode
        /// </summary>
        private string AdministratieID
        {
            get
            {
                // Reverse lookup from the selected display text to its key, e.g. "Hoofd (12)"
                // gives "12". With no match it returns null, and the Int32.Parse calls in
                // VoorbereidenInlezen then throw, so the selected administration must come from
                // the loaded list.
                return
                    this.administraties.Where(admin => admin.Value.Equals(this.Administratie)).Select(
                        admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Methode die de basisberekening aanroept en het resultaat in de globale conversietabel opslaat
        /// </summary>
        /// <param name="maandstart"></param>
        /// <param name="jaarstart"></param>
        /// <param name="maandtm"></param>
        /// <param name="jaartm"></param>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Reused as the out flag of every search; null counts as failure everywhere it is
            // checked.
            bool? valid = false;

            // Grootboeken
            var y = new MelveLor_Ledger.ledgerObjClient(this.Binding, this.Endpoint);

            var inparams36 =
                new MelveLor_Ledger.pi_dscontext6
                    {
                        itmpLedger =
                            new[] { new MelveLor_Ledger.pi_dscontext6ItmpLedger { adm_nr = Int32.Parse(this.AdministratieID), adm_nrSpecified = true, record_to_handle = true } }
                    };

            MelveLor_Ledger.po_dscontext3 outparams36;
            // Needs the security code from the login in GetAdministraties. The ledger list is
            // fetched once, outside the year loop, because its request carries no year.
            y.search(this.Beveiligingscode, inparams36, out outparams36, out valid);
            // A failed or missing ledger result ends the preparation with an exception before the
            // conversion table is rebuilt.
            if (!valid.HasValue || valid == false) throw new InvalidOperationException("Grootboeken konden niet worden opgehaald.");
            // Kept in a field for the description lookups inside the year loop.
            this.Ledger = outparams36;

            // Balans
            var es = new MelveLor_Balsht.balshtObjClient(this.Binding, this.Endpoint);

            // Kostenplaatsen
            var et = new MelveLor_Balcen.balcenObjClient(this.Binding, this.Endpoint);

            // Kostendragers
            var eu = new MelveLor_Balcun.balcunObjClient(this.Binding, this.Endpoint);

            // Rebuilt from scratch on each call, so rows from an earlier preparation never mix
            // with this one.
            this.Conversietabel = new List<Conversierecord>();

            // Both ends are inclusive, and a jaarstart greater than jaartm leaves the table empty.
            for (int jaar = jaarstart; jaar <= jaartm; jaar++)
            {
                // Eerst grootboeken opnemen in conversietabel, zodat ook de rekeningen die géén saldo hebben bekend zijn
                foreach (var boeking in this.Ledger.otmpLedger)
                {
                    // These rows keep Periode 0 and Saldo 0, so they pass any period filter in
                    // Inlezen and add nothing to the sums. They still make every ledger account
                    // appear there, and they group with the same account's balance rows because
                    // both take their description from the ledger list.
                    this.Conversietabel.Add(new Conversierecord { Jaar = jaar, GrootboekNr = boeking.acc_nr, Omschrijving = boeking.description });
                }

                // Balans
                var ez_in = new MelveLor_Balsht.pi_dscontext2
                {
                    itmpBalsht = new[]
                                     {
                                         new MelveLor_Balsht.pi_dscontext2ItmpBalsht
                                             {
                                                 adm_nr = Int32.Parse(this.AdministratieID),
                                                 adm_nrSpecified = true,
                                                 fin_yr = jaar,
                                                 fin_yrSpecified = true,
                                                 acc_nr = "*",
                                                 record_to_handle = true
                                             }
                                     }
                };
                var ez_out = new MelveLor_Balsht.po_dscontext2();
                // acc_nr "*" asks for every account of the year. Unlike a ledger failure, a failed
                // search here raises no error: that year simply gets no balance rows.
                es.search(this.Beveiligingscode, ez_in, out ez_out, out valid);

                if (valid.HasValue && valid.Value)
                {
                    foreach (var balansrij in ez_out.otmpBalsht)
                    {
                        // An account missing from the ledger list gets an empty description, so in
                        // Inlezen it forms a group of its own.
                        var boeking =
                            this.Ledger.otmpLedger.FirstOrDefault(x => x.acc_nr == balansrij.acc_nr);

                        // Saldo is debit minus credit, with a missing amount counted as 0; e.g.
                        // debit 150 and credit 40 give 110, and debit null with credit 25 gives
                        // -25.
                        this.Conversietabel.Add(
                            new Conversierecord
                            {
                                Jaar = jaar,
                                Periode = balansrij.period,
                                GrootboekNr = balansrij.acc_nr,
                                Omschrijving = boeking == null ? "" : boeking.description,
                                Saldo = (balansrij.balance_debit ?? 0) - (balansrij.balance_credit ?? 0)
                            });
                    }
                }

                // Kostenplaatsen
                if (this.formulier.Type == "Kostenplaatsen")
                {
                    // The Type comparison is an exact, case-sensitive text match. Any other Type
                    // value leaves a year with only ledger and balance rows.
                    var leacc = new MelveLor_Ccent.ccentObjClient(this.Binding, this.Endpoint);

                    var learc = new MelveLor_Ccent.pi_dscontext6
                                    {
                                        itmpCcent =
                                            new[]
                                                {
                                                    new MelveLor_Ccent.
                                                        pi_dscontext6ItmpCcent
                                                        {
                                                            adm_nr =
                                                                Int32.Parse(
                                                                    this.AdministratieID),
                                                            adm_nrSpecified = true,
                                                            record_to_handle =
                                                                true
                                                        }
                                                }
                                    };

                    var learrc = new MelveLor_Ccent.po_dscontext3();
                    // The request has no year field, so the same cost-centre list is fetched again
                    // on each pass of the year loop.
                    leacc.search(this.Beveiligingscode, learc, out learrc, out valid);
                    // False means no cost centres were found: this year has no cost-centre rows,
                    // and the later years are still read.
                    if (!valid.HasValue || valid.Value == false) continue;
                    this.Ccents = learrc;

                    var ez_in2 = new MelveLor_Balcen.pi_dscontext2
                    {
                        itmpBalcen = new[]
                                         {
                                             new MelveLor_Balcen.pi_dscontext2ItmpBalcen
                                                 {
                                                     adm_nr = Int32.Parse(this.AdministratieID),
                                                     adm_nrSpecified = true,
                                                     fin_yr = jaar,
                                                     fin_yrSpecified = true,
                                                     acc_nr = "*",
                                                     cost_center = "*",
                                                     record_to_handle = true
                                                 }
                                         }
                    };
                    var ez_out2 = new MelveLor_Balcen.po_dscontext2();
                    // Asks for every account and every cost centre of the year. Inlezen subtracts
                    // these amounts from the same account's row without a cost centre.
                    et.search(this.Beveiligingscode, ez_in2, out ez_out2, out valid);

                    if (valid.HasValue && valid.Value)
                    {
                        foreach (var balansrij in ez_out2.otmpBalcen)
                        {
                            var boeking =
                                this.Ledger.otmpLedger.FirstOrDefault(x => x.acc_nr == balansrij.acc_nr);

                            // An unknown cost centre keeps its code but gets an empty description.
                            var cc =
                                this.Ccents.otmpCcent.FirstOrDefault(x => x.cost_center == balansrij.cost_center);

                            this.Conversietabel.Add(
                            new Conversierecord
                            {
                                Jaar = jaar,
                                Periode = balansrij.period,
                                GrootboekNr = balansrij.acc_nr,
                                Omschrijving = boeking == null ? "" : boeking.description,
                                Kostenplaatscode = balansrij.cost_center,
                                Kostenplaatsomschrijving = cc == null ? "" : cc.description,
                                Saldo = (balansrij.balance_debit ?? 0) - (balansrij.balance_credit ?? 0)
                            });
                        }
                    }
                }

                // Kostendragers
                if (this.formulier.Type == "Kostendragers")
                {
                    // Cost units follow the same steps as cost centres, using the cost-unit
                    // services instead.
                    var lda = new MelveLor_Cunit.cunitObjClient(this.Binding, this.Endpoint);

                    var ldb = new MelveLor_Cunit.pi_dscontext6
                    {
                        itmpCunit =
                            new[] { new MelveLor_Cunit.pi_dscontext6ItmpCunit { adm_nr = Int32.Parse(this.AdministratieID), adm_nrSpecified = true, record_to_handle = true } }
                    };

                    var ldc = new MelveLor_Cunit.po_dscontext3();
                    lda.search(this.Beveiligingscode, ldb, out ldc, out valid);
                    // As with cost centres, no cost units skips only this year's cost-unit rows.
                    if (!valid.HasValue || valid.Value == false) continue;
                    this.Cunits = ldc;

                    var ez_in2 = new MelveLor_Balcun.pi_dscontext2
                    {
                        itmpBalcun = new[]
                                         {
                                             new MelveLor_Balcun.pi_dscontext2ItmpBalcun
                                                 {
                                                     adm_nr = Int32.Parse(this.AdministratieID),
                                                     adm_nrSpecified = true,
                                                     fin_yr = jaar,
                                                     fin_yrSpecified = true,
                                                     acc_nr = "*",
                                                     cost_unit = "*",
                                                     record_to_handle = true
                                                 }
                                         }
                    };
                    var ez_out2 = new MelveLor_Balcun.po_dscontext2();
                    eu.search(this.Beveiligingscode, ez_in2, out ez_out2, out valid);

                    if (valid.HasValue && valid.Value)
                    {
                        foreach (var balansrij in ez_out2.otmpBalcun)
                        {
                            var boeking =
                                this.Ledger.otmpLedger.FirstOrDefault(x => x.acc_nr == balansrij.acc_nr);

                            var cu =
                                this.Cunits.otmpCunit.FirstOrDefault(x => x.cost_unit == balansrij.cost_unit);

                            this.Conversietabel.Add(
                                new Conversierecord
                                {
                                    Jaar = jaar,
                                    Periode = balansrij.period,
                                    GrootboekNr = balansrij.acc_nr,
                                    Omschrijving = boeking == null ? "" : boeking.description,
                                    Kostenplaatscode = balansrij.cost_unit,
                                    Kostenplaatsomschrijving = cu == null ? "" : cu.description,
                                    Saldo = (balansrij.balance_debit ?? 0) - (balansrij.balance_credit ?? 0)
                                });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Methode om de inlezing te doen voor de opgegeven periode en het opgegeven jaar
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Het in te lezen datatable voorbereiden
            DataTable dtKenmerken = new DataTable();

            // Every column is a string, amounts included; the order must match the Rows.Add call
            // at the end of the loop.
            dtKenmerken.Columns.AddRange(new[]
                                             {
                                                 new DataColumn("GrootboekNr", typeof(string)),
                                                 new DataColumn("Omschrijving", typeof(string)),
                                                 new DataColumn("Kostenplaatscode", typeof(string)),
                                                 new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                 new DataColumn("Debet", typeof(string)),
                                                 new DataColumn("Credit", typeof(string))
                                             });

            // The filter Periode <= bound makes the amounts cumulative from the start of the year;
            // e.g. period 3 sums periods 0 through 3, and the ledger-only rows of period 0 are
            // always included. Conversietabel must already have been filled by
            // VoorbereidenInlezen.
            int tmtperiode = periode;
            // When the requested period equals the configured number of periods, the upper bound
            // is raised to 13, so rows with period numbers up to 13 are counted as well.
            if (periode == KlantRelatie.AantalPeriodes.Key)
                tmtperiode = 13;

            // Per uit de saldibalans opgebouwde rekening het saldo opnemen
            var saldi = from x in Conversietabel
                        where x.Jaar == jaar && x.Periode <= tmtperiode
                        group x by new { x.GrootboekNr, x.Omschrijving, x.Kostenplaatscode, x.Kostenplaatsomschrijving } into g
                        select
                            new { g.Key.GrootboekNr, g.Key.Omschrijving, g.Key.Kostenplaatscode, g.Key.Kostenplaatsomschrijving, Saldo = g.Sum(x => x.Saldo) };

            // Inlezende tabellezen
            foreach (var saldiregel in saldi)
            {
                string grootboeknr = saldiregel.GrootboekNr;

                // Als grootboeknr een alfanumerieke string is, ombouwen naar nummer
                int grootboekint = 0;
                // Any account number that does not parse to a non-zero int is replaced by "1"
                // padded with zeros to its length: "A12" becomes "001" and "0" becomes "1". Only
                // the value for placeholder "a" changes, while the matching further down uses the
                // number as fetched.
                int.TryParse(grootboeknr, out grootboekint);
                if (grootboekint == 0)
                    grootboeknr = "1".PadLeft(grootboeknr.Length, '0');

                // Placeholders a to d carry the account number, the account description, the
                // cost-centre code and its description. Each of the four KlantRelatie format
                // settings is expanded with them to build one output column.
                var opmaakgegevens = new List<Opmaakgegeven>();
                opmaakgegevens.Add(
                    new Opmaakgegeven
                    {
                        Code = "a",
                        Waarde = grootboeknr
                    });
                opmaakgegevens.Add(
                    new Opmaakgegeven
                    {
                        Code = "b",
                        Waarde = saldiregel.Omschrijving
                    });
                opmaakgegevens.Add(
                    new Opmaakgegeven
                    {
                        Code = "c",
                        Waarde = saldiregel.Kostenplaatscode
                    });
                opmaakgegevens.Add(
                    new Opmaakgegeven
                    {
                        Code = "d",
                        Waarde = saldiregel.Kostenplaatsomschrijving
                    });

                string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(
                    KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                string rekeningnummeromschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(
                    KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(
                    KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(
                    KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

                // Example: account 4000 totals 1000 without a cost centre, and cost centres A
                // (600) and B (300) also exist for it. The row without a cost centre is written as
                // 1000 - 900 = 100, while A and B keep 600 and 300.
                decimal saldo = saldiregel.Saldo;

                // Als deze saldiregel alleen voorkomt in de conversietabel met een kostenplaats,
                // den moet dit bedag worden afgetrokken van de kostenplaatsloze mutaties

                if (string.IsNullOrEmpty(saldiregel.Kostenplaatscode))
                {
                    // A null code and an empty code both count as no cost centre. saldi is a
                    // deferred query, so this Where runs the grouping over Conversietabel again
                    // for each such row.
                    saldo = saldo -
                            saldi.Where(
                                x =>
                                x.GrootboekNr == saldiregel.GrootboekNr &&
                                !string.IsNullOrEmpty(x.Kostenplaatscode)).Sum(x => x.Saldo);
                }

                // A positive saldo goes to debit; zero or negative goes to credit as its absolute
                // value. So 110 gives "110"/"0", -25 gives "0"/"25" and 0 gives "0"/"0"; ToString
                // uses the current culture's decimal separator.
                string debet = saldo > 0 ? saldo.ToString() : "0";
                string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                dtKenmerken.Rows.Add(rekeningnummer, rekeningnummeromschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
            }

            // Tabel teruggeven voor verwerking
            return dtKenmerken;
        }

        /// <summary>
        /// Methode om te checken of aan alle benodigdheden is voldaan voordat wordt overgegaan tot het inlezen
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            // Returns null when the input is complete, otherwise the message key
            // "AccountRequiered". It reads this.formulier directly, so the form must already
            // exist.
            string message = null;

            if (string.IsNullOrEmpty(this.formulier.Gebruikersnaam) || string.IsNullOrEmpty(this.formulier.Wachtwoord))
            {
                message = "AccountRequiered";
            }
            return message;
        }

        private void GetAdministraties()
        {
            // The list is emptied first, so a failed login or search leaves no administrations
            // from a previous login.
            this.administraties.Clear();

            // Login
            var x = new MelveLor_Login.loginObjClient(this.Binding, this.Endpoint);
            // The login writes the security code straight into the field that every later search
            // uses. An empty code stops here, leaving the list empty.
            x.login(this.formulier.Gebruikersnaam, this.formulier.Wachtwoord, out this.Beveiligingscode);
            if (string.IsNullOrEmpty(this.Beveiligingscode)) return;

            // Administraties
            var r = new MelveLor_Admdat.admdatObjClient(this.Binding, this.Endpoint);

            var inparams0 =
                new MelveLor_Admdat.pi_dscontext6
                    {
                        itmpAdmdat =
                            new[] { new MelveLor_Admdat.pi_dscontext6ItmpAdmdat { record_to_handle = true } }
                    };

            bool? valid = false;

            MelveLor_Admdat.po_dscontext3 outparams0;
            r.search(this.Beveiligingscode, inparams0, out outparams0, out valid);

            // A failed search also leaves the list empty and raises no error.
            if (valid.HasValue && valid == true)
            {
                foreach (var admdat in outparams0.otmpAdmdat)
                {
                    // Administratie toevoegen
                    string code = admdat.adm_nr.ToString();
                    // Dictionary.Add throws ArgumentException if the service returns the same
                    // administration number twice.
                    this.administraties.Add(code, string.Format("{0} ({1})", admdat.description, code));
                }
            }
        }

        /// <summary>
        /// One fetched row per year, period, account and optionally a cost centre or cost unit.
        /// Ledger-only rows leave Periode at 0 and Kostenplaatscode null.
        /// </summary>
        public class Conversierecord
        {
            public int Jaar { get; set; }

            /// <summary>
            /// Compared against the upper bound in Inlezen; 0 marks a ledger-only row.
            /// </summary>
            public int Periode { get; set; }

            public string GrootboekNr { get; set; }

            public string Omschrijving { get; set; }

            /// <summary>
            /// Holds a cost-unit code when the form's Type is "Kostendragers".
            /// </summary>
            public string Kostenplaatscode { get; set; }

            public string Kostenplaatsomschrijving { get; set; }

            /// <summary>
            /// Debit minus credit for this row; a positive value ends up as debit in Inlezen.
            /// </summary>
            public decimal Saldo { get; set; }
        }
    }
}
