/*
 * Reads budget figures from Exact Online and builds the list of budget administrations the user
 * can pick from. When the settings form raises OnSettingsChanged, GetAdministraties pages through
 * the Divisions REST endpoint. It then asks the XMLDownload BudgetScenarios topic of each division
 * for its scenarios and stores the combined list in an XML file per client relation. Inlezen
 * splits the chosen entry's code into division and scenario, settles which financial year to use,
 * and loads the GL account chart, which is kept between calls. It then pages through the Budgets
 * topic to fill a DataTable of debit and credit rows. Every request reads the URL and access token
 * from formulier, so Formulier must have been read before the other methods run.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Net;
using DotNetOpenAuth.OAuth2;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using ValbeVel;

using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Exact Online variant of the budget package link; the base class decides when Inlezen and the
    /// settings form are used.
    /// </summary>
    public class Exact_Online_OAuth_Budget : PakketKoppelingBaseBudget
    {
        /// <summary>
        /// One selectable entry. Code is "division/scenario" for a budget scenario, or the plain
        /// division code for a division without scenarios; Budget tells the two apart. The list is
        /// written and read with XmlSerializer, so these public fields form the cache file's
        /// layout, and renaming one stops older files from loading into it.
        /// </summary>
        public class KlantAdmin
        {
            public string Code;
            public string Omschrijving;
            public bool Budget;
        }

        /// <summary>
        /// GL account from the GLAccounts topic; Inlezen only uses it to look up an account's
        /// description by its number.
        /// </summary>
        public class Rekening
        {
            public string Nummer;
            public string Omschrijving;
        }
        
        /// <summary>
        /// Created lazily by Formulier and set back to null when the form is disposed. Its
        /// UrlExact, Authorizationstate and GetResponse serve every request in this class.
        /// </summary>
        protected FrmExactOnline_OAuth formulier;
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmExactOnline_OAuth();
                    // Disposal clears the field, so the next read of Formulier builds a fresh form
                    // instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    // The tooltip text is looked up by form name in the language module, with an
                    // empty default.
                    formulier.VerversTooltip = Taalmodule.GetInstance().ControlTekst(formulier.NaamFormulier, "VerversTooltip", "");
                }
                return formulier;
            }
        }

        /// <summary>
        /// The list is rebuilt first and the base class is notified afterwards, so anything
        /// reacting to AdministratiesChanged sees the new entries.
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
        /// Holds every entry, including divisions without budgets, so that they end up in the cache
        /// file. The Administraties property exposes only Budget entries, by description in
        /// alphabetical order, and Inlezen finds an entry again by that description.
        /// </summary>
        private List<KlantAdmin> administraties = new List<KlantAdmin>();
        public override List<string> Administraties
        {
            get
            {
                // Alleen budget administraties tonen
                return 
                    (from admin in administraties
                    where admin.Budget
                    orderby admin.Omschrijving
                    select admin.Omschrijving).ToList();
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
                // Available when the licence list holds either the Exact Online type or the
                // all-packages type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTONL || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Account chart cache. It is reused while the client relation and administration stay the
        /// same as at the last download; otherwise it is rebuilt.
        /// </summary>
        private List<Rekening> rekeningschema = null;
        private Klantrelatie rekeningschemaklantrelatie = null;
        private string rekeningschemaadministratie = "";

        /// <summary>
        /// Three XMLDownload calls run in order. FinYears may change jaar, GLAccounts fills the
        /// account chart, and Budgets supplies the lines. The lines are filtered on scenario and
        /// jaar and summed up to and including periode.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var simpleDatasource = from admin in administraties
                                   where admin.Omschrijving.Equals(Administratie)
                                   select admin.Code;
            // Takes the code of the first entry whose description equals the selected
            // administration.
            var res = simpleDatasource.FirstOrDefault();

            // Divisiecode ophalen, staat voor de slash in de code
            string divisieid = res.Split('/').First();
            // Throws a FormatException when the part before the slash is not a whole number.
            long code = long.Parse(divisieid);

            // Scenario ophalen, staat achter de slash in de code
            string administratieid = res.Split('/').Last();

            // Asks for the financial years jaar and jaar+1, periods 1 to 13, so that a financial
            // year running into the next calendar year is included.
            string url = String.Format("{0}/Docs/XMLDownload.aspx?Topic=FinYears&_Division_={1}&output=1&Params_Year_From={2}&Params_Year_To={3}&Params_Period_From=1&Params_Period_To=13", formulier.UrlExact, code, jaar, jaar + 1);
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
            request.Method = "GET";
            request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

            string strResponse = formulier.GetResponse(request);
            // The response is kept as UTF-8 bytes because XPathDocument reads a stream to its end.
            // Each helper below therefore gets its own new MemoryStream over the same bytes.
            var toXMLbytes = Encoding.UTF8.GetBytes(strResponse);

            string message;
            GetMessages(new MemoryStream(toXMLbytes), out message);

            int resultCount = GetResultCount(new MemoryStream(toXMLbytes));

            // GetMessages adds a line for every Message element, whatever its type, so any message
            // here, even an informational one, leads to the exception below.
            if (string.IsNullOrEmpty(message))
            {
                if (resultCount > 0)
                {
                    XPathDocument doc = new XPathDocument(new MemoryStream(toXMLbytes));
                    XPathNavigator nav = doc.CreateNavigator();
                    XPathNodeIterator itt = nav.Select("/eExact/FinYears/FinYear");

                    if (itt != null && itt.Count > 0)
                    {
                        while (itt.MoveNext())
                        {
                            string boekjaar = itt.Current.GetAttribute("number", string.Empty);
                            // Start dates of period 1 and of period 13. The second is empty when
                            // the year has no period 13.
                            string periodeDatumStart = itt.Current.Evaluate("string(FinPeriod[@number=\"1\"]/DateStart)").ToString();
                            string periodeDatumEind = itt.Current.Evaluate("string(FinPeriod[@number=\"13\"]/DateStart)").ToString();

                            DateTime dPeriodeDatumStart = DateTime.MinValue;
                            int intboekjaar = 0;
                            if (DateTime.TryParse(periodeDatumStart, out dPeriodeDatumStart) && int.TryParse(boekjaar, out intboekjaar))
                            {
                                // A year without a period 13, whose period 1 starts in jaar in
                                // month StartPeriode+1, makes its own number the year used for the
                                // budget query. For example, with StartPeriode 3, a year whose
                                // period 1 starts in April of jaar replaces jaar by its number
                                // attribute. jaar changes inside the loop, so later years are
                                // compared against the new value.
                                if (string.IsNullOrEmpty(periodeDatumEind)
                                    && dPeriodeDatumStart.Year == jaar
                                    && dPeriodeDatumStart.Month == KlantRelatie.StartPeriode + 1)
                                {
                                    jaar = intboekjaar;
                                }
                            }
                            else
                            {
                                // The raw values are logged before the whole read is aborted by a
                                // single year whose date or number does not parse.
                                Logger.Write(String.Format("\r\nLanlerix boekjaar: {0}\r\nPeriode: {1}\r\nPeriodeDatum: {2}\r\nBoekjaar: {3}\r\n", jaar, periode, periodeDatumStart, boekjaar));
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

            #region Rekeningschema ophalen

            // The GL account chart is only downloaded again when the cache check below fails.
            url = String.Format("{0}/Docs/XMLDownload.aspx?Topic=GLAccounts&_Division_={1}&output=1", formulier.UrlExact, code);
            string timestamp = String.Empty, previousTimestamp = String.Empty;
            int count = 0, pageSize = 1000;

            string resolvedUrl = url;
            // The cache keys are set before paging starts, and the list is filled page by page.
            if (rekeningschemaklantrelatie == null || rekeningschemaklantrelatie != KlantRelatie || rekeningschemaadministratie != Administratie)
            {
                rekeningschema = new List<Rekening>();
                rekeningschemaklantrelatie = KlantRelatie;
                rekeningschemaadministratie = Administratie;

                // Paging: the ts_d timestamp of each page is sent as tspaging on the next request.
                // Paging ends when the timestamp is empty, when it repeats, or when a page holds
                // fewer rows than the page size. A count of 1000 with a page size of 1000 fetches
                // another page; a count of 340 stops.
                do
                {
                    request = (HttpWebRequest)HttpWebRequest.Create(resolvedUrl);
                    request.Method = "GET";
                    request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                    strResponse = formulier.GetResponse(request);
                    toXMLbytes = Encoding.UTF8.GetBytes(strResponse);

                    message = "";
                    GetMessages(new MemoryStream(toXMLbytes), out message);

                    timestamp = GetTimeStamp(new MemoryStream(toXMLbytes));
                    // Controle dat de vorige timestamp niet hetzelfde is, dan stoppen we met verdere verversen
                    if (!string.IsNullOrEmpty(timestamp) && timestamp == previousTimestamp)
                        break;
                    previousTimestamp = timestamp;

                    count = GetResultCount(new MemoryStream(toXMLbytes));
                    pageSize = GetPageSize(new MemoryStream(toXMLbytes));
                    // Unlike the FinYears call, messages on a GLAccounts page do not throw; the
                    // rows of that page are simply skipped.
                    if (string.IsNullOrEmpty(message))
                    {
                        if (count > 0)
                        {
                            XPathDocument doc = new XPathDocument(new MemoryStream(toXMLbytes));
                            XPathNavigator nav = doc.CreateNavigator();
                            XPathNodeIterator itt = nav.Select("/eExact/GLAccounts/GLAccount");

                            if (itt != null && itt.Count > 0)
                            {
                                while (itt.MoveNext())
                                {
                                    nav = itt.Current;
                                    // The code attribute becomes Nummer, which is what budget
                                    // lines are matched on.
                                    string nummer = nav.GetAttribute("code", string.Empty);
                                    string omschrijving = nav.Evaluate("string(Description)").ToString();

                                    Rekening rek = new Rekening();
                                    rek.Nummer = nummer;
                                    rek.Omschrijving = omschrijving;

                                    rekeningschema.Add(rek);
                                }
                            }
                        }
                    }

                    resolvedUrl = url + "&tspaging=" + timestamp;
                }
                while (!string.IsNullOrEmpty(timestamp) && count >= pageSize);
            }

            #endregion

            DataTable budget = new DataTable();
            // All six columns are strings, so the amounts are stored as formatted text.
            budget.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)), new DataColumn("Omschrijving", typeof(String)), new DataColumn("Kostenplaatscode", typeof(String)), new DataColumn("Kostenplaatsomschrijving", typeof(String)), new DataColumn("Debet", typeof(String)), new DataColumn("Credit", typeof(String)) });

            url = String.Format("{0}/Docs/XMLDownload.aspx?Topic=Budgets&_Division_={1}&output=1", formulier.UrlExact, code);
            
            // The paging state is reset, because the same variables served the GL account loop.
            timestamp = String.Empty; previousTimestamp = String.Empty;
            count = 0; pageSize = 1000;

            resolvedUrl = url;
            do
            {
                request = (HttpWebRequest)HttpWebRequest.Create(resolvedUrl);
                request.Method = "GET";
                request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                strResponse = formulier.GetResponse(request);
                toXMLbytes = Encoding.UTF8.GetBytes(strResponse);

                message = "";
                GetMessages(new MemoryStream(toXMLbytes), out message);

                timestamp = GetTimeStamp(new MemoryStream(toXMLbytes));
                // Controle dat de vorige timestamp niet hetzelfde is, dan stoppen we met verdere verversen
                if (!string.IsNullOrEmpty(timestamp) && timestamp == previousTimestamp)
                    break;
                previousTimestamp = timestamp;

                count = GetResultCount(new MemoryStream(toXMLbytes));
                pageSize = GetPageSize(new MemoryStream(toXMLbytes));
                if (string.IsNullOrEmpty(message))
                {
                    if (count > 0)
                    {
                        XPathDocument doc = new XPathDocument(new MemoryStream(toXMLbytes));
                        XPathNavigator nav = doc.CreateNavigator();
                        // Keeps only lines of budgets whose scenario code is the part after the
                        // slash and whose FinancialYear equals jaar, possibly changed by the
                        // FinYears step. The scenario code is placed inside single quotes in the
                        // expression.
                        string strselect = string.Format("/eExact/Budgets/Budget[Scenario[@code='{0}'] and FinancialYear={1}]/BudgetLines/BudgetLine", administratieid, jaar);
                        XPathNodeIterator itt = nav.Select(strselect);

                        if (itt != null && itt.Count > 0)
                        {
                            while (itt.MoveNext())
                            {
                                nav = itt.Current;
                                // Dots are removed from the account code before the chart lookup
                                // and before formatting.
                                string trekeningnummer = nav.Evaluate("string(GLAccount/@code)").ToString().Replace(".", "");
                                string tomschrijvingrekening = "";

                                // When the account is not in the chart, its description stays
                                // empty.
                                if (rekeningschema.FirstOrDefault(x => x.Nummer == trekeningnummer) != null)
                                    tomschrijvingrekening = rekeningschema.Where(x => x.Nummer == trekeningnummer).First().Omschrijving;
                                string tkostenplaatscode = nav.Evaluate("string(Costcenter/@code)").ToString();
                                string tkostenplaatsomschrijving = nav.Evaluate("string(Costcenter/Description)").ToString();
                                string tkostendragercode = nav.Evaluate("string(Costunit/@code)").ToString();
                                string tkostendragersomschrijving = nav.Evaluate("string(Costunit/Description)").ToString();
                                // Sums the amounts of every period whose value is at most periode,
                                // giving a year-to-date total. With periode 3, periods 1, 2 and 3
                                // are added. The number is turned into text, and a "NaN" result
                                // becomes "0".
                                string tbudget = nav.Evaluate(String.Format("sum(Periods/Period[@value<={0}]/@amount)", periode)).ToString().Replace("NaN", "0");
                                
                                // Each output field is built from the client relation's format
                                // setting for that field and the six raw values read above.
                                string rekeningnr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, trekeningnummer, tomschrijvingrekening, tkostenplaatscode, tkostenplaatsomschrijving, tkostendragercode, tkostendragersomschrijving);
                                string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, trekeningnummer, tomschrijvingrekening, tkostenplaatscode, tkostenplaatsomschrijving, tkostendragercode, tkostendragersomschrijving);
                                string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, trekeningnummer, tomschrijvingrekening, tkostenplaatscode, tkostenplaatsomschrijving, tkostendragercode, tkostendragersomschrijving);
                                string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, trekeningnummer, tomschrijvingrekening, tkostenplaatscode, tkostenplaatsomschrijving, tkostendragercode, tkostendragersomschrijving);

                                if (!string.IsNullOrEmpty(tbudget))
                                {
                                    #region resultaatdebetcredit

                                    String debet = "0", credit = "0";
                                    // The dot is swapped for the current culture's decimal
                                    // separator, so Decimal.Parse under that culture reads the
                                    // fraction. NumberStyles.Float also accepts a leading sign and
                                    // an exponent.
                                    Decimal rBudget = Decimal.Parse(tbudget.Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator), System.Globalization.NumberStyles.Float);
                                    // Math.Round on a decimal rounds half to even, so 12.345
                                    // becomes 12.34 and 12.355 becomes 12.36.
                                    rBudget = Math.Round(rBudget, 2);
                                    // A negative total goes to Credit as a positive number and
                                    // Debet stays "0". For example, -250.5 gives Debet "0" and
                                    // Credit "250.5".
                                    if (rBudget < 0)
                                        credit = (rBudget * -1).ToString();
                                    else
                                        debet = rBudget.ToString();

                                    #endregion

                                    // Lines whose rounded total is zero are left out of the table.
                                    if (rBudget != 0)
                                        budget.Rows.Add(rekeningnr, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                                }
                            }
                        }
                    }
                }

                resolvedUrl = url + "&tspaging=" + timestamp;
            }
            while (!String.IsNullOrEmpty(timestamp) && count >= pageSize);

            return budget;
        }
        
        /// <summary>
        /// Always returns null; no checks are done here.
        /// </summary>
        public override string Validate()
        {
            return null;
        }

        private class Division
        {
            public int Code;        // Divisie + Administratie
            public int HID;         // Divisie
            public string Description;
        }

        /// <summary>
        /// The list is cleared first. If the access token is empty or ControleerAccessToken fails,
        /// the method returns with an empty list, without touching the cache file or Administratie.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();

            if (string.IsNullOrEmpty(formulier.Authorizationstate.AccessToken))
                return;
            if (!formulier.ControleerAccessToken())
                return;

            XmlSerializer mySerializer = null;
            Dictionary<long, string> adminsids = new Dictionary<long, string>();

            // The Divisions response is handled as text. Splitting on the properties tag gives one
            // chunk per division, and the chunk before the first tag has no Code, so it is skipped
            // as 0.
            string strUrl = string.Format("{0}/api/v1/1/system/Divisions", formulier.UrlExact);
            while (true)
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(strUrl);
                request.Method = "GET";
                request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                string strResponse = formulier.GetResponse(request);

                var divisions = strResponse.Split(new string[] { "<m:properties>" }, StringSplitOptions.None);
                foreach (var div in divisions)
                {
                    long code = long.Parse(GetProperty(div, "Code") ?? "0");
                    if (code == 0)
                        continue;

                    long hid = long.Parse(GetProperty(div, "Hid") ?? "0");
                    string description = GetProperty(div, "Description");
                    // The Hid is padded to six digits, so 42 becomes "000042 - " followed by the
                    // description.
                    string divDescription = string.Format("{0} - {1}", hid.ToString().PadLeft(6, '0'), description);
                    // Dictionary.Add throws an ArgumentException if the same division code comes
                    // back twice.
                    adminsids.Add(code, divDescription);
                }
                
                // Volgende webrequest wordt opgehaald via skiptoken
                string skipTokenInit = string.Format("{0}/api/v1/1/system/Divisions?$skiptoken", formulier.UrlExact);

                // The next-page link is located by its fixed prefix. It runs up to the next double
                // quote and becomes the URL of the next request; without such a link the loop
                // ends.
                if (!strResponse.Contains(skipTokenInit))
                    break;

                int indexSkipTokenStart = strResponse.IndexOf(skipTokenInit);
                if (indexSkipTokenStart > 0)
                {
                    int indexSkipTokenEind = strResponse.IndexOf('"', indexSkipTokenStart + 1);
                    if (indexSkipTokenEind > 0)
                        strUrl = strResponse.Substring(indexSkipTokenStart, indexSkipTokenEind - indexSkipTokenStart);
                }
            }

            // Only when at least one division was found are the cache file read and written and
            // the scenario queries made.
            if (adminsids.Count != 0)
            {
                // Bestaande ophalen
                string fname = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("ExactOnlineAdmins", KlantRelatie);
                // The cached list replaces the cleared one, so earlier entries and their Budget
                // flags carry over into this run.
                if (File.Exists(fname))
                {
                    mySerializer = new XmlSerializer(typeof(List<KlantAdmin>));
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(fname))
                    {
                        administraties = (List<KlantAdmin>)mySerializer.Deserialize(reader);
                    }
                }

                string title = Taalmodule.GetInstance().ControlTekst(formulier.NaamFormulier, "VoortgangAdministratie", "");
                FrmProgress frm = new FrmProgress();
                // The progress form is owned by the settings form and is updated once for each
                // division.
                frm.Initialiseer(formulier, title, false, false, false);

                // Ophalen budgetten (scenarios) per administratie
                int count = 0;
                foreach (var adminid in adminsids)
                {
                    var code = adminid.Key;
                    var administratieomschrijving = adminid.Value;

                    count++;
                    // With 3 of 12 divisions done, progressie is 0.25 and "25%" is shown.
                    var progressie = (double)count / adminsids.Count;
                    frm.ToonProgressie(progressie, string.Format("{0}%", (int)(progressie * 100)), string.Format(title + " {0}", adminid.Value));

                    // Controle of deze administratie al in de lijst staat
                    if (administraties.FirstOrDefault(x => x.Code == code.ToString()) != null)
                        continue;

                    // The plain-code check above only matches entries stored without a scenario.
                    // Divisions already known to have scenarios are therefore queried again and
                    // their entries updated in place.
                    bool administratieIsBinnenBudget = false;
                    
                    string strUrlBudget = string.Format("{0}/Docs/XMLDownload.aspx?Topic=BudgetScenarios&_Division_={1}&output=1", formulier.UrlExact, code);
                    string timestamp = String.Empty;
                    int count2 = 0, pageSize = 1000;
                    string message = "";

                    string resolvedUrl = strUrlBudget;
                    try
                    {
                        do
                        {
                            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(resolvedUrl);
                            request.Method = "GET";
                            request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                            // This loop calls GetResponse on the request itself rather than
                            // through the form. A status other than OK throws and is handled by
                            // the catch below.
                            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                            {
                                if (response.StatusCode != HttpStatusCode.OK)
                                {
                                    Logger.Write(response.StatusDescription);
                                    throw new Exception(response.StatusDescription);
                                }
                                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);

                                var bytes = Encoding.UTF8.GetBytes(reader.ReadToEnd());
                                var strResponse = Encoding.UTF8.GetString(bytes);

                                // A response that never mentions BudgetScenario ends paging for
                                // this division, leaving the flag as it is.
                                if (!strResponse.Contains("BudgetScenario"))
                                {
                                    break;
                                }

                                message = "";
                                GetMessages(new MemoryStream(bytes), out message);

                                timestamp = GetTimeStamp(new MemoryStream(bytes));
                                count2 = GetResultCount(new MemoryStream(bytes));
                                pageSize = GetPageSize(new MemoryStream(bytes));
                                // A page without messages marks the division as having budgets,
                                // even when its count is zero.
                                if (string.IsNullOrEmpty(message))
                                {
                                    administratieIsBinnenBudget = true;
                                    if (count2 > 0)
                                    {
                                        XPathDocument doc = new XPathDocument(new MemoryStream(bytes));
                                        XPathNavigator nav = doc.CreateNavigator();
                                        XPathNodeIterator itt = nav.Select("/eExact/BudgetScenarios/BudgetScenario");

                                        if (itt != null && itt.Count > 0)
                                        {
                                            while (itt.MoveNext())
                                            {
                                                string omschrijving;
                                                KlantAdmin admin;

                                                nav = itt.Current;
                                                string scenariocode = nav.GetAttribute("code", string.Empty);
                                                // Builds the "division/scenario" code that Inlezen
                                                // splits again, such as "12345/B1".
                                                string lcode = string.Format("{0}/{1}", code, scenariocode);

                                                omschrijving = String.Format("{0} / {1}", administratieomschrijving, scenariocode);

                                                // Looking the entry up by code means that repeated
                                                // refreshes update existing entries instead of
                                                // adding duplicates.
                                                admin = administraties.FirstOrDefault(x => x.Code == lcode);
                                                if (admin == null)
                                                {
                                                    admin = new KlantAdmin();
                                                    administraties.Add(admin);
                                                }

                                                admin.Code = lcode;
                                                admin.Omschrijving = omschrijving;
                                                admin.Budget = true;
                                            }
                                        }
                                    }
                                }
                            }

                            resolvedUrl = strUrlBudget + "&tspaging=" + timestamp;
                        }
                        while (!String.IsNullOrEmpty(timestamp) && count2 >= pageSize);
                    }
                    catch (Exception ex)
                    {
                        // Not stored, so the next refresh queries this division again.
                        Logger.Write(ex.Message);
                        continue;
                    }

                    // Bewaar toch ook de administratie, dan kan je hem later eventueel tonen
                    if (!administratieIsBinnenBudget)
                    {
                        // A division without scenarios is kept under its plain code with Budget
                        // false. Administraties hides it, but the cache file keeps it, so later
                        // refreshes skip this division.
                        var admin = administraties.FirstOrDefault(x => x.Code == code.ToString());
                        if (admin == null)
                        {
                            admin = new KlantAdmin();
                            administraties.Add(admin); 
                        }

                        admin.Code = code.ToString();
                        admin.Omschrijving = administratieomschrijving;
                        admin.Budget = false;
                    }
                }

                // The complete list, including the entries loaded from the file, overwrites the
                // cache file.
                mySerializer = new XmlSerializer(typeof(List<KlantAdmin>));
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("ExactOnlineAdmins", KlantRelatie)))
                {
                    mySerializer.Serialize(writer, administraties);
                }
                
                // The progress form is closed before a default administration is chosen.
                frm.Afsluiten();
                frm.Close();

                // When nothing is selected yet, the first budget entry by description is chosen,
                // which is the first item Administraties shows.
                if (administraties.Count(x => x.Budget) > 0 && string.IsNullOrEmpty(Administratie))
                    Administratie = administraties.Where(x => x.Budget).OrderBy(x => x.Omschrijving).First().Omschrijving;
            }
        }

        /// <summary>
        /// Finds the first tag whose name starts with "&lt;d:" plus name. It returns the text
        /// between that tag's '&gt;' and the next '&lt;', HTML-decoded, or null when any marker is
        /// missing. For example, "&lt;d:Code m:type=\"Edm.Int32\"&gt;123&lt;/d:Code&gt;" gives
        /// "123".
        /// </summary>
        private string GetProperty(string administration, string name)
        {
            int iFrom = administration.IndexOf("<d:" + name);
            if (iFrom >= 0)
            {
                iFrom = administration.IndexOf(">", iFrom + 1);
                if (iFrom >= 0)
                {
                    int iTill = administration.IndexOf("<", iFrom + 1);
                    if (iTill >= 0)
                    {
                        string prop = administration.Substring(iFrom + 1, iTill - iFrom - 1);
                        return System.Web.HttpUtility.HtmlDecode(prop);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gathers every Message into one text, one line each: type 2 gets no prefix, type 1 gets
        /// "Warning: ", and any other type gets "Error: " and makes the method return true. Callers
        /// in this class ignore the return value and only test whether the text is empty.
        /// </summary>
        private bool GetMessages(Stream stream, out string message)
        {
            StringBuilder sb = new StringBuilder();

            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();
            XPathNodeIterator itt = nav.Select("/eExact/Messages/Message");

            bool hasFailed = false;
            if (itt.Count > 0)
            {
                while (itt.MoveNext())
                {
                    nav = itt.Current;
                    string type = nav.GetAttribute("type", string.Empty);
                    string node = (string)nav.Evaluate("string(Topic/@node)");
                    string key = (string)nav.Evaluate("string(Topic/Data/@key)");

                    // When the key attribute is empty, keyAlt is used instead.
                    if (key.Length == 0) 
                        key = (string)nav.Evaluate("string(Topic/Data/@keyAlt)");

                    switch (int.Parse(type))
                    {
                        case 2:
                            break;
                        case 1:
                            sb.Append("Warning: ");
                            break;
                        default:
                            sb.Append("Error: ");
                            hasFailed = true;
                            break;
                    }

                    // When a node or key is present, the line reads "node key: description";
                    // otherwise it is just the description.
                    if (node.Length > 0 || key.Length > 0)
                        sb.AppendLine(string.Format("{0} {1}: {2}", node, key, nav.Evaluate("string(Description)")));
                    else
                        sb.AppendLine((string)nav.Evaluate("string(Description)"));
                }
            }

            message = sb.ToString();
            return hasFailed;
        }

        /// <summary>
        /// Returns the ts_d attribute of the first Topic, or an empty string when it is missing,
        /// which ends every paging loop above.
        /// </summary>
        private string GetTimeStamp(Stream stream)
        {
            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();
            return (string)nav.Evaluate("string(/eExact/Topics/Topic/@ts_d)");
        }

        /// <summary>
        /// Returns 0 when the count attribute is missing; int.Parse throws when it is not a whole
        /// number.
        /// </summary>
        private int GetResultCount(MemoryStream stream)
        {
            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();
            var result = (string)nav.Evaluate("string(/eExact/Topics/Topic/@count)");

            if (string.IsNullOrEmpty(result))
                return 0;
            else
                return int.Parse(result);
        }

        /// <summary>
        /// Returns 0 when the page size is missing. count &gt;= 0 then always holds, so a paging
        /// loop only stops on an empty or repeated timestamp.
        /// </summary>
        private int GetPageSize(MemoryStream stream)
        {
            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();
            var result = (string)nav.Evaluate("string(/eExact/Topics/Topic/@pagesize)");

            if (string.IsNullOrEmpty(result))
                return 0;
            else
                return int.Parse(result);
        }
    }
}
