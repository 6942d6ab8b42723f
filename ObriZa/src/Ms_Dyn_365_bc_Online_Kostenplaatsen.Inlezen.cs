/*
 * Imports general ledger entries and the trial balance from Business Central Online over its REST
 * API and turns them into rows per account and cost dimension. VoorbereidenInlezen must run first:
 * it pages through ledger entries for the whole date range and fills the Kostenplaatsen,
 * Kostendragers and Kostensaldi lists. Inlezen then reads those lists for one year and period,
 * fetches the trial balance, and writes one row per dimension group plus a remainder row per
 * account. GetAdministraties builds the map of environments and companies that AdministratieID
 * resolves the chosen administration against, and every request carries the form's bearer token.
 */
namespace ObriZa
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.IO;
    using System.Net;
    using System.Text;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using ValbeVel;
    using BelvaRix;
    using ObriZa.Dynamics365Services;
    
    public partial class Ms_Dyn_365_bc_Online_Kostenplaatsen
    {
        /// <summary>
        /// Code and display name of one cost-centre dimension value, collected once per distinct
        /// code from the ledger entries.
        /// </summary>
        public class Kostenplaats
        {
            private string Code1;
            private string Omschrijving1;
            public string Code { get => this.Code1; set => this.Code1 = value; }
            public string Omschrijving { get => this.Omschrijving1; set => this.Omschrijving1 = value; }
        }

        /// <summary>
        /// Code and display name of one cost-unit dimension value, collected the same way as
        /// Kostenplaats.
        /// </summary>
        public class Kostendrager
        {
            private string Code1;
            private string Omschrijving1;
            public string Code { get => this.Code1; set => this.Code1 = value; }
            public string Omschrijving { get => this.Omschrijving1; set => this.Omschrijving1 = value; }
        }

        /// <summary>
        /// Loads every ledger entry in the range that carries a configured dimension, so that
        /// Inlezen can later group them per period without calling the API again. Only the start
        /// year is used for the start of the range.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            DateTime? datumvan, datumtot;
            // With at most 12 periods the range is in calendar months, from January 1 of jaarstart
            // to the last day of month maandtm in jaartm; for example maandtm 2 ends on February
            // 28 or 29, as DaysInMonth decides.
            if (KlantRelatie.AantalPeriodes.Key <= 12)
            {
                datumvan = new DateTime(jaarstart, 1, 1);
                datumtot = new DateTime(jaartm, maandtm, DateTime.DaysInMonth(jaartm, maandtm));
            }
            else
            {
                // With more than 12 periods the range runs from the start of period 1 in jaarstart
                // to the end of period maandtm in jaartm, both taken from the period settings.
                DateTime? van = null, tot = null;
                SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, 1, jaarstart, ref van, ref tot);
                DateTime? vantm = null, tottm = null;
                SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, maandtm, jaartm, ref vantm, ref tottm);
                datumvan = van;
                datumtot = tottm;
            }
            // The lists are replaced on each call, so data from an earlier run does not leak into
            // this one.
            Kostenplaatsen = new List<Kostenplaats>();
            Kostendragers = new List<Kostendrager>();
            Kostensaldi = new List<Kostensaldo>();
            // Both filter bounds are inclusive, and $select keeps each page down to the five
            // fields read below.
            var request = $"{formulier.Dynamics365ApiUrl}/v2.0/{AdministratieID.TenantId}/{AdministratieID.Environment}/api/v1.0/companies({AdministratieID.CompanyId})/generalLedgerEntries?$filter=postingDate ge {datumvan.Value.ToString("yyyy-MM-dd")} and postingDate le {datumtot.Value.ToString("yyyy-MM-dd")}&$select=postingDate,accountNumber,debitAmount,creditAmount,dimensions";
            // Pages through the results: each page's next link replaces the request, and the loop
            // ends when a page has no next link.
            while (true)
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(request);
                httpWebRequest.Method = "GET";
                httpWebRequest.Headers.Add("Authorization", $"Bearer {formulier.AccessToken}");
                using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    // GetResponse already throws a WebException on error statuses, so this check
                    // only catches other non-OK responses.
                    if (httpResponse.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(httpResponse.StatusDescription);
                        throw new Exception(httpResponse.StatusDescription);
                    }
                    var streamReader = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8);
                    var result = Newtonsoft.Json.JsonConvert.DeserializeObject<GeneralLedgerEntries>(streamReader.ReadToEnd());
                    foreach (var entry in result.value)
                    {
                        // An entry without dimensions cannot be assigned to a cost centre or cost
                        // unit, so it is skipped.
                        if (entry.dimensions == null || entry.dimensions.Count() == 0)
                            continue;
                        string kostenplaatscode = "";
                        string kostendragercode = "";
                        // When no cost-centre dimension is configured, the code stays empty and
                        // this dimension is ignored.
                        if (!string.IsNullOrEmpty(formulier.DimensieKostenplaatsen))
                        {
                            var kostenplaatsdimensie = entry.dimensions.FirstOrDefault(x => x.code == formulier.DimensieKostenplaatsen);
                            if (kostenplaatsdimensie != null)
                            {
                                // The first entry seen for a code supplies its description; later
                                // entries with the same code reuse that object.
                                var kostenplaats = Kostenplaatsen.FirstOrDefault(x => x.Code == kostenplaatsdimensie.valueCode);
                                if (kostenplaats == null)
                                {
                                    kostenplaats = new Kostenplaats()
                                    {
                                        Code = kostenplaatsdimensie.valueCode,
                                        Omschrijving = kostenplaatsdimensie.valueDisplayName
                                    };
                                    Kostenplaatsen.Add(kostenplaats);
                                }
                                kostenplaatscode = kostenplaats.Code;
                            }
                        }
                        // Same lookup for the cost-unit dimension, stored in Kostendragers.
                        if (!string.IsNullOrEmpty(formulier.DimensieKostendragers))
                        {
                            var kostendragerdimensie = entry.dimensions.FirstOrDefault(x => x.code == formulier.DimensieKostendragers);
                            if (kostendragerdimensie != null)
                            {
                                var kostendrager = Kostendragers.FirstOrDefault(x => x.Code == kostendragerdimensie.valueCode);
                                if (kostendrager == null)
                                {
                                    kostendrager = new Kostendrager()
                                    {
                                        Code = kostendragerdimensie.valueCode,
                                        Omschrijving = kostendragerdimensie.valueDisplayName
                                    };
                                    Kostendragers.Add(kostendrager);
                                }
                                kostendragercode = kostendrager.Code;
                            }
                        }
                        // Entries with neither dimension are dropped here, so their amounts only
                        // show up later in the per-account remainder row.
                        if (!string.IsNullOrEmpty(kostenplaatscode) || !string.IsNullOrEmpty(kostendragercode))
                        {
                            // The amount is signed with debit positive: debit 250 and credit 0
                            // gives 250, while debit 0 and credit 80 gives -80.
                            Kostensaldi.Add(new Kostensaldo()
                            {
                                Jaar = entry.postingDate.Year,
                                Maand = entry.postingDate.Month,
                                Rekeningnummer = entry.accountNumber,
                                Kostenplaatscode = kostenplaatscode,
                                Kostendragercode = kostendragercode,
                                Bedrag = entry.debitAmount - entry.creditAmount
                            });
                        }
                    }
                    request = result.odatanextLink;
                    if (string.IsNullOrEmpty(request))
                        break;
                }
            }
        }

        /// <summary>
        /// One ledger entry's signed amount, tagged with its posting year and month, account and
        /// dimension codes.
        /// </summary>
        public class Kostensaldo
        {
            private Int32 Jaar1;
            private Int32 Maand1;
            private string Rekeningnummer1;
            private string Kostenplaatscode1;
            private string Kostendragercode1;
            private decimal Bedrag1;
            public int Jaar { get => this.Jaar1; set => this.Jaar1 = value; }
            public int Maand { get => this.Maand1; set => this.Maand1 = value; }
            public string Rekeningnummer { get => this.Rekeningnummer1; set => this.Rekeningnummer1 = value; }
            public string Kostenplaatscode { get => this.Kostenplaatscode1; set => this.Kostenplaatscode1 = value; }
            public string Kostendragercode { get => this.Kostendragercode1; set => this.Kostendragercode1 = value; }
            public decimal Bedrag { get => this.Bedrag1; set => this.Bedrag1 = value; }
        }

        /// <summary>
        /// These lists stay null until VoorbereidenInlezen has run, and Inlezen reads all three.
        /// </summary>
        public List<Kostenplaats> Kostenplaatsen;
        public List<Kostendrager> Kostendragers;
        public List<Kostensaldo> Kostensaldi;

        /// <summary>
        /// Builds the output rows for one year up to and including periode, with debit and credit
        /// as strings.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var opgeslagenrekeningen = new DataTable();
            opgeslagenrekeningen.Columns.AddRange(new[]
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });
            // Sums year-to-date amounts per account and code pair. For example, amounts 100 and
            // -30 on account 6000 with cost centre A become one group of 70.
            var grouped = Kostensaldi.Where(x => x.Jaar == jaar && x.Maand <= periode)
                .GroupBy(x => new
                {
                    x.Rekeningnummer,
                    x.Kostenplaatscode,
                    x.Kostendragercode
                })
                .Select(g => new
                {
                    g.Key.Rekeningnummer,
                    g.Key.Kostenplaatscode,
                    g.Key.Kostendragercode,
                    Bedrag = g.Sum(x => x.Bedrag),
                }).ToList();
            DateTime? datumvan = null, datumtot = null;
            // Same period logic as VoorbereidenInlezen, except the range is for this single year:
            // January 1 to the end of month periode, or the dates of that period when there are
            // more than 12.
            if (KlantRelatie.AantalPeriodes.Key <= 12)
            {
                datumvan = new DateTime(jaar, 1, 1);
                datumtot = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
            }
            else
            {
                SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref datumvan, ref datumtot);
            }
            
            // This is a single request, and the response is read as one page.
            var request = $"{formulier.Dynamics365ApiUrl}/v2.0/{AdministratieID.TenantId}/{AdministratieID.Environment}/api/v1.0/companies({AdministratieID.CompanyId})/trialBalance?$filter=dateFilter ge {datumvan.Value.ToString("yyyy-MM-dd")} and dateFilter le {datumtot.Value.ToString("yyyy-MM-dd")}";
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(request);
            httpWebRequest.Method = "GET";
            httpWebRequest.Headers.Add("Authorization", $"Bearer {formulier.AccessToken}");
            using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
            {
                if (httpResponse.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Write(httpResponse.StatusDescription);
                    throw new Exception(httpResponse.StatusDescription);
                }
                var streamReader = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8);
                var result = Newtonsoft.Json.JsonConvert.DeserializeObject<TrialBalance>(streamReader.ReadToEnd());
                foreach (var trialbalanceline in result.value)
                {
                    // Only posting accounts are used; other account types are skipped.
                    if (trialbalanceline.accountType != "Posting")
                        continue;
                    // The balance at the date is the default. For an account whose number starts
                    // with a character from '4' upward, such as "4100", the total debit minus
                    // total credit over the range is used instead, while "1200" keeps the balance.
                    decimal saldo = (trialbalanceline.balanceAtDateDebit.ConvertTextToAmount() - trialbalanceline.balanceAtDateCredit.ConvertTextToAmount());
                    if (trialbalanceline.number.Length > 0 && trialbalanceline.number[0] >= '4')
                    {
                        saldo = (trialbalanceline.totalDebit.ConvertTextToAmount() - trialbalanceline.totalCredit.ConvertTextToAmount());
                    }
                    var rDebet = saldo > 0 ? saldo.ToString() : "0";
                    var rCredet = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                    // A number that does not parse, such as "A100", or that parses to 0 leaves nr
                    // at 0, and the whole line is skipped.
                    long nr = 0;
                    Int64.TryParse(trialbalanceline.number, out nr);
                    if (nr != 0)
                    {
                        // Starts at the account total, and each group's amount is subtracted from
                        // it, so what is left is the undimensioned rest.
                        decimal totalverdeeldbedrag = saldo;
                        string rekeningnummer = "";
                        string rekeningomschrijving = "";
                        string dim1code = "";
                        string dim1omschrijving = "";
                        // Groups are matched to this line by exact string equality of the account
                        // number.
                        foreach (var kostensaldo in grouped.Where(x => x.Rekeningnummer == trialbalanceline.number))
                        {
                            var kostenplaats = Kostenplaatsen.FirstOrDefault(x => x.Code == kostensaldo.Kostenplaatscode);
                            var kostendrager = Kostendragers.FirstOrDefault(x => x.Code == kostensaldo.Kostendragercode);
                            // A positive amount goes to Debet. Zero or a negative amount goes to
                            // Credit as its absolute value, so 0 gives "0" and "0", and -40 gives
                            // "0" and "40".
                            rDebet = kostensaldo.Bedrag > 0 ? kostensaldo.Bedrag.ToString() : "0";
                            rCredet = kostensaldo.Bedrag > 0 ? "0" : Math.Abs(kostensaldo.Bedrag).ToString();
                            // Codes a to f carry account number, account name, cost-centre code
                            // and name, and cost-unit code and name. The customer's format
                            // settings build the four output columns from these codes.
                            var lsTegenrekening = new List<Opmaakgegeven>();
                            lsTegenrekening.Add(new Opmaakgegeven { Code = "a", Waarde = trialbalanceline.number });
                            lsTegenrekening.Add(new Opmaakgegeven { Code = "b", Waarde = trialbalanceline.display });
                            lsTegenrekening.Add(new Opmaakgegeven { Code = "c", Waarde = kostensaldo.Kostenplaatscode });
                            lsTegenrekening.Add(new Opmaakgegeven { Code = "d", Waarde = kostenplaats == null ? "" : kostenplaats.Omschrijving });
                            lsTegenrekening.Add(new Opmaakgegeven { Code = "e", Waarde = kostensaldo.Kostendragercode });
                            lsTegenrekening.Add(new Opmaakgegeven { Code = "f", Waarde = kostendrager == null ? "" : kostendrager.Omschrijving });
                            rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, lsTegenrekening);
                            rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, lsTegenrekening);
                            dim1code = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, lsTegenrekening);
                            dim1omschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, lsTegenrekening);
                            opgeslagenrekeningen.Rows.Add(rekeningnummer, rekeningomschrijving, dim1code, dim1omschrijving, rDebet, rCredet);
                            totalverdeeldbedrag -= kostensaldo.Bedrag;
                        }
                        // The remainder row supplies only codes a and b, the account number and
                        // name.
                        var lsTegenr = new List<Opmaakgegeven>();
                        lsTegenr.Add(new Opmaakgegeven { Code = "a", Waarde = trialbalanceline.number });
                        lsTegenr.Add(new Opmaakgegeven { Code = "b", Waarde = trialbalanceline.display });
                        rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, lsTegenr);
                        rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, lsTegenr);
                        dim1code = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, lsTegenr);
                        dim1omschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, lsTegenr);
                        // Example: a total of 1000 with groups of 600 and 300 leaves a remainder
                        // of 100 as debit. If the groups sum to 1050, the remainder is -50 and
                        // shows as credit 50. The row is added even when the remainder is 0 or
                        // there are no groups.
                        rDebet = totalverdeeldbedrag > 0 ? totalverdeeldbedrag.ToString() : "0";
                        rCredet = totalverdeeldbedrag > 0 ? "0" : Math.Abs(totalverdeeldbedrag).ToString();
                        opgeslagenrekeningen.Rows.Add(rekeningnummer, rekeningomschrijving, dim1code, dim1omschrijving, rDebet, rCredet);
                    }
                }
            }
            return opgeslagenrekeningen;
        }

        /// <summary>
        /// Always returns null; no settings are checked here.
        /// </summary>
        public override string Validate()
        {
            return null;
        }
        #region Private functies
        /// <summary>
        /// Fills administraties with one entry per company in each selected environment, keyed by
        /// tenant, environment and company id.
        /// </summary>
        private void GetAdministraties()
        {
            // Extra environment names from the settings, separated by '|'.
            var environmentselection = SettingsDBKoppeling.MS_Dyn_365_bc_Api_Environments.Split('|');
            // The map is reset before the token checks, so a missing or rejected token leaves it
            // empty.
            administraties = new Dictionary<MS_Dyn_365bc_Administratie, String>();
            if (string.IsNullOrEmpty(formulier.AccessToken))
                return;
            if (!formulier.ControleerAccessToken())
                return;
            try
            {
                var environments = new bcEnvironments();
                var request = $"{formulier.Dynamics365ApiUrl}/environments/v1.0";
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(request);
                httpWebRequest.Method = "GET";
                httpWebRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
                using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (httpResponse.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(httpResponse.StatusDescription);
                        throw new Exception(httpResponse.StatusDescription);
                    }
                    var streamReader = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8);
                    environments = Newtonsoft.Json.JsonConvert.DeserializeObject<bcEnvironments>(streamReader.ReadToEnd());
                }
                // Production environments are always included; others only when their name matches
                // a configured one, ignoring case.
                foreach (var x in environments.value.Where(x => x.type == "production" || environmentselection.Any(y => x.name.ToLower() == y.ToLower())))
                {
                    // Each environment has its own try, so one that fails is logged and the rest
                    // are still read.
                    try
                    {
                        request = $"{formulier.Dynamics365ApiUrl}/v2.0/{x.aadTenantId}/{x.name}/api/v1.0/companies";
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(request);
                        httpWebRequest.Method = "GET";
                        httpWebRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
                        using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                        {
                            if (httpResponse.StatusCode != HttpStatusCode.OK)
                            {
                                Logger.Write(httpResponse.StatusDescription);
                                throw new Exception(httpResponse.StatusDescription);
                            }
                            var streamReader = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8);
                            var companies = Newtonsoft.Json.JsonConvert.DeserializeObject<Companies>(streamReader.ReadToEnd());
                            foreach (var company in companies.value)
                            {
                                var Administratie = new MS_Dyn_365bc_Administratie { TenantId = x.aadTenantId, Environment = x.name, CompanyId = company.id };
                                // The value "company (environment)" is the text shown in
                                // Administraties and matched by AdministratieID.
                                administraties.Add(Administratie, $"{company.name} ({x.name})");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }
        #endregion
    }
}
