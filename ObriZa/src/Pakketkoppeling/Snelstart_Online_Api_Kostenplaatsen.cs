/*
 * Adapts the SnelStart Online API to the cost-centre import: it reads ledger accounts, cost
 * centres and ledger mutations through the settings form, then totals the mutations per year,
 * period, account and cost centre. VoorbereidenInlezen must run before Inlezen, because it fills
 * the shared lists that Inlezen only reads. Inlezen turns those totals into a cumulative table
 * with debit and credit columns, formatted through the customer's own templates. The form is
 * created lazily by Formulier. Its settings event reloads the single administration offered.
 */
using Newtonsoft.Json;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.SnelStart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Net.Http.Headers;
using System.Windows.Forms;

namespace ObriZa.Pakketkoppeling
{
    public class Snelstart_Online_Api_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        // Klassen
        FrmSnelstartOnlineApi formulier;
        /// <summary>
        /// Maps the administration identifier to its display name. It is rebuilt from scratch on
        /// every settings change.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        // Globale gegevens
        List<Grootboek> Grootboeken;
        /// <summary>
        /// Filled by VoorbereidenInlezen and looked up by id there, but by nummer in Inlezen.
        /// </summary>
        List<Kostenplaats> Kostenplaatsen;
        /// <summary>
        /// Holds one entry per distinct year, period, account number and cost-centre code. It stays
        /// null until VoorbereidenInlezen has run.
        /// </summary>
        List<Grootboeksaldo> Grootboeksaldi;

        #region Informatie

        public override bool Beschikbaar
        {
            // Available only when the licence list holds either the SnelStart licence or the
            // all-packages licence.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSNELSTRT || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override Form Formulier
        {
            get
            {
                // Reuses one form instance until it is disposed, so the handlers below are
                // attached once per instance.
                if (formulier == null)
                {
                    formulier = new FrmSnelstartOnlineApi();

                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The administration list has to be rebuilt before observers are told it changed, or
            // they would read the old entries.
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the field makes the next Formulier call build and wire a fresh form.
            formulier = null;
        }

        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "SnelStart Online (Nieuw)"; }
        }

        public override string PakketID
        {
            get { return "Snelstart_Online_Api"; }
        }

        public override bool RGS_Beschikbaar
        {
            get { return true; }
        }

        #endregion

        #region Koppeling

        /// <summary>
        /// Reads through the form field, so Formulier must have been accessed before this is
        /// called.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            Grootboeken = formulier.ReadData<Grootboek>("grootboeken", true);
            Kostenplaatsen = formulier.ReadData<Kostenplaats>("kostenplaatsen", false);

            // The booking year starts in the month after KlantRelatie.StartPeriode. With
            // StartPeriode 6 and jaarstart 2024, it starts on 1 July 2024.
            DateTime boekjaarstart = new DateTime(jaarstart, KlantRelatie.StartPeriode + 1, 1);
            // A start month before the booking-year month belongs to the booking year that began
            // the calendar year before. With maandstart 3 and StartPeriode 6, the start becomes 1
            // July 2023.
            if (maandstart < KlantRelatie.StartPeriode + 1)
                boekjaarstart = new DateTime(jaarstart - 1, KlantRelatie.StartPeriode + 1, 1);

            DateTime boekjaareinde = new DateTime(jaartm, maandtm, DateTime.DaysInMonth(jaartm, maandtm));
            // The OData-style filter spans from the first day of the booking year to the last
            // moment of the final month, so cumulative totals can be built.
            string filter = string.Format("Datum ge datetime'{0:yyyy-MM-dd}T00:00:00.000' and Datum le datetime'{1:yyyy-MM-dd}T23:59:59.999'", boekjaarstart, boekjaareinde);
            List<Grootboekmutatie> grootboekmutaties = formulier.ReadData<Grootboekmutatie>("grootboekmutaties", true, filter);

            Grootboeksaldi = new List<Grootboeksaldo>();

            foreach (Grootboekmutatie grootboekmutatie in grootboekmutaties)
            {
                // Grootboek bepalen
                if (grootboekmutatie.grootboek == null) continue;
                // Mutations with no ledger reference, or an id that is not among the fetched
                // accounts, are dropped without any message.
                Grootboek grootboek = Grootboeken.FirstOrDefault(x => x.id == grootboekmutatie.grootboek.id);
                if (grootboek == null) continue;

                // Periode en jaar bepalen
                int jaar = 0, periode = 0;
                // Year and period come from the customer's period settings, not from the calendar
                // month of the date.
                SettingsDBKoppeling.BepaalPeriodeVanuitDatum(this.KlantRelatie, null, grootboekmutatie.datum, ref periode, ref jaar);

                // Kostenplaats bepalen
                string kostenplaatscode = "";
                // A missing or unknown cost centre leaves the code empty. Such mutations are
                // pooled into one balance per account without a cost centre.
                if (grootboekmutatie.kostenplaats != null && grootboekmutatie.kostenplaats.id != null)
                {
                    Kostenplaats k = Kostenplaatsen.FirstOrDefault(x => x.id == grootboekmutatie.kostenplaats.id);
                    if (k != null)
                        kostenplaatscode = k.nummer;
                }

                // Saldo zoeken of aanmaken
                Grootboeksaldo saldo = Grootboeksaldi.FirstOrDefault(x => x.Jaar == jaar && x.Periode == periode && x.Rekeningnummer == grootboek.nummer && x.Kostenplaatscode == kostenplaatscode);
                if (saldo == null)
                {
                    saldo = new Grootboeksaldo
                    {
                        Jaar = jaar,
                        Periode = periode,
                        Rekeningnummer = grootboek.nummer,
                        Kostenplaatscode = kostenplaatscode,
                    };

                    Grootboeksaldi.Add(saldo);
                }

                // Adds the signed mutation amount, so debits and credits net out within each
                // bucket.
                saldo.Saldo += grootboekmutatie.saldo;
            }
        }

        /// <summary>
        /// Returns one row per account and cost-centre pair that has mutations in jaar up to and
        /// including periode. Every value, amounts included, is stored as a string.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable resultaat = new DataTable();
            resultaat.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)),
                new DataColumn("RGSCode", typeof(string)),
            });

            // Eerst rekeningen en kostenplaatsen ophalen
            var gbsCs = (from x in Grootboeksaldi where x.Jaar == jaar && x.Periode <= periode select new { x.Rekeningnummer, x.Kostenplaatscode })
                         .Distinct().ToList();

            foreach (var gbC in gbsCs)
            {
                // Cumulative year-to-date total. For periode 3 it sums periods 1, 2 and 3 of jaar.
                var saldo = Grootboeksaldi
                    .Where(gb => gb.Jaar == jaar)
                    .Where(gb => gb.Periode <= periode)
                    .Where(gb => gb.Rekeningnummer == gbC.Rekeningnummer)
                    .Where(gb => gb.Kostenplaatscode == gbC.Kostenplaatscode)
                    .Sum(gb => gb.Saldo);

                string rekeningnummer = "", rekeningomschrijving = "", kostenplaatscode = "", kostenplaatsomschrijving = "", rgscode = "";

                // Grootboek bepalen
                if (Grootboeken != null && gbC.Rekeningnummer != null)
                {
                    Grootboek grootboek = Grootboeken.FirstOrDefault(x => x.nummer == gbC.Rekeningnummer);
                    if (grootboek != null)
                    {
                        rekeningnummer = grootboek.nummer;
                        rekeningomschrijving = grootboek.omschrijving;
                    }

                    // The RGS code is taken from the last entry in the account's rgsCode list.
                    if (grootboek.rgsCode != null && grootboek.rgsCode.Count() > 0)
                        rgscode = grootboek.rgsCode.Last().rgsCode;
                }

                // Verder gaan indien geen rekeningnummer bepaald kan worden
                if (string.IsNullOrEmpty(rekeningnummer)) continue;

                // Kostenplaats bepalen
                if (Kostenplaatsen != null && !string.IsNullOrEmpty(gbC.Kostenplaatscode))
                {
                    Kostenplaats kostenplaats = Kostenplaatsen.FirstOrDefault(x => x.nummer == gbC.Kostenplaatscode);
                    if (kostenplaats != null)
                    {
                        kostenplaatscode = kostenplaats.nummer;
                        kostenplaatsomschrijving = kostenplaats.omschrijving;
                    }
                }

                // Codes a to d are the placeholders the customer's format templates may use for
                // the account number, account description, cost-centre code and cost-centre
                // description.
                List<Opmaakgegeven> vervangers = new List<Opmaakgegeven>();
                vervangers.Add(new Opmaakgegeven { Code = "a", Waarde = rekeningnummer });
                vervangers.Add(new Opmaakgegeven { Code = "b", Waarde = rekeningomschrijving });
                vervangers.Add(new Opmaakgegeven { Code = "c", Waarde = kostenplaatscode });
                vervangers.Add(new Opmaakgegeven { Code = "d", Waarde = kostenplaatsomschrijving });

                string rekeningnummerRWA = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, vervangers);
                string rekeningomschrijvingRWA = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, vervangers);
                string kostenplaatscodeRWA = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, vervangers);
                string kostenplaatsomschrijvingRWA = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, vervangers);

                // A positive balance goes to debit. Zero or negative goes to credit as its
                // absolute value, so -150.25 gives debet "0" and credit "150.25". ToString uses
                // the current culture, which sets the decimal separator.
                string debet = saldo > 0 ? saldo.ToString() : "0";
                string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                resultaat.Rows.Add(new object[] { rekeningnummerRWA, rekeningomschrijvingRWA, kostenplaatscodeRWA, kostenplaatsomschrijvingRWA, debet, credit, rgscode });
            }

            return resultaat;
        }

        public override string Validate()
        {
            // Always returns null, so no validation message is ever produced.
            return null;
        }

        #endregion

        #region private

        private void GetAdministraties()
        {
            // An access token is requested before any API read.
            formulier.BepaalAccessToken();
            administraties = new Dictionary<string, string>();

            CompanyInfo administratie = formulier.ReadSingleData<CompanyInfo>("companyInfo").FirstOrDefault();
            // With no company info the dictionary stays empty, and no administration is offered.
            if (administratie == null) return;

            if (administratie != null && !string.IsNullOrEmpty(administratie.administratieNaam))
            {
                // Only one administration is ever added, keyed by its identifier. It is skipped
                // when its name is empty.
                administraties.Add(administratie.administratieIdentifier, administratie.administratieNaam);
            }
        }

        /// <summary>
        /// Computes the last date of the given period from the booking-year start date begin,
        /// according to the customer's period layout.
        /// </summary>
        private DateTime BepaalEinddatum(int periode, DateTime begin)
        {
            DateTime einddatum;
            // The booking year ends the day before the same date twelve months later. For begin 1
            // July, that is 30 June.
            DateTime boekjaarEinde = begin.AddMonths(12).AddDays(-1);
            switch (KlantRelatie.AantalPeriodes.Key)
            {
                case (int)AantalPeriodes.Periodes13:
                    // In the 13-period layout each period is 28 days long. The end is then moved
                    // by the weekday of begin: a Sunday start adds one day, a Monday to Thursday
                    // start adds three, and a Friday or Saturday start moves back four or five
                    // days.
                    einddatum = begin.AddDays(28 * periode).AddDays(-1);
                    if (begin.DayOfWeek == DayOfWeek.Sunday)
                        einddatum = einddatum.AddDays(1);
                    else if ((int)begin.DayOfWeek < 5)
                        einddatum = einddatum.AddDays(3);
                    else
                        einddatum = einddatum.AddDays(1 - (int)begin.DayOfWeek);
                    break;
                case (int)AantalPeriodes.Kwartalen:
                    // Each quarter period spans three months. For begin 1 July and periode 2, the
                    // end is 31 December.
                    einddatum = begin.AddMonths(3 * periode).AddDays(-1);
                    break;
                case (int)AantalPeriodes.Weken:
                    // In the week layout each period is seven days. The end is then shifted by the
                    // weekday of begin: six days back for a Sunday start, otherwise back to one
                    // day past the weekday number.
                    einddatum = begin.AddDays(7 * periode).AddDays(-1);
                    if (begin.DayOfWeek == DayOfWeek.Sunday)
                        einddatum = einddatum.AddDays(-6);
                    else
                        einddatum = einddatum.AddDays(1 - (int)begin.DayOfWeek);
                    break;
                default:
                    // Monthly layout: for begin 1 July and periode 3, the end is 30 September.
                    einddatum = begin.AddMonths(periode).AddDays(-1);
                    break;
            }

            // The result is clamped to the booking-year end. It is also forced to that end when
            // periode equals the Key of the period setting.
            if (KlantRelatie.AantalPeriodes.Key == periode || einddatum > boekjaarEinde)
            {
                einddatum = boekjaarEinde;
            }
            return einddatum;
        }

        /// <summary>
        /// Accumulator for one bucket of mutations. Saldo is the signed sum that Inlezen splits
        /// into debit or credit.
        /// </summary>
        public class Grootboeksaldo
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string Rekeningnummer { get; set; }
            public string Kostenplaatscode { get; set; }
            public decimal Saldo { get; set; }
        }

        #endregion
    }
}
