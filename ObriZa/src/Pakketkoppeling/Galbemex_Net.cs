/*
 * Connects the program to Galbemex.Net through a lazily created settings form, which holds the
 * access token and context id and performs the paged web requests. When the form reports changed
 * settings, the administration list is rebuilt from the user's contexts and their branches, each
 * keyed as "context/branch", and listeners are notified. Inlezen turns the chosen display name
 * back into that key, points the form at its context and collects ledger balances page by page
 * into a four-column debit/credit table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ValbeVel;
using System.IO;
using Newtonsoft.Json;
using ObriZa.Galbemex_Net.Models;

namespace ObriZa.Pakketkoppeling
{
    public class Galbemex_Net : PakketKoppelingBase
    {
        /// <summary>
        /// Created on first read of Formulier and reset to null when the form is disposed, so a
        /// closed form is rebuilt on the next access.
        /// </summary>
        private ObriZa.Forms.FrmGalbemex_Net formulier = null;
        
        /// <summary>
        /// Maps "contextId/branchNumber" keys to display names of the form "Context - Branch
        /// (contextId/branchNumber)"; Inlezen relies on each display name leading back to its key.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override bool Beschikbaar
        {
            get
            {
                // Available with either the Galbemex.Net licence or the all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBVISMANET || t == SettingsDBKoppeling.LicentieType.DBALLES);                
            }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override System.Windows.Forms.Form Formulier 
        { 
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmGalbemex_Net();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Rebuilds the dictionary before AdministratiesChanged so listeners that read
        /// Administraties get the new list.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override List<string> Administraties
        {
            // Sorted by display name, so the order follows context name, then branch name.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Galbemex.Net"; }
        }

        public override string PakketID
        {
            get { return "Galbemex_Net"; }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            

            DataTable tbl = new DataTable();
            tbl.Columns.AddRange(new DataColumn[] 
                                     { 
                                        new DataColumn("GrootboekNr", typeof(string)), 
                                        new DataColumn("Omschrijving", typeof(string)), 
                                        new DataColumn("Debet", typeof(string)), 
                                        new DataColumn("Credit", typeof(string)) 
                                     });      
      
            // Builds the period id as year plus two-digit period, e.g. jaar 2024 and periode 3
            // give "202403".
            string sPeriod = jaar.ToString() + periode.ToString("00");

            // Looks the key up by display value; the part before '/' is the context id and the
            // part after it is the branch number.
            var contextBranch = administraties.FirstOrDefault(x => x.Value == Administratie).Key;
            var CB = contextBranch.Split('/');
            string context = CB[0];
            string branch = CB[1];            
            ((Forms.FrmGalbemex_Net)Formulier).CONTEXTID = context;
            // Page numbers start at 1 because it is incremented before the first request.
            int pageNr = 0;

            while (true) //Must use a while loop here to do pagination till all records are selected.
            {
                pageNr += 1;
                string requestPath = "/v2/generalLedgerBalance";
                string queryString = string.Format("periodId={0}&branch={1}&balanceType=Actual&toggleBalanceSigns=true",
                    sPeriod,
                    branch);                                          
                
                // The form is obtained through Formulier, which recreates it when it has been closed.
                List<GeneralLedgerBalance> glBalances = ((Forms.FrmGalbemex_Net)Formulier).Inlezen<GeneralLedgerBalance>(requestPath, queryString, pageNr);

                if (glBalances.Count == 0) break; //if no records where selected, exit the while loop.

                foreach (GeneralLedgerBalance glBalance in glBalances)
                {
                    // A positive year-to-date balance goes to Debet, anything else to Credit as
                    // its absolute value, e.g. -150.25 gives Debet 0 and Credit 150.25, and 0
                    // gives 0 in both.
                    tbl.Rows.Add(new object[] 
                                     {
                                         glBalance.Account.Number,
                                         glBalance.Account.Description,
                                         (glBalance.YearToDateBalance > 0 ? glBalance.YearToDateBalance : 0), //Debet
                                         (glBalance.YearToDateBalance > 0 ? 0 : Math.Abs(glBalance.YearToDateBalance)) //Credit
                                     });
                }                
            }

            return tbl;
        }

        /// <summary>
        /// No checks are made, so a settings change never stops before the administrations are
        /// reloaded.
        /// </summary>
        public override string Validate()
        {
            return null;
        }

        /// <summary>
        /// Uses the form field directly, so the form must already exist; this runs from the form's
        /// own settings-changed event. The dictionary is replaced first, so a failed token check
        /// leaves an empty list.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();

            if (formulier.ControleerAccessToken())
            {
                string requestUrl = string.Format("{0}/usercontexts", formulier.CONTEXTURI);
                
                HttpWebRequest request = (HttpWebRequest) WebRequest.Create(requestUrl);
                request.Method = "GET";
                request.Accept = "application/json";
                // The header value is the token type and the access token joined by a space.
                request.Headers.Add("Authorization", formulier.TokenType + " " + formulier.AccessToken);

                List<UserContext> contexts = new List<UserContext>();
                using (WebResponse response = request.GetResponse())
                {
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    string json = sr.ReadToEnd();

                    contexts = JsonConvert.DeserializeObject<List<UserContext>>(json);
                }

                foreach (var context in contexts)
                {
                    // Inlezen on the form reads CONTEXTID, so it is switched to each context
                    // before its branches are requested; afterwards it holds the last context, and
                    // Inlezen sets it again before reading balances.
                    formulier.CONTEXTID = context.Id;

                    // Branches are fetched with page number 0, unlike the ledger balances, which
                    // are paged from 1.
                    List<Branch> branches = formulier.Inlezen<Branch>("/v1/branch", "", 0);
                    foreach (var branch in branches)
                    {
                        var key = string.Format("{0}/{1}", context.Id, branch.Number);
                        var naam = string.Format("{0} - {1}", context.Name, branch.Name);

                        // A key already present is skipped, so the first name found for a
                        // context/branch pair is kept.
                        if (!administraties.ContainsKey(key)) administraties.Add(key, string.Format("{0} ({1})", naam, key));
                    }
                }
            }
        }
    }
}
