/*
 * Connects the program to the Informer web API using an API key and security code taken from the
 * settings form. A settings change rebuilds the administration list and raises
 * AdministratiesChanged. On request, the code downloads a column balance and turns it into a
 * five-column trial-balance table. The settings form is created lazily through Formulier. It
 * supplies the credentials that every request sends as Securitycode and Apikey headers, so it must
 * exist before Inlezen, Validate or GetAdministraties run. The connection is available only with
 * the Informer or all-in license type.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.InformerServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net;
using System.IO;
using System.Text;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class Informer : PakketKoppelingBase
    {
        /// <summary>
        /// Held only while the form is alive; the Disposed handler sets it to null so the next
        /// Formulier call builds and wires a fresh form.
        /// </summary>
        private ObriZa.Forms.FrmInformer formulier;

        /// <summary>
        /// Reverse lookup: returns the key whose display name equals the selected Administratie, or
        /// null when no entry matches.
        /// </summary>
        protected string AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return Licentie.Any(t => t == LicentieType.DBINFORMER || t == LicentieType.DBALLES);
            }
        }

        public override Form Formulier
        {
            get
            {
                // Built on first use; subscribing at creation means every new instance reports
                // both settings changes and its own disposal back to this class.
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmInformer();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, System.EventArgs e)
        {
            // Without both credentials no request can be made, so the list is emptied rather than
            // left holding names from earlier settings.
            if (string.IsNullOrEmpty(formulier.APISleutel) || string.IsNullOrEmpty(formulier.Beveiligingscode))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                try
                {
                    GetAdministraties();
                }
                catch (WebException ex)
                {
                    // A refused key or code, or no network, leaves the list empty; the error is logged.
                    Logger.Write(ex);
                }
            }
            // Raised on every path, including after a logged failure, so listeners always reload
            // the list as it now stands, even when it is empty.
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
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
        /// Maps an administration key to its display name; Administraties exposes only the names.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override List<string> Administraties
        {
            get
            {
                return administraties.Select(admin => admin.Value).ToList();
            }
        }
        public override string FinancieelPakket
        {
            get
            {
                return "Informer";
            }
        }
        public override string PakketID
        {
            get
            {
                return "Informer_db";
            }
        }
        public override bool RGS_Beschikbaar
        {
            get
            {
                return true;
            }
        }




        // Returns a table 'input'
        public override DataTable Inlezen(int periode, int jaar)
        {

            DataTable dtSource = new DataTable();
            dtSource.Columns.AddRange(new[] {
                            new DataColumn("GrootboekNr",typeof(string)),
                            new DataColumn("Omschrijving",typeof(string)),
                            new DataColumn("Debet",typeof(string)),
                            new DataColumn("Credit",typeof(string)),
                            new DataColumn("RGSCode",typeof(string)) });
            try
            {
                // Asks for the cumulative balance from period 0 up to the requested period over
                // the whole ledger number range; for example, periode 6 gives
                // period_from=0&period_to=6.
                string url = SettingsDBKoppeling.InformerURL + "reports/column-balance/" +
                    $"?" + $"year={jaar}&" + $"period_from=0&" + $"period_to={periode}" +
                    $"&ledger_number_from=0&ledger_number_to=9999999999";

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Headers.Add("Securitycode", formulier.Beveiligingscode);
                request.Headers.Add("Apikey", formulier.APISleutel);
                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    // With any other status the method returns the table with its columns but no
                    // rows; exceptions from the request are rethrown to the caller unchanged.
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {
                        Stream stream = httpResponse.GetResponseStream();
                        using (var reader = new StreamReader(stream, Encoding.UTF8))
                        {
                            string text = reader.ReadToEnd();

                            var res = JsonConvert.DeserializeObject<RootColumnBalance>(text);
                            foreach (var pairColumBalance in res.Column_Balance)
                            {
                                // Ledger entries without results for the requested year are
                                // skipped.
                                if (!pairColumBalance.Value.Results.ContainsKey(jaar.ToString()))
                                    continue;
                                var resultatenPeriode = pairColumBalance.Value.Results[jaar.ToString()];

                                // Nets debit against credit, rounds to two decimals and fills only
                                // one side. Debit 1500.456 with credit 200 gives Debet "1300.46"
                                // and Credit "0". Debit 50 with credit 100 gives "0" and "50". A
                                // zero balance gives "0" in both. The text follows the current
                                // culture's number format.
                                var debiet = Math.Round(resultatenPeriode.Saldi_Balance_Debet - resultatenPeriode.Saldi_Balance_Credit, 2);
                                String strDebiet = debiet > 0 ? debiet.ToString() : "0";
                                String strCredit = debiet > 0 ? "0" :  Math.Abs(debiet).ToString(); 
                                // Values must follow the order of the five columns declared above.
                                dtSource.Rows.Add(new[] { pairColumBalance.Value.Data.Number, pairColumBalance.Value.Data.Description, strDebiet, strCredit, pairColumBalance.Value.Data.Rgs_Code });

                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            return dtSource;
        }

    
        /// <summary>
        /// Validaties
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            // Returns an error key when either credential is empty and null when validation
            // passes.
            if (string.IsNullOrEmpty(formulier.APISleutel) || string.IsNullOrEmpty(formulier.Beveiligingscode))
            {
                return "SLeutelEnCodeVerplicht";
            }

            return null;
        }

        private void GetAdministraties()
        {
            // Replaced before the request is sent, so a failed request leaves the list empty.
            administraties = new Dictionary<string, string>();
            string url = SettingsDBKoppeling.InformerURL + "administration";
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Headers.Add("Securitycode", formulier.Beveiligingscode);
            request.Headers.Add("Apikey", formulier.APISleutel);
            using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
            {
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    Stream stream = httpResponse.GetResponseStream();
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        string text = reader.ReadToEnd();

                        var res = JsonConvert.DeserializeObject<RootAdministration>(text);
                        // The endpoint yields a single administration, so on success the list
                        // holds exactly one entry, the company name.
                        administraties.Add("", res.Administration.Company_Name);
                    }
                }
            }
        }
    }
}
