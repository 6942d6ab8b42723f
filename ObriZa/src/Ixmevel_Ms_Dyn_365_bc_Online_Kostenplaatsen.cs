/*
 * Imports cost-center and cost-carrier balances from a Business Central online web API for one
 * chosen company. GetAdministraties runs when the settings form raises OnSettingsChanged, and it
 * fills the company map from the production environments. VoorbereidenInlezen pages through
 * general ledger entries and builds the cost-center list, the cost-carrier list and one balance
 * per tagged entry from the dimension codes set on the form. Inlezen then reads the trial balance,
 * splits each posting account's balance over those grouped balances plus a remainder row, and
 * appends the previous-year result rows. The form's token, API URL and settings, the company map
 * and the three lists are shared, so Formulier must be created and VoorbereidenInlezen must run
 * before Inlezen.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ValbeVel;
using BelvaRix;
using ObriZa.Dynamics365Services;
using ObriZa.Forms;

#endregion

namespace ObriZa
{
    /// <summary>
    /// Package link that reads cost balances per account, split by cost center and cost carrier,
    /// from the online API into the DataTable layout the base class consumes.
    /// </summary>
    public class Ixmevel_Ms_Dyn_365_bc_Online_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Maps each company to the text shown in the picker, "company (environment)". It is empty
        /// until GetAdministraties has run, so Administraties and AdministratieID depend on that
        /// call.
        /// </summary>
        Dictionary<MS_Dyn_365bc_Administratie, string> administraties = new Dictionary<MS_Dyn_365bc_Administratie, string>();
        /// <summary>
        /// Created lazily by Formulier and set back to null when the form is disposed; the import
        /// methods dereference it without a null check, so they need a live form.
        /// </summary>
        protected FrmMs_Dyn_365_bc_Online_Ixmevel_Kp formulier;

        /// <summary>
        /// These three lists are null until VoorbereidenInlezen replaces them, and Inlezen reads
        /// all three.
        /// </summary>
        public List<Kostenplaats> Kostenplaatsen;
        public List<Kostendrager> Kostendragers;
        public List<Kostensaldo> Kostensaldi;

        /// <summary>
        /// One instance per distinct dimension value code; the description comes from the first
        /// ledger entry in which that code was seen.
        /// </summary>
        public class Kostenplaats
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

        public class Kostendrager
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// One row per ledger entry that carries at least one configured dimension; a missing
        /// dimension is stored as an empty code string, and Bedrag is net debit (debit minus
        /// credit).
        /// </summary>
        public class Kostensaldo
        {
            public int Jaar { get; set; }
            public int Maand { get; set; }
            public string Rekeningnummer { get; set; }
            public string Kostenplaatscode { get; set; }
            public string Kostendragercode { get; set; }
            public decimal Bedrag { get; set; }
        }

        /// <summary>
        /// Reverse lookup from the selected display text in Administratie to the company key;
        /// returns the default value when no text matches, for example before GetAdministraties has
        /// filled the map.
        /// </summary>
        private MS_Dyn_365bc_Administratie AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// The two event handlers are attached once per form instance; after the form is disposed
        /// the next read builds a fresh form with fresh handlers.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMs_Dyn_365_bc_Online_Ixmevel_Kp();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Rebuilds the company map with the new settings first, so that AdministratiesChanged
        /// observers read the updated Administraties list.
        /// </summary>
        protected void formulier_OnSettingsChanged(Object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the reference makes the next Formulier read create a new form instead of
        /// returning a disposed one.
        /// </summary>
        protected void formulier_Disposed(Object sender, EventArgs e)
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
        /// Display texts sorted alphabetically, which is the form the selection in Administratie is
        /// matched against by AdministratieID.
        /// </summary>
        public override List<String> Administraties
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
                return "Microsoft Dynamics 365 bc Online Hotel Ixmevel";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Ixmevel_Ms_Dyn_365_bc_Online_Ixmevel_api";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available only when the licence list contains this particular licence type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.GILDYN365O);
            }
        }

        /// <summary>
        /// Collects entries from January 1 of jaarstart through the last day of month maandtm in
        /// jaartm; DaysInMonth handles month length, so maandtm 2 in a leap year ends on day 29.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            DateTime startDatum = new DateTime(jaarstart, 1, 1);
            DateTime eindDatum = new DateTime(jaartm, maandtm, System.DateTime.DaysInMonth(jaartm, maandtm));

            // The lists are replaced on each call, so data from an earlier call is discarded
            // rather than merged.
            Kostenplaatsen = new List<Kostenplaats>();
            Kostendragers = new List<Kostendrager>();
            Kostensaldi = new List<Kostensaldo>();

            // OData query whose ge/le filter includes both boundary dates and whose $select limits
            // the payload to the fields used below.
            string url = string.Format("{0}/v2.0/{1}/{2}/api/v1.0/companies({3})/generalLedgerEntries?$filter=postingDate ge {4} and postingDate le {5}&$select=postingDate,accountNumber,debitAmount,creditAmount,dimensions", formulier.Dynamics365ApiUrl, AdministratieID.TenantId, AdministratieID.Environment, AdministratieID.CompanyId, startDatum.ToString("yyyy-MM-dd"), eindDatum.ToString("yyyy-MM-dd"));

            // One request per page: the loop ends when a page carries no next link, so every page
            // is folded into the same three lists.
            do
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "GET";
                httpWebRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);

                // GetResponse itself throws a WebException for error statuses, so this check only
                // catches other non-200 responses, which are logged and rethrown.
                using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(httpWebResponse.StatusDescription);
                        throw new Exception(httpWebResponse.StatusDescription);
                    }

                    var resultaat = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);

                    GeneralLedgerEntries generalLedgerEntries = JsonConvert.DeserializeObject<GeneralLedgerEntries>(resultaat.ReadToEnd());

                    foreach (GeneralLedgerEntry ledgerEntry in generalLedgerEntries.value)
                    {
                        // Entries without dimensions cannot be assigned to a cost center or
                        // carrier and are left out of the split.
                        if (ledgerEntry.dimensions == null || ledgerEntry.dimensions.Count() == 0)
                            continue;

                        string kpl = "";
                        string kdr = "";

                        // An empty dimension code in the settings switches the cost-center side
                        // off entirely; the same holds for carriers below.
                        if (!string.IsNullOrEmpty(formulier.DimensieKostenplaatsen))
                        {
                            var kostenplaatsDimensie = ledgerEntry.dimensions.FirstOrDefault(x => x.code == formulier.DimensieKostenplaatsen);
                            if (kostenplaatsDimensie != null)
                            {
                                // Deduplicates by value code, so a code seen on many entries
                                // appears once in the list.
                                Kostenplaats kostenplaats = Kostenplaatsen.FirstOrDefault(x => x.Code == kostenplaatsDimensie.valueCode);
                                if (kostenplaats == null)
                                {
                                    kostenplaats = new Kostenplaats()
                                    {
                                        Code = kostenplaatsDimensie.valueCode,
                                        Omschrijving = kostenplaatsDimensie.valueDisplayName
                                    };
                                    Kostenplaatsen.Add(kostenplaats);
                                }
                                kpl = kostenplaats.Code;
                            }
                        }

                        if (!string.IsNullOrEmpty(formulier.DimensieKostendragers))
                        {
                            var kostendragerDimensie = ledgerEntry.dimensions.FirstOrDefault(x => x.code == formulier.DimensieKostendragers);
                            if (kostendragerDimensie != null)
                            {
                                Kostendrager kostendrager = Kostendragers.FirstOrDefault(x => x.Code == kostendragerDimensie.valueCode);
                                if (kostendrager == null)
                                {
                                    kostendrager = new Kostendrager()
                                    {
                                        Code = kostendragerDimensie.valueCode,
                                        Omschrijving = kostendragerDimensie.valueDisplayName
                                    };
                                    Kostendragers.Add(kostendrager);
                                }
                                kdr = kostendrager.Code;
                            }
                        }

                        // Only entries with at least one matched dimension become balances;
                        // whatever is not tagged ends up in the remainder row that Inlezen
                        // computes per account.
                        if (string.IsNullOrEmpty(kpl) && string.IsNullOrEmpty(kdr))
                            continue;

                        // Example: debit 100 and credit 0 gives Bedrag 100, while debit 0 and
                        // credit 40 gives -40.
                        Kostensaldi.Add(new Kostensaldo()
                        {
                            Jaar = ledgerEntry.postingDate.Year,
                            Maand = ledgerEntry.postingDate.Month,
                            Rekeningnummer = ledgerEntry.accountNumber,
                            Kostenplaatscode = kpl,
                            Kostendragercode = kdr,
                            Bedrag = ledgerEntry.debitAmount - ledgerEntry.creditAmount
                        });
                    }

                    // A null or empty next link ends the do-while loop.
                    url = generalLedgerEntries.odatanextLink; // Ophalen volgende data toevoegen aan dataset
                }
            } while (!string.IsNullOrEmpty(url));
        }

        /// <summary>
        /// periode is used as a month number (1 to 12) and jaar as the year; the balances were
        /// collected earlier by VoorbereidenInlezen, which must have covered that year up to that
        /// month.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable retval = new DataTable();
            // Debet and Credit are stored as text, each holding a non-negative amount with the
            // other side set to "0".
            retval.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Kostenplaatscode", typeof(String)),
                new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });

            // Groeperen van de lijst met alle kostenplaats/drager-boekingen zodat ieder grootboekrekening
            // een maal wordt opgenomen.
            var lijst = Kostensaldi.Where(x => x.Jaar == jaar && x.Maand <= periode)
                                 .GroupBy(x => new { x.Rekeningnummer, x.Kostenplaatscode, x.Kostendragercode })
                                 .Select(g => new { g.Key.Rekeningnummer, g.Key.Kostenplaatscode, g.Key.Kostendragercode, Bedrag = g.Sum(x => x.Bedrag) })
                                 .ToList();

            // Year-to-date range, from January 1 through the last day of month periode.
            DateTime startDatum = new DateTime(jaar, 1, 1);
            DateTime eindDatum = new DateTime(jaar, periode, System.DateTime.DaysInMonth(jaar, periode));

            // A single trial-balance request for that range; no next link is followed here.
            string url = string.Format("{0}/v2.0/{1}/{2}/api/v1.0/companies({3})/trialBalance?$filter=dateFilter ge {4} and dateFilter le {5}", formulier.Dynamics365ApiUrl, AdministratieID.TenantId, AdministratieID.Environment, AdministratieID.CompanyId, startDatum.ToString("yyyy-MM-dd"), eindDatum.ToString("yyyy-MM-dd"));

            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "GET";
            httpWebRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);

            using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
            {
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Write(httpWebResponse.StatusDescription);
                    throw new Exception(httpWebResponse.StatusDescription);
                }

                var resultaat = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);

                TrialBalance trialBalance = JsonConvert.DeserializeObject<TrialBalance>(resultaat.ReadToEnd());


                //------------------------------------------------------------------------------
                // Overtypen van een eventuele opstartbalans en consolideren van winst en verlies
                //------------------------------------------------------------------------------
                foreach (TrialBalanceLine trialbalanceline in trialBalance.value)
                {
                    // Only lines of type "Posting" are used, so heading and total lines are
                    // skipped.
                    if (trialbalanceline.accountType != "Posting")
                    {
                        continue;
                    }

                    //Het saldo van een resultatenrekening is niet altijd gelijk aan de som van alle periode saldi.
                    //Daarom hier de beginbalans meenemen in de berekening.
                    decimal balansWaarde = DataConverter.ConvertTextToAmount(trialbalanceline.balanceAtDateDebit) - DataConverter.ConvertTextToAmount(trialbalanceline.balanceAtDateCredit);
                    // Compares the first character, so "4000" and higher digits count as result
                    // accounts and use period totals, while "0100" keeps the balance at date;
                    // letters also compare above '4'.
                    if (trialbalanceline.number.Length > 0 && trialbalanceline.number[0] >= '4')
                    {
                        // Resultatenrekening
                        balansWaarde = DataConverter.ConvertTextToAmount(trialbalanceline.totalDebit) - DataConverter.ConvertTextToAmount(trialbalanceline.totalCredit);
                    }

                    // A positive value goes to debit; zero or negative goes to credit as an
                    // absolute value, so zero yields "0" on both sides.
                    var debet = balansWaarde > 0 ? balansWaarde.ToString() : "0";
                    var crediet = balansWaarde > 0 ? "0" : Math.Abs(balansWaarde).ToString();

                    // Accounts whose number does not parse as a long, or parses to 0, produce no
                    // rows at all.
                    long grootboekNr = 0;
                    long.TryParse(trialbalanceline.number, out grootboekNr);
                    if (grootboekNr != 0)
                    {
                        // Starts at the account total, and each split row subtracts its amount;
                        // example: total 1000 with splits 600 and 300 leaves a remainder of 100 on
                        // debit.
                        decimal balans = balansWaarde;

                        var versteldRekeningnummer = "";
                        var versteldRekeningOmschrijving = "";
                        var versteldKostenplaatsCode = "";
                        var versteldKostenplaatsOmschrijving = "";

                        //------------------------------------------------------------------------------
                        // Splitsen op kostenplaats en kostendrager van resultatenrekening
                        //------------------------------------------------------------------------------
                        foreach (var kostensaldo in lijst.Where(x => x.Rekeningnummer == trialbalanceline.number))
                        {
                            // A code of "" or an unknown code gives null here, which turns into an
                            // empty description in columns d and f.
                            var kpl = Kostenplaatsen.FirstOrDefault(x => x.Code == kostensaldo.Kostenplaatscode);
                            var kdr = Kostendragers.FirstOrDefault(x => x.Code == kostensaldo.Kostendragercode);

                            // Each split row uses its own grouped amount instead of the account
                            // total computed above.
                            debet = kostensaldo.Bedrag > 0 ? kostensaldo.Bedrag.ToString() : "0";
                            crediet = kostensaldo.Bedrag > 0 ? "0" : Math.Abs(kostensaldo.Bedrag).ToString();

                            //
                            // Opmaken kolommen
                            //
                            var lstCodes = new List<Opmaakgegeven>();
                            // The codes a to f expose the account number, account display text,
                            // cost-center code and description, and cost-carrier code and
                            // description; BepaalWaardeViaOpmaakExtra builds each output column
                            // from these and the matching format in KlantRelatie.
                            lstCodes.Add(new Opmaakgegeven
                            {
                                Code = "a",
                                Waarde = trialbalanceline.number
                            });
                            lstCodes.Add(new Opmaakgegeven
                            {
                                Code = "b",
                                Waarde = trialbalanceline.display
                            });
                            lstCodes.Add(new Opmaakgegeven
                            {
                                Code = "c",
                                Waarde = kostensaldo.Kostenplaatscode
                            });
                            lstCodes.Add(new Opmaakgegeven
                            {
                                Code = "d",
                                Waarde = (kpl == null) ? "" : kpl.Omschrijving
                            });
                            lstCodes.Add(new Opmaakgegeven
                            {
                                Code = "e",
                                Waarde = kostensaldo.Kostendragercode
                            });
                            lstCodes.Add(new Opmaakgegeven
                            {
                                Code = "f",
                                Waarde = (kdr == null) ? "" : kdr.Omschrijving
                            });
                            versteldRekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, lstCodes);
                            versteldRekeningOmschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, lstCodes);
                            versteldKostenplaatsCode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, lstCodes);
                            versteldKostenplaatsOmschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, lstCodes);

                            // One row per grouped combination of account, cost center and cost
                            // carrier for this account.
                            retval.Rows.Add(versteldRekeningnummer, versteldRekeningOmschrijving, versteldKostenplaatsCode, versteldKostenplaatsOmschrijving, debet, crediet);

                            balans -= kostensaldo.Bedrag;
                        }

                        //------------------------------------------------------------------------------
                        // Toevoegen rest eventueel niet indeelbaar op kostenplaats en kostendrager
                        //------------------------------------------------------------------------------
                        var codes = new List<Opmaakgegeven>();
                        // The remainder row only supplies codes a and b, so the cost-center and
                        // cost-carrier placeholders have no value in its formats.
                        codes.Add(new Opmaakgegeven
                        {
                            Code = "a",
                            Waarde = trialbalanceline.number
                        });
                        codes.Add(new Opmaakgegeven
                        {
                            Code = "b",
                            Waarde = trialbalanceline.display
                        });
                        versteldRekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, codes);
                        versteldRekeningOmschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, codes);
                        versteldKostenplaatsCode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, codes);
                        versteldKostenplaatsOmschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, codes);

                        // The remainder row is added for every parsed account, also when balans is
                        // 0, in which case both sides are "0".
                        debet = balans > 0 ? balans.ToString() : "0";
                        crediet = balans > 0 ? "0" : Math.Abs(balans).ToString();
                        retval.Rows.Add(versteldRekeningnummer, versteldRekeningOmschrijving, versteldKostenplaatsCode, versteldKostenplaatsOmschrijving, debet, crediet);
                    }
                }
            }

            //------------------------------------------------------------------------------
            // Opvragen balans vorig jaar
            //------------------------------------------------------------------------------
            startDatum = new DateTime(jaar - 1, 1, 1);
            // The whole previous calendar year, queried to total last year's result.
            eindDatum = new DateTime(jaar - 1, 12, System.DateTime.DaysInMonth(jaar - 1, 12));

            url = string.Format("{0}/v2.0/{1}/{2}/api/v1.0/companies({3})/trialBalance?$filter=dateFilter ge {4} and dateFilter le {5}", formulier.Dynamics365ApiUrl, AdministratieID.TenantId, AdministratieID.Environment, AdministratieID.CompanyId, startDatum.ToString("yyyy-MM-dd"), eindDatum.ToString("yyyy-MM-dd"));

            httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "GET";
            httpWebRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);

            using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
            {
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Write(httpWebResponse.StatusDescription);
                    throw new Exception(httpWebResponse.StatusDescription);
                }

                var resultaat = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);

                TrialBalance trialBalance = JsonConvert.DeserializeObject<TrialBalance>(resultaat.ReadToEnd());

                // Sums totalDebit minus totalCredit over result accounts, using the same
                // first-character rule as above.
                decimal resultaatVorigJaar = 0;

                foreach (TrialBalanceLine trialbalanceline in trialBalance.value)
                {
                    if (trialbalanceline.accountType != "Posting")
                    {
                        continue;
                    }

                    if (trialbalanceline.number.Length > 0 && trialbalanceline.number[0] >= '4')
                    {
                        // Resultatenrekening
                        resultaatVorigJaar += DataConverter.ConvertTextToAmount(trialbalanceline.totalDebit) - DataConverter.ConvertTextToAmount(trialbalanceline.totalCredit);
                    }
                }

                var debet = resultaatVorigJaar > 0 ? resultaatVorigJaar.ToString() : "0";
                var crediet = resultaatVorigJaar > 0 ? "0" : Math.Abs(resultaatVorigJaar).ToString();

                long grootboekNr = 0;
                long.TryParse(formulier.ReknrResultaatVorigJaar, out grootboekNr);
                // Written only when the configured account number parses to a non-zero long and
                // there is a non-zero result to carry forward.
                if (grootboekNr != 0 && resultaatVorigJaar != 0)
                {
                    retval.Rows.Add(formulier.ReknrResultaatVorigJaar, formulier.OmschrResultaatVorigJaar, "", "", debet, crediet);
                }

                // Boeking ten laste/ ten gunste van resultaat vorig jaar in resultaat vorig jaar.
                resultaatVorigJaar = resultaatVorigJaar * -1;

                // After negation this is the counter booking; example: a previous-year result of
                // 500 on debit gives debit 500 on the configured account and credit 500 on the
                // helper account.
                debet = resultaatVorigJaar > 0 ? resultaatVorigJaar.ToString() : "0";
                crediet = resultaatVorigJaar > 0 ? "0" : Math.Abs(resultaatVorigJaar).ToString();
                // Boeking ten gunste/ ten laste van nieuwe hulprekening ik gebruik 99
                if (grootboekNr != 0 && resultaatVorigJaar != 0)
                {
                    // The helper account number is built by appending "99" to the configured text,
                    // so "1234" becomes "123499"; together with the row above, this pair nets to
                    // zero.
                    retval.Rows.Add(formulier.ReknrResultaatVorigJaar + "99", "Tegenboeking resultaat vorig jaar", "", "", debet, crediet);
                }
            }

            return retval;
        }

        /// <summary>
        /// No validation is done here; null is returned on every call.
        /// </summary>
        public override string Validate()
        {
            return null;
        }

        /// <summary>
        /// Rebuilds the company map from scratch, so without a token, or with one that
        /// ControleerAccessToken rejects, the map ends up empty.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<MS_Dyn_365bc_Administratie, string>();
            if (string.IsNullOrEmpty(formulier.AccessToken))
                return;

            if (!formulier.ControleerAccessToken())
                return;

            try
            {
                bcEnvironments bcEnvironments = new bcEnvironments();
                // Ophalen van alle gevraagde data (informatie over administraties).
                string url = string.Format("{0}/environments/v1.0", formulier.Dynamics365ApiUrl);
                // First request: list all environments; only those of type "production" are then
                // searched for companies.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "GET";
                httpWebRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);

                using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(httpWebResponse.StatusDescription);
                        throw new Exception(httpWebResponse.StatusDescription);
                    }

                    var resultaat = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);
                    bcEnvironments = JsonConvert.DeserializeObject<bcEnvironments>(resultaat.ReadToEnd());
                }

                foreach (bcEnvironment item in bcEnvironments.value.Where(x => x.type == "production"))
                {
                    // Each environment has its own try, so a failing companies request is logged
                    // and the other environments are still added.
                    try
                    {
                        url = string.Format("{0}/v2.0/{1}/{2}/api/v1.0/companies", formulier.Dynamics365ApiUrl, item.aadTenantId, item.name);
                        httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                        httpWebRequest.Method = "GET";
                        httpWebRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);

                        using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                        {
                            if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                            {
                                Logger.Write(httpWebResponse.StatusDescription);
                                throw new Exception(httpWebResponse.StatusDescription);
                            }

                            var resultaat = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);

                            Companies companies = JsonConvert.DeserializeObject<Companies>(resultaat.ReadToEnd());
                            foreach (Company c in companies.value)
                            {
                                // The key keeps tenant, environment name and company id together,
                                // which is what the URL builders in VoorbereidenInlezen and
                                // Inlezen need.
                                MS_Dyn_365bc_Administratie ID = new MS_Dyn_365bc_Administratie()
                                {
                                    TenantId = item.aadTenantId,
                                    Environment = item.name,
                                    CompanyId = c.id
                                };
                                administraties.Add(ID, String.Format("{0} ({1})", c.name, item.name));
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Write(e);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(e);
            }
        }
    }
}
