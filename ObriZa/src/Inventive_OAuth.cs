/*
 * Connects to the Inventive Online API through its settings form, which performs the HTTP reads
 * and returns typed results. When settings change, the company whose code matches the form's
 * Administratie becomes the administration list. VoorbereidenInlezen downloads the financial
 * totals for every year in the requested range into Totalen. Inlezen then aggregates those totals
 * per account into a trial-balance table for one period. The downloads and the administration
 * lookup all go through formulier, so the form must exist first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Newtonsoft.Json;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Inventive_Model;
using BelvaRix;

namespace ObriZa
{
    public class Inventive_OAuth : PakketKoppelingBase
    {
        /// <summary>
        /// Replaced by each VoorbereidenInlezen call. Inlezen only filters it, so without that call
        /// Inlezen returns an empty table.
        /// </summary>
        List<FinancialTotal> Totalen = new List<FinancialTotal>();

        private FrmInventive_OAuth formulier;
        /// <summary>
        /// Maps company Id to company name, and holds at most one entry after GetAdministraties.
        /// </summary>
        Dictionary<String, String> administraties = new Dictionary<string, string>();
        private string avz;

        public string Organisation
        {
            get { return avz; }
            set { avz = value; }
        }


        private string AdministratieID
        {
            // Reverse lookup of the Id whose name equals Administratie; null when nothing matches.
            get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); }
        }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmInventive_OAuth();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Returns the names in dictionary order, unsorted.
                return administraties.Select(admin => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Inventive Online"; }
        }

        public override string PakketID
        {
            get { return "Inventive_Online_db"; }
        }

        public override bool Beschikbaar
        {
            get
            {
                return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBINVENTON || t == SettingsDBKoppeling.LicentieType.DBALLES));
            }
        }

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            int jaar_bis = jaartm;
            int maand_bis = maandtm;
            // For period counts up to 12, the end month is shifted by StartPeriode. When it passes
            // the period count, the range runs into the next year. With 12 periods, StartPeriode 4
            // and maandtm 10, maand_bis is 14, so jaar_bis becomes jaartm + 1.
            if (KlantRelatie.AantalPeriodes.Key <= 12)
            {
                maand_bis += KlantRelatie.StartPeriode;
                if (maand_bis > KlantRelatie.AantalPeriodes.Key)
                    jaar_bis += 1;
            }
            
            
            // The progress text is taken from the Unit4_Multivers_Api message entries.
            String melding = Taalmodule.GetInstance().Melding("Unit4_Multivers_Api", "Voortgang");
            Double voortgang = 0;
            // The loop runs aantal + 1 times, so the displayed fraction steps from 0 through
            // 1/aantal up to 1. For example, with aantal 2 it shows 0, 0.5 and 1.
            Double aantal = jaar_bis - jaarstart;
            FrmProgress frm = new FrmProgress();
            frm.Initialiseer(formulier, melding, false, false, false);


            Totalen = new List<FinancialTotal>();
            for (int i = jaarstart; i <= jaar_bis; i++)
            {
                String like = "financial/totals?year={0}";
                if (formulier.JournaalregelsInlezen)
                    like += "&includeJournal=true";
                // One request is made per year. Journal lines are requested only when the form's
                // option is checked, and a null response simply leaves that year out.
                RootFinancialTotals oplTotalen = formulier.Inlezen<RootFinancialTotals>(String.Format(like, i));
                if (oplTotalen != null)
                    Totalen.AddRange(oplTotalen.Data);
                frm.ToonProgressie(voortgang / aantal, String.Format("{0}%", ((Int32)(voortgang / aantal * 100))), melding);
                voortgang += 1;
            }

            if (frm != null)
            {
                frm.Afsluiten();
                frm.Close();
            }

        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable resultaat = new DataTable();
            resultaat.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(System.String)),
                new DataColumn("Omschrijving", typeof(System.String)),
                new DataColumn("Debet", typeof(System.String)),
                new DataColumn("Credit", typeof(System.String))});


            Int32 tmperiode = periode;
            // On the last period, the limit is raised to 13 so that totals with period numbers
            // above the period count, up to 13, are included.
            if (periode == KlantRelatie.AantalPeriodes.Key)
                tmperiode = 13;
            
            // Totals of the year up to that period are grouped by account code and name and netted
            // as debit minus credit. The resulting balances are therefore cumulative, not per
            // period.
            var groeptotalen = from x in Totalen where x.Year == jaar && x.Period <= tmperiode group x by new { x.Account.Code, x.Account.Name } into g select new { g.Key.Code, g.Key.Name, Saldo = g.Sum(x => x.Debet - x.Credit) };

            foreach (var groeptotaal in groeptotalen)
            {
                String rekeningnummer = groeptotaal.Code;
                String Omschrijving = groeptotaal.Name;
                // Rounded to two decimals with banker's rounding, so 59.745 becomes 59.74.
                decimal Saldo = Math.Round(groeptotaal.Saldo, 2);

                String Debet = Saldo > 0 ? Saldo.ToString() : "0";
                String Credit = Saldo > 0 ? "0" : Math.Abs(Saldo).ToString();
                // A balance that is zero after rounding produces no row, and a negative balance
                // goes to Credit as its absolute value.
                if (Saldo != 0)
                {
                    resultaat.Rows.Add(new object[]{
                        rekeningnummer,
                        Omschrijving,
                        Debet,
                        Credit});
                }
            }

            return resultaat;

        }

        public override string Validate()
        {
            // No check is made, so the settings always count as valid.
            return null;
        }


        private void GetAdministraties()
        {
            administraties.Clear();

            RootCompanies all = formulier.Inlezen<RootCompanies>("general/admin");
            if (all != null)
            {
                // Only the company whose Code equals the form's Administratie is kept, keyed by
                // its Id. No match, or a null response, leaves the list empty.
                var admin = all.Data.FirstOrDefault(x => x.Code == formulier.Administratie);
                if (admin != null)
                    administraties.Add(admin.Id, admin.Name);
            }

        }
    }
}
