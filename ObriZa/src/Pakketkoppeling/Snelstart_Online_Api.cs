/*
 * Reads ledger balances from the SnelStart online API through its settings form, which also
 * handles the access token and the HTTP data calls. Changing the settings fetches the company
 * info, which supplies the single administration listed. VoorbereidenInlezen loads all ledger
 * accounts once; Inlezen then asks the API for mutation totals per ledger account between the
 * book-year start and the period end, and maps them to account number, description, Debet, Credit
 * and the last RGS code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static ObriZa.SettingsDBKoppeling;
using ObriZa.Forms;
using ObriZa.SnelStart;
using ValbeVel;
using BelvaRix;

namespace ObriZa.Pakketkoppeling
{
    public class Snelstart_Online_Api : PakketKoppelingBase
    {
        private FrmSnelstartOnlineApi formulier;

        /// <summary>
        /// Holds at most one entry, the company identifier mapped to its name; GetAdministraties
        /// replaces it each time.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBSNELSTRT || t == LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Built lazily; the Disposed handler clears the field so a fresh form is created and wired
        /// on the next access.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmSnelstartOnlineApi();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Filled by VoorbereidenInlezen; Inlezen needs it to turn saldo keys into account numbers,
        /// and while it is null every saldo is skipped.
        /// </summary>
        private List<Grootboek> Grootboeken;

        public override void VoorbereidenInlezen()
        {
            Grootboeken = formulier.ReadData<Grootboek>("grootboeken", true, null, null);
        }
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable resultaat = new DataTable();
            resultaat.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)),
                new DataColumn("RGSCode", typeof(string))
            });
            // StartPeriode is offset by one to get the month the book year begins, e.g. 0 gives
            // January 1 of jaar.
            DateTime begin = new DateTime(jaar, KlantRelatie.StartPeriode + 1, 1);
            // The range is cumulative from the book-year start, so each period's result includes
            // all earlier periods.
            DateTime einde = BepaalEinddatum(periode, begin);
            string filter = string.Format("Datum ge datetime'{0:yyyy-MM-dd}T00:00:00.000' and Datum le datetime'{1:yyyy-MM-dd}T23:59:59.999'", begin, einde);
            // Server-side aggregation returns one summed Saldo per ledger account instead of
            // individual mutations.
            string groupby = "groupby((Grootboek),aggregate(Saldo with sum as Saldo))";

            List<GrootboekSaldo> grootboekSaldi = formulier.ReadData<GrootboekSaldo>("grootboekmutaties", false, filter, groupby);
            if (grootboekSaldi != null)
            {
                foreach (var grootboekSaldo in grootboekSaldi)
                {
                    string nr = "";
                    string omschrijving = "";
                    string cf_rgs_32 = "";
                    if (Grootboeken != null && grootboekSaldo.key.grootboek != null)
                    {
                        Grootboek grootboek = Grootboeken.FirstOrDefault(x => x.id == grootboekSaldo.key.grootboek.id);
                        if (grootboek != null)
                        {
                            nr = grootboek.nummer;
                            omschrijving = grootboek.omschrijving;

                        }
                        if (grootboek != null && grootboek.rgsCode != null && grootboek.rgsCode.Count() != 0)
                        {
                            // When an account has several RGS codes, the last one in the list is
                            // used.
                            cf_rgs_32 = grootboek.rgsCode.Last().rgsCode;
                        }
                    }
                    // Saldi whose account cannot be resolved to a number are left out of the
                    // result.
                    if (string.IsNullOrEmpty(nr)) continue;
                    // Positive amounts go to Debet; zero or negative amounts go to Credit as their
                    // absolute value, so zero yields "0" in both. Amounts are not rounded.
                    string debet = grootboekSaldo.saldo > 0 ? grootboekSaldo.saldo.ToString() : "0";
                    string credit = grootboekSaldo.saldo > 0 ? "0" : Math.Abs(grootboekSaldo.saldo).ToString();
                    resultaat.Rows.Add(nr, omschrijving, debet, credit, cf_rgs_32);
                }
            }

            return resultaat;
        }

        public override string Validate()
        {
            return null;
        }

        private void GetAdministraties()
        {
            formulier.BepaalAccessToken();
            administraties = new Dictionary<string, string>();
            // The token must be fetched first; the company info gives the single administration,
            // and one without a name is left out.
            CompanyInfo administratie = formulier.ReadSingleData<CompanyInfo>("companyInfo").FirstOrDefault();
            if (administratie == null) return;
            if (administratie != null && !string.IsNullOrEmpty(administratie.administratieNaam))
            {
                administraties.Add(administratie.administratieIdentifier, administratie.administratieNaam);
            }
        }


        /// <summary>
        /// Computes the inclusive last day of the given period counted from begin, capped at one
        /// year after begin.
        /// </summary>
        private DateTime BepaalEinddatum(int periode, DateTime begin)
        {
            DateTime einde;
            DateTime max = begin.AddMonths(12).AddDays(-1);

            switch (KlantRelatie.AantalPeriodes.Key)
            {
                case (int)AantalPeriodes.Periodes13:
                    // Thirteen 28-day periods, then shifted to land on a Sunday: begin Monday
                    // 2024-01-01 gives Jan 28; begin Wednesday 2025-01-01 gives Jan 28 minus 2,
                    // Jan 26; a Sunday begin adds one day.
                    einde = begin.AddDays(28 * periode).AddDays(-1);
                    if (begin.DayOfWeek == DayOfWeek.Sunday)
                    {
                        einde = einde.AddDays(1);
                    }
                    else if (begin.DayOfWeek >= DayOfWeek.Friday)
                    {
                        // Friday or Saturday begins move forward instead, e.g. Friday 2021-01-01:
                        // Jan 28 plus 3 gives Sunday Jan 31.
                        einde = einde.AddDays(8 - (int)begin.DayOfWeek);
                    }
                    else
                    {
                        einde = einde.AddDays(1 - (int)begin.DayOfWeek);
                    }
                    break;
                case (int)AantalPeriodes.Kwartalen:
                    einde = begin.AddMonths(3 * periode).AddDays(-1);
                    break;
                case (int)AantalPeriodes.Weken:
                    // Weekly periods also end on a Sunday: Monday 2024-01-01 with periode 1 gives
                    // Jan 7, and a Sunday begin of 2023-01-01 moves Jan 7 back six days to Jan 1.
                    einde = begin.AddDays(7 * periode).AddDays(-1);
                    if (begin.DayOfWeek == DayOfWeek.Sunday)
                    {
                        einde = einde.AddDays(-6);
                    }
                    else
                    {
                        einde = einde.AddDays(1 - (int)begin.DayOfWeek);
                    }
                    break;
                default:
                    einde = begin.AddMonths(periode).AddDays(-1);
                    break;
            }

            // When periode equals the AantalPeriodes key, or the computed end passes begin plus
            // twelve months minus a day, the end becomes that maximum, e.g. Dec 31 for a January 1
            // begin.
            if (KlantRelatie.AantalPeriodes.Key == periode || einde > max)
            {
                einde = max;
            }
            return einde;

        }
    }
}
