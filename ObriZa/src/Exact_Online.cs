/*
 * Connects the accounting application to Exact Online over HTTP and reads its XML replies with
 * XPath. When the settings form reports new credentials, the class logs in with a form POST and
 * loads the list of administrations into a dictionary keyed by code. The user picks one of these
 * by its display text. Inlezen first activates that administration and checks that the server
 * reports it as current. It then reads the fiscal years to settle which booking year to ask for,
 * and pages through the balances into a DataTable. Every request shares one cookie container,
 * which Login replaces, so later requests run in the session Login opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Net;
using System.IO;
using System.Threading;
using System.Xml.XPath;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using ValbeVel;
using BelvaRix;

using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Lanlerix plugin voor pakket Exact Online. Plugin maakt gebruik van Exact Online REST API: http://start.exactonline.nl/docs
    /// </summary>
    public class Exact_Online : PakketKoppelingBase
    {
        /// <summary>
        /// Created on first access to Formulier and set back to null when the form is disposed, so
        /// the next access builds a fresh form.
        /// </summary>
        private FrmExactOnline formulier;

        #region Eigenschappen

        /// <summary>
        /// Looks up the code that belongs to the selected display text in administraties. When
        /// nothing matches, for example when Administratie is empty, FirstOrDefault yields 0. If
        /// two codes share the same text, the first one the dictionary yields wins.
        /// </summary>
        private long AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(this.Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        #endregion Eigenschappen

        #region Constructor

        public Exact_Online()
        {
        }

        #endregion Constructor

        #region Overschrijvingen

        /// <summary>
        /// Builds the form lazily. It hooks Disposed and OnSettingsChanged before handing the form
        /// out, so credential changes and closing are always seen. It also fills the fields from
        /// the stored Username and Password.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmExactOnline();

                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                    formulier.VerversTooltip = string.Empty;
                }
                return formulier;
            }
        }

        #region Events

        /// <summary>
        /// Copies the credentials back before loading, because GetAdministraties and Login read
        /// them from the form. If either field is empty, no request is made and the list is
        /// replaced by an empty dictionary. AdministratiesChanged is raised in both cases, so
        /// listeners also see the list become empty.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Instellingen ophalen
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            // Administraties initialiseren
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

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        #endregion Events

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns only the display texts, sorted as strings. The texts start with the HID padded
        /// to six digits, so "000042 - B" sorts before "000100 - A", and the order follows the HID
        /// for HIDs of up to six digits.
        /// </summary>
        public override List<string> Administraties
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
                return "Exact Online";
            }
        }

        public override string PakketID
        {
            get
            {
                return "exact_db";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Runs three steps in order: activate the selected administration, possibly map jaar onto
        /// a fiscal-year number, then read balances for periods 0 up to periode of that year. Any
        /// failure along the way throws, and no partial table is returned.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            #region Activeer administratie

            ActiveerAdministratie();

            #endregion Activeer administratie

            #region Controle Boekjaar

            // Asks for the fiscal years jaar and jaar + 1 with periods 1 to 13. With jaar = N the
            // query carries Params_Year_From=N and Params_Year_To=N+1.
            string requestUri = "{0}/Docs/XMLDownload.aspx?Topic=FinYears&PartnerKey={1}&output=1&Params_Year_From={2}&Params_Year_To={3}&Params_Period_From=1&Params_Period_To=13";
            requestUri = string.Format(requestUri, urlExact, partnerkey, jaar, jaar + 1);

            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(requestUri);
            httpRequest.CookieContainer = cookies;
            httpRequest.Method = "GET";

            using (HttpWebResponse webResponse = (HttpWebResponse)httpRequest.GetResponse())
            {
                if (webResponse.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Write(webResponse.StatusDescription);
                    throw new Exception(webResponse.StatusDescription);
                }

                StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8);

                // The body is read once into bytes, because each XPathDocument consumes its
                // stream. Each helper below gets its own MemoryStream over the same buffer.
                byte[] buffer = Encoding.UTF8.GetBytes(reader.ReadToEnd());
                string message = null;

                // GetMessages returns true only when some message has a type other than 1 or 2. In
                // that case the composed text is logged and thrown.
                if (GetMessages(new MemoryStream(buffer), out message))
                {
                    Logger.Write(message);
                    throw new DBException(new Exception(message), "ExactOnlineMessage");
                }
                else
                {
                    int resultaten = GetResultCount(new MemoryStream(buffer));

                    // GetMessages appends a line for every Message node, informational ones
                    // included. So a non-empty message here means warnings or information only,
                    // and that also aborts the import.
                    if (string.IsNullOrEmpty(message))
                    {
                        // With a count of 0 or a missing count, the loop is skipped and jaar stays
                        // as passed in.
                        if (resultaten > 0)
                        {
                            XPathDocument responseDoc = new XPathDocument(new MemoryStream(buffer));
                            XPathNavigator navigator = responseDoc.CreateNavigator();

                            XPathNodeIterator jaren = navigator.Select("/eExact/FinYears/FinYear");

                            if (jaren != null && jaren.Count > 0)
                            {
                                while (jaren.MoveNext())
                                {
                                    // number is the fiscal-year number that may replace jaar. The
                                    // start of period 1 decides whether this year is the one being
                                    // looked for.
                                    string number = jaren.Current.GetAttribute("number", string.Empty);

                                    string dateStart = jaren.Current.Evaluate("string(FinPeriod[@number=\"1\"]/DateStart)").ToString();
                                    string dateEind = jaren.Current.Evaluate("string(FinPeriod[@number=\"13\"]/DateStart)").ToString();

                                    DateTime datum = DateTime.MinValue;
                                    int boekjaar = 0;

                                    // Both values must parse; DateTime.TryParse uses the current
                                    // culture. If either one fails, the raw values are logged and
                                    // the import stops with Format_Datum_Jaar.
                                    if (DateTime.TryParse(dateStart, out datum) && int.TryParse(number, out boekjaar))
                                    {
                                        // For customers whose period count key is not 13, a fiscal
                                        // year is chosen when its period 1 starts in calendar year
                                        // jaar and in month StartPeriode + 1. StartPeriode 0
                                        // therefore matches a January start, and 6 a July start.
                                        // jaar is reassigned inside the loop, so FinYear elements
                                        // after a match are compared with the new value.
                                        if (this.KlantRelatie.AantalPeriodes.Key != 13) // 13 Periodes boekjaar
                                        {
                                            if (datum.Year == jaar && datum.Month == this.KlantRelatie.StartPeriode + 1)
                                            {
                                                jaar = boekjaar;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        string foutBericht =
@"
Lanlerix boekjaar: {0}
Periode: {1}
PeriodeDatum: {2}
Boekjaar: {3}
";
                                        Logger.Write(string.Format(foutBericht, jaar, periode, dateStart, number));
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
            }

            #endregion Controle Boekjaar

            #region Balansposities ophalen

            // All four columns hold strings. Debet and Credit are filled with decimal.ToString in
            // the current culture.
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]
                                    {
                                        new DataColumn("GrootboekNr", typeof(string)),
                                        new DataColumn("Omschrijving", typeof(string)),
                                        new DataColumn("Debet", typeof(string)),
                                        new DataColumn("Credit", typeof(string))
                                    });

            string requestUrl = "{0}/Docs/XMLDownload.aspx?Topic=Balances&PartnerKey={1}&output=1&Params_Year={2}&Params_Period_From={3}&Params_Period_To={4}&Params_AfterEntry=1";
            // Balances are asked for cumulatively from period 0 up to periode, in the possibly
            // remapped jaar.
            requestUrl = string.Format(requestUrl, urlExact, partnerkey, jaar, 0, periode);
            string tijdsstempel = string.Empty;

            int resultCount = 0;
            // This start value only matters before the first response. Each page overwrites it
            // before the loop condition is tested.
            int pageSize = 1000;

            // Pages are fetched until the response carries no timestamp, returns no rows, or returns
            // fewer rows than its own page size. A page size of 0 in the response never stops the
            // loop by size, so it then ends on an empty timestamp or an empty page.
            do
            {
                // Every pass builds its request from requestUrl; after the first page the
                // timestamp read from the previous page is added to it.
                httpRequest = (HttpWebRequest)WebRequest.Create(string.IsNullOrEmpty(tijdsstempel) ? requestUrl : requestUrl + "&TSPaging=" + Uri.EscapeDataString(tijdsstempel));
                // Reuses the session cookies, so the request runs against the administration
                // activated above.
                httpRequest.CookieContainer = cookies;
                httpRequest.Method = "GET";

                using (HttpWebResponse webResponse = (HttpWebResponse)httpRequest.GetResponse())
                {
                    if (webResponse.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(webResponse.StatusDescription);
                        throw new Exception(webResponse.StatusDescription);
                    }

                    StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8);

                    byte[] buffer = Encoding.UTF8.GetBytes(reader.ReadToEnd());

                    string message = null;
                    if (GetMessages(new MemoryStream(buffer), out message))
                    {
                        Logger.Write(message);
                        throw new DBException(new Exception(message), "ExactOnlineMessage");
                    }
                    else
                    {
                        // All three values come from the first Topic element of this page. A
                        // missing attribute gives "" or 0. For example, count 1000 with pagesize
                        // 1000 and a timestamp fetches another page, while count 250 stops the
                        // loop.
                        tijdsstempel = GetTimeStamp(new MemoryStream(buffer));
                        resultCount = GetResultCount(new MemoryStream(buffer));
                        pageSize = GetPageSize(new MemoryStream(buffer));

                        if (string.IsNullOrEmpty(message))
                        {
                            if (resultCount > 0)
                            {
                                XPathDocument responseDoc = new XPathDocument(new MemoryStream(buffer));

                                XPathNavigator navigator = responseDoc.CreateNavigator();

                                XPathNodeIterator balances = navigator.Select("/eExact/Balances/Balance");

                                if (balances != null && balances.Count > 0)
                                {
                                    while (balances.MoveNext())
                                    {
                                        navigator = balances.Current;

                                        // The ledger code from the code attribute keeps only its
                                        // dots removed, so "12.34" becomes "1234".
                                        string grootboekNr = navigator.GetAttribute("code", string.Empty);

                                        // See remarks section: http://msdn.microsoft.com/en-us/library/system.string.replace.aspx
                                        grootboekNr = grootboekNr.Replace(".", "");

                                        string omschrijving = navigator.Evaluate("string(Description)").ToString();

                                        // Sluitsaldo van opgegeven jaar
                                        string saldoBedrag = navigator.Evaluate("string(Years/Year[@ReportingYear=\"" + jaar + "\"]/Close)").ToString();

                                        // Accounts with no Year element for jaar, or with an empty
                                        // Close, add no row.
                                        if (!string.IsNullOrEmpty(saldoBedrag))
                                        {
                                            string debet = "0";
                                            string credit = "0";

                                            // The XML uses '.' as its decimal point. It is swapped
                                            // for the culture's separator because decimal.Parse
                                            // reads with the current culture. NumberStyles.Float
                                            // accepts a sign, a decimal point and an exponent, but
                                            // no group separators.
                                            saldoBedrag = saldoBedrag.Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                                            decimal saldo = decimal.Parse(saldoBedrag, System.Globalization.NumberStyles.Float);
                                            // Math.Round uses banker's rounding by default, so
                                            // 2.345 becomes 2.34 and 2.355 becomes 2.36.
                                            saldo = Math.Round(saldo, 2);

                                            // A negative balance goes to Credit as a positive
                                            // amount and Debet stays "0". For example, -1234.567
                                            // rounds to -1234.57 and gives Credit "1234,57" in a
                                            // comma culture.
                                            if (saldo < 0)
                                            {
                                                credit = (saldo * -1).ToString();
                                            }
                                            else
                                            {
                                                debet = saldo.ToString();
                                            }

                                            // Balances that round to zero, such as 0.004, add no
                                            // row.
                                            if (saldo != 0)
                                            {
                                                dt.Rows.Add(grootboekNr, omschrijving, debet, credit);
                                            }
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
                }
            }
            while (!string.IsNullOrEmpty(tijdsstempel) && resultCount > 0 && resultCount >= pageSize);

            #endregion Balansposities ophalen

            return dt;
        }

        /// <summary>
        /// Returns null when both credentials are filled in, and otherwise the key
        /// "AccountRequiered". It reads from the current form instance.
        /// </summary>
        public override string Validate()
        {
            string message = null;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                message = "AccountRequiered";
            }

            return message;
        }

        #endregion Overschrijvingen

        #region Administraties ophalen

        /// <summary>
        /// Clears the list first, so a failed login leaves it empty. The same divisions URL is used
        /// for the login POST and then for the GET that returns the XML.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            string requestUrl = urlExact + "/Docs/XMLDivisions.aspx";

            #region Login

            if (Login(requestUrl))
            {
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(requestUrl);
                httpRequest.CookieContainer = cookies;
                httpRequest.Method = "GET";

                using (HttpWebResponse webResponse = (HttpWebResponse)httpRequest.GetResponse())
                {
                    if (webResponse.StatusCode != HttpStatusCode.OK)
                    {
                        throw new DBException(new Exception(webResponse.StatusCode + ": " + webResponse.StatusDescription), "OphalenAdministratiesMislukt");
                    }

                    XPathDocument responseDoc = new XPathDocument(webResponse.GetResponseStream());

                    XPathNavigator navigator = responseDoc.CreateNavigator();

                    XPathNodeIterator administratieNodes = navigator.Select("/Administrations/Administration");

                    if (administratieNodes != null && administratieNodes.Count > 0)
                    {
                        while (administratieNodes.MoveNext())
                        {
                            navigator = administratieNodes.Current;

                            // Code and HID are parsed with long.Parse, so a missing or non-numeric
                            // attribute throws.
                            long code = long.Parse(navigator.GetAttribute("Code", string.Empty));
                            long hid = long.Parse(navigator.GetAttribute("HID", string.Empty));
                            string omschrijving = navigator.Evaluate("string(Description)").ToString();

                            bool huidig = false;
                            // bool.TryParse accepts "True" or "true". A missing attribute leaves
                            // huidig false.
                            bool.TryParse(navigator.GetAttribute("Current", string.Empty), out huidig);

                            // The display text is the HID padded to six digits, then the
                            // description. HID 42 with description "Demo" becomes "000042 - Demo".
                            string itemAdmin = string.Format("{0} - {1}", hid.ToString().PadLeft(6, '0'), omschrijving);

                            // The first administration marked current is selected only when
                            // nothing was selected before, so an existing choice is kept.
                            if (huidig && string.IsNullOrEmpty(this.Administratie))
                            {
                                this.Administratie = itemAdmin;
                            }

                            // Dictionary.Add throws an ArgumentException if the same Code appears
                            // twice.
                            administraties.Add(code, itemAdmin);
                        }
                    }
                }
            }
            else
            {
                // Gebruikersnaam of wachtwoord is niet correct
                string foutmelding = Taalmodule.GetInstance().Foutmelding(formulier.NaamFormulier, "Login_Exact_Failed");

                // Only a message box is shown and no exception is thrown, so the caller still
                // raises AdministratiesChanged with the empty list.
                MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #endregion Login
        }

        /// <summary>
        /// Login methode.
        /// </summary>
        private bool Login(string requestUrl)
        {
            // Every login starts a new cookie container and drops any earlier session. The session
            // cookies returned by the POST are collected here.
            cookies = new CookieContainer();

            // Maak string van alle parameters van het formulier
            string request = string.Format("_UserName_={0}&_Password_={1}", Uri.EscapeDataString(formulier.Gebruikersnaam), Uri.EscapeDataString(formulier.Wachtwoord));

            // Creeer het verzoek zelf
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(requestUrl);
            // The credentials are sent as an URL-encoded form body. Each value is escaped with
            // Uri.EscapeDataString, so characters such as '&' or '=' in a password don't split the
            // fields.
            httpRequest.ContentType = "application/x-www-form-urlencoded";
            httpRequest.Method = "POST";
            httpRequest.AllowWriteStreamBuffering = true;
            httpRequest.CookieContainer = cookies;

            // Post data naar formulier
            byte[] postData = Encoding.UTF8.GetBytes(request);
            // The body must be written and the stream closed before GetResponse sends the request.
            Stream stream = httpRequest.GetRequestStream();
            stream.Write(postData, 0, postData.Length);
            stream.Close();

            // Bezoek URL en analyseer
            using (HttpWebResponse webResponse = (HttpWebResponse)httpRequest.GetResponse())
            {
                // HttpWebRequest follows redirects by default. Success therefore means status 200
                // and a final URI equal, ignoring case, to the URL that was posted to. A redirect
                // to another page counts as a failed login.
                if (webResponse.StatusCode == HttpStatusCode.OK && string.Equals(webResponse.ResponseUri.AbsoluteUri, requestUrl, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
                else
                {
                    // Reset credentials
                    cookies = new CookieContainer();
                    return false;
                }
            }
        }

        #endregion Administraties ophalen

        #region Administratie actief maken

        /// <summary>
        /// Asks the server to switch the session to AdministratieID with ClearSession. It then
        /// confirms the switch by reading the divisions list, and throws when the switch can't be
        /// confirmed.
        /// </summary>
        private void ActiveerAdministratie()
        {
            bool administratieActief = false;

            #region Controleer of Administratie Actief is

            // This attempt counter is shared by both branches below. Each response uses up one
            // attempt.
            int testen = 3;

            string requestUri = string.Format("{0}/Docs/ClearSession.aspx?Division={1}&Remember=3", urlExact, this.AdministratieID);

            // Proxy instellen
            ProxyData proxyData = ProxyData.Instance;

            // Activation is requested up to three times in all, and every response uses up
            // an attempt. The loop ends as soon as the reported current administration matches
            // AdministratieID; when it never does, the activation is reported as failed.
            while (!administratieActief && testen > 0)
            {
                // Each pass sends a new request and disposes its response.
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(requestUri);
                httpRequest.CookieContainer = cookies;
                httpRequest.Method = "GET";
                // The ProxyData settings are applied to the activation request when UseProxy is
                // set.
                if (proxyData.UseProxy)
                {
                    httpRequest.Proxy = proxyData.Proxy;
                }

                using (HttpWebResponse webResponse = (HttpWebResponse)httpRequest.GetResponse())
                {
                if (webResponse.StatusCode != HttpStatusCode.OK)
                {
                    // A non-OK status uses up an attempt and the check still runs. A non-OK status
                    // on the last attempt, with testen at 1, throws at once with the HTTP status
                    // instead of the division error below.
                    if (testen > 1)
                    {
                        testen--;
                    }
                    else
                    {
                        throw new DBException(new Exception(webResponse.StatusCode + ": " + webResponse.StatusDescription), "Actieveer_Administratie_ExactOnline");
                    }
                }
                else
                {
                    testen--;
                }
                }

                // Runs after every response, whatever its status. It makes its own request with
                // the same cookies.
                administratieActief = ControleerActiveAdministartie();
            }

            // Reached after three responses without a match. The division code is put in the
            // exception text.
            if (!administratieActief)
            {
                throw new DBException(new Exception("Division " + this.AdministratieID), "Actieveer_Administratie_ExactOnline");
            }

            #endregion Controleer of Administratie Actief is
        }

        /// <summary>
        /// Controleert of de huidige actieve administratie de gezochte administratie is
        /// </summary>
        private bool ControleerActiveAdministartie()
        {
            // Sends a GET for the divisions list with the session cookies and compares the Code of
            // the first Administration whose Current attribute is exactly "True" with
            // AdministratieID. The XPath comparison is case-sensitive, unlike bool.TryParse in
            // GetAdministraties.
            string requestUrl = urlExact + "/Docs/XMLDivisions.aspx";

            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(requestUrl);
            httpRequest.CookieContainer = cookies;
            httpRequest.Method = "GET";

            using (HttpWebResponse webResponse = (HttpWebResponse)httpRequest.GetResponse())
            {
                if (webResponse.StatusCode != HttpStatusCode.OK)
                {
                    throw new DBException(new Exception(webResponse.StatusCode + ": " + webResponse.StatusDescription), "OphalenAdministratiesMislukt");
                }

                XPathDocument responseDoc = new XPathDocument(webResponse.GetResponseStream());

                XPathNavigator navigator = responseDoc.CreateNavigator();

                XPathNavigator administratie = navigator.SelectSingleNode("/Administrations/Administration[@Current=\"True\"]");

                if (long.Parse(administratie.GetAttribute("Code", string.Empty)) == AdministratieID)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion Administratie actief maken

        #region Utility Methods

        /// <summary>
        /// Lees de berichtinformatie aanwezig in Exact Online response message.
        /// </summary>
        /// <param name="stream">An System.IO.Stream instance containing the Exact Online XML response.</param>
        /// <param name="message">An out parameter into which the message data is pushed.</param>
        /// <returns>A boolean into which it is checked if the message data contains any messages of type error.</returns>
        private bool GetMessages(Stream stream, out string message)
        {
            // Builds one line per Message node and returns whether any of them counts as an error.
            // When there are no Message nodes, it returns false with an empty string.
            StringBuilder messages = new StringBuilder();

            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();

            XPathNodeIterator messageNodes = nav.Select("/eExact/Messages/Message");

            bool anyErrors = false;

            if (messageNodes.Count > 0)
            {
                while (messageNodes.MoveNext())
                {
                    nav = messageNodes.Current;

                    string type = nav.GetAttribute("type", string.Empty);
                    string nodeName = (string)nav.Evaluate("string(Topic/@node)");

                    // Uses the key attribute of the topic data, or keyAlt when key is empty.
                    string dataKey = (string)nav.Evaluate("string(Topic/Data/@key)");

                    if (dataKey.Length == 0)
                        dataKey = (string)nav.Evaluate("string(Topic/Data/@keyAlt)");

                    // int.Parse throws when the type attribute is missing or not a number. Type 2
                    // adds no prefix, type 1 adds "Warning: ", and every other value counts as an
                    // error.
                    switch (int.Parse(type))
                    {
                        case 2: //Information
                            break;

                        case 1: //Warning
                            messages.Append("Warning: ");
                            break;

                        default:
                            messages.Append("Error: ");
                            anyErrors = true;
                            break;
                    }

                    // With node "Balance", key "1000" and description "X", an error message line
                    // reads "Error: Balance 1000: X". Without node and key, only the description
                    // is written.
                    if (nodeName.Length > 0 || dataKey.Length > 0)
                    {
                        messages.AppendLine(string.Format("{0} {1}: {2}", nodeName, dataKey, nav.Evaluate("string(Description)")));
                    }
                    else
                    {
                        messages.AppendLine((string)nav.Evaluate("string(Description)"));
                    }
                }
            }

            message = messages.ToString();

            return anyErrors;
        }

        /// <summary>
        /// Haal de updatedatum uit de Exact Online response message.
        /// </summary>
        /// <param name="stream">An System.IO.Stream instance containing the Exact Online XML response.</param>
        /// <returns>A string containing the value of the updatedatum of the response message.</returns>
        private string GetTimeStamp(Stream stream)
        {
            // Reads the ts_d attribute of the first Topic. When it is absent the result is an
            // empty string, which ends the paging loop in Inlezen.
            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();

            return (string)nav.Evaluate("string(/eExact/Topics/Topic/@ts_d)");
        }

        /// <summary>
        /// Haal de hoeveelheid aanwezige records uit een Exact Online response message.
        /// </summary>
        /// <param name="stream">An System.IO.Stream instance containing the Exact Online XML response.</param>
        /// <returns>An integer containing the resultcount present in the XML message.</returns>
        private int GetResultCount(MemoryStream stream)
        {
            // Reads the count attribute of the first Topic. Absent gives 0, and a non-numeric
            // value makes int.Parse throw a FormatException.
            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();

            string count = (string)nav.Evaluate("string(/eExact/Topics/Topic/@count)");

            if (string.IsNullOrEmpty(count))
            {
                return 0;
            }
            else
            {
                return int.Parse(count);
            }
        }

        /// <summary>
        /// Haal de pagesize op uit een Exact Online response message.
        /// </summary>
        /// <param name="stream">An System.IO.Stream instance containing the Exact Online XML response.</param>
        /// <returns>An integer containing the pagesize present in the XML message.</returns>
        private int GetPageSize(MemoryStream stream)
        {
            // Reads the pagesize attribute the same way; absent gives 0.
            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();

            string pagesize = (string)nav.Evaluate("string(/eExact/Topics/Topic/@pagesize)");

            if (string.IsNullOrEmpty(pagesize))
            {
                return 0;
            }
            else
            {
                return int.Parse(pagesize);
            }
        }

        #endregion Utility Methods

        #region Variabelen

        /// <summary>
        /// Sent as the PartnerKey query parameter in the FinYears and Balances downloads. Login and
        /// the divisions requests don't send it.
        /// </summary>
        private string partnerkey = "{YOUR-PARTNER-KEY}";
        /// <summary>
        /// Base address for all requests. The paths appended to it start with "/".
        /// </summary>
        private string urlExact = "https://start.exactonline.nl";

        /// <summary>
        /// The session shared by all requests. Login replaces it, and it is reset after a failed
        /// login.
        /// </summary>
        private CookieContainer cookies = new CookieContainer();

        /// <summary>
        /// Maps administration code to display text. GetAdministraties fills it, and Administraties
        /// and AdministratieID read from it.
        /// </summary>
        private Dictionary<long, string> administraties = new Dictionary<long, string>();

        #endregion Variabelen
    }
}
