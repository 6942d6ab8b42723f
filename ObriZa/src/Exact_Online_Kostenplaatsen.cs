/*
 * Imports ledger balances split per cost center from a remote accounting service over HTTP and
 * returns them as a DataTable of debit and credit rows. Login posts the credentials into a fresh
 * cookie container, GetAdministraties uses that session to list the divisions, and every later
 * request sends the same cookies, so a successful login must come before Inlezen. Inlezen first
 * activates the selected division, then reads the financial years to possibly remap the requested
 * year, loads the cost-center list once per selected division, and pages through the balances.
 * Each XML response is buffered into a byte array so the helper readers (messages, timestamp,
 * count, page size) can each parse it from their own stream. The settings form pushes edited
 * credentials back through its OnSettingsChanged event, which reloads the division list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;
using System.Net;
using System.IO;
using System.Xml.XPath;
using System.Threading;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using System.Windows.Forms;

namespace ObriZa
{
    // Modification of Exact Online module in order to import balances per cost center
    // Cost Center = Kostenplaats
    // Cost Unit = Kostendrager

    public class Exact_Online_Kostenplaatsen : ObriZa.PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created on first access to Formulier and set back to null when the form is disposed, so
        /// the next access builds a new form.
        /// </summary>
        private FrmExactOnline formulier;
        /// <summary>
        /// Holds the display text of the selected division ("HID - Description", as stored in the
        /// administraties values), not its numeric code.
        /// </summary>
        private string administratie;

        /// <summary>
        /// Reverse lookup from the display text back to the division Code key; yields 0, the
        /// default of long, when nothing is selected or no value matches.
        /// </summary>
        private long AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override bool Beschikbaar
        {
            get { return false; }
        }

        public override Form Formulier
        {
            get 
            {
                // The event handlers are attached once per form instance, and the stored Username
                // and Password are copied in as its starting values.
                if (formulier == null)
                {
                    formulier = new FrmExactOnline();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                    formulier.VerversTooltip = "";
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the edited credentials back, then either empties the division list when a field
        /// is blank or logs in again and reloads it. AdministratiesChanged runs in both cases, so
        /// listeners always see the current list.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                administraties = new Dictionary<long, string>();
            }
            else
            {
                GetAdministraties();
            }

            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference lets Formulier create a fresh form instead of returning a
            // disposed one.
            formulier = null;
        }

        #region PakketKoppelingBaseKostenplaatsen Members

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get 
            {
                // Sorted by display text, so the zero-padded HID prefix decides the order first.
                return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList(); 
            }
        }

        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set
            {
                administratie = value;
                // Cost-center codes belong to a division, so clearing the cache makes Inlezen
                // download the list again for the newly chosen division.
                kostenplaatsen = null;
            }
        }

        public override string FinancieelPakket
        {
            get { return "Exact Online"; }
        }

        public override string PakketID
        {
            get { return "exact_db"; }
        }

        /// <summary>
        /// Builds rows for periods 0 through periode of jaar. The requests run in a fixed order:
        /// activate the division, read the financial years, load the cost centers if they are not
        /// cached, then page through the balances. Any service message or HTTP failure throws and
        /// discards the partly built table.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Must run first, because the downloads below use the division that is active in the
            // cookie session.
            ActiveerAdministratie();

            string downloadUrl = "{0}/Docs/XMLDownload.aspx?Topic=FinYears&PartnerKey={1}&output=1&Params_Year_From={2}&Params_Year_To={3}&Params_Period_From=1&Params_Period_To=13";
            // Requests the financial years jaar and jaar + 1 with periods 1 through 13.
            string url = string.Format(downloadUrl, new object[] { urlExact, partnerkey, jaar, jaar + 1 });

            // Maak een nieuw request aan
            HttpWebRequest boekjaarRequest = (HttpWebRequest)HttpWebRequest.Create(url);
            // Sends the cookies set by Login; without them the request runs outside the logged-in
            // session.
            boekjaarRequest.CookieContainer = cookies;
            boekjaarRequest.Method = "GET";

            using (HttpWebResponse response = (HttpWebResponse)boekjaarRequest.GetResponse())
            {
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Write(response.StatusDescription);
                    throw new Exception(response.StatusDescription);
                }

                StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                // The body is turned back into bytes so each reader below can wrap it in a new
                // MemoryStream, since XPathDocument reads its stream to the end.
                var resultArray = Encoding.UTF8.GetBytes(sr.ReadToEnd());
                String message;

                // Any message text, including warnings, is non-empty and leads to the throw below;
                // the returned flag is not used.
                GetMessages(new MemoryStream(resultArray), out message);
                var boekjaarCount = GetResultCount(new MemoryStream(resultArray));

                if (string.IsNullOrEmpty(message))
                {
                    var xml_reader = new XPathDocument(new MemoryStream(resultArray));
                    var xNav = xml_reader.CreateNavigator();

                    // A FinYear whose period 13 has no start date and whose period 1 starts in
                    // calendar year jaar in month StartPeriode + 1 replaces jaar with its
                    // book-year number. Example: jaar 2023, StartPeriode 6, and a FinYear
                    // number="2024" starting 2023-07-01 without period 13 makes jaar 2024. Because
                    // jaar changes inside the loop, later FinYears are compared against the new
                    // value.
                    if (boekjaarCount > 0)
                    {
                        var rows = xNav.Select("/eExact/FinYears/FinYear");
                        if (rows != null && rows.Count > 0)
                        {
                            while (rows.MoveNext())
                            {
                                var number = rows.Current.GetAttribute("number", string.Empty);
                                // XPath string() of a missing node gives an empty string, which
                                // fails TryParse and reaches the error branch.
                                var dateStart = rows.Current.Evaluate("string(FinPeriod[@number=\"1\"]/DateStart)").ToString();
                                var dateEnd = rows.Current.Evaluate("string(FinPeriod[@number=\"13\"]/DateStart)").ToString();
                                var parsedDate = DateTime.MinValue;
                                var parsedYear = 0;

                                // An unreadable start date or year number stops the whole import;
                                // the year, period and raw values are logged before the throw.
                                if (DateTime.TryParse(dateStart, out parsedDate) &&
                                    int.TryParse(number, out parsedYear))
                                {
                                    if (string.IsNullOrEmpty(dateEnd) && parsedDate.Year == jaar && parsedDate.Month == KlantRelatie.StartPeriode + 1)
                                    {
                                        jaar = parsedYear;
                                    }
                                }
                                else
                                {
                                    var err = "\r\nLanlerix boekjaar: {0}\r\nPeriode: {1}\r\nPeriodeDatum: {2}\r\nBoekjaar: {3}\r\n";
                                    Logger.Write(string.Format(err, new object[] { jaar, periode, dateStart, number }));
                                    throw new DBException(new FormatException("Kan datum of jaar niet converteren"), "Format_Datum_Jaar");
                                }
                            }
                        }
                    }
                }
                else
                {
                    Logger.Write(message);
                    throw new DBException(new Exception(message), "ExactOnlineMessage");
                }
            }

            string kostenplaatsenURL = "{0}/Docs/XMLDownload.aspx?Topic=Costcenters&PartnerKey={1}&output=1";
            url = string.Format(kostenplaatsenURL, new object[] { urlExact, partnerkey, jaar, 0, periode });
            var timestamp = string.Empty;
            var resultCount = 0;
            var pageSize = 1000;

            // Downloaded only while the cache is empty, that is on the first call after a division
            // was chosen.
            if (kostenplaatsen == null)
            {
                kostenplaatsen = new List<Kostenplaats>();

                // Pages the same way as the balances below. Example: count 1000 with pagesize 1000
                // and a non-empty timestamp asks for another page, while count 350 ends the loop.
                do
                {
                    // Maak een nieuw request aan
                    HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                    request.CookieContainer = cookies;
                    request.Method = "GET";

                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            Logger.Write(response.StatusDescription);
                            throw new Exception(response.StatusDescription);
                        }

                        StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                        var resultArray = Encoding.UTF8.GetBytes(sr.ReadToEnd());
                        String message;

                        GetMessages(new MemoryStream(resultArray), out message);
                        // The timestamp is read before the message check. The next URL appends it
                        // escaped as TSPaging, so the following request continues after this page.
                        timestamp = GetTimeStamp(new MemoryStream(resultArray));
                        url = string.Format(kostenplaatsenURL, new object[] { urlExact, partnerkey, jaar, 0, periode }) + "&TSPaging=" + Uri.EscapeDataString(timestamp);

                        resultCount = GetResultCount(new MemoryStream(resultArray));
                        pageSize = GetPageSize(new MemoryStream(resultArray));

                        if (string.IsNullOrEmpty(message))
                        {
                            var xml_reader = new XPathDocument(new MemoryStream(resultArray));
                            var xNav = xml_reader.CreateNavigator();

                            if (resultCount > 0)
                            {
                                var rows = xNav.Select("/eExact/Costcenters/Costcenter");
                                if (rows != null && rows.Count > 0)
                                {
                                    while (rows.MoveNext())
                                    {
                                        xNav = rows.Current;

                                        var newKostenplaats = new Kostenplaats();

                                        // This code is the key that balance rows later use to find
                                        // the description.
                                        newKostenplaats.Code = xNav.GetAttribute("code", string.Empty);
                                        newKostenplaats.Omschrijving = xNav.Evaluate("string(Description)").ToString();

                                        kostenplaatsen.Add(newKostenplaats);

                                    }
                                }
                            }
                        }
                    }
                }
                while (!string.IsNullOrEmpty(timestamp) && resultCount > 0 && resultCount >= pageSize);
            }

            // All six columns are strings; amounts are written with the current culture's
            // formatting.
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof(string)), //GrootboekNr bevat de code
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // Balances are requested for the period range 0 through periode of the possibly
            // remapped jaar.
            var balanceURL = "{0}/Docs/XMLDownload.aspx?Topic=Balances&PartnerKey={1}&output=1&Params_Year={2}&Params_Period_From={3}&Params_Period_To={4}&Params_AfterEntry=1&Params_ShowCostAnalysis=1";
            url = string.Format(balanceURL, new object[] { urlExact, partnerkey, jaar, 0, periode });
            timestamp = string.Empty;
            resultCount = 0;
            // Resets the paging state left over from the cost-center loop.
            pageSize = 1000;


            // Paging continues while the response carries a ts_d timestamp and the page came back
            // full and not empty, meaning resultCount is at least pagesize and above 0.
            do
            {
                // Maak een nieuw request aan
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.CookieContainer = cookies;
                request.Method = "GET";

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }

                    StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    var resultArray = Encoding.UTF8.GetBytes(sr.ReadToEnd());
                    String message;

                    GetMessages(new MemoryStream(resultArray), out message);
                    timestamp = GetTimeStamp(new MemoryStream(resultArray));
                    url = string.Format(balanceURL, new object[] { urlExact, partnerkey, jaar, 0, periode }) + "&TSPaging=" + Uri.EscapeDataString(timestamp);

                    resultCount = GetResultCount(new MemoryStream(resultArray));
                    pageSize = GetPageSize(new MemoryStream(resultArray));

                    if (string.IsNullOrEmpty(message))
                    {
                        var xml_reader = new XPathDocument(new MemoryStream(resultArray));
                        var xNav = xml_reader.CreateNavigator();

                        if (resultCount > 0)
                        {
                            var rows = xNav.Select("/eExact/Balances/Balance");
                            if (rows != null && rows.Count > 0)
                            {
                                
                                while (rows.MoveNext())
                                {
                                    xNav = rows.Current;

                                    // Dots are removed from the account code, for example "1.200"
                                    // becomes "1200".
                                    var grootboekNr = xNav.GetAttribute("code", string.Empty);
                                    grootboekNr = grootboekNr.Replace(".", "");

                                    var omschrijving = xNav.Evaluate("string(Description)").ToString();

                                    // The Close value for ReportingYear jaar is the account total;
                                    // the cost-center parts are subtracted from it below, and any
                                    // remainder becomes a row without a cost center.
                                    string SAmount = xNav.Evaluate("string(Years/Year[@ReportingYear=\"" + jaar + "\"]/Close)").ToString();
                                    decimal Amount = 0;

                                    if (!string.IsNullOrEmpty(SAmount))
                                    {
                                        // Swapping the dot for the culture's decimal separator
                                        // lets Decimal.Parse read the XML number under the current
                                        // culture. For example, "1234.567" becomes "1234,567"
                                        // under a comma culture and rounds to 1234.57. Math.Round
                                        // rounds midpoints to even, so 2.345 becomes 2.34.
                                        SAmount = SAmount.Replace(".", System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);  
                                        Amount = Decimal.Parse(SAmount, System.Globalization.NumberStyles.Float);
                                        Amount = Math.Round(Amount, 2);
                                    }

                                     // Selects every cost center listed under CostAnalysis for the
                                     // same reporting year.
                                     var xNavKRDR = xNav.Select("Years/Year[@ReportingYear=\"" + jaar + "\"]/CostAnalysis/Costcenter");

                                     while (xNavKRDR != null && xNavKRDR.Count > 0 && xNavKRDR.MoveNext())
                                     {
                                         xNav = xNavKRDR.Current;
                                         var kostenplaats = xNav.GetAttribute("code", string.Empty); 
                                         // The description comes from the cached cost-center list;
                                         // an empty code gives an empty description.
                                         string kostenplaatsomschr = kostenplaats != "" ? kostenplaatsen.First(x => x.Code == kostenplaats).Omschrijving : "";
                                         // Debit minus credit over the Costunit children. An XPath
                                         // sum over no nodes is 0, so the text is "0" rather than
                                         // empty. Evaluate returns a double here, whose ToString
                                         // already uses the current culture; NumberStyles.Float
                                         // also accepts exponent forms such as "1E-05".
                                         SAmount = xNav.Evaluate("sum(Costunit/Debit)-sum(Costunit/Credit)").ToString();

                                         if (!string.IsNullOrEmpty(SAmount))
                                         {
                                               var debit = "0";
                                               var credit = "0";

                                               SAmount = SAmount.Replace(".", System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                               Decimal balance = Decimal.Parse(SAmount, System.Globalization.NumberStyles.Float);
                                               balance = Math.Round(balance, 2);
               
                                              // The sign picks the column, and credit is stored as
                                              // a positive value: -250.5 gives debit "0" and
                                              // credit "250.5".
                                              if (balance < 0)
                                              {
                                                  credit = (balance * -1).ToString();
                                              }
                                              else
                                              {
                                                  debit = balance.ToString();
                                              }

                                             // A zero-balance cost center adds no row, and
                                             // subtracting it below leaves Amount unchanged.
                                             if (balance != 0)
                                             {
                                                 result.Rows.Add(new object[] 
                                                { 
                                                    grootboekNr, 
                                                    omschrijving, 
                                                    kostenplaats, 
                                                    kostenplaatsomschr, 
                                                    debit, 
                                                    credit
                                                });
                                             }

                                            // change amount based on the detailed values
                                            Amount = Amount - balance;
                                             
                                         }
                                     }

                                     // The remainder goes on a row with an empty cost center.
                                     // Example: Close 1000 with cost centers 600 and 300 leaves a
                                     // debit row of 100. When there are no cost centers, the whole
                                     // Close amount lands here.
                                     if (Amount != 0)
                                     {
                                         // SAmount now holds the last text parsed for this
                                         // account, which is either the Close value or the last
                                         // cost-center sum.
                                         if (!string.IsNullOrEmpty(SAmount))
                                         {

                                             var debit = "0";
                                             var credit = "0";

                                             if (Amount < 0)
                                             {
                                                 credit = (Amount * -1).ToString();
                                             }
                                             else
                                             {
                                                 debit = Amount.ToString();
                                             }

                                             result.Rows.Add(new object[] 
                                                { 
                                                    grootboekNr, 
                                                    omschrijving, 
                                                    "", 
                                                    "", 
                                                    debit, 
                                                    credit
                                                });

                                         }
                                     }

                                }
                               
                            }
                        }
                    }
                    else
                    {
                        // A message from the service stops the import; rows already added are lost
                        // with the table.
                        Logger.Write(message);
                        throw new DBException(new Exception(message), "ExactOnlineMessage");
                    }
                }
            }
            while (!string.IsNullOrEmpty(timestamp) && resultCount > 0 && resultCount >= pageSize);

            return result;
        }

        /// <summary>
        /// Returns null when both credential fields on the form are filled, otherwise the key
        /// "AccountRequiered". It reads the form directly, so the form must already have been
        /// created through Formulier.
        /// </summary>
        public override string Validate()
        {
            string result = null;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                result = "AccountRequiered";
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Cached cost centers of the selected division; null means they have not been loaded yet.
        /// </summary>
        private List<Kostenplaats> kostenplaatsen = null;

        /// <summary>
        /// Sent as PartnerKey on each download request.
        /// </summary>
        private string partnerkey = "{PARTNER_KEY_PLACEHOLDER}";
        private string urlExact = "https://start.exactonline.nl";
        /// <summary>
        /// Holds the session cookies; Login replaces it with a new container on every attempt.
        /// </summary>
        private CookieContainer cookies = new CookieContainer();

        /// <summary>
        /// Maps a division's Code to its display text "HID - Description".
        /// </summary>
        private Dictionary<long, string> administraties = new Dictionary<long, string>();

        /// <summary>
        /// Logs in with the form's credentials and fills administraties from the division list. On
        /// a failed login it shows an error box and leaves the list empty.
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared first, so a failed login or a parse error leaves no stale entries.
            this.administraties.Clear();

            string requestUrl = urlExact + "/Docs/XMLDivisions.aspx";

            // Login posts to this same URL; the GET below then reuses the session cookies.
            if (Login(requestUrl))
            {
                // Maak een nieuw request aan
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(requestUrl);
                request.CookieContainer = cookies;
                request.Method = "GET";

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {

                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        throw new DBException(new Exception(response.StatusCode + ": " + response.StatusDescription), "OphalenAdministratiesMislukt");
                    }

                    XPathDocument xml_reader = new XPathDocument(response.GetResponseStream());
                    XPathNavigator xNav = xml_reader.CreateNavigator();

                    XPathNodeIterator XMLNodes = xNav.Select("/Administrations/Administration");

                    if (XMLNodes != null && XMLNodes.Count > 0)
                    {

                        while (XMLNodes.MoveNext())
                        {
                            xNav = XMLNodes.Current;

                            // long.Parse throws when Code or HID is missing or not numeric, which
                            // ends the whole reload.
                            long key = long.Parse(xNav.GetAttribute("Code", string.Empty));
                            long HID = long.Parse(xNav.GetAttribute("HID", string.Empty));
                            string value = xNav.Evaluate("string(Description)").ToString();
                            bool current = false;
                            bool.TryParse(xNav.GetAttribute("Current", string.Empty), out current);
                            // The HID is zero-padded to six digits: HID 42 with description "Main"
                            // gives "000042 - Main".
                            string res = string.Format("{0} - {1}", HID.ToString().PadLeft(6,'0'), value);

                            // The division the service marks as current is selected only when none
                            // is chosen yet. Setting it through the property also clears the
                            // cost-center cache.
                            if (current && string.IsNullOrEmpty(Administratie))
                            {
                                Administratie = res;
                            }

                            // Dictionary.Add throws on a duplicate Code.
                            administraties.Add(key, res);
                        }
                    }
                }
            }
            else
            {
                // The error text is looked up by form name and key and shown in a modal box
                // instead of being thrown.
                string errmsg = Taalmodule.GetInstance().Foutmelding(formulier.NaamFormulier, "Login_Exact_Failed");
                MessageBox.Show(errmsg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counts as success only when the final response is 200 and its URI, after any redirects
        /// HttpWebRequest follows by default, equals requestUrl ignoring case. A redirect to any
        /// other page means failure.
        /// </summary>
        private bool Login(string requestUrl)
        {
            // Maak een nieuw request aan
            cookies = new CookieContainer();

            // voer een usernaam / wachtwoord in,
            string postDataStr = string.Format("_UserName_={0}&_Password_={1}", Uri.EscapeDataString(formulier.Gebruikersnaam), Uri.EscapeDataString(formulier.Wachtwoord));

            // Maak een nieuw request aan
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(requestUrl);
            // The credentials are sent form-encoded with URL-escaped values, so "a&b" is sent as
            // "a%26b".
            request.ContentType = "application/x-www-form-urlencoded";
            request.Method = "POST"; // Post method
            request.AllowWriteStreamBuffering = true;
            request.CookieContainer = cookies;

            //set postdata
            byte[] soapRequest = Encoding.UTF8.GetBytes(postDataStr);

            // The body must be written and the stream closed before GetResponse sends the request.
            Stream post = request.GetRequestStream();
            post.Write(soapRequest, 0, soapRequest.Length);
            post.Close();

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode == HttpStatusCode.OK && string.Equals(response.ResponseUri.AbsoluteUri, requestUrl, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
                else
                {
                    // Failed-session cookies are discarded so later requests do not use them.
                    cookies = new CookieContainer();
                    return false;
                }
            }
        }

        /// <summary>
        /// Makes up to three attempts: each attempt calls the session URL with the division id and
        /// then asks ControleerActiveAdministartie whether that division is now current. It throws
        /// when no attempt is confirmed.
        /// </summary>
        private void ActiveerAdministratie()
        {
            bool succes = false;
            int tries = 3;
            // Activeren van de administratie
            string url = string.Format(@"{0}/Docs/ClearSession.aspx?Division={1}&Remember=3", urlExact, AdministratieID);

            //alle Proxy instellingen overnemen
            ProxyData proxySettings = ProxyData.Instance;

            while (!succes && tries > 0)
            {
                // Maak een nieuw request aan
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.CookieContainer = cookies;
                request.Method = "GET";

                // Proxy settings are applied only to this request; the other requests in this
                // class do not set a proxy.
                if (proxySettings.UseProxy)
                {
                    request.Proxy = proxySettings.Proxy;
                }

                // GetResponse raises WebException for error statuses, which ends the retry loop at
                // once.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK && tries <= 0)
                    {
                        throw new DBException(new Exception(response.StatusCode + ": " + response.StatusDescription), "Actieveer_Administratie_ExactOnline");
                    }
                }

                tries--;
                // Success is decided by re-reading the division list, not by the status of the
                // activation call.
                succes = ControleerActiveAdministartie();
            }

            if (!succes)
            {
                throw new DBException(new Exception("Division " + AdministratieID), "Actieveer_Administratie_ExactOnline");
            }
        }

        /// <summary>
        /// Reads the division list, takes the entry marked Current="True", and compares its Code
        /// with AdministratieID.
        /// </summary>
        private bool ControleerActiveAdministartie()
        {
            string requestUrl = urlExact + "/Docs/XMLDivisions.aspx";

            // Maak een nieuw request aan
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(requestUrl);
            request.CookieContainer = cookies;
            request.Method = "GET";

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    throw new DBException(new Exception(response.StatusCode + ": " + response.StatusDescription), "OphalenAdministratiesMislukt");
                }

                XPathDocument xml_reader = new XPathDocument(response.GetResponseStream());
                XPathNavigator xNav = xml_reader.CreateNavigator();

                XPathNavigator node = xNav.SelectSingleNode("/Administrations/Administration[@Current=\"True\"]");

                //compare with selected administration
                if (long.Parse(node.GetAttribute("Code", string.Empty)) == AdministratieID)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Holds the code and description of a cost center while rows are being built.
        /// </summary>
        private class Kostenplaats
        {
            public string Code;
            public string Omschrijving;
        }
        /// <summary>
        /// Reads messages from the xml answer
        /// </summary>
        /// <param name="stream">The stream containing the answer xml</param>
        /// <param name="message">A result message</param>
        /// <returns>Returns whether an error occurred during the inquiry</returns>
        private bool GetMessages(Stream stream, out string message)
        {
            // Collects one line per message; type decides the prefix.
            StringBuilder sb = new StringBuilder();

            XPathDocument xml_reader = new XPathDocument(stream);
            XPathNavigator xNav = xml_reader.CreateNavigator();

            XPathNodeIterator XMLNodes = xNav.Select("/eExact/Messages/Message");

            bool hasException = false;

            if (XMLNodes.Count > 0)
            {

                while (XMLNodes.MoveNext())
                {
                    xNav = XMLNodes.Current;

                    var type = xNav.GetAttribute("type", string.Empty);
                    var topic_node = (string)xNav.Evaluate("string(Topic/@node)");
                    var topic_entity = (string)xNav.Evaluate("string(Topic/Data/@key)");
                    if (topic_entity.Length == 0)
                        topic_entity = (string)xNav.Evaluate("string(Topic/Data/@keyAlt)");
                    // Type 2 gets no prefix, type 1 gets "Warning: ", and any other number gets
                    // "Error: " and sets the flag. int.Parse throws when the type attribute is
                    // missing.
                    switch (int.Parse(type))
                    {
                        case 2:
                            break;
                        case 1:
                            sb.Append("Warning: ");
                            break;
                        default:
                            sb.Append("Error: ");
                            hasException = true;
                            break;
                    }
                    // With a topic the line reads like "Error: GLAccount 1200: text"; without one
                    // only the description is kept.
                    if (topic_node.Length > 0 || topic_entity.Length > 0)
                        sb.AppendLine(string.Format("{0} {1}: {2}", topic_node, topic_entity, xNav.Evaluate("string(Description)")));
                    else
                        sb.AppendLine((string)xNav.Evaluate("string(Description)"));


                }
            }

            // Empty when there are no messages; callers treat any non-empty text as a failure.
            message = sb.ToString();

            return hasException;
        }

        /// <summary>
        /// Returns the ts_d attribute of the first Topic, or an empty string when it is absent,
        /// which stops the paging loops.
        /// </summary>
        private string GetTimeStamp(Stream stream)
        {
            XPathDocument xml_reader = new XPathDocument(stream);
            XPathNavigator xNav = xml_reader.CreateNavigator();

            return (string)xNav.Evaluate("string(/eExact/Topics/Topic/@ts_d)");
        }

        /// <summary>
        /// Returns the count attribute of the first Topic, or 0 when it is absent. int.Parse throws
        /// on non-numeric text.
        /// </summary>
        private int GetResultCount(MemoryStream stream)
        {
            XPathDocument xml_reader = new XPathDocument(stream);
            XPathNavigator xNav = xml_reader.CreateNavigator();

            string rc = (string)xNav.Evaluate("string(/eExact/Topics/Topic/@count)");
            
            if (string.IsNullOrEmpty(rc))
            {
                return 0;
            }
            else
            {
                return int.Parse(rc);
            }
        }

        /// <summary>
        /// Reads the pagesize attribute of the first Topic in the same way as GetResultCount.
        /// </summary>
        private int GetPageSize(MemoryStream stream)
        {
            XPathDocument xml_reader = new XPathDocument(stream);
            XPathNavigator xNav = xml_reader.CreateNavigator();

            string rc = (string)xNav.Evaluate("string(/eExact/Topics/Topic/@pagesize)");

            // A missing pagesize is read as 0. Any count is then at least the page size, so the
            // timestamp and an empty page decide whether paging goes on.
            if (string.IsNullOrEmpty(rc))
            {
                return 0;
            }
            else
            {
                return int.Parse(rc);
            }
        }
    }
}
