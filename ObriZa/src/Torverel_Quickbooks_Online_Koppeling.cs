/*
 * Fetches a trial balance from the QuickBooks Online REST API with a bearer access token held by
 * the settings form, and returns it as a four-column ledger table. The Formulier getter creates
 * the form once. A settings change checks the token, then fetches the company info for the form's
 * RealmId and adds it to the administrations dictionary, and then notifies listeners. Inlezen
 * builds a dated report URL, sends it through the configured proxy, deserializes the JSON into
 * TableResponse and copies each complete row into the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.UI;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using ObriZa.Forms;
using ObriZa.Quickbooks_Online;
using BelvaRix;

namespace ObriZa
{
    /// <summary>Voor de koppeling aan Quickbooks Online met OAuth authenticatie</summary>
    public class Torverel_Quickbooks_Online_Koppeling : PakketKoppelingBase
    {
        #region Propertes

        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmQuickbooksOnline_OAuth formulier;
        /// <summary>
        /// Reverse lookup from the selected display name to the realm key. It returns null when no
        /// entry has that name. If two entries share a name, the first one found is used.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return administraties
                    .Where(admin => admin.Value.Equals(Administratie))
                    .Select(admin => admin.Key)
                    .FirstOrDefault();
            }
        }

        /// <summary>Formulier met instellingen pakketkoppeling</summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // Created once. The Disposed handler resets the field, so a later access builds
                // and subscribes a new form.
                if (formulier == null)
                {
                    formulier = new FrmQuickbooksOnline_OAuth();

                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // check accesstoken nog goed is
            // anders voorstel om te verversen
            // pas dan administraties refreshen
            formulier.ControleerAccessToken();
            // Runs after the token check so that the company lookup uses the token as it stands
            // after that check.
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <inheritdoc />
        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <inheritdoc />
        public override List<string> Administraties
        {
            get
            {
                // Only the company names are exposed, sorted. The realm ids stay internal as keys.
                var result = administraties
                    .OrderBy(admin => admin.Value)
                    .Select(admin => admin.Value)
                    .ToList();

                return result;
            }
        }

        /// <inheritdoc />
        public override string FinancieelPakket
        {
            get
            {
                return "Quickbooks Online";
            }
        }

        /// <inheritdoc />
        public override string PakketID
        {
            get
            {
                return "Quickbooks_Online";
            }
        }

        /// <inheritdoc />
        public override bool Beschikbaar
        {
            get
            {
                // Available only when the licence list contains this package's specific licence
                // type. The all-packages type is not accepted here.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.TORVERELQBO);
            }
        }

        /// <inheritdoc />
        public override DataTable Inlezen(int periode, int jaar)
        {
            // StartPeriode plus one is used as a month number, so StartPeriode must be between 0
            // and 11 or the DateTime constructor throws.
            int startPeriode = KlantRelatie.StartPeriode + 1;
            DateTime startDatePrevious = new DateTime(jaar, startPeriode, 1);
            DateTime startDate = new DateTime(jaar, startPeriode, 1);
            // The report runs from the first day of the start month to the day before the month
            // that lies periode months later. With StartPeriode 0 and periode 3, that covers
            // months 1 to 3 of jaar. With periode 0, end_date falls one day before start_date.
            startDate = startDate.AddMonths(periode);
            var endDate = startDate.AddDays(-1);

            // Build the query to requested TrialBalance
            var queryUrlBase = string.Format("{0}/company/{1}/reports/TrialBalance", formulier.QuickbooksApi, formulier.RealmId);

            var allParams = new Dictionary<string, string>
            {
                {
                    "start_date", startDatePrevious.ToString("yyyy-MM-dd")
                },
                {
                    "end_date", endDate.ToString("yyyy-MM-dd")
                }
            };

            // Dates are formatted with a fixed yyyy-MM-dd pattern, so the current culture does not
            // change the URL.
            var queryString = BuildQueryString(allParams);
            var requestUrl = string.Format("{0}?{1}", queryUrlBase, queryString);

            var request = (HttpWebRequest)WebRequest.Create(requestUrl);
            request.Method = "GET";
            request.Accept = "application/json";
            request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
            var proxyData = ProxyData.Instance;

            // A proxy is set only when the shared proxy settings ask for one. Otherwise the
            // request uses the default.
            if (proxyData.UseProxy)
            {
                request.Proxy = proxyData.Proxy;
            }

            TableResponse rows = null;

            try
            {
                using (System.Net.HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        // A non-OK status is logged and then thrown into the catch below, which
                        // rethrows it.
                        throw new Exception(response.StatusDescription);
                    }

                    System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                    byte[] data = System.Text.Encoding.UTF8.GetBytes(sr.ReadToEnd());
                    string json = System.Text.Encoding.UTF8.GetString(data);
                    // The whole response body is read as UTF-8 before deserializing. A JSON error
                    // goes to the catch below like any network error.
                    rows = JsonConvert.DeserializeObject<TableResponse>(json);
                }
            }
            catch (Exception ex)
            {
                // Every request or parse failure is logged and rethrown, so no empty table is
                // returned as if it were valid.
                Logger.Write(ex);
                throw;
            }

            var resultaat = new DataTable();

            resultaat.Columns.AddRange(new[]
                                           {
                                               new DataColumn("GrootboekNr", typeof (string)),
                                               new DataColumn("Omschrijving", typeof (string)),
                                               new DataColumn("Debet", typeof (string)),
                                               new DataColumn("Credit", typeof (string))
                                           });

            // Missing Rows or Row sections give an empty table with the columns in place instead
            // of an exception.
            if (rows != null && rows.Rows != null && rows.Rows.Row != null)
            {
                foreach (var rij in rows.Rows.Row)
                {
                    // Rows with fewer than three column values are skipped, because index 2 is
                    // read below.
                    if (rij != null && rij.ColData != null && rij.ColData.Length >= 3)
                    {
                        var grootboekNr = string.Empty;
                        var grootboekOms = string.Empty;

                        // The first column's value is split at a fixed width. For example, "8000
                        // Omzet" gives account "8000" and description " Omzet", and the
                        // description is not trimmed. A value of 4 characters or fewer leaves both
                        // fields empty.
                        if (!string.IsNullOrEmpty(rij.ColData[0].value) && rij.ColData[0].value.Length > 4)
                        {
                            grootboekNr = rij.ColData[0].value.Substring(0, 4).Trim();
                            grootboekOms = rij.ColData[0].value.Substring(4);
                        }

                        var nieuweRij = resultaat.NewRow();
                        nieuweRij[0] = grootboekNr;
                        nieuweRij[1] = grootboekOms;
                        // Debit and credit are copied exactly as the report gives them, without
                        // parsing, and rows with zero amounts are kept.
                        nieuweRij[2] = rij.ColData[1].value;
                        nieuweRij[3] = rij.ColData[2].value;

                        resultaat.Rows.Add(nieuweRij);
                    }
                }
            }

            return resultaat;
        }

        /// <inheritdoc />
        public override string Validate()
        {
            // Always returns null, so this package never reports a settings error from Validate.
            string foutmelding = null;

            return foutmelding;
        }

        // Builds out a QueryString out of a list of key/value pairs
        private static string BuildQueryString(IEnumerable<KeyValuePair<string, string>> allParams)
        {
            // Only values are escaped with EscapeDataString. Keys are inserted as they are, and
            // pairs are joined with "&" in the dictionary's enumeration order. An empty input
            // gives an empty string.
            IEnumerable<string> parameterString = allParams.Select(param => param.Key + "=" + Uri.EscapeDataString(param.Value));
            var result = string.Join("&", parameterString.ToArray());

            return result;
        }

        /// <summary>
        ///     Geeft de administraties terug (zit al in access token)
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            // Without an access token no request is sent and the list stays empty.
            if (string.IsNullOrEmpty(formulier.AccessToken)) return;

            // The realm id fills both slots of the URL, so the company info returned is for the
            // form's own realm.
            var queryAantal = string.Format("{0}/company/{1}/companyinfo/{1}", formulier.QuickbooksApi, formulier.RealmId);

            var request = (HttpWebRequest)WebRequest.Create(queryAantal);
            request.Method = "GET";
            request.Accept = "application/json";
            request.Headers.Add("Authorization", "Bearer " + formulier.AccessToken);
            var proxyData = ProxyData.Instance;

            if (proxyData.UseProxy)
            {
                request.Proxy = proxyData.Proxy;
            }

            try
            {
                using (System.Net.HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }

                    System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                    byte[] data = System.Text.Encoding.UTF8.GetBytes(sr.ReadToEnd());
                    var json = Encoding.UTF8.GetString(data);

                    CompanyInfoResponse info = null;

                    try
                    {
                        // A malformed body is logged and leaves info null, so no administration is
                        // added. Other failures reach the outer catch.
                        info = JsonConvert.DeserializeObject<CompanyInfoResponse>(json);
                    }
                    catch (Newtonsoft.Json.JsonReaderException annoying)
                    {
                        Logger.Write(annoying);
                    }

                    if (info != null)
                    {
                        // Adds at most one entry, keyed by realm id, with the company name as its
                        // display text.
                        administraties
                            .Add(formulier.RealmId, info.CompanyInfo.CompanyName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any request failure is only logged. The dictionary stays empty and
                // AdministratiesChanged still runs afterwards.
                Logger.Write(ex);
            }
        }
        #endregion Public procedures
    }
}
