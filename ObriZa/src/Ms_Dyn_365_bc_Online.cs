/*
 * Reads trial-balance figures from the Dynamics 365 Business Central web API and turns them into
 * Debet/Credit rows. The settings form provides the API base URL and the bearer token. Whenever
 * the form's settings change, GetAdministraties queries the environments, then each environment's
 * companies, and rebuilds the administraties dictionary. Administraties exposes the display names,
 * and AdministratieID maps the selected name back to tenant, environment and company for Inlezen's
 * request. administraties stays null until that settings event has fired, so Administraties and
 * Inlezen rely on it having happened.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using ValbeVel;
using ObriZa.Dynamics365Services;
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
    public class Ms_Dyn_365_bc_Online : PakketKoppelingBase
    {
        /// <summary>
        /// Keys hold the tenant, environment and company needed for API calls; values hold the
        /// display text "company (environment)". It is rebuilt from scratch on each
        /// GetAdministraties call.
        /// </summary>
        private Dictionary<MS_Dyn_365bc_Administratie, string> administraties = null;
        protected Forms.FrmMs_Dyn_365_bc_Online formulier = null;

        private MS_Dyn_365bc_Administratie AdministratieID
        {
            get
            {
                // Looks up the selection by display text and returns the first match. Values need
                // not be unique, so two identical display texts resolve to whichever entry
                // enumerates first.
                return administraties.Where(admin => admin.Value.Equals(this.Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                // The form is created lazily and reused until it is disposed; formulier_Disposed
                // clears the field so a fresh form and handlers are set up next time.
                if (formulier == null)
                {
                    formulier = new Forms.FrmMs_Dyn_365_bc_Online();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new System.EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }


        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The list is rebuilt before AdministratiesChanged fires, so listeners reading
            // Administraties see the new entries.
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
                // Sorted by display text; this requires GetAdministraties to have run at least
                // once.
                return administraties
                    .OrderBy(admin => admin.Value)
                    .Select(admin => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics 365 bc Online"; }
        }
        public override string PakketID
        {
            get { return "Ms_Dyn_365_bc_Online_api"; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBMSDYN365 || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable talesTable = new DataTable();
            talesTable.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)), 
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string)) 
            });

            DateTime? datumvanaf = null;
            DateTime? datumtm = null;
            // With at most 12 periods per year, a period is a calendar month, and the range runs
            // from 1 January to the last day of month periode. For example, periode 2 ends on day
            // 28 or 29 depending on the year. Otherwise the settings helper fills both dates by
            // reference.
            if (KlantRelatie.AantalPeriodes.Key <= 12)
            {
                datumvanaf = new DateTime(jaar, 1, 1);
                datumtm = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
            }
            else
            { SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref datumvanaf, ref datumtm); }

            
             // Both bounds are inclusive (ge and le) and formatted yyyy-MM-dd, so the result is
             // the balance over the whole range.
             string uri = string.Format("{0}/v2.0/{1}/{2}/api/v1.0/companies({3})/trialBalance?$filter={4}",
                            formulier.Dynamics365ApiUrl,
                            AdministratieID.TenantId,
                            AdministratieID.Environment,
                            AdministratieID.CompanyId,
                            string.Format("dateFilter ge {0} and dateFilter le {1}",
                            datumvanaf.Value.ToString("yyyy-MM-dd"),
                            datumtm.Value.ToString("yyyy-MM-dd")));

             HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
             request.Method = "GET";

             request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
             using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
             {
                 // HttpWebRequest.GetResponse already throws WebException for error status codes,
                 // so this check catches the remaining non-200 responses. It logs them before
                 // throwing.
                 if (response.StatusCode != HttpStatusCode.OK)
                 {
                     Logger.Write(response.StatusDescription);
                     throw new Exception(response.StatusDescription);
                 }
                 using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                 {
                     var trialBalance = JsonConvert.DeserializeObject<TrialBalance>(sr.ReadToEnd());
                    foreach (var line in trialBalance.value)
                    {
                        // Only accounts whose accountType is "Posting" produce rows; all other
                        // types are skipped.
                        if (line.accountType != "Posting")
                            continue;

                        decimal balanceAtDateDebit = BelvaRix.DataConverter.ConvertTextToAmount(line.balanceAtDateDebit);
                        decimal balanceAtDateCredit = BelvaRix.DataConverter.ConvertTextToAmount(line.balanceAtDateCredit);


                        // By default the saldo is the balance at the end date. For example, 500
                        // debit and 200 credit give 300, which goes to Debet.
                        decimal saldo = balanceAtDateDebit - balanceAtDateCredit;

                        // Numbers whose first character compares at or above '4' (such as "4000"
                        // or "8100", and also letters) use the period totals instead of the
                        // balance at date. "1200" and empty numbers keep the balance.
                        if (line.number.Length > 0 && line.number[0] >= '4')
                        {
                            decimal totalDebit = BelvaRix.DataConverter.ConvertTextToAmount(line.totalDebit);
                            decimal totalCredit = BelvaRix.DataConverter.ConvertTextToAmount(line.totalCredit);
                            saldo = totalDebit - totalCredit;

                        }

                        // A positive saldo goes to Debet and anything else, as an absolute value,
                        // to Credit; zero yields "0" in both columns.
                        string Debet = (saldo > 0) ? saldo.ToString() : "0";
                        string Credit = (saldo > 0) ? "0" : Math.Abs(saldo).ToString();

                        talesTable.Rows.Add(
                            line.number, 
                            line.display,
                            Debet, 
                            Credit);
                    }


                 }
             }

            return talesTable;
        }

        public override string Validate()
        {
            var result = (string)null;
            return result;
        }

        private void GetAdministraties()
        {
            // The settings value is split on '|' into extra environment names accepted besides
            // production ones. They are compared case-insensitively below.
            var environmentselection = SettingsDBKoppeling.MS_Dyn_365_bc_Api_Environments.Split('|');

            // The dictionary is reset before the token checks, so a missing or rejected token
            // leaves an empty list rather than stale entries.
            administraties = new Dictionary<MS_Dyn_365bc_Administratie, string>();
            if (string.IsNullOrEmpty(formulier.AccessToken))
                return;

            if (!formulier.ControleerAccessToken())
                return;

            // A failure while listing environments is logged and leaves the dictionary empty. The
            // inner per-environment catch below logs one failing environment and still processes
            // the rest, keeping companies already added.
            try
            {
                bcEnvironments environments = new bcEnvironments();
                string uri = string.Format("{0}/environments/v1.0", formulier.Dynamics365ApiUrl);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.Method = "GET";

                request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }
                    using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        environments = JsonConvert.DeserializeObject<bcEnvironments>(sr.ReadToEnd());
                    }
                }


                // An environment is included if its type is "production" or its name matches a
                // configured name ignoring case. For example, "Sandbox" matches a setting of
                // "sandbox".
                foreach (var environment in environments.value.Where(x => x.type == "production" || environmentselection.Any(y => x.name.ToLower() == y.ToLower())))
                {
                    try
                    {
                        uri = string.Format("{0}/v2.0/{1}/{2}/api/v1.0/companies", formulier.Dynamics365ApiUrl, environment.aadTenantId, environment.name);
                        request = (HttpWebRequest)WebRequest.Create(uri);
                        request.Method = "GET";

                        request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
                        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                        {
                            if (response.StatusCode != HttpStatusCode.OK)
                            {
                                Logger.Write(response.StatusDescription);
                                throw new Exception(response.StatusDescription);
                            }
                            using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                            {
                                Companies companies = JsonConvert.DeserializeObject<Companies>(sr.ReadToEnd());
                                foreach (var company in companies.value)
                                {
                                    var administratieID = new MS_Dyn_365bc_Administratie();
                                    administratieID.TenantId = environment.aadTenantId;
                                    administratieID.Environment = environment.name;
                                    administratieID.CompanyId = company.id;
                                    // The display text combines company and environment names. For
                                    // example, company "Alpha" in environment "Sandbox" appears as
                                    // "Alpha (Sandbox)".
                                    administraties.Add(administratieID, string.Format("{0} ({1})", company.name, environment.name));
                                }
                            }
                        }
                    }
                    catch (Exception ex) { Logger.Write(ex); }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }
    }
}
