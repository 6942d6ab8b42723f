/*
 * Reads ledger balances per cost center from the Asperion REST API for one chosen administration
 * and turns them into a trial-balance table with RGS codes. Formulier creates the settings form on
 * first access, and that form's settings-changed event reloads the administration list through
 * paged GET requests. VoorbereidenInlezen must run before Inlezen. It fills the static
 * ledger-account list and the conversion table for every book year in the range, following each
 * response's NextPage link until none is left. Inlezen then sums the amounts per account and cost
 * center up to a period, passes them through the client's format settings and splits each sum into
 * debit and credit.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using ValbeVel;
using Noogen.Validation;
using ObriZa.Forms;
using ObriZa.AsperionServices;
using System.Linq;
using BelvaRix;
using System.IO;
using Newtonsoft.Json;
using System.Net;

namespace ObriZa
{
    public class Asperion_OAuth_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Sent as pageSize on every request; because paging follows NextPage links, this only
        /// changes how many round trips a full read takes.
        /// </summary>
        private int PageSize = 100;
        protected FrmAsperion_OAuth formulier;
        /// <summary>
        /// Key is the administration id and value its name; GetAdministraties fills it,
        /// Administraties exposes only the names and AdministratieID maps a name back to its id.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Static, so every instance shares it; VoorbereidenInlezen replaces it on each run and
        /// Inlezen searches it for RGS codes.
        /// </summary>
        private static List<AsperionLedgerAccount> LedgerAccounts;

        /// <summary>
        /// One returned group: the summed amount for a book year, period, ledger account and cost
        /// center.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public string Omschrijving;
            public string Kostenplaatscode;
            public string Kostenplaatsomschrijving;
            public decimal Saldo;
        }
        /// <summary>
        /// Stays null until VoorbereidenInlezen fills it, and Inlezen queries it directly, so that
        /// order of calls is required.
        /// </summary>
        private List<Conversierecord> conversietabel = null;
        
        private string AdministratieID
        {
            // Reverse lookup by name: yields the first id whose name equals the selected
            // Administratie, or null when none matches; if two administrations share a name,
            // dictionary enumeration order decides which one wins.
            get { return administraties.Where(admin => admin.Value.Equals(this.Administratie)).Select(admin => admin.Key).FirstOrDefault(); }
        }

        public override Form Formulier  
        {    
            get    
            {        
                // Maak het settingform zodra deze wordt opgevraagd        
                if (formulier == null)        
                {            
                    formulier = new FrmAsperion_OAuth();            
                    // Resetting the field on dispose makes the next Formulier access build a fresh
                    // form instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);            
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);        
                }        
                return formulier;    
            }
        }

        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The id-to-name map is rebuilt first, so AdministratiesChanged already sees the new
            // list.
            GetAdministraties();
            AdministratiesChanged();
        }

        protected void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null; 
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get {
                // Sorted by name, and only names are returned; ids stay internal for the tenant
                // header.
                return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {            
            get { return "Asperion"; }
        }

        public override string PakketID
        {            
            get { return "Asperion_db"; }
        }


        public override bool Beschikbaar
        {            
            // Available when the licence list holds either the Asperion-specific type or DBALLES.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBASPERION || t == SettingsDBKoppeling.LicentieType.DBALLES); }        
        }


        public override bool RGS_Beschikbaar
        {            
            get { return true; }        
        }

        public override void VoorbereidenInlezen(Int32 maandstart, Int32 jaarstart, Int32 maandtm, Int32 jaartm)
        {
            // A new list on each run, so accounts from an earlier administration or run do not
            // linger.
            LedgerAccounts = new List<AsperionLedgerAccount>();

            // grootboekrekeningen ophalen
            string url = $"{formulier.UrlAPI}/ledgeraccounts?pageSize={PageSize}";
            // Each iteration fetches one page and appends it; the loop ends when NextPage is null
            // or empty.
            while (!string.IsNullOrEmpty(url))
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                // The tenant header selects the administration, resolved from the selected name
                // through AdministratieID.
                request.Headers.Add("X-Tenant-Id", AdministratieID);
                // Uses the formulier field directly, so the settings form must already have been
                // created through Formulier.
                request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                // HttpWebRequest reports HTTP error statuses by throwing a WebException from
                // GetResponse, so such responses never reach the status check below.
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    // A status other than OK ends the paging.
                    url = null;
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        var receiveStream = response.GetResponseStream();
                        using (var readStream = new StreamReader(receiveStream, Encoding.UTF8))
                        {
                            var output = readStream.ReadToEnd();
                            var ledgerAccounts = JsonConvert.DeserializeObject<AsperionLedgeraccounts>(output);
                            foreach (var ledgerAccount in ledgerAccounts._Data)
                            {
                                LedgerAccounts.Add(ledgerAccount);
                            }
                            url = ledgerAccounts._Meta.NextPage;
                        }
                    }
                }
            }

            // mutaties per bedrag ophalen en in converisetabel zetten
            conversietabel = new List<Conversierecord>();
            // One paged request chain per book year, inclusive at both ends; for example 2022 to
            // 2023 makes two chains.
            for (int jaar = jaarstart; jaar <= jaartm; jaar++)
            {
                // The API groups entries by cost center, and Bookyear limits each chain to one
                // year.
                url = $"{formulier.UrlAPI}/ledgergrouped?groupby=costcenter&pageSize={PageSize}&Bookyear={jaar}";
                while (!string.IsNullOrEmpty(url))
                {
                    var request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "GET";
                    request.Headers.Add("X-Tenant-Id", AdministratieID);
                    request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        url = null;
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            var receiveStream = response.GetResponseStream();
                            using (var readStream = new StreamReader(receiveStream, Encoding.UTF8))
                            {
                                var output = readStream.ReadToEnd();
                                var groupedLedgerAccounts = JsonConvert.DeserializeObject<AsperionLedgerGrouped>(output);
                                foreach (var groupedLedgerAccount in groupedLedgerAccounts._Data)
                                {
                                    // Records are stored as returned, one per group; Inlezen does
                                    // the summing over periods.
                                    conversietabel.Add(new Conversierecord()
                                    {
                                        Jaar = groupedLedgerAccount.BookYear,
                                        Periode = groupedLedgerAccount.BookPeriod,
                                        GrootboekNr = groupedLedgerAccount.LedgerAccountId,
                                        Omschrijving = groupedLedgerAccount.LedgerAccountDescription,
                                        Kostenplaatscode = groupedLedgerAccount.CostCenterId,
                                        Kostenplaatsomschrijving = groupedLedgerAccount.CostCenterDescription,
                                        Saldo = groupedLedgerAccount.Amount
                                    });
                                }
                                url = groupedLedgerAccounts._Meta.NextPage;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Balances are cumulative within one year: for periode 3 and jaar 2024, records from 2024
        /// periods 1 to 3 are summed; earlier years are not included.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtSaldibalans = new DataTable();
            dtSaldibalans.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                              new DataColumn("Omschrijving", typeof(string)),
                                                              new DataColumn("Kostenplaatscode", typeof(string)),
                                                              new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                              new DataColumn("Debet", typeof(string)),
                                                              new DataColumn("Credit", typeof(string)),
                                                              new DataColumn("RGSCode", typeof(string)) });

            // The grouping key includes both descriptions, so the same account and cost center
            // with differing descriptions produce separate rows.
            var query = from x in conversietabel where x.Jaar == jaar && x.Periode <= periode group x by new { x.GrootboekNr, x.Omschrijving, x.Kostenplaatscode, x.Kostenplaatsomschrijving } into g orderby g.Key.GrootboekNr, g.Key.Kostenplaatscode select new { GrootboekNr = g.Key.GrootboekNr, Omschrijving = g.Key.Omschrijving, Kostenplaatscode = g.Key.Kostenplaatscode, Kostenplaatsomschrijving = g.Key.Kostenplaatsomschrijving, Saldo = g.Sum(x => x.Saldo) };
            foreach (var saldiregel in query)
            {
                string GrootboekNr = saldiregel.GrootboekNr;
                string Omschrijving = saldiregel.Omschrijving;
                string Kostenplaatscode = saldiregel.Kostenplaatscode;
                string Kostenplaatsomschrijving = saldiregel.Kostenplaatsomschrijving;
                // This source supplies no cost carriers, so the format functions receive empty
                // strings for them.
                string Kostendragerscode = "";
                string Kostendragersomschrijving = "";

				// Vergelijk de recordgegevens met de opmaak van klant/relatie.
				// Door de opmaak bepaal je de uiteindelijk bedoelde rekeningnummer of omschrijving.       
                string VergelNaa_rekening = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, GrootboekNr, Omschrijving, Kostenplaatscode, Kostenplaatsomschrijving, Kostendragerscode, Kostendragersomschrijving);
                string VergelNaa_omschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, GrootboekNr, Omschrijving, Kostenplaatscode, Kostenplaatsomschrijving, Kostendragerscode, Kostendragersomschrijving);
                string VergelNaa_kostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, GrootboekNr, Omschrijving, Kostenplaatscode, Kostenplaatsomschrijving, Kostendragerscode, Kostendragersomschrijving);
                string VergelNaa_kostenplaatsomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, GrootboekNr, Omschrijving, Kostenplaatscode, Kostenplaatsomschrijving, Kostendragerscode, Kostendragersomschrijving);
                // A positive sum goes to debit and anything else to credit as an absolute value;
                // for example -250.00 gives Debet "0" and Credit "250.00", and 0 gives "0" in
                // both. ToString uses the current culture.
                string Debet = saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0";
                string Credit = saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString();
                // Matches on the raw GrootboekNr, which came from LedgerAccountId, not on the
                // formatted account number; a linear search per row.
                AsperionLedgerAccount grootboek = LedgerAccounts.Where(x => x.Id == saldiregel.GrootboekNr).FirstOrDefault();
                string rgscode = "";
                // The RGS code stays empty when the account is not found or has no Rcsfi object.
                if (grootboek != null && grootboek.Rcsfi != null)
                {
                    rgscode = grootboek.Rcsfi.Code;
                }

                // Values are given in the same order as the columns added above.
                dtSaldibalans.Rows.Add(VergelNaa_rekening, VergelNaa_omschrijving, VergelNaa_kostenplaatscode, VergelNaa_kostenplaatsomschrijving, Debet, Credit, rgscode);
            }

            return dtSaldibalans;
        }

        public override string Validate()
        {
            return null;
        }

        private void GetAdministraties()
        {
            // Cleared first, so an early return below leaves an empty list rather than stale
            // administrations.
            administraties.Clear();

			// No request is made without an access token or when ControleerAccessToken returns
			// false.
			if (string.IsNullOrEmpty(formulier.Authorizationstate.AccessToken)) return;
            if (!formulier.ControleerAccessToken()) return;

            var urlAPI = $"{formulier.UrlAPI}/administrations?pageSize={PageSize}";
            while (!string.IsNullOrEmpty(urlAPI))
            {
            var request = (HttpWebRequest)WebRequest.Create(urlAPI);
            request.Method = "GET";
            // No X-Tenant-Id header here, unlike the ledger calls, because this call lists the
            // administrations themselves.
            request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

            using (var response = (HttpWebResponse)request.GetResponse())
            {
                urlAPI = null;
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var receiveStream = response.GetResponseStream();
                    using (var readStream = new StreamReader(receiveStream, Encoding.UTF8))
                    {
                        var output = readStream.ReadToEnd();
                        var administratiesResult = JsonConvert.DeserializeObject<AsperionAdministrations>(output);
                        foreach (var administratie in administratiesResult._Data)
                        {
                            // Dictionary.Add throws on a duplicate id.
                            administraties.Add(administratie.Id, administratie.Name);
                        }
                        urlAPI = administratiesResult._Meta.NextPage;
                    }
                }
            }
            }
        }
    }
}
