/*
 * Reads a ledger's trial balance from a web API for one period and returns it as a table of
 * accounts with debit or credit amounts. The settings form supplies the server URL and login. When
 * those settings change, the company list is fetched again into a dictionary that maps each id to
 * a display label. Inlezen maps the chosen label back to its id, sends an OData-filtered GET with
 * network credentials, and turns the JSON lines into table rows. Errors are logged, not rethrown,
 * so callers get an empty or partial result instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using BelvaRix;
using ValbeVel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;

namespace ObriZa
{
    public class LorreRio_Navision : PakketKoppelingBase
    {

        public override bool Beschikbaar
        {
            get
            {
                // The package counts as available only when the licence list contains the
                // WATONNAVIS type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.WATONNAVIS);
            }
        }

        private string AdministratieID
        {
            get
            {
                // Administratie holds a label such as "Shop (id)", so the id is found by matching
                // values; when no label matches, the result is null.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();//Alleen de ID retourneren
            }
        }
        private FrmMS_Dyn_Nav_BA formulier;
        public override Form Formulier
        {
            get
            {
                // The form is created lazily, and its handlers are attached once per instance;
                // after it is disposed, the field is nulled and the next call builds a new one.
                if (formulier == null)
                {
                    formulier = new FrmMS_Dyn_Nav_BA();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        void formulier_settingsChanged(object sender, EventArgs e)
        {
            // Kept here, because a form built again after a dispose has the stored server URL but
            // no credentials.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            // The list is refetched after the credentials are copied, and AdministratiesChanged is
            // raised only after the dictionary has been refilled, so listeners see the new labels.
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes Formulier build a fresh form instead of returning a
            // disposed one.
            formulier = null;
        }
        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Navision LorreRio";
            }
        }
        public override string PakketID
        {
            get
            {
                return "LorreRio_Navision";
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Key is the company id and value is its label; Administraties exposes only the labels,
        /// sorted alphabetically.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            System.Data.DataTable data = new System.Data.DataTable();
            data.Columns.AddRange(new System.Data.DataColumn[]{
                new System.Data.DataColumn("GrootboekNr", typeof(string)),
                new System.Data.DataColumn("Omschrijving", typeof(string)),
                new System.Data.DataColumn("Debet", typeof(string)),
                new System.Data.DataColumn("Credit", typeof(string)),
            });
            try
            {
                DateTime? datumVan = null, datumTot = null;
                // With fewer than 13 periods, a period is read as a month, and the range runs
                // cumulatively from 1 January to that month's last day; for example, period 2 ends
                // on the 29th in a leap year. A period outside 1 to 12 throws and ends in the
                // catch with an empty table.
                if (KlantRelatie.AantalPeriodes.Key < 13)//<13 perioden zijn maand periodes terwijl er geen fiscale jaren worden meegegeven
                {
                    datumVan = new DateTime(jaar, 1, 1);
                    datumTot = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
                }
                else
                {
                    // Otherwise both bounds are filled through the ref arguments.
                    SettingsDBKoppeling.BepaalDatumsVanuitPeriode(KlantRelatie, periode, jaar, ref datumVan, ref datumTot);
                }
                // Both ends of the dateFilter range are inclusive, and dates are sent as
                // yyyy-MM-dd.
                var url = "{0}/api/beta/companies({1})/trialBalance?$filter=dateFilter ge {2} and dateFilter le {3}";
                // The form is obtained through Formulier, which creates it when it was never
                // opened or has been disposed.
                url = string.Format(url, ((FrmMS_Dyn_Nav_BA)Formulier).ServerUrl, AdministratieID, datumVan.Value.ToString("yyyy-MM-dd"), datumTot.Value.ToString("yyyy-MM-dd"));
                var request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = "GET";
                // These credentials are the ones copied in formulier_settingsChanged.
                request.Credentials = new NetworkCredential(Username, Password);
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    // GetResponse already throws for error statuses, so this catches other non-200
                    // replies.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }
                    StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    var trialbalance = JsonConvert.DeserializeObject<TrialBalance>(sr.ReadToEnd());

                    foreach (var balanceline in trialbalance.value)
                    {
                        // Only Posting accounts carry balances to import; other account types are
                        // skipped.
                        if (balanceline.AccountType != "Posting") continue;

                        // The net balance sets the side: debit 150.00 and credit 40.25 give 109.75
                        // on debit with credit "0", the reverse puts 109.75 on credit, and a zero
                        // net gives "0" on both.
                        var amount = Math.Round(DataConverter.ConvertTextToAmount(balanceline.BalanceAtDateDebit) - DataConverter.ConvertTextToAmount(balanceline.BalanceAtDateCredit), 2);
                        var debet = amount > 0 ? amount.ToString() : "0";
                        var credit = amount > 0 ? "0" : Math.Abs(amount).ToString();
                        long val = 0;
                        // Numbers that do not parse as a long, or that parse to zero, are skipped,
                        // but the row keeps the original string.
                        long.TryParse(balanceline.Number, out val);
                        if (val == 0) continue;
                        data.Rows.Add(new object[]{
                            balanceline.Number,
                            balanceline.Display,
                            debet,
                            credit
                        });
                    }

                }
            }
            catch (Exception e)
            {
                // Rows added before the failure stay in the returned table.
                Logger.Write(e);
            }
            return data;
        }

        public override string Validate()
        {
            // No checks are made, so validation always passes.
            return "";
        }
        private void GetAdministraties()
        {
            // The old list is cleared first so a failed fetch never leaves stale companies behind.
            administraties.Clear();
            try
            {
                var url = string.Format("{0}/api/beta/companies()", formulier.ServerUrl);
                var request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = "GET";
                // These values are read from the form directly, so the call works before Username
                // and Password are set.
                request.Credentials = new NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        throw new Exception(response.StatusDescription);
                    }
                    StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    var data = JsonConvert.DeserializeObject<Companies>(sr.ReadToEnd());
                    foreach (var company in data.value)
                    {
                        var displayname = company.DisplayName;
                        // If DisplayName is empty, Name is used, so the label reads like "Name
                        // (id)".
                        if (string.IsNullOrEmpty(displayname)) displayname = company.Name;
                        administraties.Add(company.Id, string.Format("{0} ({1})", displayname, company.Id));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(e);
                // A duplicate id makes Add throw; clearing here removes any partial list.
                administraties.Clear();
            }
        }

        #region JSON RETRUN CLASSES        

        /// <summary>
        /// These mirror the JSON responses, and value holds the returned array.
        /// </summary>
        public class Companies
        {
            public string odatacontext { get; set; }
            public Company[] value { get; set; }
        }

        public class Company
        {
            public string Id { get; set; }
            public string SystemVersion { get; set; }
            public string Name { get; set; }
            public string DisplayName { get; set; }
            public string BusinessProfileId { get; set; }
        }

        public class TrialBalance
        {
            public string odatacontext { get; set; }
            public TrialBalanceLine[] value { get; set; }
        }

        /// <summary>
        /// Amounts arrive as text and are converted with DataConverter in Inlezen.
        /// </summary>
        public class TrialBalanceLine
        {
            public string Odataetag { get; set; }
            public string Number { get; set; }
            public string AccountId { get; set; }
            public string AccountType { get; set; }
            public string Display { get; set; }
            public string TotalDebit { get; set; }
            public string TotalCredit { get; set; }
            public string BalanceAtDateDebit { get; set; }
            public string BalanceAtDateCredit { get; set; }
            public string DateFilter { get; set; }
        }
        #endregion
    }
}
