/*
 * Reads a ledger trial balance for one administration from a remote accounting service and returns
 * it as a DataTable of account number, description, debit, credit and RGS code. The settings form
 * supplies the base URL, the bearer access token and the request sender. Changing the form's
 * settings reloads the map from division code to display name, and the selected display name is
 * mapped back to a division code for each download. Inlezen first reads financial years to settle
 * the year number and closing period, then ReadAccounts loads the ledger accounts' RGS links, then
 * it parses timestamp-paged balance pages into rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data;
using BelvaRix;

using ObriZa.Forms;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace ObriZa
{
    public class Synaffix_Exact_Online_OAuth : PakketKoppelingBase
    {
        protected FrmExactOnline_OAuth formulier;

        /// <summary>
        /// One classification link of a ledger account: Type holds the scheme code, which starts
        /// with "RGS", and Code holds the classification code within that scheme.
        /// </summary>
        public class ExactRGS
        {
            string _Type;
            string _Code;
            public string Type
            {
                get { return _Type; }
                set { _Type = value; }
            }
            public string Code
            {
                get { return _Code; }
                set { _Code = value; }
            }
        }
        /// <summary>
        /// A ledger account code with its RGS links, built by ReadAccounts; the constructor creates
        /// an empty list so callers can add links without a null check.
        /// </summary>
        public class ExactAccount
        {
            public ExactAccount()
            {
                RGSCodes = new List<ExactRGS>();
            }
            string _Code;
            List<ExactRGS> _RGSCodes;
            public string Code
            {
                get { return _Code; }
                set { _Code = value; }
            }
            public List<ExactRGS> RGSCodes
            {
                get { return _RGSCodes; }
                set { _RGSCodes = value; }
            }
        }
        /// <summary>
        /// Stays null until ReadAccounts runs and is rebuilt on each Inlezen call; the balance loop
        /// looks up accounts here by their code before dots are stripped.
        /// </summary>
        List<ExactAccount> ExactAccounts = null;

        /// <summary>
        /// Reverse lookup from the selected display text to its division code; if nothing matches,
        /// FirstOrDefault yields 0.
        /// </summary>
        private long AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie))
                                        .Select(admin => admin.Key)
                                        .FirstOrDefault();
            }
        }
        /// <summary>
        /// Division code mapped to display text such as "000042 - Demo", filled by
        /// GetAdministraties.
        /// </summary>
        Dictionary<long, string> administraties = new Dictionary<long, string>();

        /// <summary>
        /// Creates the form lazily and wires its events once; because the Disposed handler clears
        /// the field, the next access after the form closes builds a fresh one.
        /// </summary>
        public override Form Formulier
        {
            get
            {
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
        /// New settings may mean a different token or URL, so the division list is fetched again
        /// before listeners are told it changed.
        /// </summary>
        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Sorted by display text, which starts with the zero-padded number, so the list is in
        /// number order for equal-width numbers.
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
            get { return "Exact Online Synaffix"; }
        }

        public override string PakketID
        {
            get { return "Synaffix_exact_db"; }
        }

        public override bool RGS_Beschikbaar
        {
            get { return true; }
        }

        /// <summary>
        /// Only offered when the licence list contains the matching licence type.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.SYNAFEXONL)); }
        }

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
        }

        /// <summary>
        /// Returns rows only for accounts whose rounded closing balance is non-zero; any message in
        /// a reply, even an informational one, makes message non-empty and ends in a logged
        /// DBException.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Closing period used when no financial year in the reply matches jaar.
            int perstaat = 13; // Periode 13 eindbalans
            string url = "{0}/Docs/XMLDownload.aspx?Topic=FinYears&_Division_={1}&output=1&Params_Year_From={2}&Params_Year_To={3}";
            // Asks for both jaar and jaar + 1, because the fiscal year that starts in calendar
            // year jaar can carry a different year number.
            url = string.Format(url, formulier.UrlExact, AdministratieID, jaar, jaar + 1);
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
            request.Method = "GET";
            request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
            string result = formulier.GetResponse(request);
            // The reply is kept as bytes so that each helper below can parse its own fresh
            // MemoryStream; an XPathDocument consumes its stream.
            byte[] array = Encoding.UTF8.GetBytes(result);
            string message;
            GetMessages(new MemoryStream(array), out message);
            int resultcount = GetResultCount(new MemoryStream(array));
            if (string.IsNullOrEmpty(message))
            {
                if (resultcount > 0)
                {
                    XPathDocument xpathdoc = LoadDocument(new MemoryStream(array));
                    XPathNavigator nav = xpathdoc.CreateNavigator();
                    XPathNodeIterator iterationalLinks = nav.Select("/eExact/FinYears/FinYear");
                    if (iterationalLinks != null && iterationalLinks.Count > 0)
                    {
                        while (iterationalLinks.MoveNext())
                        {
                            string str = iterationalLinks.Current.GetAttribute("number", string.Empty);
                            string startdate1 = iterationalLinks.Current.Evaluate("string(FinPeriod[@number=\"1\"]/DateStart)").ToString();
                            string startdate13 = iterationalLinks.Current.Evaluate("string(FinPeriod[@number=\"13\"]/DateStart)").ToString();
                            DateTime datum = DateTime.MinValue;
                            int year = 0;
                            if (DateTime.TryParse(startdate1, out datum) && int.TryParse(str, out year))
                            {
                                // Maps a calendar year to a fiscal year number: for a client
                                // without 13 periods whose year starts in month StartPeriode + 1
                                // of jaar, jaar becomes that FinYear's number. Example:
                                // StartPeriode 3, period 1 starting in April of jaar, and number
                                // 2025 make jaar 2025; this also changes the balance URL and the
                                // ReportingYear filter below.
                                if (KlantRelatie.AantalPeriodes.Key != 13 && datum.Year == jaar && datum.Month == KlantRelatie.StartPeriode + 1)
                                {
                                    jaar = year;
                                }

                                if (jaar == year)
                                {
                                    // selecteer de juiste periode
                                    // 16jul2014 toegevoegd
                                    string maxper = iterationalLinks.Current.Evaluate("string(FinPeriod[not(preceding-sibling::FinPeriod/@number >= @number) and not(following-sibling::FinPeriod/@number > @number)]/@number)").ToString();
                                    perstaat = int.Parse(maxper);
                                }                                
                            }
                            else
                            {
                                // Logs the raw values that failed to parse before aborting the
                                // whole read.
                                string logformat = "\r\nLanlerix boekjaar: {0}\r\nPeriode: {1}\r\nPeriodeDatum: {2}\r\nBoekjaar: {3}\r\n";
                                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(string.Format(logformat, jaar, periode, startdate1, str));
                                throw new DBException(new FormatException("Kan datum of jaar niet converteren"), "Format_Datum_Jaar");
                            }
                        }
                    }
                }
            }
            else
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(message);
                throw new DBException(new Exception(message), "ExactOnlineMessage");
            }

            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)),
                new DataColumn("RGSCode", typeof(string))
            });

            // A request for the client's last period becomes a request for the fiscal year's
            // closing period. Example: AantalPeriodes.Key 12, periode 12 and a year with 13
            // periods give periode 13, so closing entries are included.
            if (KlantRelatie.AantalPeriodes.Key == periode) periode = perstaat;

            // Must run before the balance loop, which reads ExactAccounts for each balance row.
            ReadAccounts();

            url = "{0}/Docs/XMLDownload.aspx?Topic=Balances&_Division_={1}&output=1&Params_Year={2}&Params_Period_From={3}&Params_Period_To={4}&Params_AfterEntry=1";
            // Period range starts at 0 and ends at the adjusted periode, so balances accumulate
            // from the opening balance up to that period.
            url = string.Format(url, formulier.UrlExact, AdministratieID, jaar, 0, periode);

            string timestamp = string.Empty;
            string previousTimestamp = string.Empty;
            int count = 0;
            int pagesize = 1000;
            do
            {
                // The first page uses the bare URL; later pages pass the previous reply's
                // timestamp as TSPaging.
                HttpWebRequest request1 = (HttpWebRequest)HttpWebRequest.Create(string.IsNullOrEmpty(timestamp) ? url : url + "&TSPaging=" + timestamp);
                request1.Method = "GET";
                request1.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                result = formulier.GetResponse(request1);
                array = Encoding.UTF8.GetBytes(result);
                message = "";
                GetMessages(new MemoryStream(array), out message);
                timestamp = GetTimeStamp(new MemoryStream(array));
                // A repeated timestamp means the service returned the same page again, so the loop
                // stops instead of asking for it forever.
                if (!string.IsNullOrEmpty(timestamp) && timestamp == previousTimestamp)
                {
                    break;
                }
                previousTimestamp = timestamp;
                count = GetResultCount(new MemoryStream(array));
                pagesize = GetPageSize(new MemoryStream(array));
                if (string.IsNullOrEmpty(message))
                {
                    if (count > 0)
                    {
                        XPathDocument xpathdoc = LoadDocument(new MemoryStream(array));
                        XPathNavigator nav = xpathdoc.CreateNavigator();
                        XPathNodeIterator iterationalLinks = nav.Select("/eExact/Balances/Balance");
                        if (iterationalLinks != null && iterationalLinks.Count > 0)
                        {
                            while (iterationalLinks.MoveNext())
                            {
                                //
                                // Opmerking: Balance/@type kan 'B' zijn voor balans, 'P' voor P&L of null voor koptekst
                                //
                                string grootboeknr = iterationalLinks.Current.GetAttribute("code", string.Empty);
                                string omschrijving = iterationalLinks.Current.Evaluate("string(Description)").ToString();
                                // Takes the closing amount for the reporting year only; accounts
                                // without that year yield an empty string and are skipped below.
                                string balans = iterationalLinks.Current.Evaluate("string(Years/Year[@ReportingYear=\"" + jaar + "\"]/Close)").ToString();
                                string rgscode = "";
                                var rgsaccount = ExactAccounts.FirstOrDefault(x => x.Code == grootboeknr);
                                if (rgsaccount != null && rgsaccount.RGSCodes.Count > 0)
                                    rgscode = rgsaccount.RGSCodes.OrderBy(x => x.Type).Last().Code;

                                // Dots are stripped only after the RGS lookup, because
                                // ExactAccounts holds the codes with dots; "1000.10" is reported
                                // as "100010".
                                grootboeknr = grootboeknr.Replace(".", "");

                                if (!string.IsNullOrEmpty(balans))
                                {
                                    string debet = "0";
                                    string credit = "0";

                                    // 11nov2016: probleem bij waardes uit Exact Online die in exponentiële notatie stonden
                                    //            hieronder de code aangepast aan wat in de nieuwe Wsync is gedaan
                                    balans = balans.Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    // Float style also accepts exponent notation; the reply's "."
                                    // decimal point was first swapped for the current culture's
                                    // separator so parsing under that culture reads it correctly.
                                    decimal amount = decimal.Parse(balans, System.Globalization.NumberStyles.Float);
                                    amount = decimal.Round(amount, 2);
                                    // Splits the sign into two columns. Example: "-1234.567"
                                    // rounds to -1234.57 and gives debit "0" and credit "1234.57";
                                    // a positive amount goes to debit. Both are formatted with the
                                    // current culture.
                                    if (amount < 0)
                                    {
                                        credit = (amount * -1).ToString();
                                    }
                                    else
                                    {
                                        debet = amount.ToString();
                                    }
                                    if (amount != 0)
                                    {
                                        table.Rows.Add(grootboeknr, omschrijving, debet, credit, rgscode);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(message);
                    throw new DBException(new Exception(message), "ExactOnlineMessage");
                }
            } while (!string.IsNullOrEmpty(timestamp) && (count >= pagesize));

            return table;
        }
        /// <summary>
        /// Downloads all ledger accounts with the same timestamp paging as the balance read and
        /// keeps, for each account, only the links whose scheme code starts with "RGS".
        /// </summary>
        private void ReadAccounts()
        {
            string url = string.Format("{0}/Docs/XMLDownload.aspx?Topic=GLAccounts&_Division_={1}", formulier.UrlExact, AdministratieID);
            ExactAccounts = new List<ExactAccount>();
            string timestamp = string.Empty;
            string previousTimestamp = string.Empty;
            int count = 0;
            int pagesize = 1000;
            do
            {
                HttpWebRequest request1 = (HttpWebRequest)HttpWebRequest.Create(string.IsNullOrEmpty(timestamp) ? url : url + "&TSPaging=" + timestamp);
                request1.Method = "GET";
                request1.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                string result = formulier.GetResponse(request1);
                byte[] array = Encoding.UTF8.GetBytes(result);
                string message;
                GetMessages(new MemoryStream(array), out message);
                timestamp = GetTimeStamp(new MemoryStream(array));
                if (!string.IsNullOrEmpty(timestamp) && timestamp == previousTimestamp)
                {
                    // Returns with the accounts gathered so far when the service repeats a page.
                    return;
                }
                previousTimestamp = timestamp;
                count = GetResultCount(new MemoryStream(array));
                pagesize = GetPageSize(new MemoryStream(array));
                if (string.IsNullOrEmpty(message))
                {
                    if (count > 0)
                    {
                        XPathDocument xpathdoc = LoadDocument(new MemoryStream(array));
                        XPathNavigator nav = xpathdoc.CreateNavigator();
                        XPathNodeIterator iterationalLinks = nav.Select("/eExact/GLAccounts/GLAccount");
                        if (iterationalLinks.Count > 0)
                        {
                            while (iterationalLinks.MoveNext())
                            {
                                nav = iterationalLinks.Current;
                                ExactAccount account = new ExactAccount();
                                // Every account is added, even one without RGS links, so the
                                // balance lookup still finds it and uses an empty RGS code.
                                ExactAccounts.Add(account);
                                account.Code = nav.GetAttribute("code", string.Empty);
                                XPathNodeIterator rgslinks = nav.Select("GLClassificationLinks/GLClassificationLink");
                                if (rgslinks.Count > 0)
                                {
                                    while (rgslinks.MoveNext())
                                    {
                                        XPathNavigator rgsscheme = rgslinks.Current;
                                        string schemacode = rgsscheme.Evaluate("string(GLAccountScheme/@code)").ToString();
                                        string rgscode = rgsscheme.Evaluate("string(GLClassification/@code)").ToString();
                                        if (schemacode != null && schemacode.StartsWith("RGS"))
                                        {
                                            account.RGSCodes.Add(new ExactRGS { Type = schemacode, Code = rgscode });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Unlike Inlezen, this path neither logs nor wraps the message in a
                    // DBException.
                    throw new Exception(message);
                }
            } while (!string.IsNullOrEmpty(timestamp) && (count >= pagesize));
        }

        public override string Validate()
        {
            // 18jul2014: initieel retourneren we geen waarschuwing meer omdat dit resulteerde in verwijderen batch ondanks andere melding
            return null;
        }
        #region Private Methods

        /// <summary>
        /// Fills the division map from the OData divisions endpoint, following skiptoken links page
        /// by page. The map is cleared first, so it is left empty when the token is missing or
        /// fails the form's check.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            if (string.IsNullOrEmpty(formulier.Authorizationstate.AccessToken)) return;
            if (!formulier.ControleerAccessToken()) return;
            string nexturl = string.Format("{0}/api/v1/1/system/Divisions", formulier.UrlExact);
            while (true)
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(nexturl);
                request.Method = "GET";
                request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                string result = formulier.GetResponse(request);
                // Splitting on the properties tag gives one chunk per division; the chunk before
                // the first tag has no Code and is skipped because its code falls back to 0.
                string[] divisionnodes = result.Split(new string[] { "<m:properties>" }, StringSplitOptions.None);
                foreach (string administration in divisionnodes)
                {
                    long code = long.Parse(GetProperty(administration, "Code") ?? "0");
                    if (code == 0) continue;
                    long hid = long.Parse(GetProperty(administration, "Hid") ?? "0");
                    string description = GetProperty(administration, "Description");
                    // Example: Hid 42 and description "Demo" give "000042 - Demo".
                    string administratie = string.Format("{0} - {1}", hid.ToString().PadLeft(6, '0'), description);
                    // Dictionary.Add throws if the same division code appears twice.
                    administraties.Add(code, administratie);
                }
                string nexturlfinder = string.Format("{0}/api/v1/1/system/Divisions?$skiptoken", formulier.UrlExact);
                // No skiptoken link in the reply means this was the last page.
                if (!result.Contains(nexturlfinder))
                {
                    return;
                }
                int nexturlstart = result.IndexOf(nexturlfinder);
                if (nexturlstart > 0)
                {
                    // The next-page link runs up to the closing double quote of the attribute that
                    // holds it.
                    int nexturlend = result.IndexOf('"', nexturlstart + 1);
                    if (nexturlend > 0)
                    {
                        nexturl = result.Substring(nexturlstart, nexturlend - nexturlstart);
                    }
                }
            }
        }

        /// <summary>
        /// Text extraction without an XML parser: finds the opening element, skips to the end of
        /// its tag and returns the HTML-decoded text up to the next "&lt;". Example: "&lt;d:Code
        /// m:type=\"Edm.Int32\"&gt;123&lt;/d:Code&gt;" gives "123"; null when any marker is
        /// missing.
        /// </summary>
        private string GetProperty(string administration, string name)
        {
            int i = administration.IndexOf("<d:" + name);
            if (i >= 0)
            {
                i = administration.IndexOf(">", i + 1);
                if (i >= 0)
                {
                    int j = administration.IndexOf("<", i + 1);
                    if (j >= 0)
                    {
                        return System.Web.HttpUtility.HtmlDecode(administration.Substring(i + 1, j - i - 1));
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Builds one line per Message element and returns true when any message type other than 1
        /// or 2 was seen; the out text is empty only when the reply has no messages at all.
        /// </summary>
        private bool GetMessages(Stream stream, out string message)
        {
            StringBuilder sb = new StringBuilder();
            XPathDocument xpathdoc = LoadDocument(stream);
            XPathNavigator nav = xpathdoc.CreateNavigator();
            XPathNodeIterator iterationalLinks = nav.Select("/eExact/Messages/Message");
            bool iserror = false;
            if (iterationalLinks.Count > 0)
            {
                while (iterationalLinks.MoveNext())
                {
                    nav = iterationalLinks.Current;
                    string type = nav.GetAttribute("type", string.Empty);
                    string node = (string)nav.Evaluate("string(Topic/@node)");
                    string key = (string)nav.Evaluate("string(Topic/Data/@key)");
                    // Falls back to the alternate key attribute when the primary key is absent.
                    if (key.Length == 0)
                    {
                        key = (string)nav.Evaluate("string(Topic/Data/@keyAlt)");
                    }
                    // Exact online message type (1=Soft error, 2=Informational, 4=Security warning, 8=Database error, 16=Execution error)
                    switch (int.Parse(type))
                    {
                        case 2: break;
                        case 1:
                            sb.Append("Warning: ");
                            break;
                        default:
                            sb.Append("Error: ");
                            iserror = true;
                            break;
                    }
                    // Prefixes the description with the topic node and key when either exists,
                    // e.g. "Balances 1000: description".
                    if (node.Length > 0 || key.Length > 0)
                    {
                        sb.AppendLine(string.Format("{0} {1}: {2}", node, key, nav.Evaluate("string(Description)")));
                    }
                    else
                    {
                        sb.AppendLine((string)nav.Evaluate("string(Description)"));
                    }
                }
            }
            message = sb.ToString();
            return iserror;
        }

        /// <summary>
        /// Empty when the Topic has no ts_d attribute, which ends the paging loops.
        /// </summary>
        private string GetTimeStamp(Stream stream)
        {
            XPathDocument xpathdoc = LoadDocument(stream);
            XPathNavigator nav = xpathdoc.CreateNavigator();
            string timestamp = (string)nav.Evaluate("string(/eExact/Topics/Topic/@ts_d)");
            return timestamp;
        }

        /// <summary>
        /// Missing count attribute is read as 0, so the page is treated as having no rows.
        /// </summary>
        private int GetResultCount(MemoryStream stream)
        {
            XPathDocument xpathdoc = LoadDocument(stream);
            XPathNavigator nav = xpathdoc.CreateNavigator();
            string value = (string)nav.Evaluate("string(/eExact/Topics/Topic/@count)");
            if (string.IsNullOrEmpty(value)) return 0;
            return int.Parse(value);
        }
        /// <summary>
        /// Missing pagesize attribute is read as 0.
        /// </summary>
        private int GetPageSize(MemoryStream stream)
        {
            XPathDocument xpathdoc = LoadDocument(stream);
            XPathNavigator nav = xpathdoc.CreateNavigator();
            string value = (string)nav.Evaluate("string(/eExact/Topics/Topic/@pagesize)");
            if (string.IsNullOrEmpty(value)) return 0;
            return int.Parse(value);
        }

        /// <summary>
        /// Ignores DTDs and uses no resolver, so the parser does not fetch external resources while
        /// reading a reply.
        /// </summary>
        private static XPathDocument LoadDocument(Stream stream)
        {
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            return new XPathDocument(XmlReader.Create(stream, settings));
        }
        #endregion
    }
}
