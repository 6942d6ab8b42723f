/*
 * Turns the trial balance of a Microsoft Dynamics 365 Business Central online company into a
 * journal table of account number, description, debit and credit, using the web API with the
 * bearer token held by the settings form. When the form reports changed settings, every company in
 * the tenant's production environments is collected into the administraties dictionary, and
 * listeners are then told the list changed. Inlezen resolves the selected display name back to its
 * tenant, environment and company ids. It then makes two trial-balance calls: one for the chosen
 * year up to the period, and one for the whole previous year to book its result and the counter
 * entry. Inlezen reads formulier directly, so Formulier must have been accessed and a company
 * selected first.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using ValbeVel;
using ObriZa.Dynamics365Services;
using ObriZa.Forms;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ObriZa
{
    public class Ixmevel_Ms_Dyn_365_bc_Online : PakketKoppelingBase
    {
        protected FrmMs_Dyn_365_bc_Online_Ixmevel formulier;
        /// <summary>
        /// Maps each company's ids to its display name "company (environment)"; GetAdministraties
        /// replaces it on every refresh.
        /// </summary>
        private Dictionary<MS_Dyn_365bc_Administratie, string> administraties = new Dictionary<MS_Dyn_365bc_Administratie, string>();
        private MS_Dyn_365bc_Administratie AdministratieID
        {
            get
            {
                // Reverse lookup from the display name chosen in the base class to its ids; if two
                // entries share a name the first enumerated wins, and with no match the key type's
                // default is returned.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                // Created lazily, so the handlers are attached once per form instance; the
                // Disposed handler clears the field so the next access builds and wires a new
                // form.
                if (formulier == null)
                {
                    formulier = new FrmMs_Dyn_365_bc_Online_Ixmevel();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The dictionary is rebuilt before listeners are notified, so they read the new list
            // through Administraties.
            GetAdministraties();
            AdministratiesChanged();
        }

        protected void formulier_Disposed(object sender, EventArgs e)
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

        public override List<string> Administraties
        {
            get
            {
                // Only the display names are exposed, sorted alphabetically; callers pass one back
                // through Administratie and AdministratieID maps it to ids.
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
                // Offered only when the licence list contains this package's licence type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.GILDYN365O);
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tableJournaal = new DataTable();
            tableJournaal.Columns.AddRange(new[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            DateTime startDate = new DateTime(jaar, 1, 1);
            // The range runs from 1 January to the last day of month periode, e.g. jaar 2023 and
            // periode 2 give 2023-01-01 to 2023-02-28; a periode outside 1 to 12 makes the
            // DateTime constructor throw.
            DateTime endDate = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));

            //ophalen rekeningschema
            string requestUri = string.Format("{0}/v2.0/{1}/{2}/api/v1.0/companies({3})/trialBalance?$filter=dateFilter ge {4} and dateFilter le {5}",
                formulier.Dynamics365ApiUrl, AdministratieID.TenantId, AdministratieID.Environment, AdministratieID.CompanyId,
                startDate.ToString("yyyy-MM-dd"), endDate.ToString("yyyy-MM-dd"));

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(requestUri);
            webRequest.Method = "GET";
            // The token is taken from the form as it is now; unlike GetAdministraties, this path
            // does not call ControleerAccessToken first.
            webRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);

            using (HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse())
            {
                // Error statuses normally come out of GetResponse as a WebException; this check
                // turns any other non-200 status into a logged exception.
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Write(httpWebResponse.StatusDescription);
                    throw new Exception(httpWebResponse.StatusDescription);
                }

                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);
                TrialBalance trialBalance = JsonConvert.DeserializeObject<TrialBalance>(streamReader.ReadToEnd());

                foreach (TrialBalanceLine rar in trialBalance.value)
                {
                    // Only lines with account type Posting become rows.
                    if (rar.accountType != "Posting") continue;

                    // The default amount is the cumulative balance at the end date, debit minus
                    // credit.
                    decimal saldo = DataConverter.ConvertTextToAmount(rar.balanceAtDateDebit) - DataConverter.ConvertTextToAmount(rar.balanceAtDateCredit);

                    //Voor omzet en opbrengstrekeningen gebruiken we de periode saldo
                    if (rar.number.Length > 0 && rar.number[0] >= '4')
                    {
                        // Accounts whose number starts with a character at or above '4' use the
                        // movement over the range instead, e.g. "8000" qualifies because '8' >=
                        // '4', while "1200" keeps its balance.
                        saldo = DataConverter.ConvertTextToAmount(rar.totalDebit) - DataConverter.ConvertTextToAmount(rar.totalCredit);
                    }

                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    // A positive amount goes to Debet and anything else goes to Credit as an
                    // absolute value, e.g. -150.00 gives Debet "0" and Credit "150.00"; zero gives
                    // "0" on both sides.
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    long normnr = 0;
                    // Numbers that don't parse as Int64, or that parse to zero, leave normnr at 0
                    // and the line is skipped.
                    Int64.TryParse(rar.number, out normnr);
                    if (normnr != 0)
                    {
                        tableJournaal.Rows.Add(rar.number, rar.display, debet, credit);
                    }
                }
            }

            //Nu hetzelfde voor vorig jaar zodat we het resultaat kunnen ophalen
            startDate = new DateTime(jaar - 1, 1, 1);
            // The previous year is always taken in full, 1 January to 31 December.
            endDate = new DateTime(jaar - 1, 12, DateTime.DaysInMonth(jaar - 1, 12));

            requestUri = string.Format("{0}/v2.0/{1}/{2}/api/v1.0/companies({3})/trialBalance?$filter=dateFilter ge {4} and dateFilter le {5}",
                formulier.Dynamics365ApiUrl, AdministratieID.TenantId, AdministratieID.Environment, AdministratieID.CompanyId,
                startDate.ToString("yyyy-MM-dd"), endDate.ToString("yyyy-MM-dd"));

            webRequest = (HttpWebRequest)WebRequest.Create(requestUri);
            webRequest.Method = "GET";
            webRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);

            using (HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse())
            {
                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Write(httpWebResponse.StatusDescription);
                    throw new Exception(httpWebResponse.StatusDescription);
                }
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);
                TrialBalance trialBalance = JsonConvert.DeserializeObject<TrialBalance>(streamReader.ReadToEnd());

                // Sums only the range movements of accounts starting at '4' or higher, giving the
                // previous year's result; balance-sheet accounts are ignored here.
                decimal resultaat = 0;
                foreach (TrialBalanceLine rar in trialBalance.value)
                {
                    if (rar.accountType != "Posting") continue;

                    //Voor omzet en opbrengstrekeningen gebruiken we de periode saldo
                    if (rar.number.Length > 0 && rar.number[0] >= '4')
                    {
                        resultaat += DataConverter.ConvertTextToAmount(rar.totalDebit) - DataConverter.ConvertTextToAmount(rar.totalCredit);
                    }
                }

                string debet = resultaat > 0 ? resultaat.ToString() : "0";
                string credit = resultaat > 0 ? "0" : Math.Abs(resultaat).ToString();

                long rekenummer_resultaat = 0;
                Int64.TryParse(formulier.ReknrResultaatVorigJaar, out rekenummer_resultaat);
                // Both rows need a configured result account that parses to a non-zero number and
                // a non-zero result.
                if (rekenummer_resultaat != 0 && resultaat != 0)
                {
                    tableJournaal.Rows.Add(formulier.ReknrResultaatVorigJaar, formulier.OmschrResultaatVorigJaar, debet, credit);
                }

                // Negating the result puts the counter entry on the opposite side, e.g. a result
                // of 1000 gives Debet 1000 on the result account and Credit 1000 on the counter
                // account.
                resultaat *= -1;

                debet = resultaat > 0 ? resultaat.ToString() : "0";
                credit = resultaat > 0 ? "0" : Math.Abs(resultaat).ToString();

                //tegenboeking resultaat voorgaande jaar
                if (rekenummer_resultaat != 0 && resultaat != 0)
                {
                    // The counter account is the configured number with "99" appended, e.g. "0500"
                    // becomes "050099".
                    tableJournaal.Rows.Add(formulier.ReknrResultaatVorigJaar + "99", "Tegenboeking resultaat vorig jaar", debet, credit);
                }
            }

            return tableJournaal;
        }

        public override string Validate()
        { 
            // No checks are made here; null always reports the settings as acceptable.
            return null;
        }

        private void GetAdministraties()
        {
            // Reset first, so a missing token or a failed token check leaves an empty list.
            administraties = new Dictionary<MS_Dyn_365bc_Administratie, string>();
            if (string.IsNullOrEmpty(formulier.AccessToken)) return;
            if (!formulier.ControleerAccessToken()) return;

            try
            {
                bcEnvironments environments = new bcEnvironments();

                string requestUri = string.Format("{0}/environments/v1.0", formulier.Dynamics365ApiUrl);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);
                httpWebRequest.Method = "GET";
                httpWebRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);

                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(httpWebResponse.StatusDescription);
                        throw new Exception(httpWebResponse.StatusDescription);
                    }

                    StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);

                    environments = JsonConvert.DeserializeObject<bcEnvironments>(streamReader.ReadToEnd());
                }

                // Only environments of type "production" are queried for companies.
                foreach (bcEnvironment env in environments.value.Where(x => x.type == "production"))
                {
                    try
                    {
                        requestUri = string.Format("{0}/v2.0/{1}/{2}/api/v1.0/companies",
                            formulier.Dynamics365ApiUrl, env.aadTenantId, env.name);

                        httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);
                        httpWebRequest.Method = "GET";
                        httpWebRequest.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);

                        using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                        {
                            if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                            {
                                Logger.Write(httpWebResponse.StatusDescription);
                                throw new Exception(httpWebResponse.StatusDescription);
                            }

                            StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);
                            Companies companies = JsonConvert.DeserializeObject<Companies>(streamReader.ReadToEnd());

                            foreach (Company company in companies.value)
                            {
                                MS_Dyn_365bc_Administratie admin = new MS_Dyn_365bc_Administratie
                                {
                                    TenantId = env.aadTenantId,
                                    Environment = env.name,
                                    CompanyId = company.id
                                };

                                // The value shows the company name with its environment, so equal
                                // company names in different environments stay distinguishable.
                                administraties.Add(admin, string.Format("{0} ({1})", company.name, env.name));
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // A failure in one environment is logged and the loop goes on with the
                        // next, so the list can be partial.
                        Logger.Write(exc);
                    }
                }
            }
            catch (Exception exc)
            {
                // A failure while listing environments is logged, not thrown, and leaves whatever
                // was added so far.
                Logger.Write(exc);
            }
        }
    }
}
