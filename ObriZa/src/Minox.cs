/*
 * Connects the program to the Minox web API using a bearer access token from the settings form. A
 * settings change validates the token against the inspect endpoint and collects the
 * administrations of every linked tenant under keys of the form tenant/administration. It then
 * raises AdministratiesChanged. Before reading, VoorbereidenInlezen loads the chosen
 * administration's ledger accounts. Inlezen uses those accounts to attach RGS reference codes
 * while it turns a downloaded column-balance spreadsheet into a five-column trial-balance table.
 * The nested classes are the JSON shapes that the responses are deserialized into.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.ExcelHelpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using static ObriZa.SettingsDBKoppeling;
using ObriZa.Forms;
using Convert = System.Convert;

namespace ObriZa
{
    public class Minox : PakketKoppelingBase
    {

        /// <summary>
        /// Held only while the form is alive; the Disposed handler clears it so the next Formulier
        /// call creates and wires a new form.
        /// </summary>
        protected FrmMinox formulier;

        /// <summary>
        /// Returns the tenant/administration key whose display text equals the selected
        /// Administratie; ReadLedger and Inlezen split this key into its two parts.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        // Overrides
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMinox();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// No exception is caught here, so a failing inspect request reaches whoever raised the
        /// settings change, and AdministratiesChanged is then not raised.
        /// </summary>
        protected void formulier_OnSettingsChanged(object sender, System.EventArgs e)
        {                 
            GetAdministraties();
            AdministratiesChanged();
        }

        protected void formulier_Disposed(object sender, System.EventArgs e)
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
        /// Request body for the inspect endpoint; it serializes to a JSON object with a single
        /// token property.
        /// </summary>
        public class MinoxToken
        {
            public String token { get; set; }
        }

        /// <summary>
        /// Inspect response; of its members only Linked_Tenants is read, to decide which tenants to
        /// query for administrations.
        /// </summary>
        public class MinoxTenants
        {
            public bool Active { get; set; }
            public string Name { get; set; }
            public int Tenant_Id { get; set; }
            public bool Is_Trial { get; set; }
            public string Client_Id { get; set; }
            public String[] Scopes { get; set; }
            public MinoxTenant[] Linked_Tenants { get; set; }
        }

        public class MinoxTenant
        {
            public string Tenant_Id { get; set; }
            public string Name { get; set; }

        }

        /// <summary>
        /// Wrapper around the Collection array returned by the tenant administration endpoint.
        /// </summary>
        public class MinoxAdministrations
        {
            public MinoxAdministration[] Collection { get; set; }
        }

        public class MinoxAdministration
        {
            public string Id { get; set; }
            public string Name { get; set; }

        }

        public class MinoxLedger
        {
            public MinoxLedgerAccount[] Collection { get; set; }
        }

        /// <summary>
        /// Id is compared with the ledger number text from the spreadsheet's first column to find
        /// an account's RGS code.
        /// </summary>
        public class MinoxLedgerAccount
        {
            public string Id { get; set; }
            public string Description { get; set; }
            public MinoxRgs Rgs { get; set; }
        }

        public class MinoxRgs
        {
            public MinoxRgsCode[] Codes { get; set; }
        }

        /// <summary>
        /// Only the first code of an account is used when filling the RGSCode column.
        /// </summary>
        public class MinoxRgsCode
        {
            public string Reference_Code { get; set; }
        }

        /// <summary>
        /// Filled by ReadLedger and read by Inlezen; it stays null until ReadLedger has succeeded,
        /// so Inlezen must run after VoorbereidenInlezen.
        /// </summary>
        private MinoxLedger Ledger = null;
        /// <summary>
        /// Key is tenant/administration and value is "Name (key)"; for example, tenant 12 with
        /// administration 7 named Shop gives key "12/7" and value "Shop (12/7)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override List<string> Administraties
        {
            get
            {
                // Sorted by display text, which begins with the administration name.
                return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();
            }
        }
        public override string FinancieelPakket
        {
            get
            {
                return "Minox";
            }
        }
        public override string PakketID
        {
            get
            {
                return "minox_db";
            }
        }
        public override bool RGS_Beschikbaar
        {
            get
            {
                return true;
            }
        }
        public override bool Beschikbaar
        {
            get
            {
                return Licentie.Any(t => t == LicentieType.DBMINOX || t == LicentieType.DBALLES);
            }
        }
        /// <summary>
        /// Loads the ledger accounts so Inlezen can look up RGS codes row by row.
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            ReadLedger();
        }

        public void ReadLedger()
        {
            string bookId = "";
            string tenantId = "";

            // Splits the key at its slash: "12/7" gives tenant "12" and book "7".
            tenantId = AdministratieID.Split('/').First();

            bookId = AdministratieID.Split('/').Last();

            // Requests the accounts with their saved RGS mappings, covering five fiscal years.
            String url = String.Format("{0}/api/1/tenant/{1}/administration/{2}/ledger_account?number_of_fiscal_years=5&rgs_mapping_level=saved&rgs_based_on=minox_balance",
              formulier.UrlMinox, tenantId, bookId);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);

            using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
            {
                // Ledger is replaced only on an OK response.
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader responseStreamReader = new StreamReader(httpResponse.GetResponseStream());
                    String responseText = responseStreamReader.ReadToEnd();
                    MinoxLedger ledger = JsonConvert.DeserializeObject<MinoxLedger>(responseText);
                    this.Ledger = ledger;
                }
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

                string bookId = "";
                string tenantId = "";
                tenantId = AdministratieID.Split('/').First();
                bookId = AdministratieID.Split('/').Last();

                // Requests the column balance for year jaar from period 0 through periode, ledgers
                // 0 to 9999, rounded to two decimals, as an Excel workbook.
                string url = String.Format("{0}/api/1/tenant/{1}/administration/{2}/report/columnbalance/{3}?start_period=0&end_period={4}&start_ledger=0&end_ledger=9999&compress=false&decimals=2",
                  formulier.UrlMinox, tenantId, bookId, jaar, periode);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Accept = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                request.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);

                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {

                        // Copied into memory and rewound so the Excel reader gets a seekable
                        // stream that starts at position zero.
                        using (var stream = new MemoryStream())
                        {
                            httpResponse.GetResponseStream().CopyTo(stream);
                            stream.Position = 0;
                            var importer = ExcelHelper.ReadExcelFile(stream);
                            if (importer != null)
                            {
                                // Only the first sheet is read; a missing workbook or sheet yields
                                // a table with no rows.
                                var sheet = importer.Sheets.FirstOrDefault();
                                if (sheet != null)
                                {
                                    foreach (ExcelSheetRow row in sheet.Rows)
                                    {
                                        var x = new
                                        {
                                            GrootboekNr = ExcelHelper.GetCelString(row, 1),
                                        };
                                        // Any row whose first cell does not parse to a non-zero
                                        // integer is skipped.
                                        int y = 0;
                                        int.TryParse(x.GrootboekNr, out y);

                                        if (y == 0)
                                            continue;
                                        // Rows with any text in the second cell are also skipped;
                                        // only rows with that cell empty become accounts.
                                        string type = ExcelHelper.GetCelString(row, 2);
                                        if (!string.IsNullOrEmpty(type))
                                            continue;

                                        string omschrijving = ExcelHelper.GetCelString(row, 3);
                                        // Computes the balance as column 7 minus 8 plus 9 minus
                                        // 10, treating empty cells as 0. Cells 100, 30, 20 and 10
                                        // give 80, so Debet is "80" and Credit "0". A result of
                                        // -45 gives Debet "0" and Credit "45".
                                        decimal balans = ExcelHelper.GetCelDecimal(row, 7, 2) ?? 0;
                                        balans = balans - (ExcelHelper.GetCelDecimal(row, 8, 2) ?? 0);
                                        balans = balans + (ExcelHelper.GetCelDecimal(row, 9, 2) ?? 0);
                                        balans = balans - (ExcelHelper.GetCelDecimal(row, 10, 2) ?? 0);

                                        String rgsCode = "";
                                        String debet = "";
                                        String credit = "";
                                        // Matches the account by exact string equality of Id with
                                        // the first-cell text; with no match or no codes, RGSCode
                                        // stays empty.
                                        MinoxLedgerAccount ledger = Ledger.Collection.FirstOrDefault(account => account.Id == x.GrootboekNr);
                                        if (ledger != null && ledger.Rgs != null && ledger.Rgs.Codes != null && ledger.Rgs.Codes.Count() != 0)
                                        {
                                            rgsCode = ledger.Rgs.Codes.First().Reference_Code;
                                        }

                                        debet = balans > 0 ? balans.ToString() : "0";
                                        credit = balans > 0 ? "0" : Math.Abs(balans).ToString();
                                        dtSource.Rows.Add(new[] { x.GrootboekNr, omschrijving, debet, credit, rgsCode });
                                    }
                                }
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
            // Always returns null, so validation always passes.
            return null;
        }

        private void GetAdministraties()
        {
            // Cleared first so a missing token or a failed request leaves no entries from earlier
            // settings.
            administraties.Clear();

            // Without an access token nothing is requested and the list stays empty.
            if (string.IsNullOrEmpty(formulier.AccessToken))
                return;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(formulier.UrlMinox + "/api/1/inspect");
            request.Method = "POST";
            request.Accept = "application/json";
            request.ContentType = "application/json";
            // Sends client id and secret as HTTP Basic credentials, base64 of "id:secret", while
            // the token itself travels in the body.
            var auth = Encoding.UTF8.GetBytes(formulier.ClientId + ":" + formulier.Secret);
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(auth));
            MinoxToken minoxToken = new MinoxToken();
            minoxToken.token = formulier.AccessToken;
            String json = JsonConvert.SerializeObject(minoxToken);

            byte[] byteArray = new UTF8Encoding().GetBytes(json);

            // The body must be written and the stream closed before GetResponse sends the request.
            Stream postStream = request.GetRequestStream();
            postStream.Write(byteArray, 0, byteArray.Length);
            postStream.Close();
            MinoxTenants tenants = null;
            using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
            {
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    StreamReader responseStreamReader = new StreamReader(httpResponse.GetResponseStream());
                    String responseText = responseStreamReader.ReadToEnd();
                    tenants = JsonConvert.DeserializeObject<MinoxTenants>(responseText);
                }
            }
            // When the inspect call gave no tenants, nothing is listed.
            if (tenants != null && tenants.Linked_Tenants != null)
            {
                foreach (MinoxTenant tenant in tenants.Linked_Tenants)
                {
                    // A failure for one tenant is swallowed so the others still load; an exception
                    // partway through, such as a duplicate key in Add, drops that tenant's
                    // remaining administrations.
                    try
                    {
                        String url = String.Format("{0}/api/1/tenant/{1}/administration", formulier.UrlMinox, tenant.Tenant_Id);
                        request = (HttpWebRequest)WebRequest.Create(url);
                        request.Method = "GET";
                        request.Accept = "application/json";
                        request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
                        using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                        {
                            if (httpResponse.StatusCode == HttpStatusCode.OK)
                            {
                                StreamReader responseStreamReader = new StreamReader(httpResponse.GetResponseStream());
                                String responseText = responseStreamReader.ReadToEnd();
                                MinoxAdministrations administrations = JsonConvert.DeserializeObject<MinoxAdministrations>(responseText);
                                foreach (MinoxAdministration admin in administrations.Collection)
                                {
                                    // The key combines tenant and administration ids so the later
                                    // split at the slash can recover both for the report URLs.
                                    string key = tenant.Tenant_Id + "/" + admin.Id;
                                    administraties.Add(key, string.Format("{0} ({1})", admin.Name, key));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
