/*
 * Reads bookkeeping data over OAuth from a web service whose base URL, access token, token check
 * and response fetch all come from the settings form held in formulier. The form is created lazily
 * by Formulier and rebuilt after disposal, and members that call the service read that field
 * directly, so Formulier must have been read first. A settings change refills administraties,
 * which AdministratieID and Administraties read. Inlezen resolves the fiscal year, loads and
 * caches cost centres and cost units, reloads ledger accounts and then pages through balances,
 * turning them into DataTable rows split per cost centre and cost unit. VoorbereidenInlezen
 * separately reads open payables and purchase entries per division over the JSON API and writes
 * them to an XML file. XML topics are paged by repeating a request until the timestamp repeats or
 * a page is not full, and JSON results are paged by following the __next link.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Xml.XPath;
using System.Web;
using System.Web.Services.Protocols;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DotNetOpenAuth.OAuth2;
using ValbeVel;
using TorroNia;
using Newtonsoft.Json;

namespace ObriZa
{
    /// <summary>
    /// Link for cost centre based import that returns fixed answers for login, package name, cost
    /// units and RGS, and limits availability to one licence type.
    /// </summary>
    public class Prirevia_Exact_Online_OAuth_KostenplaatsenExact : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Set on the first read of Formulier and cleared when the form is disposed; the request
        /// methods below dereference it without a null check.
        /// </summary>
        protected Forms.FrmExactOnline_OAuth_Prirevia formulier;
        /// <summary>
        /// Reverse lookup from the selected display name in Administratie to its division code;
        /// yields 0 when no entry has that name, and the first enumerated code if two divisions
        /// share one name.
        /// </summary>
        private long AdministratieID
        {
            get
            {
                return administraties.Where((admin) => admin.Value.Equals(Administratie)).Select((admin) => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Creates the form and wires both handlers once; after the form is disposed the next read
        /// builds and wires a fresh one.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmExactOnline_OAuth_Prirevia();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Refills administraties from the service, then calls AdministratiesChanged, so the
        /// notification runs after the dictionary already holds the new entries.
        /// </summary>
        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.GetAdministraties();
            this.AdministratiesChanged();
        }

        /// <summary>
        /// Dropping the reference makes the next Formulier read create a new form instead of
        /// handing out a disposed one.
        /// </summary>
        protected void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Sorted display names; because GetAdministraties zero-pads the hid to six digits, the
        /// alphabetical order matches the numeric order for hids of up to six digits.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.OrderBy((admin) => admin.Value).Select((admin) => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Exact Online Prirevia"; }
        }

        public override string PakketID
        {
            get { return "exact_db"; }
        }

        public override bool InclusiefKostendragers
        {
            get { return true; }
        }

        public override bool RGS_Beschikbaar
        {
            get { return true; }
        }

        /// <summary>
        /// True only when the licence list contains the WESHDEXONL type.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any((t) => t == SettingsDBKoppeling.LicentieType.WESHDEXONL); }
        }

        /// <summary>
        /// For every division not excluded on the form, reads open payables and purchase entries,
        /// joins them and serializes one Maatwerk per payable to an XML file in the administration
        /// files directory.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Progress window owned by formulier, updated once per division.
            FrmProgress Voortgang = new FrmProgress();
            Voortgang.Initialiseer(formulier, "Voortgang", false, false, false);

            // Both the exclusion text and the division number (the text before the first '-' of
            // the display name) are wrapped in commas, so only whole entries match. Example:
            // exclusion "000123,000456" becomes ",000123,000456,"; division "000123 - Shop" gives
            // ",000123," and is skipped, while "000012 - Shop" gives ",000012," and is read.
            List<KeyValuePair<long, string>> administratiesToRead = administraties.Where((x) => ! ("," + formulier.ExclusiefAdministraties.Trim() + ",").Contains("," + x.Value.Split('-').First().Trim() + ",")).OrderBy((x) => x.Value).ToList();

            List<Maatwerk> billingResult = new List<Maatwerk>();
            // _progres counts divisions already started and _progrestotaal the divisions to read;
            // with no divisions the loop body never runs.
            double _progres = 0;
            double _progrestotaal = administratiesToRead.Count();

            foreach (var administratier in administratiesToRead)
            {
                if (Voortgang != null)
                {
                    // The fraction is shown before the increment, so it counts divisions finished:
                    // with four divisions, the third one shows 2/4, or "50%".
                    Voortgang.ToonProgressie(_progres / _progrestotaal, string.Format("{0}%", (int)((_progres / _progrestotaal) * 100)), administratier.Value);
                    _progres = _progres + 1;
                }
                string error;
                // Each read returns the pages collected before an exception or a failed token
                // check, so a division can contribute some or no rows without stopping the others.
                var payablelistitems = ReadPayablesList(administratier.Key, out error);
                var factuurboeken = ReadPurchaseEntries(administratier.Key, out error);

                foreach (var payablelist in payablelistitems)
                {
                    // Joins on purchase EntryNumber equal to the payable InvoiceNumber, taking the
                    // first match. Without a match the invoice number falls back to the payable
                    // YourRef, the original amount to 0 and the payment condition fields to empty
                    // text.
                    PurchaseEntry factuurboek = factuurboeken.FirstOrDefault(x => x.EntryNumber == payablelist.InvoiceNumber);
                    // Dates use "yyyy/MM/dd", where '/' is replaced by the current culture's date
                    // separator. Amounts get two decimals with the nl-NL comma; the original
                    // amount is AmountDC negated, so an AmountDC of -250 gives "250,00".
                    // Administratienaam is the text after the last '-', so "000042 - North - Shop"
                    // yields "Shop".
                    billingResult.Add(new Maatwerk()
                    {
                        Administratienr = administratier.Value.Split('-').First().Trim(),
                        Administratienaam = administratier.Value.Split('-').Last().Trim(),
                        Leveranciernaam = payablelist.AccountName,
                        Factuurnr = factuurboek == null ? payablelist.YourRef : factuurboek.YourRef,
                        Factuurdatum = payablelist.InvoiceDate.ToString("yyyy/MM/dd"),
                        Dagboek = payablelist.JournalCode,
                        Dagboekomschrijving = payablelist.JournalDescription,
                        Vervaldatum = payablelist.DueDate.ToString("yyyy/MM/dd"),
                        FactuurbedragOorspronkelijk = ((factuurboek == null ? (decimal)0 : factuurboek.AmountDC) * (decimal)-1).ToString("0.00", new System.Globalization.CultureInfo("nl-NL")),
                        FactuurbedragOpenstaand = payablelist.Amount.ToString("0.00", new System.Globalization.CultureInfo("nl-NL")),
                        BetalingOnderweg = payablelist.AmountInTransit.ToString("0.00", new System.Globalization.CultureInfo("nl-NL")),
                        BetalingsconditieCode = factuurboek == null ? "" : factuurboek.PaymentCondition,
                        BetalingsconditieOmschrijving = factuurboek == null ? "" : factuurboek.PaymentConditionDescription
                    });
                }
            }
            if (Voortgang != null)
            {
                Voortgang.Afsluiten();
                Voortgang.Close();
            }

            // The file name includes the raw exclusion text, so each exclusion setting writes its
            // own file, and repeating a setting overwrites that file because StreamWriter(path)
            // truncates it.
            string path = System.IO.Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), "MW_OpenstaandePostenInkoop" + formulier.ExclusiefAdministraties + ".xml");
            // Every Maatwerk property is a string, so the formatting applied above is exactly what
            // appears in the XML.
            XmlSerializer writer = new XmlSerializer(typeof(List<Maatwerk>));
            using (StreamWriter file = new StreamWriter(path))
            {
                writer.Serialize(file, billingResult);
            }
        }

        /// <summary>
        /// Matches the JSON envelope {"d":{"results":[...],"__next":...}} returned by the api/v1
        /// endpoints used below.
        /// </summary>
        public class Rootobject
        {
            public D d { get; set; }
        }

        public class D
        {
            /// <summary>
            /// Items stay loosely typed; each one is turned back into JSON text and deserialized
            /// again into Payable or PurchaseEntry.
            /// </summary>
            public object[] results { get; set; }
            /// <summary>
            /// Holds the URL of the next page; it is null when the response has no such field, and
            /// that ends the paging loops.
            /// </summary>
            public string __next { get; set; }
        }
        /// <summary>
        /// Properties line up with the $select list in ReadPayablesList, which keeps the payload to
        /// these fields.
        /// </summary>
        public class Payable
        {
            public string AccountCode { get; set; }
            public string AccountName { get; set; }
            public string InvoiceNumber { get; set; }
            public DateTime InvoiceDate { get; set; }
            public DateTime DueDate { get; set; }
            public decimal Amount { get; set; }
            public decimal AmountInTransit { get; set; }
            public string JournalCode { get; set; }
            public string JournalDescription { get; set; }
            public string YourRef { get; set; }
        }

        /// <summary>
        /// Properties line up with the $select list in ReadPurchaseEntries.
        /// </summary>
        public class PurchaseEntry
        {
            public string EntryNumber { get; set; }
            public DateTime EntryDate { get; set; }
            public string InvoiceNumber { get; set; }
            public decimal AmountDC { get; set; }
            public string YourRef { get; set; }
            public string PaymentCondition { get; set; }
            public string PaymentConditionDescription { get; set; }
        }

        /// <summary>
        /// Output record for the XML export; every value is preformatted text.
        /// </summary>
        public class Maatwerk
        {
            public string Administratienr { get; set; }
            public string Administratienaam { get; set; }
            public string Factuurnr { get; set; }
            public string Leveranciernaam { get; set; }
            public string Dagboek { get; set; }
            public string Dagboekomschrijving { get; set; }
            public string Factuurdatum { get; set; }
            public string Vervaldatum { get; set; }
            public string FactuurbedragOorspronkelijk { get; set; }
            public string FactuurbedragOpenstaand { get; set; }
            public string BetalingOnderweg { get; set; }
            public string BetalingsconditieCode { get; set; }
            public string BetalingsconditieOmschrijving { get; set; }
        }

        /// <summary>
        /// Pages through the payables list of one division. The loop ends when no next URL remains
        /// or error is set; an exception stores its message and ends the loop, and a failed token
        /// check returns "Token verlopen". In both cases the rows already collected are returned.
        /// </summary>
        private List<Payable> ReadPayablesList(long admincode, out string error)
        {
            var list = new List<Payable>();
            // The division code goes into the URL path and $select limits the fields to those in
            // Payable.
            string url = string.Format("{0}/api/v1/{1}/read/financial/PayablesList?$select={2}", formulier.UrlExact, admincode, "AccountCode,AccountName,InvoiceNumber,InvoiceDate,DueDate,Amount,AmountInTransit,JournalCode,JournalDescription,YourRef");
            error = "";

            while (!string.IsNullOrEmpty(url) && string.IsNullOrEmpty(error))
            {
                try
                {
                    // Checked before every page, so a long read stops at the first page for which
                    // the check fails.
                    if (!formulier.ControleerAccessToken())
                    {
                        error = "Token verlopen";
                        return list;
                    }
                    var request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "GET";
                    request.ContentType = "application/json";
                    request.Accept = "application/json";
                    // The token is read after the check, so each page uses the token state current
                    // at that moment.
                    request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                    var admstring = formulier.GetResponse(request);
                    // A body without a "d" object leaves json.d null; the resulting exception is
                    // caught below and ends the loop with its message.
                    var json = JsonConvert.DeserializeObject<Rootobject>(admstring);
                    foreach (var result in json.d.results)
                    {
                        list.Add(JsonConvert.DeserializeObject<Payable>(result.ToString()));
                    }
                    url = json.d.__next;
                }
                catch (System.Exception ex)
                {
                    error = ex.Message;
                }
            }
            return list;
        }

        /// <summary>
        /// Same paging, token check and error handling as ReadPayablesList, but for purchase
        /// entries of one division.
        /// </summary>
        private List<PurchaseEntry> ReadPurchaseEntries(long admincode, out string error)
        {
            var list = new List<PurchaseEntry>();
            // The $select list matches the PurchaseEntry properties.
            string url = string.Format("{0}/api/v1/{1}/purchaseentry/PurchaseEntries?$select={2}", formulier.UrlExact, admincode, "EntryNumber,EntryDate,InvoiceNumber,AmountDC,YourRef,PaymentCondition,PaymentConditionDescription");
            error = "";

            while (!string.IsNullOrEmpty(url) && string.IsNullOrEmpty(error))
            {
                try
                {
                    if (!formulier.ControleerAccessToken())
                    {
                        error = "Token verlopen";
                        return list;
                    }
                    var request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "GET";
                    request.ContentType = "application/json";
                    request.Accept = "application/json";
                    request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                    var admstring = formulier.GetResponse(request);
                    var json = JsonConvert.DeserializeObject<Rootobject>(admstring);
                    foreach (var result in json.d.results)
                    {
                        list.Add(JsonConvert.DeserializeObject<PurchaseEntry>(result.ToString()));
                    }
                    url = json.d.__next;
                }
                catch (System.Exception ex)
                {
                    error = ex.Message;
                }
            }
            return list;
        }

        /// <summary>
        /// Returns ledger rows for the selected division with debit and credit up to periode of the
        /// fiscal year resolved from jaar. Cost centre and cost unit rows come from the cost
        /// analysis, and any remainder of the closing balance becomes a row without a cost centre.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // bepaal nummer van het boekjaar
            string url = String.Format("{0}/Docs/XMLDownload.aspx?Topic=FinYears&_Division_={1}&output=1&Params_Year_From={2}&Params_Year_To={3}&Params_Period_From=1&Params_Period_To=13", formulier.UrlExact, AdministratieID, jaar, jaar + 1);
            // Requests fiscal years jaar and jaar + 1 with periods 1 to 13.
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
            string response = formulier.GetResponse(request);
            // The response is kept as bytes and wrapped in a new MemoryStream for each parse,
            // because every XPathDocument reads its stream to the end.
            byte[] array = Encoding.UTF8.GetBytes(response);

            string messages = null;
            // Only the message text decides here. GetMessages also writes type 2 messages, so any
            // message at all leads to the exception below.
            bool fatalError = GetMessages(new MemoryStream(array), out messages);
            int resultCount = GetResultCount(new MemoryStream(array));

            if (string.IsNullOrEmpty(messages))
            {
                if (resultCount > 0)
                {
                    XPathDocument doc = new XPathDocument(new MemoryStream(array));
                    XPathNavigator nav = doc.CreateNavigator();
                    // Each FinYear supplies its number attribute plus the start dates of period 1
                    // and period 13; string() yields empty text when a period is missing.
                    XPathNodeIterator itr = nav.Select("/eExact/FinYears/FinYear");
                    if (itr != null && itr.Count > 0)
                    {
                        while (itr.MoveNext())
                        {
                            string number = itr.Current.GetAttribute("number", string.Empty);
                            string firstdate = itr.Current.Evaluate("string(FinPeriod[@number=\"1\"]/DateStart)").ToString();
                            string lastdate = itr.Current.Evaluate("string(FinPeriod[@number=\"13\"]/DateStart)").ToString();

                            DateTime datefirst = DateTime.MinValue;
                            int nr = 0;

                            // DateTime.TryParse uses the current culture; a year without a period
                            // 1 gives empty text, fails the parse and is logged and rejected
                            // below.
                            if (DateTime.TryParse(firstdate, out datefirst) && int.TryParse(number, out nr))
                            {
                                // Replaces jaar with the fiscal year number when that year has no
                                // period 13 and its period 1 starts in jaar in month StartPeriode
                                // + 1. With StartPeriode 0 the start month must be 1. Later
                                // iterations compare against the replaced value, and if nothing
                                // matches jaar stays the calendar year. The result feeds the
                                // Balances URL and the ReportingYear filter.
                                if (string.IsNullOrEmpty(lastdate) && datefirst.Year == jaar && datefirst.Month == KlantRelatie.StartPeriode + 1)
                                {
                                    jaar = nr;
                                }
                            }
                            else
                            {
                                string message = "\r\nLanlerix boekjaar: {0}\r\nPeriode: {1}\r\nPeriodeDatum: {2}\r\nBoekjaar: {3}\r\n";
                                Logger.Write(String.Format(message, jaar, periode, firstdate, number));
                                // Logs the calendar year, period, raw start date and year number
                                // first, so the failing values can be traced.
                                throw new DBException(new System.FormatException("Kan datum of jaar niet converteren"), "Format_Datum_Jaar");
                            }

                        }
                    }
                }
            }
            else
            {
                // Any message text aborts the import after it is logged.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(messages);
                throw new DBException(new System.Exception(messages), "ExactOnlineMessage");
            }

            // Cost centres are loaded only while kostenplaatsen is null, so later Inlezen calls on
            // this instance reuse the first list.
            url = String.Format("{0}/Docs/XMLDownload.aspx?Topic=Costcenters&_Division_={1}&output=1", formulier.UrlExact, AdministratieID);
            string timestamp = string.Empty;
            string oldtimestamp = string.Empty;
            int count = 0;
            // Paging scheme shared with cost units, balances and accounts. The same URL is
            // requested again while a timestamp exists and the page was full, for example count
            // 1000 with pagesize 1000. A page with count 400 ends the loop. The 1000 is only a
            // start value, replaced by each page's own page size.
            int pagesize = 1000;
            if (kostenplaatsen == null)
            {
                kostenplaatsen = new List<Kostenplaats>();
                do
                {
                    request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "GET";
                    request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                    response = formulier.GetResponse(request);
                    array = Encoding.UTF8.GetBytes(response);

                    // Here, unlike FinYears and Balances, a page with messages adds nothing but
                    // does not throw, and it still counts for paging.
                    messages = string.Empty;
                    fatalError = GetMessages(new MemoryStream(array), out messages);
                    timestamp = GetTimeStamp(new MemoryStream(array));
                    // A repeated timestamp breaks out before count, page size or items are read,
                    // so the duplicate page is discarded.
                    if (!string.IsNullOrEmpty(timestamp) && timestamp == oldtimestamp)
                        break;
                    oldtimestamp = timestamp;
                    count = GetResultCount(new MemoryStream(array));
                    pagesize = GetPageSize(new MemoryStream(array));

                    if (string.IsNullOrEmpty(messages))
                    {
                        if (count > 0)
                        {
                            XPathDocument doc = new XPathDocument(new MemoryStream(array));
                            XPathNavigator nav = doc.CreateNavigator();
                            XPathNodeIterator itr = nav.Select("/eExact/Costcenters/Costcenter");
                            if (itr != null && itr.Count > 0)
                            {
                                while (itr.MoveNext())
                                {
                                    nav = itr.Current;
                                    Kostenplaats kostenplaats = new Kostenplaats();
                                    // Code comes from the attribute and the description from the
                                    // child element; string() yields empty text when Description
                                    // is absent.
                                    kostenplaats.Code = nav.GetAttribute("code", string.Empty);
                                    kostenplaats.Omschrijving = nav.Evaluate("string(Description)").ToString();
                                    kostenplaatsen.Add(kostenplaats);
                                }
                            }
                        }
                    }
                } while (!string.IsNullOrEmpty(timestamp) && count >= pagesize);
            }

            // Same cached, paged load as cost centres, into kostendragers.
            url = String.Format("{0}/Docs/XMLDownload.aspx?Topic=Costunits&_Division_={1}&output=1", formulier.UrlExact, AdministratieID);
            timestamp = string.Empty;
            oldtimestamp = string.Empty;
            count = 0;
            pagesize = 1000;
            if (kostendragers == null)
            {
                kostendragers = new List<Kostendrager>();
                do
                {
                    request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "GET";
                    request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                    response = formulier.GetResponse(request);
                    array = Encoding.UTF8.GetBytes(response);

                    messages = "";
                    fatalError = GetMessages(new MemoryStream(array), out messages);
                    timestamp = GetTimeStamp(new MemoryStream(array));
                    if (!string.IsNullOrEmpty(timestamp) && timestamp == oldtimestamp)
                        break;
                    oldtimestamp = timestamp;
                    count = GetResultCount(new MemoryStream(array));
                    pagesize = GetPageSize(new MemoryStream(array));

                    if (string.IsNullOrEmpty(messages))
                    {
                        if (count > 0)
                        {
                            XPathDocument doc = new XPathDocument(new MemoryStream(array));
                            XPathNavigator nav = doc.CreateNavigator();
                            XPathNodeIterator itr = nav.Select("/eExact/Costunits/Costunit");
                            if (itr != null && itr.Count > 0)
                            {
                                while (itr.MoveNext())
                                {
                                    nav = itr.Current;
                                    Kostendrager kostendrager = new Kostendrager();
                                    kostendrager.Code = nav.GetAttribute("code", string.Empty);
                                    kostendrager.Omschrijving = nav.Evaluate("string(Description)").ToString();
                                    kostendragers.Add(kostendrager);
                                }
                            }
                        }
                    }
                } while (!string.IsNullOrEmpty(timestamp) && count >= pagesize);
            }
            // All columns are strings; Debet and Credit take decimal.ToString in the current
            // culture.
            DataTable rekening = new DataTable();
            rekening.Columns.AddRange(new DataColumn[] {
                    new DataColumn("GrootboekNr",typeof(string))
                    , new DataColumn("Omschrijving",typeof(string))
                    , new DataColumn("Kostenplaatscode",typeof(string))
                    , new DataColumn("Kostenplaatsomschrijving",typeof(string))
                    , new DataColumn("Debet",typeof(string))
                    , new DataColumn("Credit",typeof(string))
                    , new DataColumn("RGSCode",typeof(string))
                    });

            // Must run before the balances are parsed, because each row's RGS code is looked up in
            // ExactAccounts; the accounts are reloaded on every call.
            ReadAccounts();

            // Balances for the resolved fiscal year from period 0 to periode, with the cost
            // analysis included.
            url = String.Format("{0}/Docs/XMLDownload.aspx?Topic=Balances&_Division_={1}&output=1&Params_Year={2}&Params_Period_From={3}&Params_Period_To={4}&Params_AfterEntry=1&Params_ShowCostAnalysis=1", formulier.UrlExact, AdministratieID, jaar, 0, periode);
            timestamp = string.Empty;
            oldtimestamp = string.Empty;
            count = 0;
            pagesize = 1000;
            do
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                response = formulier.GetResponse(request);
                array = Encoding.UTF8.GetBytes(response);

                messages = "";
                fatalError = GetMessages(new MemoryStream(array), out messages);
                timestamp = GetTimeStamp(new MemoryStream(array));
                if (!string.IsNullOrEmpty(timestamp) && timestamp == oldtimestamp)
                    break;
                oldtimestamp = timestamp;
                count = GetResultCount(new MemoryStream(array));
                pagesize = GetPageSize(new MemoryStream(array));

                if (string.IsNullOrEmpty(messages))
                {
                    if (count > 0)
                    {
                        XPathDocument doc = new XPathDocument(new MemoryStream(array));
                        XPathNavigator nav = doc.CreateNavigator();
                        XPathNodeIterator itr = nav.Select("/eExact/Balances/Balance");
                        if (itr != null && itr.Count > 0)
                        {
                            while (itr.MoveNext())
                            {
                                var balanceregel = new BalansRegel();
                                nav = itr.Current;
                                // The raw code is used for the account lookup; only after the
                                // lookup are the dots removed for output.
                                balanceregel.trekeningnummer = nav.GetAttribute("code", string.Empty);
                                string description = nav.Evaluate("string(Description)").ToString();
                                // The closing amount of the Year element whose ReportingYear
                                // equals jaar; empty when there is no such year.
                                string balance = nav.Evaluate("string(Years/Year[@ReportingYear=\"" + jaar + "\"]/Close)").ToString();
                                string rgscode = "";
                                var account = ExactAccounts.FirstOrDefault(x => x.Code == balanceregel.trekeningnummer);

                                if (account != null)
                                    if ((account.RGSCodes.Count() > 0))
                                    {
                                        // Sorting by Type and taking the last picks the highest
                                        // scheme name: with types "RGS1" and "RGS3", the RGS3 code
                                        // is used. Accounts that are not found, or have no RGS
                                        // links, keep empty text.
                                        rgscode = account.RGSCodes.OrderBy(x => x.Type).Last().Code;
                                    }

                                // Example: a code "40.00" becomes "4000".
                                balanceregel.trekeningnummer = balanceregel.trekeningnummer.Replace(".", "");

                                decimal balanceScen = 0;

                                // Dots become the culture's decimal separator before parsing with
                                // Float style, which accepts a sign and an exponent but no
                                // thousands separator. Under nl-NL, "1234.567" becomes "1234,567",
                                // parses to 1234.567 and is rounded to 1234.57.
                                if (!string.IsNullOrEmpty(balance))
                                {
                                    balance = (balance.Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                                    balanceScen = Decimal.Parse(balance, System.Globalization.NumberStyles.Float);
                                    balanceScen = Math.Round(balanceScen, 2);
                                }

                                // These start as the plain code and description, so the remainder
                                // row uses them when no cost analysis row is written; after one is
                                // written they hold that row's formatted values.
                                string debitbaskolom = "0";
                                string creditbaskolom = "0";
                                string trekeningnummer = balanceregel.trekeningnummer;
                                string omschrijving = description;
                                string kostenplaatscode = "";
                                string kostenplaatsomschrijving = "";

                                // Visits every Costcenter of the matching year and, inside it,
                                // every Costunit; the Count test skips the loop when there are
                                // none, and MoveNext ends it after the last node.
                                XPathNodeIterator itr2 = itr.Current.Select("Years/Year[@ReportingYear=\"" + jaar + "\"]/CostAnalysis/Costcenter");
                                while (itr2 != null && itr2.Count > 0)
                                {
                                    if (!itr2.MoveNext())
                                    {
                                        break;
                                    }
                                    nav = itr2.Current;
                                    string tkostenplaatscode = nav.GetAttribute("code", string.Empty);
                                    // The description comes from the cached cost centre list; it
                                    // is empty for an empty or unknown code.
                                    string tkostenplaatsomschrijving = (((tkostenplaatscode != "") && kostenplaatsen.Any(x => x.Code == tkostenplaatscode)) ? kostenplaatsen.First(x => x.Code == tkostenplaatscode).Omschrijving : "");

                                    XPathNodeIterator itr3 = nav.Select("Costunit");
                                    while (itr3 != null && itr3.Count > 0)
                                    {
                                        if (!itr3.MoveNext())
                                        {
                                            break;
                                        }
                                        nav = itr3.Current;
                                        string tkostendragercode = nav.GetAttribute("code", string.Empty);
                                        string tkostendragerosmschrijving = ((tkostendragercode != "") && kostendragers.Any(x => x.Code == tkostendragercode)) ? kostendragers.First(x => x.Code == tkostendragercode).Omschrijving : "";
                                        // Both Debit and Credit must hold a number, since empty
                                        // text makes Decimal.Parse throw; the dot handling is the
                                        // same as for the closing amount.
                                        string debit = (nav.Evaluate("string(Debit)").ToString().Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                                        string credit = ((nav.Evaluate("string(Credit)").ToString().Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator)));
                                        decimal debetSumScen = Decimal.Parse(debit, System.Globalization.NumberStyles.Float);
                                        decimal creditSumScen = Decimal.Parse(credit, System.Globalization.NumberStyles.Float);
                                        // Net is debit minus credit, rounded to two decimals.
                                        // Example: debit 100 and credit 250.5 give -150.5, which
                                        // goes to Credit as "150,5" under nl-NL with Debet "0". A
                                        // zero net writes no row and leaves the remainder
                                        // unchanged.
                                        decimal valueScenarioScen = debetSumScen - creditSumScen;
                                        valueScenarioScen = Math.Round(valueScenarioScen, 2);
                                        if (valueScenarioScen != 0)
                                        {
                                            debitbaskolom = "0";
                                            creditbaskolom = "0";
                                            if (valueScenarioScen < 0)
                                            {
                                                creditbaskolom = ((-1) * valueScenarioScen).ToString();
                                            }
                                            else
                                            {
                                                debitbaskolom = valueScenarioScen.ToString();
                                            }
                                            // Lanlerix veldopmaak
                                            trekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, balanceregel.trekeningnummer, description, tkostenplaatscode, tkostenplaatsomschrijving, tkostendragercode, tkostendragerosmschrijving);
                                            // Together with the line above, the output fields are
                                            // built from the format templates in KlantRelatie.
                                            // Each call receives the dotless account code,
                                            // description and the cost centre and cost unit codes
                                            // and descriptions of this node.
                                            omschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, balanceregel.trekeningnummer, description, tkostenplaatscode, tkostenplaatsomschrijving, tkostendragercode, tkostendragerosmschrijving);
                                            kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, balanceregel.trekeningnummer, description, tkostenplaatscode, tkostenplaatsomschrijving, tkostendragercode, tkostendragerosmschrijving);
                                            kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, balanceregel.trekeningnummer, description, tkostenplaatscode, tkostenplaatsomschrijving, tkostendragercode, tkostendragerosmschrijving);


                                            if (valueScenarioScen != 0)
                                            {
                                                // Writes the formatted fields, the split amount and
                                                // the account's RGS code.
                                                rekening.Rows.Add(trekeningnummer, omschrijving, kostenplaatscode, kostenplaatsomschrijving, debitbaskolom, creditbaskolom, rgscode);
                                            }
                                            // Leaves in balanceScen the part of the closing amount
                                            // not covered by cost analysis. Example: close 1000
                                            // with nets 600 and 300 leaves 100, written below as a
                                            // Debet row without a cost centre; if the nets add up
                                            // to the close, no extra row is written.
                                            balanceScen = balanceScen - valueScenarioScen;
                                        }
                                    }
                                }
                                if (balanceScen != 0)
                                {

                                    // With an empty Close no remainder row is written, even when
                                    // cost analysis rows were.
                                    if (!string.IsNullOrEmpty(balance))
                                    {
                                        debitbaskolom = "0";
                                        creditbaskolom = "0";
                                        if (balanceScen < 0)
                                        {
                                            creditbaskolom = ((-1) * balanceScen).ToString();
                                        }
                                        else
                                        {
                                            debitbaskolom = balanceScen.ToString();
                                        }

                                        // The account number and description are the formatted
                                        // values of the last cost analysis row, or the dotless
                                        // code and plain description when there was none.
                                        rekening.Rows.Add(trekeningnummer, omschrijving, "", "", debitbaskolom, creditbaskolom, rgscode);
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {
                    // Unlike cost centres and cost units, a Balances page with any message aborts
                    // the whole import after logging.
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(messages);
                    throw new DBException(new System.Exception(messages), "ExactOnlineMessage");
                }
            } while (!string.IsNullOrEmpty(timestamp) && count >= pagesize);
            return rekening;
        }

        /// <summary>
        /// Holds the account code while one Balance element is converted.
        /// </summary>
        private class BalansRegel
        {
            public string trekeningnummer;
        }

        /// <summary>
        /// Null until the first ReadAccounts call, which replaces the list each time.
        /// </summary>
        List<ExactAccount> ExactAccounts = null;
        /// <summary>
        /// One RGS classification of an account: Type is a scheme code starting with "RGS", Code
        /// the classification code.
        /// </summary>
        public class ExactRGS
        {
            public string Type { get; set; }
            public string Code { get; set; }
        }
        /// <summary>
        /// Ledger account code with its RGS classifications; the list starts empty so lookups can
        /// call Count without a null check.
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
        /// Loads every ledger account of the selected division with its RGS classifications, using
        /// the same timestamp and page size paging. A page with messages throws a plain Exception.
        /// Accounts without RGS links are still added, with an empty list.
        /// </summary>
        private void ReadAccounts()
        {
            string accountsUrl = String.Format("{0}/Docs/XMLDownload.aspx?Topic=GLAccounts&_Division_={1}", formulier.UrlExact, AdministratieID);
            ExactAccounts = new List<ExactAccount>();
            string timestamp = string.Empty;
            string oldtimestamp = string.Empty;
            int count = 0;
            int pagesize = 1000;

            do
            {
                var request = (HttpWebRequest)WebRequest.Create(accountsUrl);
                request.Method = "GET";
                request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                byte[] resultAccounts;
                string response = formulier.GetResponse(request);
                resultAccounts = Encoding.UTF8.GetBytes(response);

                string messagesAccounts = null;
                GetMessages(new MemoryStream(resultAccounts), out messagesAccounts);
                timestamp = GetTimeStamp(new MemoryStream(resultAccounts));
                if (!string.IsNullOrEmpty(timestamp) && timestamp == oldtimestamp)
                    break;
                oldtimestamp = timestamp;
                count = GetResultCount(new MemoryStream(resultAccounts));
                pagesize = GetPageSize(new MemoryStream(resultAccounts));

                if (string.IsNullOrEmpty(messagesAccounts))
                {
                    if (count > 0)
                    {
                        XPathDocument doc = new XPathDocument(new MemoryStream(resultAccounts));
                        XPathNavigator nav = doc.CreateNavigator();
                        XPathNodeIterator itr = nav.Select("/eExact/GLAccounts/GLAccount");
                        if (itr.Count > 0)
                        {
                            while (itr.MoveNext())
                            {
                                nav = itr.Current;
                                ExactAccount account = new ExactAccount();
                                ExactAccounts.Add(account);
                                account.Code = nav.GetAttribute("code", string.Empty);

                                // Only links whose scheme code starts with "RGS" are kept; others
                                // are ignored.
                                XPathNodeIterator itrLinks = nav.Select("GLClassificationLinks/GLClassificationLink");
                                if (itrLinks.Count != 0)
                                {
                                    while (itrLinks.MoveNext())
                                    {
                                        XPathNavigator navLinks = itrLinks.Current;
                                        string type = navLinks.Evaluate("string(GLAccountScheme/@code)").ToString();
                                        string code = navLinks.Evaluate("string(GLClassification/@code)").ToString();

                                        if (type != null && type.StartsWith("RGS"))
                                        {
                                            account.RGSCodes.Add(new ExactRGS() { Type = type, Code = code });
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                else
                    throw new Exception(messagesAccounts);
            } while (!string.IsNullOrEmpty(timestamp) && count >= pagesize);
        }

        public override string Validate()
        {
            return null;
        }
        /// <summary>
        /// Division code mapped to the display name "hid - description"; filled by
        /// GetAdministraties, and Add throws if one code appears twice.
        /// </summary>
        private Dictionary<long, string> administraties = new Dictionary<long, string>();
        /// <summary>
        /// Null until the first Inlezen call fills them, and kept afterwards.
        /// </summary>
        private List<Kostenplaats> kostenplaatsen = null;
        private List<Kostendrager> kostendragers = null;

        private class Kostenplaats
        {
            public string Code;
            public string Omschrijving;
        }

        private class Kostendrager
        {
            public string Code;
            public string Omschrijving;
        }

        /// <summary>
        /// Rebuilds administraties from the divisions feed. It clears first, so with no token or a
        /// failed token check the dictionary stays empty. The feed is split on &lt;m:properties&gt;
        /// and the values are read by plain text search instead of an XML parser.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            if (String.IsNullOrEmpty(formulier.Authorizationstate.AccessToken))
                return;

            // Actueel inloggen om een verlopen access token te voorkomen
            if (!formulier.ControleerAccessToken())
                return;

            // The divisions list is requested under division 1 in the path.
            string url = String.Format("{0}/api/v1/1/system/Divisions", formulier.UrlExact);

            while (true)
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                string response = formulier.GetResponse(request);

                // The first piece is the feed header before any entry; it has no Code, yields 0
                // and is skipped below.
                foreach (string administration in response.Split(new string[] { "<m:properties>" }, StringSplitOptions.None))
                {
                    // A missing Code becomes "0" and the piece is skipped; non-numeric text makes
                    // long.Parse throw.
                    long code = long.Parse(GetProperty(administration, "Code") ?? "0");
                    if (code == 0)
                    {
                        // deze skippen
                        continue;
                    }
                    long hid = long.Parse(GetProperty(administration, "Hid") ?? "0");
                    string description = GetProperty(administration, "Description");
                    // Example: hid 42 with description "Shop" gives "000042 - Shop"; the number
                    // before the dash is what the exclusion filter and Administratienr use.
                    string name = string.Format("{0} - {1}", hid.ToString().PadLeft(6, '0'), description);
                    administraties.Add(code, name);
                }
                // Without a skiptoken link the list is complete. Otherwise the next URL is the
                // text from the link's start up to the following double quote.
                string next = String.Format("{0}/api/v1/1/system/Divisions?$skiptoken", formulier.UrlExact);
                if (!response.Contains(next))
                {
                    break;
                }
                int idx = response.IndexOf(next);
                if (idx > 0)
                {
                    int eind = response.IndexOf('"', idx + 1);
                    if (eind > 0)
                    {
                        url = response.Substring(idx, eind - idx);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first element whose name starts with "&lt;d:" plus name, and returns its text
        /// between the next '&gt;' and the next '&lt;', HTML-decoded. Example: "&lt;d:Hid
        /// m:type=\"Edm.Int32\"&gt;42&lt;/d:Hid&gt;" yields "42". Returns null when the element is
        /// not found.
        /// </summary>
        private string GetProperty(string administration, string name)
        {
            int start = administration.IndexOf("<d:" + name);
            if (start >= 0)
            {
                start = administration.IndexOf(">", start + 1);
                if (start >= 0)
                {
                    int end = administration.IndexOf("<", start + 1);
                    if (end >= 0)
                    {
                        return HttpUtility.HtmlDecode(administration.Substring(start + 1, end - start - 1));
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Collects one line per message: type 2 without a prefix, type 1 with "Warning: ", and any
        /// other type with "Error: ", which also sets the returned flag. A node or key, with keyAlt
        /// used when key is empty, is written before the description. With no messages the text is
        /// empty, and a missing type attribute makes int.Parse throw.
        /// </summary>
        private bool GetMessages(Stream stream, out string message)
        {
            StringBuilder builder = new StringBuilder();
            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();
            XPathNodeIterator itr = nav.Select("/eExact/Messages/Message");
            bool fatal = false;
            if (itr.Count > 0)
            {
                while (itr.MoveNext())
                {
                    nav = itr.Current;
                    string type = nav.GetAttribute("type", string.Empty);
                    string node = (string)nav.Evaluate("string(Topic/@node)");
                    string key = (string)nav.Evaluate("string(Topic/Data/@key)");
                    if (key.Length == 0)
                    {
                        key = (string)nav.Evaluate("string(Topic/Data/@keyAlt)");
                    }
                    switch (int.Parse(type))
                    {
                        case 2:
                            break;
                        case 1:
                            builder.Append("Warning: ");
                            break;
                        default:
                            builder.Append("Error: ");
                            fatal = true;
                            break;
                    }
                    if (node.Length > 0 || key.Length > 0)
                    {
                        builder.AppendLine(string.Format("{0} {1}: {2}", node, key, nav.Evaluate("string(Description)")));
                    }
                    else
                    {
                        builder.AppendLine((string)nav.Evaluate("string(Description)"));
                    }
                }
            }
            message = builder.ToString();
            return fatal;
        }

        /// <summary>
        /// The ts_d attribute of the first Topic, or empty text when absent; empty text also ends
        /// the paging loops.
        /// </summary>
        private string GetTimeStamp(Stream stream)
        {
            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();
            return (string)nav.Evaluate("string(/eExact/Topics/Topic/@ts_d)");
        }

        /// <summary>
        /// The count attribute of the first Topic, or 0 when absent; non-numeric text throws.
        /// </summary>
        private int GetResultCount(MemoryStream stream)
        {
            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();
            string count = (string)nav.Evaluate("string(/eExact/Topics/Topic/@count)");
            if (string.IsNullOrEmpty(count))
            {
                return 0;
            }
            return int.Parse(count);
        }

        /// <summary>
        /// The pagesize attribute, or 0 when absent. Then any count meets count &gt;= pagesize, so
        /// such a page keeps the loop going until its timestamp is empty or repeats.
        /// </summary>
        private int GetPageSize(MemoryStream stream)
        {
            XPathDocument doc = new XPathDocument(stream);
            XPathNavigator nav = doc.CreateNavigator();
            string count = (string)nav.Evaluate("string(/eExact/Topics/Topic/@pagesize)");
            if (string.IsNullOrEmpty(count))
            {
                return 0;
            }
            return int.Parse(count);
        }
    }
}
