/*
 * Reads ledger balances from a Bjorn Lunden web API into a four-column DataTable, using the API
 * URL, user key and access token held by the settings form. When the form reports changed
 * settings, the class reloads its administration list from the client endpoint and notifies
 * listeners. VoorbereidenInlezen loads the chart of accounts into a shared list. Inlezen then
 * fetches balances as of a period end date and uses that list to attach account names, so the
 * preparation call must come first.
 */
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
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Bjorn Lunden
    /// </summary>
    public class BjornLunden : PakketKoppelingBase
    {
        /// <summary>
        /// Created lazily by Formulier and reset to null when disposed. VoorbereidenInlezen,
        /// Inlezen and GetAdministraties all read it, so Formulier must have been fetched before
        /// any of them runs.
        /// </summary>
        private FrmBjornLunden formulier;
        private string administratie;
        /// <summary>
        /// One entry of the common/client response. GetAdministraties matches its publicKey against
        /// the configured user key and keeps only its name.
        /// </summary>
        public class Client
        {
            public string name { get; set; }
            public string publicKey { get; set; }
            public object externalCustomerId { get; set; }
            public string email { get; set; }
            public Scope[] scopes { get; set; }
        }

        public class Scope
        {
            public string serviceName { get; set; }
            public string[] accessTypes { get; set; }
        }
        /// <summary>
        /// One chart-of-accounts entry. Inlezen uses only id, which it matches to Balance.number,
        /// and name.
        /// </summary>
        public class Account
        {
            public int entityId { get; set; }
            public string id { get; set; }
            public string name { get; set; }
            public bool? declareAmount { get; set; }
            public string unit { get; set; }
            public string vatCode { get; set; }
            public string comment { get; set; }
            public bool closed { get; set; }
            public string sruCode { get; set; }
            public string sruCode2 { get; set; }
            public string sruCodeCredit { get; set; }
            public string costCenterId { get; set; }
            public string costBearerId { get; set; }
            public string projectId { get; set; }
            public int? debit { get; set; }
            public int? credit { get; set; }
            public string type { get; set; }
        }

        /// <summary>
        /// One entry of the balancePerAccount response. The balance is signed, and Inlezen puts
        /// positive values in Debet and negative ones in Credit.
        /// </summary>
        public class Balance
        {
            public decimal balance { get; set; }
            public string number { get; set; }
        }


        /// <summary>
        /// Inlezen searches this list without a null check, so VoorbereidenInlezen must have filled
        /// it first.
        /// </summary>
        private List<Account> Accounts = null;
        /// <summary>
        /// Maps the user key to the client name. It holds at most one entry, because
        /// GetAdministraties clears it and then adds only the matching client.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>Get the Form used for settings and login</summary>
        public override Form Formulier
        {
            get
            {
                // Event handlers are attached once per form instance. After a dispose, the next
                // call builds a new form and subscribes again.
                if (formulier == null)
                {
                    formulier = new FrmBjornLunden();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate in this class returns null, so the reload branch is the one taken.
            string oFout = Validate();
            if (!string.IsNullOrEmpty(oFout))
            {
                MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, oFout), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The list is reloaded before listeners are notified, so anything that reads
                // Administraties in response sees the new names.
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// De administratie naam
        /// </summary>
        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        /// <summary>
        /// Is the FinancePackage available in our Lanlerix license when reading the financial data
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // Available when the license contains either the Bjorn Lunden type or the
                // all-packages type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBBJLUNDEN
                    || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Login (OAuth) is required
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Retrieve the Administraties from API
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Exposes only the client names, sorted alphabetically; the user-key keys stay
                // internal.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// Get the name of the FinancePackage to read
        /// </summary>
        public override string FinancieelPakket { get { return "Bjorn Lunden"; } }

        /// <summary>
        /// ID to get the data in the correct language
        /// </summary>
        public override string PakketID { get { return "BjornLunden_db"; } }

        /// <summary>
        /// Prepares the account data needed to extract the proper data from the API
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            // Get all accounts
            string url = string.Format("{0}/account", formulier.ApiUrl);
            // GetResponse throws a WebException for error status codes, so a failed call
            // propagates to the caller and leaves Accounts unchanged.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/json";
            request.Headers.Add("User-Key", formulier.UserKey);
            request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    // Replaces the whole list with the deserialized JSON array.
                    Accounts = JsonConvert.DeserializeObject<List<Account>>(reader.ReadToEnd());
                }
            }

        }

        /// <summary>
        /// Extract the financial data from the API
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Debet and Credit are stored as strings, each holding a non-negative amount.
            DataTable balanstabel = new DataTable();
            balanstabel.Columns.AddRange(
                new[] {
                    new DataColumn("GrootboekNr",typeof(string)),
                    new DataColumn("Omschrijving",typeof(string)),
                    new DataColumn("Debet",typeof(string)),
                    new DataColumn("Credit",typeof(string)),
                }
            );

            // Builds the last day of the period as yyyy-MM-dd. Periode 2 ends in -02-28, or -02-29
            // in a leap year. A periode outside 1 to 12 makes DaysInMonth throw.
            string indate = $"{jaar}-{periode:00}-{DateTime.DaysInMonth(jaar, periode):00}";
            // Requests balances for account numbers 0000 through 9999 as of the date built above.
            string url = string.Format("{0}/account/balancePerAccount/0000-9999/{1}", formulier.ApiUrl, indate);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/json";
            request.Headers.Add("User-Key", formulier.UserKey);
            request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    var BalanceList = JsonConvert.DeserializeObject<List<Balance>>(reader.ReadToEnd());
                    foreach (Balance balance in BalanceList)
                    {
                        string num = balance.number;
                        // Linear search per balance. When no account matches, the row is still
                        // written, with an empty name.
                        Account ai = Accounts.FirstOrDefault(x => x.id == balance.number);
                        string naam = ai == null ? "" : ai.name;
                        // Rounds before the zero test using the default to-even rounding. For
                        // example, 0.004 and 0.005 both become 0.00 and are skipped.
                        decimal Saldo = Math.Round(balance.balance, 2);
                        // For example, 150.25 gives Debet "150.25" and Credit "0", while -80.10
                        // gives Debet "0" and Credit "80.10". ToString follows the current
                        // culture, so the decimal separator may be a comma.
                        string debet = Saldo > 0 ? Saldo.ToString() : "0";
                        string credit = Saldo > 0 ? "0" : Math.Abs(Saldo).ToString();
                        // Accounts with a zero rounded balance produce no row.
                        if (Saldo != 0)
                        {
                            balanstabel.Rows.Add(num, naam, debet, credit);
                        }
                    }
                }
            }
            return balanstabel;

        }

        /// <summary>
        /// No Validate used due to the preparingInlezen
        /// </summary>
        public override string Validate()
        {

            return null;
        }

        private void GetAdministraties()
        {
            // The dictionary is cleared first, so a failed token step or request leaves the list
            // empty when AdministratiesChanged fires.
            administraties.Clear();

            // Get accesstoken if necessary
            if (formulier.Bepaal_AccessToken())
            {
                // Get all administraties we have access to
                try
                {
                    // Unlike the balance calls, this request sends only the bearer token and no
                    // User-Key header.
                    string url = $"{formulier.ApiUrl}/common/client";
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.ContentType = "application/json";
                    request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                            var clientList = JsonConvert.DeserializeObject<List<Client>>(reader.ReadToEnd());
                            // Takes the first client whose publicKey equals the user key. That key
                            // then becomes the dictionary key.
                            Client client = clientList.FirstOrDefault(x => x.publicKey == formulier.UserKey);
                            if (client != null)
                                administraties.Add(formulier.UserKey, client.name);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed here, so the settings handler still goes on
                    // to notify listeners.
                    Logger.Write(ex);
                }
            }


        }
    }
}
