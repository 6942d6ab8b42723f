/*
 * Fetches ledger data for one administration from the Asperion REST API with an OAuth bearer token
 * and returns it as trial-balance rows with RGS codes. The settings form supplies the API base URL
 * and authorization state. A settings change triggers GetAdministraties, which pages through the
 * administrations the token can reach. VoorbereidenInlezen then caches every ledger account and
 * the per-period grouped amounts for each year in the range. Inlezen sums those cached amounts per
 * account for a requested year and period, so it must run after VoorbereidenInlezen. Every listing
 * follows the NextPage link in the response metadata until it is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.AsperionServices;
using System.Net;
using Newtonsoft.Json;
using System.Text;

namespace ObriZa
{
    public class Asperion_OAuth : PakketKoppelingBase
    {

        /// <summary>
        /// Settings form, built on first use by Formulier and cleared on disposal; it supplies
        /// UrlAPI, the access token and the token check.
        /// </summary>
        protected Forms.FrmAsperion_OAuth formulier;
        private List<Conversierecord> conversietabel = null;
        /// <summary>
        /// Maps administration id to name; the id is sent as the X-Tenant-Id header on ledger
        /// requests.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Static, so all instances share one list, and each VoorbereidenInlezen call replaces it;
        /// Inlezen reads it to find RGS codes.
        /// </summary>
        private static List<AsperionLedgerAccount> LedgerAccounts;

        /// <summary>
        /// Unlike a validating package, this reloads the administration list directly, and
        /// GetAdministraties itself checks the token.
        /// </summary>
        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        protected void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Items requested per page on every listing call.
        /// </summary>
        int PageSize = 100;
        /// <summary>
        /// Returns the id whose name equals the selected Administratie. It returns null when none
        /// matches; if two names are equal, the first in dictionary order wins.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return administraties.Where<KeyValuePair<string, string>>(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// One grouped amount for an account in one book year and period, as delivered by the
        /// ledgergrouped endpoint.
        /// </summary>
        private class Conversierecord
        {
            public Int32 Jaar;
            public Int32 Periode;
            public string GrootboekNr;
            public string Omschrijving;
            public Decimal Saldo;
        }

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmAsperion_OAuth();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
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

        /// <summary>
        /// Signals that rows carry RGS codes, which Inlezen puts in its RGSCode column.
        /// </summary>
        public override bool RGS_Beschikbaar
        {
            get { return true; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBASPERION || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        /// <summary>
        /// Each request carries the tenant id and the current access token.
        /// HttpWebRequest.GetResponse throws a WebException for error status codes, and that
        /// exception leaves this method.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            LedgerAccounts = new List<AsperionLedgerAccount>();
            string query = string.Format(
                "{0}/ledgeraccounts?pageSize={1}",
                formulier.UrlAPI,
                PageSize);
            // Pagination loop. When a response is not 200 OK, query is cleared and paging
            // stops.
            while (!string.IsNullOrEmpty(query))
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(query);
                request.Method = "GET";
                request.Headers.Add("X-Tenant-Id", AdministratieID);
                request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        Stream stream = response.GetResponseStream();
                        using (StreamReader sr = new StreamReader(stream, UTF8Encoding.UTF8))
                        {
                            string result = sr.ReadToEnd();
                            AsperionLedgeraccounts json = JsonConvert.DeserializeObject<AsperionLedgeraccounts>(result);
                            // query takes the NextPage link, so a null or empty link ends the loop
                            // after this page.
                            foreach (AsperionLedgerAccount account in json._Data) LedgerAccounts.Add(account);
                            query = json._Meta.NextPage;
                        }
                    }
                    else
                    {
                        query = null;
                    }
                }
            }

            // Ophalen mutaties met Grootboek Code
            // maar dan wel per boekjaar
            conversietabel = new List<Conversierecord>();
            // Runs one paging sequence per book year, inclusive at both ends; a range of two years
            // gives two sequences with different Bookyear values.
            for (int jaar = jaarstart; jaar <= jaartm; jaar++)
            {
                query = string.Format(
                    "{0}/ledgergrouped?pageSize={1}&Bookyear={2}",
                    formulier.UrlAPI,
                    PageSize,
                    jaar);

                while (!string.IsNullOrEmpty(query))
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(query);
                    request.Method = "GET";
                    request.Headers.Add("X-Tenant-Id", AdministratieID);
                    request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {

                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            Stream stream = response.GetResponseStream();
                            using (StreamReader sr = new StreamReader(stream, UTF8Encoding.UTF8))
                            {
                                string result = sr.ReadToEnd();
                                AsperionLedgerGrouped json = JsonConvert.DeserializeObject<AsperionLedgerGrouped>(result);
                                foreach (AsperionLedgerGroup saldo in json._Data)
                                    conversietabel.Add(new Conversierecord()
                                    {
                                        Jaar = saldo.BookYear,
                                        Periode = saldo.BookPeriod,
                                        GrootboekNr = saldo.LedgerAccountId,
                                        Omschrijving = saldo.LedgerAccountDescription,
                                        Saldo = saldo.Amount
                                    });
                                query = json._Meta.NextPage;
                            }
                        }
                        else
                        {
                            query = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the cached records of year `jaar` with period up to `periode` and sums them per
        /// account number and description, ordered by account number. Example: amounts -100 in
        /// period 1 and -50 in period 2 for one account, with periode 2, give -150, which becomes
        /// Debet "0" and Credit "150".
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{
                        new DataColumn("GrootboekNr", typeof(string)), 
			            new DataColumn("Omschrijving", typeof(string)),
			            new DataColumn("Debet", typeof(string)),
                        new DataColumn("Credit", typeof(string)),
                        new DataColumn("RGSCode", typeof(string))
		            });

            var Saldiregels = from x in conversietabel
                              where x.Jaar == jaar && x.Periode <= periode
                              group x by new
                              {
                                  // Grouping on the description as well means an account that
                                  // comes back with two descriptions yields two rows.
                                  GrootboekNr = x.GrootboekNr,
                                  Omschrijving = x.Omschrijving
                              } into g
                              orderby g.Key.GrootboekNr
                              select new
                              {
                                  GrootboekNr = g.Key.GrootboekNr,
                                  Omschrijivng = g.Key.Omschrijving,
                                  Saldo = g.Sum(x => x.Saldo)
                              };
            foreach (var saldiregel in Saldiregels)
            {
                string grootboeknummer = saldiregel.GrootboekNr;
                string omschrijving = saldiregel.Omschrijivng;
                string debet = saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0";
                string credit = saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString();
                // The RGS code comes from the matching ledger account's Rcsfi; it stays empty when
                // the account or its Rcsfi is missing.
                AsperionLedgerAccount account = LedgerAccounts.Where(x => x.Id == saldiregel.GrootboekNr).FirstOrDefault();
                string rcs = "";
                if (account != null && account.Rcsfi != null)
                {
                    rcs = account.Rcsfi.Code;
                }
                dt.Rows.Add(new object[] { grootboeknummer, omschrijving, debet, credit, rcs });
            }

            return dt;
        }

        /// <summary>
        /// Always reports success; token problems show up as an empty administration list instead.
        /// </summary>
        public override string Validate()
        {
            return null;
        }

        /// <summary>
        /// Clears the map first, so with no access token or a failed ControleerAccessToken the list
        /// stays empty.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            if (String.IsNullOrEmpty(formulier.Authorizationstate.AccessToken)) return;
            if (!formulier.ControleerAccessToken()) return;

            string query = string.Format(
                "{0}/administrations?pageSize={1}",
                formulier.UrlAPI,
                PageSize);
            while (!string.IsNullOrEmpty(query))
            {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(query);
            request.Method = "GET";
            request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                // Cleared before the status check, so only a successful page can set a next link;
                // any other status ends paging.
                query = null;
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Stream stream = response.GetResponseStream();
                    using (StreamReader sr = new StreamReader(stream, UTF8Encoding.UTF8))
                    {
                        string result = sr.ReadToEnd();
                        AsperionAdministrations json = JsonConvert.DeserializeObject<AsperionAdministrations>(result);
                        // Dictionary.Add throws if the same id comes back twice across pages.
                        foreach (AsperionAdministration administratie in json._Data) administraties.Add(administratie.Id, administratie.Name);
                        query = json._Meta.NextPage;
                    }
                }
            }
            }

        }

    }
}
