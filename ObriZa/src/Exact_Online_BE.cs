/*
 * Reads ledger balances from the Exact Online service with OAuth bearer tokens and returns them as
 * a table of account number, description, debit, credit and RGS code. The settings form is created
 * on first use and holds the token, base URL and the HTTP helper that every request goes through.
 * Whenever the form reports changed settings, the division list is rebuilt, and the chosen
 * administration name is mapped back to its division code. Inlezen runs three steps in order:
 * financial years give the period count, ReadAccounts fills the account-to-RGS map, then balances
 * are fetched page by page with a timestamp token. The Spanish and French subclasses change only
 * the form's country, package name, id and licence check.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using System.IO;
using System.Data;
using DotNetOpenAuth.OAuth2;
using System.Collections.Generic;
using System.Net;
using BelvaRix;
using TorroNia;
using System.Linq;
using ObriZa.Forms;
using System.Threading;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    public class Exact_Online_OAuth : PakketKoppelingBase
    {
        /// <summary>
        /// Null until ReadAccounts runs, which replaces the list on every Inlezen call; the balance
        /// loop looks accounts up here by code to attach an RGS code.
        /// </summary>
        List<ExactAccount> ExactAccounts = null;
        /// <summary>
        /// Set by the Formulier getter and cleared when the form is disposed; Inlezen and
        /// GetAdministraties use it directly, so Formulier must have been read before either runs.
        /// </summary>
        protected FrmExactOnline_OAuth formulier;
        /// <summary>
        /// Maps division code to display text "zero-padded Hid - description"; rebuilt by
        /// GetAdministraties.
        /// </summary>
        private Dictionary<long, String> administraties = new Dictionary<long, string>();

        /// <summary>
        /// Reverse lookup from the selected display text to its division code; yields 0 when
        /// nothing matches, and if two divisions share a text the first one enumerated wins.
        /// </summary>
        private long AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// De overerfbare pakketkoppeling gebruikt vaal als de koppeling geen configuratiescherm
        /// heeft. Deze klasse heeft dan ook een configuratiescherm
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get {
                // The handlers are attached once per form instance, so a form rebuilt after
                // disposal gets its own subscriptions.
                if (formulier == null)
                {
                    formulier = new FrmExactOnline_OAuth();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// The list is rebuilt before AdministratiesChanged is raised, so anything reacting to the
        /// notification sees the new divisions.
        /// </summary>
        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Dropping the reference makes the next Formulier read create a new form instead of
        /// returning a disposed one.
        /// </summary>
        protected void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Wordt er een Oauth login gebruikt voor deze koppeling.
        /// </summary>
        public override Boolean? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// De voor deze koppeling beschikbare administraties
        /// </summary>
        public override List<String> Administraties
        {
            // Ordering by display text orders by Hid as long as Hids fit in six digits, because
            // the text starts with the padded Hid, e.g. Hid 42 gives "000042 - ...".
            get { return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList() ; }
        }
                
        /// <summary>
        /// De naam van het bijbehorende financiele pakket
        /// </summary>
        public override String FinancieelPakket
        {
            get { return "Exact Online"; }
        }

        /// <summary>
        /// het koppelings ID
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "exact_db";
            }
        }

        /// <summary>
        /// Is gebruik van RGS beschikbaar? zit niet in alle boekhoudsystemen
        /// </summary>

        public override bool RGS_Beschikbaar
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Vertelt of deze koppeling beschikbaar is
        /// </summary>
        public override bool Beschikbaar
        {
            // The link is offered when the licence list holds either the Exact Online licence or
            // the all-packages licence.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTONL || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        private class Me
        {
            public int CurrentDivision;
        }

        /// <summary>
        /// One classification link of a ledger account whose scheme code starts with "RGS": Type
        /// holds the scheme code, Code the classification code.
        /// </summary>
        public class ExactRGS
        {
            public string Type { get; set; }
            public string Code { get; set; }
        }

        /// <summary>
        /// A ledger account code with the RGS links ReadAccounts found for it; the list starts
        /// empty so accounts without links can still be added.
        /// </summary>
        public class ExactAccount
        {
            public string Code { get; set; }
            public List<ExactRGS> RGSCodes { get; set; }

            public ExactAccount()
            {
                RGSCodes = new List<ExactRGS>();
            }
        }

        /// <summary>
        /// Bepaal of alle gegevens zoals deze in het scherm zijn ingevuld juist en volledig zijn/is.
        /// Wordt gebruikt bij de controle van de instellingen.
        /// </summary>
        /// <returns>Een tekst met eventuele problemen</returns>
        public override String Validate()
        {
            // Returning null reports no problems for this link.
            return null;
        }

        /// <summary>
        /// Haal de mogelijke administraties op.
        /// </summary>
        private void GetAdministraties()
        {
            // Clearing first means a missing or rejected token leaves an empty list rather than
            // divisions from an earlier account.
            administraties.Clear();
            bool newAccessToken = false;
            if (String.IsNullOrEmpty(formulier.Authorizationstate.AccessToken)) return;
            newAccessToken = formulier.ControleerAccessToken();
            // Divisions are only requested when ControleerAccessToken returns true.
            if (!newAccessToken) return;

            String url = String.Format("{0}/api/v1/1/system/Divisions", formulier.UrlExact);
            // Each pass reads one page of divisions; the loop ends when the response holds no
            // next-page link.
            while (true)
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                string result = formulier.GetResponse(request);
                // Splitting on the properties tag gives one piece per division plus a leading
                // piece with the feed header; that piece has no Code and is skipped below.
                string[] administrations = result.Split(new string[] { "<m:properties>" }, StringSplitOptions.None);

                foreach (string administration in administrations)
                {
                    // A missing Code becomes "0" and the piece is skipped; a non-numeric Code
                    // makes long.Parse throw.
                    long id = long.Parse(GetProperty(administration, "Code") ?? "0");
                    if (id == 0)
                        continue;

                    long hid = long.Parse(GetProperty(administration, "Hid") ?? "0");
                    string description = GetProperty(administration, "Description");
                    // For example Hid 123 and description "Demo" give "000123 - Demo".
                    string description_code = String.Format("{0} - {1}", hid.ToString().PadLeft(6, '0'), description);
                    // Dictionary.Add throws if the same division code appears twice across pages.
                    administraties.Add(id, description_code);
                }

                // The next page is recognised only by an absolute link that starts with the base
                // URL followed by the Divisions skiptoken query.
                string skipToken = String.Format("{0}/api/v1/1/system/Divisions?$skiptoken", formulier.UrlExact);
                if (!result.Contains(skipToken)) break;

                int pos = result.IndexOf(skipToken);
                if (pos > 0)
                {
                    // The link runs up to the next double quote, the end of the attribute that
                    // holds it, and becomes the URL for the next pass.
                    int next = result.IndexOf('"', pos + 1);
                    if (next > 0)
                    {
                        url = result.Substring(pos, next - pos);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first tag starting with "&lt;d:" plus name, takes the text between that tag's
        /// "&gt;" and the next "&lt;", and HTML-decodes it; the match is by prefix, so the first
        /// element whose name begins with name is used. Returns null when the tag or either bracket
        /// is missing.
        /// </summary>
        private string GetProperty(string administration, string name)
        {
            int p = administration.IndexOf("<d:" + name);
            if (p >= 0)
            {
                p = administration.IndexOf(">", p + 1);
                if (p >= 0)
                {
                    int np = administration.IndexOf("<", p + 1);
                    if (np >= 0)
                    {
                        return System.Web.HttpUtility.HtmlDecode(administration.Substring(p + 1, np - p - 1));
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Joins every message in the response into one text, one line each, and returns true when
        /// any message type is neither 1 nor 2. Inlezen and ReadAccounts decide on the returned
        /// text rather than the flag, so any message, info included, makes them stop.
        /// </summary>
        private bool GetMessages(Stream stream, out string message)
        {
            StringBuilder messageBuilder = new StringBuilder();
            XPathDocument xmlMessages = new XPathDocument(stream);
            XPathNavigator navMessages = xmlMessages.CreateNavigator();
            XPathNodeIterator messages = navMessages.Select("/eExact/Messages/Message");
            bool error = false;
            if (messages.Count > 0)
            {
                while (messages.MoveNext())
                {
                    navMessages = messages.Current;
                    string type = navMessages.GetAttribute("type", String.Empty);
                    string topic = (string)navMessages.Evaluate("string(Topic/@node)");
                    string key = (string)navMessages.Evaluate("string(Topic/Data/@key)");
                    // keyAlt is read only when key is empty.
                    if (key.Length == 0)
                        key = (string)navMessages.Evaluate("string(Topic/Data/@keyAlt)");

                    // A missing type attribute gives an empty string, which int.Parse rejects with
                    // an exception.
                    switch (int.Parse(type))
                    {
                        case 2: // Info
                            break;
                        case 1: // Warning
                            messageBuilder.Append("Warning: ");
                            break;
                        default: // Error
                            messageBuilder.Append("Error: ");
                            error = true;
                            break;
                    }

                    // With topic "Balances", key "1000" and description "Text" the line becomes
                    // "Balances 1000: Text".
                    if (topic.Length > 0 || key.Length > 0) // new format
                        messageBuilder.AppendLine(string.Format("{0} {1}: {2}", topic, key, navMessages.Evaluate("string(Description)")));
                    else
                        messageBuilder.AppendLine((string)navMessages.Evaluate("string(Description)")); // old format
                }
            }
            message = messageBuilder.ToString();
            return error;
        }

        /// <summary>
        /// Returns the ts_d attribute of the first Topic, or an empty string when absent; the
        /// paging loops send it back as the tspaging value.
        /// </summary>
        private string GetTimeStamp(Stream stream)
        {
            XPathDocument xmlMessages = new XPathDocument(stream);
            XPathNavigator navMessages = xmlMessages.CreateNavigator();
            return (string)navMessages.Evaluate("string(/eExact/Topics/Topic/@ts_d)");
        }

        /// <summary>
        /// Returns 0 when the count attribute is absent; a non-numeric value makes int.Parse throw.
        /// </summary>
        private int GetResultCount(MemoryStream stream)
        {
            XPathDocument xmlMessages = new XPathDocument(stream);
            XPathNavigator navMessages = xmlMessages.CreateNavigator();
            string value = (string)navMessages.Evaluate("string(/eExact/Topics/Topic/@count)");
            if (String.IsNullOrEmpty(value))
            {
                return 0;
            }
            return int.Parse(value);
        }

        /// <summary>
        /// Returns 0 when the pagesize attribute is absent; a non-numeric value makes int.Parse
        /// throw.
        /// </summary>
        private int GetPageSize(MemoryStream stream)
        {
            XPathDocument xmlMessages = new XPathDocument(stream);
            XPathNavigator navMessages = xmlMessages.CreateNavigator();
            string value = (string)navMessages.Evaluate("string(/eExact/Topics/Topic/@pagesize)");
            if (String.IsNullOrEmpty(value))
            {
                return 0;
            }
            return int.Parse(value);
        }

        /// <summary>
        /// Returns the balances from opening through the requested period; jaar may be replaced by
        /// the service's own year number, and the last period may be widened to the service's
        /// highest period.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
         
            // Kept at 13 when no financial year in the response matches jaar.
            int periodesInJaar = 13;

            #region Boekjaar + periodes ophalen

            // Requests both jaar and jaar+1, so the loop below can see the year that follows the
            // requested one.
            string urlToFetch = String.Format("{0}/Docs/XMLDownload.aspx?Topic=FinYears&_Division_={1}&output=1&Params_Year_From={2}&Params_Year_To={3}", formulier.UrlExact, AdministratieID, jaar, jaar + 1);

            // blank request maken + verzenden
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(urlToFetch);
            request.Method = "GET";
            request.Headers.Add("Authorization", string.Concat("Bearer ", formulier.Authorizationstate.AccessToken));
            string responsetext = formulier.GetResponse(request);
            // The text is turned into bytes once so each parser can read its own fresh
            // MemoryStream; an XPathDocument consumes the stream it loads.
            byte[] response = Encoding.UTF8.GetBytes(responsetext);

            // Foutmeldingen checken en evt. de fout genereren
            string messages;
            // Only the message text is used; any text at all leads to the exception further down.
            GetMessages(new MemoryStream(response), out messages);

            int resultcount = GetResultCount(new MemoryStream(response));
            if (String.IsNullOrEmpty(messages))
            {
                // evt gevonden boekjaar bijwerken als het het jaar voor het zojuist ingestelde boekjaar is
                if (resultcount > 0)
                {
                    XPathDocument xmlperiodes = new XPathDocument(new MemoryStream(response));
                    XPathNavigator navperiodes = xmlperiodes.CreateNavigator();

                    XPathNodeIterator nperiodes = navperiodes.Select("/eExact/FinYears/FinYear");
                    if ((nperiodes != null) && (nperiodes.Count > 0))
                    {
                        while (nperiodes.MoveNext())
                        {
                            string attnummer = nperiodes.Current.GetAttribute("number", string.Empty);

                            string datumPeriode1 = nperiodes.Current.Evaluate("string(FinPeriod[@number=\"1\"]/DateStart)").ToString();     //haal voor boekjaar x, de startdatum van periode 1 op
                            string datumPeriode13 = nperiodes.Current.Evaluate("string(FinPeriod[@number=\"13\"]/DateStart)").ToString();   //haal voor boekjaar x, de startdatum van periode 13 op
                            DateTime Startdatum = DateTime.MinValue;
                            int boekjaar = 0;
                            // Both the start date of period 1 and the year number must parse;
                            // otherwise the values are logged and a DBException is thrown.
                            if ((DateTime.TryParse(datumPeriode1, out Startdatum)) && (Int32.TryParse(attnummer, out boekjaar)))
                            {
                                // Example: jaar 2024, StartPeriode 3 and a period count other than
                                // 13; a FinYear numbered 2025 whose period 1 starts on 1 April
                                // 2024 sets jaar to 2025, which the check below and the Balances
                                // request then use.
                                if (KlantRelatie.AantalPeriodes.Key != 13 && Startdatum.Year == jaar && Startdatum.Month == KlantRelatie.StartPeriode + 1)	// bij een afwijkend boekjaar kan in exact 1 januari plaatsvinden binnenen het boekjaar dat loopt van bv. 1 april t/m 31 maart 
                                {	// gevonden jaar geeft aan dat Lanlerixboekjaar is gewijzigd
                                    jaar = boekjaar;
                                } // if
                                if (jaar == boekjaar)  // het boekjaar is gevonden 
                                {
                                    // selectie periodes
                                    // FinPeriod nummers niet per definitie in volgorde, het hoogste nummer wint dus...
                                    string attNumperiode = nperiodes.Current.Evaluate("string(FinPeriod[not(preceding-sibling::FinPeriod/@number >= @number) and not(following-sibling::FinPeriod/@number > @number)]/@number)").ToString();
                                    // int.Parse throws when the matched year has no FinPeriod,
                                    // because the XPath then yields an empty string.
                                    periodesInJaar = int.Parse(attNumperiode);
                                } // if
                            } // if
                            else
                            {// Soms geeft exact alleen het jaar in FinYear (jaar voor de huidige periode), maar geen DateStart hiervoor in de xml.
                                String Line = "\r\n"+
                                              "Lanlerix boekjaar: {0}\r\n"+
                                              "Periode: {1}\r\n"+
                                              "PeriodeDatum: {2}\r\n"+
                                              "Boekjaar: {3}\r\n";
                                Logger.Write(String.Format(Line, jaar, periode, datumPeriode1, attnummer));
                                throw new DBException(new FormatException("Kan datum of jaar niet converteren"), "Format_Datum_Jaar");
                            }//else
                        } // while
                    } // if
                } // if
            }
            else
            {
                // Any message text from the service is logged and raised as a DBException with
                // code "ExactOnlineMessage".
                Logger.Write(messages);
                
                throw new DBException(new Exception(messages), "ExactOnlineMessage");
            }
            #endregion
            // Debit and credit are stored as formatted strings, both "0" except the side that
            // carries the balance.
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {
                    new DataColumn("GrootboekNr", typeof(String)),
                    new DataColumn("Omschrijving", typeof(String)),
                    new DataColumn("Debet", typeof(string)), 
                    new DataColumn("Credit", typeof(string)),
                    new DataColumn("RGSCode", typeof(string)),
                });

            // Asking for the customer's last period is widened to the service's highest period,
            // e.g. periode 12 with a configured count of 12 and 13 periods in the year becomes 13.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                periode = periodesInJaar;
            }

            // Must run before the balance loop, which looks accounts up in ExactAccounts; it
            // throws a plain Exception, not a DBException, when the service returns messages.
            ReadAccounts();

            // Periods run from 0 up to periode, using jaar as possibly adjusted above.
            String url = String.Format("{0}/Docs/XMLDownload.aspx?Topic=Balances&_Division_={1}&output=1&Params_Year={2}&Params_Period_From={3}&Params_Period_To={4}&Params_AfterEntry=1",
              formulier.UrlExact, AdministratieID, jaar, 0, periode);

            string TSPaging = string.Empty;
            string vorigeTSPaging = string.Empty;

            int resultCount = 0;
            // Replaced by the first response's own pagesize before it is ever compared.
            int pageSize = 1000;

            string addurl = url;
            do
            {
                HttpWebRequest balances = (HttpWebRequest)WebRequest.Create(addurl);
                balances.Method = "GET";
                balances.Headers.Add("Authorization", string.Concat("Bearer ", formulier.Authorizationstate.AccessToken));
                responsetext = formulier.GetResponse(balances);
                response = Encoding.UTF8.GetBytes(responsetext);
                messages = String.Empty;
                GetMessages(new MemoryStream(response), out messages);

                TSPaging = GetTimeStamp(new MemoryStream(response));
                // A repeated token ends the loop before the same page is read again, which the
                // loop condition alone would not prevent.
                if (!String.IsNullOrEmpty(TSPaging) && TSPaging == vorigeTSPaging)
                    break;

                // Niet nog een keer ophalen als er niets is gewijzigd...
                vorigeTSPaging = TSPaging;

                // These two values decide at the bottom whether another page follows: with
                // pagesize 1000, a page of 1000 rows continues and one of 437 stops. A missing
                // pagesize reads as 0, so paging then continues while a token is returned, ended
                // by the repeated-token check.
                resultCount = GetResultCount(new MemoryStream(response));
                pageSize = GetPageSize(new MemoryStream(response));

                if (String.IsNullOrEmpty(messages))
                {
                    if (resultCount > 0)
                    {
                        XPathDocument xmlperiodes = new XPathDocument(new MemoryStream(response));
                        XPathNavigator navperiodes = xmlperiodes.CreateNavigator();

                        XPathNodeIterator balans = navperiodes.Select("/eExact/Balances/Balance");

                        if (balans != null && balans.Count > 0)
                        {
                            while (balans.MoveNext())
                            {
                                var grootboeknr = balans.Current.GetAttribute("code", String.Empty);
                                var omschrijving = balans.Current.Evaluate("string(Description)").ToString();
                                // The Close value of the Year whose ReportingYear equals jaar; it
                                // is empty when the account has no such year, and the account is
                                // then left out.
                                string saldo = balans.Current.Evaluate(String.Concat("string(Years/Year[@ReportingYear=\"", jaar, "\"]/Close)")).ToString();    // van opening t/m periode

                                string rgscode = string.Empty;
                                // Accounts not found by ReadAccounts, or found without RGS links,
                                // get an empty RGS code.
                                var account = ExactAccounts.FirstOrDefault(x => x.Code == grootboeknr);
                                if ((account != null) && (account.RGSCodes.Count() > 0))
                                    rgscode = account.RGSCodes.OrderBy(x => x.Type).Last().Code;

                                grootboeknr = grootboeknr.Replace(".", "");   // punten weg: EXSION moet het zonder punten (organisatieformaat) hebben
                                if (!String.IsNullOrEmpty(saldo))
                                {
                                    string debet = "0";
                                    string credit = "0";

                                    // The service writes a dot as decimal separator; swapping in
                                    // the current culture's separator lets decimal.Parse read it,
                                    // e.g. "-1234.567" becomes "-1234,567" under a Dutch culture.
                                    saldo = saldo.Replace(".", System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    decimal value = decimal.Parse(saldo, NumberStyles.Float);
                                    // Math.Round with two digits uses banker's rounding, so 2.345
                                    // becomes 2.34 and 2.355 becomes 2.36.
                                    value = Math.Round(value, 2);                               // 2 cijfers achter de komma om weg te laten afrondingsfoutjes
                                    // Negative balances go to credit as a positive amount, e.g.
                                    // -1234.567 rounds to -1234.57 and gives credit "1234.57"
                                    // written in the current culture's format.
                                    if (value < 0)
                                    {
                                        credit = (value * -1).ToString();
                                    }
                                    else
                                    {
                                        debet = value.ToString();
                                    }
                                    // Balances that round to zero, such as 0.004, produce no row.
                                    if (value != 0)
                                        dt.Rows.Add(grootboeknr, omschrijving, debet, credit,rgscode);
                                } // if
                            } // while
                        } // if
                    }
                }
                else
                {
                    Logger.Write(messages);
                    throw new DBException(new Exception(messages), "ExactOnlineMessage");
                }

                // The token is added to the base URL, not to the previous URL, so each request
                // carries exactly one tspaging parameter.
                addurl = url + "&tspaging=" + TSPaging;

            } while ((!String.IsNullOrEmpty(TSPaging)) && (resultCount >= pageSize));

            return dt;
		}

        /// <summary>
        /// Rebuilds ExactAccounts from the GLAccounts topic using the same timestamp paging as the
        /// balance loop; every account is kept, but only links whose scheme code starts with "RGS"
        /// are stored.
        /// </summary>
        private void ReadAccounts()
        {
            String url = String.Format("{0}/Docs/XMLDownload.aspx?Topic=GLAccounts&_Division_={1}", formulier.UrlExact, AdministratieID);

            ExactAccounts = new List<ExactAccount>();
            string TSPaging = string.Empty;
            string vorigeTSPaging = string.Empty;

            int resultCount = 0;
            int pageSize = 1000;

            string addurl = url;
            do
            {
                HttpWebRequest balances = (HttpWebRequest)WebRequest.Create(addurl);
                balances.Method = "GET";
                balances.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                string responsetext = formulier.GetResponse(balances);
                byte[] response = Encoding.UTF8.GetBytes(responsetext);
                string messages;
                GetMessages(new MemoryStream(response), out messages);

                TSPaging = GetTimeStamp(new MemoryStream(response));
                if (!String.IsNullOrEmpty(TSPaging) && TSPaging == vorigeTSPaging)
                    break;

                // Niet nog een keer ophalen als er niets is gewijzigd...
                vorigeTSPaging = TSPaging;

                resultCount = GetResultCount(new MemoryStream(response));
                pageSize = GetPageSize(new MemoryStream(response));

                if (String.IsNullOrEmpty(messages))
                {
                    if (resultCount > 0)
                    {
                        XPathDocument xmlAccounts = new XPathDocument(new MemoryStream(response));
                        XPathNavigator navAccounts = xmlAccounts.CreateNavigator();

                        XPathNodeIterator accounts = navAccounts.Select("/eExact/GLAccounts/GLAccount");
                        if (accounts.Count > 0)
                        {
                            while (accounts.MoveNext())
                            {
                                navAccounts = accounts.Current;
                                ExactAccount ea = new ExactAccount();
                                // The account is added before its fields are set; the list holds
                                // the same instance, so the later assignments show up in it.
                                ExactAccounts.Add(ea);
                                ea.Code = navAccounts.GetAttribute("code", String.Empty);
                                XPathNodeIterator classificatielinks = navAccounts.Select("GLClassificationLinks/GLClassificationLink");
                                if (classificatielinks.Count > 0)
                                {
                                    while (classificatielinks.MoveNext())
                                    {
                                        XPathNavigator nav = classificatielinks.Current;
                                        String type = nav.Evaluate("string(GLAccountScheme/@code)").ToString();
                                        String code = nav.Evaluate("string(GLClassification/@code)").ToString();

                                        // string() in XPath always yields a string, so type is
                                        // empty rather than null when the scheme code is missing.
                                        if (type != null && type.StartsWith("RGS"))
                                        {
                                            ea.RGSCodes.Add(new ExactRGS() { Type = type, Code = code });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Unlike Inlezen, this path neither logs the messages nor wraps them in a
                    // DBException.
                    throw new Exception(messages);
                }

                addurl = url + "&tspaging=" + TSPaging;

            } while ((!String.IsNullOrEmpty(TSPaging)) && (resultCount >= pageSize));
        }
    }

    /// <summary>
    /// Spanish variant: the form gets the Spanje country setting, and the package name, id and
    /// licence differ, while reading is inherited unchanged.
    /// </summary>
    public class Exact_Online_OAuth_ES : Exact_Online_OAuth
    {
        /// <summary>
        /// De overerfbare pakketkoppeling gebruikt vaal als de koppeling geen configuratiescherm
        /// heeft. Deze klasse heeft dan ook een configuratiescherm
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    // Apart from the country argument this matches the base getter, including the
                    // reset when the form is disposed.
                    formulier = new FrmExactOnline_OAuth(FrmExactOnline_OAuth.Land.Spanje);
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Wordt er een Oauth login gebruikt voor deze koppeling.
        /// </summary>
        public override Boolean? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// De naam van het bijbehorende financiele pakket
        /// </summary>
        public override String FinancieelPakket
        {
            get { return "Exact Online Spanje"; }
        }

        /// <summary>
        /// het koppelings ID
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "exact_db_ES";
            }
        }

        /// <summary>
        /// Vertelt of deze koppeling beschikbaar is
        /// </summary>
        public override bool Beschikbaar
        {
            // Available with the Spanish licence or the all-packages licence.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTES || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }
    }

    /// <summary>
    /// French variant: the form gets the Frankrijk country setting, and the package name, id and
    /// licence differ, while reading is inherited unchanged.
    /// </summary>
    public class Exact_Online_OAuth_FR : Exact_Online_OAuth
    {
        /// <summary>
        /// De overerfbare pakketkoppeling gebruikt vaal als de koppeling geen configuratiescherm
        /// heeft. Deze klasse heeft dan ook een configuratiescherm
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmExactOnline_OAuth(FrmExactOnline_OAuth.Land.Frankrijk);
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Wordt er een Oauth login gebruikt voor deze koppeling.
        /// </summary>
        public override Boolean? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// De naam van het bijbehorende financiele pakket
        /// </summary>
        public override String FinancieelPakket
        {
            get { return "Exact Online Frankrijk"; }
        }

        /// <summary>
        /// het koppelings ID
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "exact_db_FR";
            }
        }

        /// <summary>
        /// Vertelt of deze koppeling beschikbaar is
        /// </summary>
        public override bool Beschikbaar
        {
            // Available with the French licence or the all-packages licence.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTFR || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }
    }
}
