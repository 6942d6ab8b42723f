/*
 * Reads general-ledger balances from the Reeleezee web API over OData and returns them as a
 * debit/credit table for one period. A settings form collects the user name and password. When
 * those settings change, GetAdministraties stores the credentials and loads the list of
 * administrations. VoorbereidenInlezen then loads the chart of accounts, and Inlezen loads the
 * periods and column balances for the chosen administration. Every request URL comes from
 * MaakODataRequest and is fetched in pages of 25, sharing the pagina counter and the inloggegevens
 * credentials, which only GetAdministraties sets, so it must run before the other two.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace ObriZa
{
    /// <summary>
    /// Package link for Reeleezee; the selected administration name (Administratie) is mapped back
    /// to its API id through the administraties dictionary before each data request.
    /// </summary>
    public class Reeleezee : PakketKoppelingBase
    {
        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed, so the next
        /// access builds a fresh form.
        /// </summary>
        private ObriZa.Forms.FrmReeleezee formulier;
        public override Form Formulier
        {
            get
            {
                // A new form is filled with the stored Username and Password, so reopening the
                // settings shows the last saved credentials.
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmReeleezee();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                    formulier.VerversTooltip = "";
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the form's credentials into the base properties and validates them. An error key
        /// from Validate is translated through Taalmodule for this PakketID. Otherwise the
        /// administrations are reloaded and AdministratiesChanged is raised.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            string melding = Validate();
            if (!String.IsNullOrEmpty(melding))
            {
                MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, melding), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }
        /// <summary>
        /// Clearing the field lets Formulier create a new form instead of returning a disposed one.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Only names are exposed, sorted alphabetically; the ids stay in the dictionary and are
        /// found again by name.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();
            }
        }
        public override string FinancieelPakket
        {
            get
            {
                return "Reeleezee";
            }
        }
        public override string PakketID
        {
            get
            {
                return "Reeleezee_db";
            }
        }
        /// <summary>
        /// Page size used to detect the last page: a response with fewer than 25 items ends the
        /// loop. For 60 accounts the pages hold 25, 25 and 10 items, so the loop stops after the
        /// third request. For exactly 50 accounts a third request returns 0 items and ends it. The
        /// value must equal the $top in MaakODataRequest.
        /// </summary>
        int page = 25;
        /// <summary>
        /// Shared by every paging loop, and each loop resets it to 0 before its first request.
        /// </summary>
        int pagina = 0;

        /// <summary>
        /// Set only in GetAdministraties and reused by every later request.
        /// </summary>
        NetworkCredential inloggegevens = null;

        /// <summary>
        /// Shapes of the API JSON, filled by Newtonsoft.Json, which matches property names to JSON
        /// fields regardless of case.
        /// </summary>
        public class Administration
        {
            public string id { get; set; }
            public string Name { get; set; }
        }
        public class Account
        {
            public string AccountNumber { get; set; }
            public string Description { get; set; }
        }
        public class Period
        {
            public string id { get; set; }
            public DateTime BeginDate { get; set; }
            public DateTime EndDate { get; set; }
            public int Sequence { get; set; }
            public int Year { get; set; }
        }
        public class Financial
        {
            public decimal FinalCredit { get; set; }
            public decimal FinalDebit { get; set; }
            public decimal ProfitSheetCredit { get; set; }
            public decimal ProfitSheetDebit { get; set; }
            public Account Account { get; set; }
        }
        /// <summary>
        /// Internal copies of the API data, kept in periodes, rekeningschema and conversietabel.
        /// </summary>
        class Periode
        {
            public string Id { get; set; }
            public int Jaar { get; set; }
            public int Volgnummer { get; set; }
            public DateTime Begin { get; set; }
            public DateTime Einde { get; set; }
        }
        class Rekening
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
        }
        class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public decimal Saldo { get; set; }
        }

        List<Periode> periodes = new List<Periode>();
        List<Rekening> rekeningschema = new List<Rekening>();
        List<Conversierecord> conversietabel = new List<Conversierecord>();

        Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Available only under the Reeleezee licence or the all-packages licence.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBREELEZ || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Looks up the id of the selected administration. If no name matches, FirstOrDefault
        /// yields a default pair whose Key is null, and the URL is built without an administration
        /// segment.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            string admin = administraties.Where(x => x.Value == Administratie).FirstOrDefault().Key;

            // lees rekeningschema’s
            rekeningschema.Clear();
            pagina = 0;
            while (true)
            {
                // Total accounts are filtered out on the server, so only posting accounts enter
                // the chart.
                string strUri = MaakODataRequest("Ledgers", admin, null, "", "AccountNumber,Description", "IsTotalAccount eq false", pagina, "");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUri);
                request.Credentials = inloggegevens;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                // Stops with whatever chart pages have been collected so far.
                if (response.StatusCode != HttpStatusCode.OK)
                    return;

                List<Account> rekeningen = new List<Account>();
                try
                {
                    string json = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    response.Close();
                    // The API wraps the array as {"value":[...]}. TrimStart removes leading
                    // characters from that set and stops at '[', and TrimEnd drops the closing
                    // '}', which leaves a bare JSON array.
                    if (json.StartsWith("{\"value\":"))
                        json = json.TrimStart("{\"value\":".ToCharArray()).TrimEnd("}".ToCharArray());

                    // Parse and read errors are passed on to the caller, so an incomplete chart
                    // is never taken for the last page.
                    rekeningen = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Account>>(json);
                }
                catch
                {
                    throw;
                }

                foreach (Account account in rekeningen)
                {
                    rekeningschema.Add(new Rekening()
                    {
                        GrootboekNr = account.AccountNumber,
                        Omschrijving = account.Description
                    });
                }
                // A short page means no further results.
                if (rekeningen.Count() < page)
                    break;
                pagina++;
            }
        }
        /// <summary>
        /// Returns one row per account with a non-zero balance from the first period of jaar up to
        /// period periode. Debet and Credit are strings, and the description comes from the chart
        /// loaded by VoorbereidenInlezen.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable metadata = new DataTable();
            metadata.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            string admin = administraties.Where(x => x.Value == Administratie).FirstOrDefault().Key;

            // lees periodes
            periodes.Clear();
            pagina = 0;
            while (true)
            {
                string strUri = MaakODataRequest("Periods", admin, null, "", "id,BeginDate,EndDate,Sequence,Year", "", pagina, "");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUri);
                request.Credentials = inloggegevens;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                if (response.StatusCode != HttpStatusCode.OK)
                    break;

                List<Period> bronperiodes = new List<Period>();
                try
                {
                    string json = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    response.Close();
                    if (json.StartsWith("{\"value\":"))
                        json = json.TrimStart("{\"value\":".ToCharArray()).TrimEnd("}".ToCharArray());

                    bronperiodes = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Period>>(json);
                }
                catch
                {
                    throw;
                }

                foreach (Period bronperiode in bronperiodes)
                {
                    periodes.Add(new Periode() {
                        Id = bronperiode.id,
                        Jaar = bronperiode.Year,
                        Volgnummer = bronperiode.Sequence,
                        Begin = bronperiode.BeginDate,
                        Einde = bronperiode.EndDate
                    });
                }

                if (bronperiodes.Count() < page)
                    break;
                pagina++;
            }
            // Sorts on a string of year plus the two-digit sequence, so year 2023 with sequence 3
            // becomes "202303". This ordering holds for four-digit years and sequences below 100.
            periodes = periodes.OrderBy(x => x.Jaar + x.Volgnummer.ToString().PadLeft(2, '0')).ToList();

            // periodes
            string startPeriod = "";
            string endPeriod = "";
            // startPeriod is the last sequence-1 period with a year up to jaar. endPeriod is the
            // last period with a year up to jaar and a sequence up to periode. For jaar 2024 and
            // periode 3, with periods 2023/1–12 and 2024/1–12, these give 2024/1 and 2024/3.
            if (periodes.Any())
                startPeriod = periodes.Where(x => x.Jaar <= jaar && x.Volgnummer == 1).Select(x => x.Id).LastOrDefault();
            if (periodes.Any())
                endPeriod = periodes.Where(x => x.Jaar <= jaar && x.Volgnummer <= periode).Select(x => x.Id).LastOrDefault();

            // lees data
            conversietabel.Clear();
            // If either bound is missing, no balances are requested and the table stays empty.
            if (!String.IsNullOrEmpty(startPeriod) && !String.IsNullOrEmpty(endPeriod))
            {
                pagina = 0;
                while (true)
                {
                    // Balances for the period range come back with only the account number
                    // expanded, again excluding total accounts.
                    string strUri = MaakODataRequest("Financials/ColumnBalances", admin, new string[]{
                    "startPeriod=" + startPeriod,
                    "endPeriod=" + endPeriod
                }, "Account($select=AccountNumber)", "FinalCredit,FinalDebit,ProfitSheetCredit,ProfitSheetDebit", "Account/IsTotalAccount eq false", pagina, "");

                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUri);
                    request.Credentials = inloggegevens;
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                    if (response.StatusCode != HttpStatusCode.OK)
                        break;

                    List<Financial> saldi = new List<Financial>();
                    try
                    {
                        string json = new StreamReader(response.GetResponseStream()).ReadToEnd();
                        response.Close();
                        if (json.StartsWith("{\"value\":"))
                            json = json.TrimStart("{\"value\":".ToCharArray()).TrimEnd("}".ToCharArray());

                        saldi = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Financial>>(json);
                    }
                    catch
                    {
                        throw;
                    }

                    foreach (Financial saldo in saldi)
                    {
                        // The net balance is FinalDebit − FinalCredit + ProfitSheetDebit −
                        // ProfitSheetCredit, rounded to 2 decimals. For example, 100 − 40 + 0 − 0
                        // gives 60, a debit balance.
                        conversietabel.Add(new Conversierecord()
                        {
                            Jaar = jaar,
                            Periode = periode,
                            GrootboekNr = saldo.Account.AccountNumber,
                            Saldo = Math.Round(saldo.FinalDebit - saldo.FinalCredit + saldo.ProfitSheetDebit - saldo.ProfitSheetCredit, 2)
                        });
                    }

                    if (saldi.Count() < page)
                        break;
                    pagina++;
                }
            }

            // groepeer resultaat
            var salden = conversietabel.Where(x => x.Jaar == jaar && x.Periode <= periode).GroupBy(x => new { x.GrootboekNr }).OrderBy(g => g.Key.GrootboekNr).Select(g => new
            {
                GrootboekNr = g.Key.GrootboekNr,
                Saldo = g.Sum(x => x.Saldo)
            });

            // Rows are summed per account number, so several balance lines for the same account
            // become one row, ordered by account number.
            foreach (var saldiregel in salden)
            {
                string grootboekNr = saldiregel.GrootboekNr;
                // Accounts missing from rekeningschema get an empty description.
                Rekening rekening = rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
                string omschrijving = rekening != null ? rekening.Omschrijving : "";
                // A positive balance goes to Debet and any other balance to Credit as an absolute
                // value. A balance of −25.50 gives Debet "0" and Credit "25.50", formatted with
                // the current culture.
                string debet = saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0";
                string credit = saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString();

                // Accounts whose balance nets to zero are left out of the result.
                if (saldiregel.Saldo != 0)
                {
                    metadata.Rows.Add(new object[] { grootboekNr, omschrijving, debet, credit });
                }
            }

            return metadata;
        }

        /// <summary>
        /// Returns a message key for Taalmodule, or null when both fields are filled. It reads the
        /// form directly, so the form must exist.
        /// </summary>
        public override string Validate()
        {
            string result = null;

            if (String.IsNullOrEmpty(formulier.Gebruikersnaam) || String.IsNullOrEmpty(formulier.Wachtwoord))
            {
                result = "AccountRequiered";
            }

            return result;
        }
        /// <summary>
        /// Replaces the dictionary and the credentials before paging through all administrations.
        /// Dictionary.Add throws if the same id appears twice.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();
            inloggegevens = new NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);

            pagina = 0;
            while (true)
            {
                string strUri = MaakODataRequest("Administrations", null, null, "", "id,Name", "", pagina, "");

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUri);
                request.Credentials = inloggegevens;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                if (response.StatusCode != HttpStatusCode.OK)
                    return;

                List<Administration> bronadmins = new List<Administration>();
                try
                {
                    string json = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    response.Close();
                    if (json.StartsWith("{\"value\":"))
                        json = json.TrimStart("{\"value\":".ToCharArray()).TrimEnd("}".ToCharArray());

                    bronadmins = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Administration>>(json);
                }
                catch
                {
                    throw;
                }

                foreach (Administration admin in bronadmins)
                    administraties.Add(admin.id, admin.Name);

                if (bronadmins.Count() < page)
                    break;
                pagina++;
            }
        }
        /// <summary>
        /// Builds the request URL. The first query item gets "?" and each later one gets "&amp;",
        /// and OData system options get a "$" prefix. For select "id,Name" and pagina 2 the query
        /// is ?$select=id,Name&amp;$top=25&amp;$skip=50. A non-empty admin adds an administration
        /// segment before method.
        /// </summary>
        string MaakODataRequest(string method, string admin, string[] parameters, string expand, string select, string filter, int pagina, string extra)
        {
            string url = "";
            if (parameters != null)
                foreach (string parameter in parameters)
                    url = url + (String.IsNullOrEmpty(url) ? "?" : "&") + parameter;
            if (!String.IsNullOrEmpty(expand))
                url = url + (String.IsNullOrEmpty(url) ? "?$" : "&$") + "expand=" + expand;
            if (!String.IsNullOrEmpty(select))
                url = url + (String.IsNullOrEmpty(url) ? "?$" : "&$") + "select=" + select;
            if (!String.IsNullOrEmpty(filter))
                url = url + (String.IsNullOrEmpty(url) ? "?$" : "&$") + "filter=" + filter;
            if (!String.IsNullOrEmpty(extra))
                url = url + (String.IsNullOrEmpty(url) ? "?$" : "&$") + extra;

            // Must stay equal to the page field, or the last-page check in the paging loops goes
            // wrong.
            var top = 25;
            url = url + (String.IsNullOrEmpty(url) ? "?$" : "&$") + string.Format("top={0}", top);
            url = url + (String.IsNullOrEmpty(url) ? "?$" : "&$") + string.Format("skip={0}", pagina * top);

            if (String.IsNullOrEmpty(admin))
                url = "https://portal.reeleezee.nl/api/v1/" + method + url;
            else
                url = "https://portal.reeleezee.nl/api/v1/" + admin + "/" + method + url;

            // Only spaces are encoded, which is enough for filters such as "IsTotalAccount eq
            // false".
            url = url.Replace(" ", "%20");
            return url;
        }
    }
}
