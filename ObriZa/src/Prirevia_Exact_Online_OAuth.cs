/*
 * Reads ledger balances and outstanding purchase invoices from the Exact Online service, using the
 * bearer token and base URL held by the settings form. The form is created lazily; when its
 * settings change, the division list is reloaded into the administraties dictionary, which maps
 * each division code to a "number - name" display text. Inlezen first reads fiscal years to settle
 * the year and period range, then ReadAccounts loads each ledger account's RGS classifications
 * into ExactAccounts, then it pages through balances into a debit/credit DataTable.
 * VoorbereidenInlezen uses the REST endpoints with __next paging instead, joining payables to
 * purchase entries per division and writing the rows to an XML file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using ObriZa.Forms;
using ValbeVel;
using System.Web;
using System.Data;
using BelvaRix;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.ComponentModel;
using System.Xml.XPath;
using Newtonsoft.Json;
using System.Xml.Xsl;
using System.Globalization;
using System.Threading;

namespace ObriZa
{
    /// <summary>
    /// Shares two pieces of state across calls: administraties, filled by GetAdministraties, and
    /// ExactAccounts, rebuilt by ReadAccounts on every Inlezen. Most methods dereference formulier
    /// directly, so Formulier must have been read, which creates the form, before Inlezen,
    /// VoorbereidenInlezen or GetAdministraties run.
    /// </summary>
    public class Prirevia_Exact_Online_OAuth : PakketKoppelingBase
    {
        #region Exact Online OAuth class

        /// <summary>
        /// Stays null until Formulier is first read and is set back to null when the form is
        /// disposed, so the next read builds a fresh form with fresh handlers.
        /// </summary>
        protected FrmExactOnline_OAuth_Prirevia formulier;

        /// <summary>
        /// Reverse lookup from the selected display text to its division code. If no entry matches,
        /// FirstOrDefault yields 0, the default long; if two codes share a display text, the first
        /// one enumerated wins.
        /// </summary>
        private long AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(this.Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override Form Formulier
        {
            get
            {
                // Handlers are attached once per form instance, and the Disposed handler clears
                // the field so a closed form is never handed out again.
                if (formulier == null)
                {
                    this.formulier = new FrmExactOnline_OAuth_Prirevia();
                    this.formulier.Disposed += new EventHandler(this.formulier_Disposed);
                    this.formulier.OnSettingsChanged += new EventHandler(this.formulier_OnSettingsChanged);
                }
                return this.formulier;
            }
        }
        /// <summary>
        /// Reloads the divisions before calling AdministratiesChanged, so by the time it runs
        /// Administraties already reflects the new list, or an empty one when the token is missing
        /// or invalid.
        /// </summary>
        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        protected void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        public override Nullable<bool> RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Sorted by display text; because the text starts with a zero-padded number,
                // "000042 - A" sorts before "000100 - B".
                return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Exact Online Prirevia";
            }
        }

        public override string PakketID
        {
            get
            {
                return "exact_db";
            }
        }

        public override bool RGS_Beschikbaar
        {
            get { return true; }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available only when the licence list contains this one licence type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.WESHDEXONL);
            }
        }

        /// <summary>
        /// Builds an outstanding purchase-invoice report: for each division not excluded on the
        /// form, it reads open payables and purchase entries, joins them, and serializes all rows
        /// of all divisions into one XML file.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            FrmProgress f = new FrmProgress();
            // The progress dialog is owned by formulier, so the form must exist before this is
            // called.
            f.Initialiseer(formulier, "Voortgang", false, false, false);
            // The exclusion list is wrapped in commas and each division's number is tested as
            // ",number,". Example: "000012,000034" becomes ",000012,000034,"; division "000034 -
            // Shop" gives ",000034,", which is contained, so it is skipped, while the wrapping
            // commas keep "000003" from matching inside "000034".
            var admincodes = administraties.OrderBy(x => x.Value).Where(x => !("," + formulier.ExclusiefAdministraties.Trim() + ",").Contains("," + x.Value.Split('-').First().Trim() + ",")).ToList();
            var Maatwerk = new List<Maatwerk>();

            // tel is a double, so tel / totaal is a fractional division: with 4 divisions and 1
            // done it gives 0.25 and "25%". Progress is shown before each division is read, so the
            // first one shows 0%.
            var tel = 0D;
            var totaal = admincodes.Count();
            string error = "";
            foreach (var administratie in admincodes)
			{   
                if (f != null) { f.ToonProgressie(tel / totaal, string.Format("{0}%", (int)(tel / totaal * 100)), administratie.Value); tel++; }

                // Each reader returns whatever rows it collected before a failure, and those rows
                // are still joined below.
                var payablelist = ReadPayablesList(administratie.Key, out error);
                var purchaseentries = ReadPurchaseEntries(administratie.Key, out error);

                foreach (var pl in payablelist)
                {
                    // Joins on the purchase entry number equal to the payable's invoice number,
                    // taking the first match. With no match, the invoice number falls back to the
                    // payable's YourRef, the original amount becomes 0,00 and both
                    // payment-condition fields are empty.
                    var pe = purchaseentries.FirstOrDefault(x => x.EntryNumber == pl.InvoiceNumber);
                    // Amounts use the nl-NL culture, so they get a comma decimal, and the original
                    // amount is negated: AmountDC -121.5 becomes "121,50". The "/" in the date
                    // format is the current culture's date separator, so the output can contain
                    // another character than "/".
                    Maatwerk.Add(new Maatwerk
                    {
                        Administratienr = administratie.Value.Split('-').First().Trim(),
                        Administratienaam = administratie.Value.Split('-').Last().Trim(),
                        Leveranciernaam = pl.AccountName,
                        Factuurnr = pe == null ? pl.YourRef : pe.YourRef,
                        Factuurdatum = pl.InvoiceDate.ToString("yyyy/MM/dd"),
                        Dagboek = pl.JournalCode,
                        Dagboekomschrijving = pl.JournalDescription,
                        Vervaldatum = pl.DueDate.ToString("yyyy/MM/dd"),
                        FactuurbedragOorspronkelijk = ((pe == null ? 0 : pe.AmountDC) * -1).ToString("0.00", new CultureInfo("nl-NL")),
                        FactuurbedragOpenstaand = pl.Amount.ToString("0.00", new CultureInfo("nl-NL")),
                        BetalingOnderweg = pl.AmountInTransit.ToString("0.00", new CultureInfo("nl-NL")),
                        BetalingsconditieCode = pe == null ? "" : pe.PaymentCondition,
                        BetalingsconditieOmschrijving = pe == null ? "" : pe.PaymentConditionDescription
                    });
                }
            }

			// The progress dialog is closed before the file is written, so a failure during
			// writing happens with the dialog already gone.
			if (f != null )
            {
                f.Afsluiten();
                f.Close();
            }
            // The file name is a fixed prefix plus the raw exclusion text: "000012" gives
            // "MW_OpenstaandePostenInkoop000012.xml" and an empty list gives
            // "MW_OpenstaandePostenInkoop.xml". StreamWriter overwrites any existing file of that
            // name.
            string path = System.IO.Path.Combine(ValbeVel.DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), "MW_OpenstaandePostenInkoop" + this.formulier.ExclusiefAdministraties + ".xml");
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<Maatwerk>));
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(path))
            {
                serializer.Serialize(writer, Maatwerk);
            }
        }


        /// <summary>
        /// Envelope of a JSON response page: d.results holds the page's items as untyped objects
        /// and d.__next holds the next page's URL, or is empty on the last page.
        /// </summary>
        public class Rootobject
        {
            public D d { get; set; }
        }

        public class D
        {
            public object[] results { get; set; }
            public string __next { get; set; }
        }

        /// <summary>
        /// Property names match the $select list in ReadPayablesList, so Json.NET maps each field
        /// by name.
        /// </summary>
        public class Payable
        {
            public string AccountCode { get; set; }
            public string AccountName { get; set; }
            public string InvoiceNumber { get; set; }
            public System.DateTime InvoiceDate { get; set; }
            public System.DateTime DueDate { get; set; }
            public decimal Amount { get; set; }
            public decimal AmountInTransit { get; set; }
            public string JournalCode { get; set; }
            public string JournalDescription { get; set; }
            public string YourRef { get; set; }
        }

        /// <summary>
        /// Property names match the $select list in ReadPurchaseEntries, so Json.NET maps each
        /// field by name.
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
        /// One report row. Every value is a string, so date and number formatting is fixed here
        /// before serialization.
        /// </summary>
        public class Maatwerk
        {
            public string Administratienr { get; set; }
            public string Administratienaam { get; set; }
            public string Factuurnr { get; set; }
            public string Leveranciernaam { get; set; }
            public string Dagboek { get; set; }
            public string Dagboekomschrijving { get; set; }
            public string JournalDescription { get; set; }
            public string Factuurdatum { get; set; }
            public string Vervaldatum { get; set; }
            public string FactuurbedragOorspronkelijk { get; set; }
            public string FactuurbedragOpenstaand { get; set; }
            public string BetalingOnderweg { get; set; }
            public string BetalingsconditieCode { get; set; }
            public string BetalingsconditieOmschrijving { get; set; }
        }

        /// <summary>
        /// Pages through the payables list until __next is empty or an error is recorded. It
        /// returns the rows collected so far in both cases, with the reason in error.
        /// </summary>
        private List<Payable> ReadPayablesList(long admincode, out string error)
        {
            List<Payable> payablelist = new List<Payable>();
            string url = string.Format("{0}/api/v1/{1}/read/financial/PayablesList?$select={2}", formulier.UrlExact, admincode, "AccountCode,AccountName,InvoiceNumber,InvoiceDate,DueDate,Amount,AmountInTransit,JournalCode,JournalDescription,YourRef");
            error = "";
            while (!String.IsNullOrEmpty(url) && string.IsNullOrEmpty(error))
            {
                try
                {
                    // The token is checked before every page, so an expired token in the middle of
                    // paging stops with "Token verlopen" and keeps the pages already read.
                    if (!formulier.ControleerAccessToken())
                    {
                        error = "Token verlopen";
                        return payablelist;
                    }
                    HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(url);

                    myRequest.Method = "GET";
                    myRequest.ContentType = "application/json";
                    myRequest.Accept = "application/json";
                    myRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                    // Each item is turned back into JSON text via ToString and parsed as a
                    // Payable. A response without d or results throws here, which the catch below
                    // turns into an error.
                    var result = JsonConvert.DeserializeObject<Rootobject>(formulier.GetResponse(myRequest));
                    object obj;
                    foreach (var item in result.d.results)
                    {
                        obj = item;
                        payablelist.Add(JsonConvert.DeserializeObject<Payable>(obj.ToString()));
                    }
                    //Als meer regels nodig zijn, levert exact in de __next een url waar de rest genereerd kan worden
                    url = result.d.__next;
                }
                catch (Exception ex)
                {
                    // Setting error ends the while loop; without it, a failing URL would be
                    // requested again and again, because url is not advanced after an exception.
                    error = ex.Message;
                }
            }
            return payablelist;
        }

        /// <summary>
        /// Same paging, token and error pattern as ReadPayablesList, applied to the purchase
        /// entries endpoint.
        /// </summary>
        private List<PurchaseEntry> ReadPurchaseEntries(long admincode, out string error)
        {
            List<PurchaseEntry> purchaseentries = new List<PurchaseEntry>();
            string url = string.Format("{0}/api/v1/{1}/purchaseentry/PurchaseEntries?$select={2}", formulier.UrlExact, admincode, "EntryNumber,EntryDate,InvoiceNumber,AmountDC,YourRef,PaymentCondition,PaymentConditionDescription");
            error = "";
            while (!String.IsNullOrEmpty(url) && string.IsNullOrEmpty(error))
            {
                try
                {
                    if (!formulier.ControleerAccessToken())
                    {
                        error = "Token verlopen";
                        return purchaseentries;
                    }
                    HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(url);

                    myRequest.Method = "GET";
                    myRequest.ContentType = "application/json";
                    myRequest.Accept = "application/json";
                    myRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);
                    var result = JsonConvert.DeserializeObject<Rootobject>(formulier.GetResponse(myRequest));
                    object obj;
                    foreach (var item in result.d.results)
                    {
                        obj = item;
                        purchaseentries.Add(JsonConvert.DeserializeObject<PurchaseEntry>(obj.ToString()));
                    }
                    //Als meer regels nodig zijn, levert exact in de __next een url waar de rest genereerd kan worden
                    url = result.d.__next;
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            }
            return purchaseentries;
        }

        /// <summary>
        /// Runs in three phases: read the fiscal years to settle the year and the highest period,
        /// load the ledger accounts with their RGS codes, then page through balances into rows.
        /// Every service message stops the read with a DBException.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Default period count, kept when no returned fiscal year matches jaar.
            int aantalPeriodes = 13;

            // Asks for fiscal years jaar through jaar + 1; the loop below inspects every FinYear
            // that is returned.
            string url = string.Format("{0}/Docs/XMLDownload.aspx?Topic=FinYears&_Division_={1}&output=1&Params_Year_From={2}&Params_Year_To={3}",
                formulier.UrlExact, this.AdministratieID, jaar, jaar + 1);

            // HttpWebRequest --> System.Net;
            HttpWebRequest myRequest = (HttpWebRequest)HttpWebRequest.Create(url);
            // Sends the HttpWebRequest, and waits for a response.
            myRequest.Method = "GET";
            myRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

            var responseText = formulier.GetResponse(myRequest);
            // The response is kept as bytes, and a fresh MemoryStream is made for each parse,
            // because every XmlReader consumes its stream.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(responseText);

            string error;
            // The returned flag is ignored here; any message text, including a warning, fills
            // error and leads to the exception below.
            this.GetMessages(new MemoryStream(bytes), out error);
            // A missing or zero count skips the fiscal-year parsing entirely, leaving
            // aantalPeriodes at 13 and jaar unchanged.
            var count = this.GetResultCount(new MemoryStream(bytes));
            //EXACT Online errors
            if (String.IsNullOrEmpty(error))
            {
                if (count > 0)
                {
                    //Parse XML result
                    XPathDocument document = MaakDocument(new MemoryStream(bytes));
                    XPathNavigator navigator = document.CreateNavigator();
                    XPathNodeIterator finyears = navigator.Select("/eExact/FinYears/FinYear");
                    if (finyears != null && finyears.Count > 0)
                    {
                        while (finyears.MoveNext())
                        {
                            // Reads the fiscal year's number attribute and the start date of its
                            // period 1 as raw text; the attempt to parse them follows.
                            var boekjaarstr = finyears.Current.GetAttribute("number", string.Empty);
                            var startperiode1 = finyears.Current.Evaluate("string(FinPeriod[@number=\"1\"]/DateStart)").ToString();
                            var startperiode13 = finyears.Current.Evaluate("string(FinPeriod[@number=\"13\"]/DateStart)").ToString();
                            DateTime startperiode1date = DateTime.MinValue;
                            int boekjaar = 0;
                            if (DateTime.TryParse(startperiode1, out startperiode1date) && int.TryParse(boekjaarstr, out boekjaar))
                            {
                                //KlantRelatie is nog verbonden aan bestandsnr, en niet aan de klantrelatiehash. 
                                //Als het financiele pakket niet 13 periodes kent, kun je hieraan het boekjaar koppelen.
                                if (KlantRelatie.AantalPeriodes.Key != 13 && startperiode1date.Year == jaar && startperiode1date.Month == KlantRelatie.StartPeriode + 1)
                                {
                                    // When the client's period count is not 13 and this fiscal
                                    // year's period 1 starts in calendar year jaar, in month
                                    // StartPeriode + 1, jaar is replaced by the fiscal year's
                                    // number. Example: StartPeriode 6, jaar 2015, FinYear 2014
                                    // starting 2015-07-01 gives jaar 2014. Later FinYears and the
                                    // balances request then use the new value.
                                    jaar = boekjaar;
                                }
                                //jaar 2015 --> boekjaar 2014
                                if (jaar == boekjaar)
                                {
                                    //Hoogste periode voor het gevraagde boekjaar, 13 is meestal het standaard aantal perioden
                                    //D.w.z. KOLOM EXPORT1 - GEMAAKT MET TRANSACTIE
                                    var results = finyears.Current.Evaluate("string(FinPeriod[not(preceding-sibling::FinPeriod/@number >= @number) and not(following-sibling::FinPeriod/@number > @number)]/@number)").ToString();
                                    // The XPath selects the FinPeriod whose number is greater than
                                    // every earlier sibling's and at least every later sibling's,
                                    // which is the highest number; periods 1..12 give 12. A
                                    // FinYear without any FinPeriod yields an empty string, and
                                    // int.Parse then throws.
                                    aantalPeriodes = int.Parse(results);
                                }
                            }
                            else
                            {
                                string foutmelding = "\r\nLanlerix boekjaar: {0}" +
                                                     "\r\nPeriode: {1}" +
                                                     "\r\nPeriodeDatum: {2}" +
                                                     "\r\nBoekjaar: {3}\r\n";
                                // Logs the requested year and period together with the raw texts
                                // that failed to parse, then aborts the whole read.
                                Logger.Write(string.Format(foutmelding, jaar, periode, startperiode1, boekjaarstr));
                                throw new DBException(new FormatException("Kan datum of jaar niet converteren"), "Format_Datum_Jaar");
                            }
                        }
                    }
                }       //Resultaten
            }
            else
            {
                Logger.Write(error);
                // Service messages stop the read before any account or balance request is made.
                throw new DBException(new Exception(error), "ExactOnlineMessage");
            }

            //InitResults
            DataTable result = new DataTable();
            // All columns are strings, so debit and credit hold text formatted with the current
            // culture.
            result.Columns.AddRange(new DataColumn[]{ new DataColumn("GrootboekNr", typeof(string)),
                                                        new DataColumn("Omschrijving", typeof(string)),
                                                        new DataColumn("Debet", typeof(string)),
                                                        new DataColumn("Credit", typeof(string)),
                                                        new DataColumn("RGSCode", typeof(string))});

            //Als je nog geen periode aan het boekjaar koppelt, zijn de gegevens nog niet empty 
            //omdat KlantRelatie nog verbonden is aan bestandsnr, en niet aan de klantrelatiehash
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                // When the requested period equals the client's configured period count, it is
                // widened to the fiscal year's highest period. Example: the client has 12 periods
                // and 12 is requested, while the fiscal year has 13, so balances run through
                // period 13.
                periode = aantalPeriodes;
            }

            //Do a request for GLAccount
            //Request all Exact Accounts and RGS codes, for default need de actual year.
            this.ReadAccounts();
            // request account storage
            string balancesRestGetUrl = "{0}/Docs/XMLDownload.aspx?Topic=Balances&_Division_={1}&output=1&Params_Year={2}&Params_Period_From={3}&Params_Period_To={4}&Params_AfterEntry=1";
            // ReadAccounts has run before this point, because every balance row looks up its RGS
            // code in ExactAccounts. The period range starts at 0 and ends at periode, and
            // Params_Year is jaar, possibly remapped to a fiscal-year number above.
            string requestUrl = String.Format(balancesRestGetUrl, formulier.UrlExact, this.AdministratieID, jaar, 0, periode);
            // The two timestamps carry the paging state: a page whose ts_d repeats the previous
            // one ends the loop.
            string previousTimeStamp = String.Empty;
            string currentTimeStamp = String.Empty;
            int resultCount = 0;
            // Only a starting value; every page overwrites it with the pagesize the service
            // reports.
            int pageSize = 1000;
            do
            {
                // HttpWebRequest --> System.Net;
                HttpWebRequest myRequest1 = (HttpWebRequest)HttpWebRequest.Create(requestUrl);
                // Sends the HttpWebRequest, and waits for a response.
                myRequest1.Method = "GET";
                // Unlike the REST readers, these requests send the current token without checking
                // it first.
                myRequest1.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                responseText = formulier.GetResponse(myRequest1);
                bytes = System.Text.Encoding.UTF8.GetBytes(responseText);

                string getMessages = "";
                this.GetMessages(new MemoryStream(bytes), out getMessages);
                // The loop stops when a response repeats the previous timestamp (before its rows
                // are added), when it carries no timestamp, or when it holds fewer rows than its
                // page size.
                currentTimeStamp = this.GetTimeStamp(new MemoryStream(bytes));

                //if the previous timestamp equls the current we have reached the end of our data, end the loop here.
                if (!string.IsNullOrEmpty(currentTimeStamp) && currentTimeStamp == previousTimeStamp) break;
                else previousTimeStamp = currentTimeStamp;
                resultCount = this.GetResultCount(new MemoryStream(bytes));
                // A missing pagesize attribute gives 0, so resultCount >= pageSize always holds
                // and only the timestamp conditions end the loop.
                pageSize = this.GetPageSize(new MemoryStream(bytes));

                //EXACT Online errors
                if (String.IsNullOrEmpty(getMessages))
                {
                    if (resultCount > 0)
                    {
                        //Parse XML result
                        XPathDocument document = MaakDocument(new MemoryStream(bytes));
                        XPathNavigator navigator = document.CreateNavigator();
                        XPathNodeIterator gbitems = navigator.Select("/eExact/Balances/Balance");
                        if (gbitems != null && gbitems.Count > 0)
                        {
                            while (gbitems.MoveNext())
                            {
                                navigator = gbitems.Current;
                                var grootboeknr = navigator.GetAttribute("code", string.Empty);
                                var omschrijving = navigator.Evaluate("string(Description)").ToString();
                                // Takes the Close value of the Year whose ReportingYear equals
                                // jaar; an account without such a year yields an empty string and
                                // is skipped below.
                                var balanswaarde = navigator.Evaluate("string(Years/Year[@ReportingYear=\"" + jaar + "\"]/Close)").ToString();
                                var rgscode = "";
                                var exactAcc = ExactAccounts.FirstOrDefault(x => x.Code == grootboeknr);
                                if(exactAcc != null && exactAcc.RGSCodes.Count != 0)
                                {
                                    // Of several RGS links, the one sorting last by scheme code is
                                    // used, so with "RGS1" and "RGS3" the RGS3 code wins. The
                                    // lookup uses the code before dots are stripped, matching how
                                    // ReadAccounts stored it.
                                    rgscode = exactAcc.RGSCodes.OrderBy(x => x.Type).Last().Code;
                                }
                             
                                // Dots are removed only after the lookup: "1.000" is reported as
                                // "1000".
                                grootboeknr = grootboeknr.Replace(".", "");
                                if (!string.IsNullOrEmpty(balanswaarde))
                                {
                                    string debet = "0", credit = "0";
                                    // The service writes "." as the decimal point, which is
                                    // swapped for the current culture's separator before parsing.
                                    // In nl-NL, "-1234.567" becomes "-1234,567" and parses to
                                    // -1234.567.
                                    balanswaarde = balanswaarde.Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    decimal waarde = decimal.Parse(balanswaarde,NumberStyles.Float);
                                    // Math.Round rounds halves to even by default: 2.345 becomes
                                    // 2.34, and -1234.567 becomes -1234.57, which is then written
                                    // as credit 1234.57.
                                    waarde = Math.Round(waarde, 2);
                                    if (waarde < 0)
                                    {
                                        credit = (waarde * -1).ToString();
                                    }
                                    else
                                    {
                                        debet = waarde.ToString();
                                    }

                                    // Values that round to zero, such as 0.004, produce no row.
                                    if (waarde != 0)    //GrootboekNr...
                                        result.Rows.Add(new object[] { grootboeknr, omschrijving, debet, credit, rgscode });

                                } //BalansWaarde
                            } //While
                        } //GBItems
                    } //ResultCount
                }
                else
                {
                    Logger.Write(getMessages);
                    // A service message on any page aborts the read, and rows collected from
                    // earlier pages are discarded with the table.
                    throw new DBException(new Exception(getMessages), "ExactOnlineMessage");
                }
            }
            while (!String.IsNullOrEmpty(currentTimeStamp) && resultCount >= pageSize);
            
            // Each row holds one account's closing balance as either a debit or a credit, with the
            // other column "0".
            return result;
        }

        /// <summary>
        /// Replaces ExactAccounts with a new list, then pages through the ledger accounts, storing
        /// each account's code and its RGS classification links. An interrupted call leaves the
        /// accounts read so far.
        /// </summary>
        private void ReadAccounts()
        {
            string requestUrl = String.Format("{0}/Docs/XMLDownload.aspx?Topic=GLAccounts&_Division_={1}", formulier.UrlExact, this.AdministratieID);
            ExactAccounts = new List<ExactAccount>();
            string previousTimeStamp = String.Empty;
            string currentTimeStamp = String.Empty;
            int resultCount = 0;
            int pageSize = 1000;
            do
            {
                // HttpWebRequest --> System.Net;
                HttpWebRequest myRequest = (HttpWebRequest)HttpWebRequest.Create(requestUrl);
                // Sends the HttpWebRequest, and waits for a response.
                myRequest.Method = "GET";
                myRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                var responseText = formulier.GetResponse(myRequest);
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(responseText);

                string error;
                this.GetMessages(new MemoryStream(bytes), out error);  

                currentTimeStamp = this.GetTimeStamp(new MemoryStream(bytes));

                //if the previous timestamp equls the current we have reached the end of our data, end the loop here.
                if (!string.IsNullOrEmpty(currentTimeStamp) && currentTimeStamp == previousTimeStamp) return;
                else previousTimeStamp = currentTimeStamp;

                resultCount = this.GetResultCount(new MemoryStream(bytes));
                pageSize = this.GetPageSize(new MemoryStream(bytes));

                //EXACT Online errors
                if (String.IsNullOrEmpty(error))
                {
                    if (resultCount > 0)
                    {
                        //Parse XML result
                        XPathDocument document = MaakDocument(new MemoryStream(bytes));
                        XPathNavigator navigator = document.CreateNavigator();
                        XPathNodeIterator gbitems = navigator.Select("/eExact/GLAccounts/GLAccount");
                        // Reading Count evaluates the selection; a page with no GLAccount elements
                        // adds nothing.
                        if (gbitems.Count > 0)
                        {
                            while (gbitems.MoveNext())
                            {
                                navigator = gbitems.Current;
                                ExactAccount account = new ExactAccount();

                                // The account is added before its fields are filled, which works
                                // because the list holds a reference to the same object.
                                ExactAccounts.Add(account);
                                account.Code = navigator.GetAttribute("code", string.Empty);

                                XPathNodeIterator links = navigator.Select("GLClassificationLinks/GLClassificationLink");
                                if (links.Count != 0)
                                {
                                    while (links.MoveNext())
                                    {
                                        var l = links.Current;
                                        var scheme = l.Evaluate("string(GLAccountScheme/@code)").ToString();
                                        var classificationcode = l.Evaluate("string(GLClassification/@code)").ToString();
                                        // Only links whose scheme code starts with "RGS" are kept.
                                        // string() in XPath returns an empty string rather than
                                        // null, so a link without a scheme is skipped by
                                        // StartsWith.
                                        if (scheme != null && scheme.StartsWith("RGS"))
                                        {
                                            account.RGSCodes.Add(new ExactRGS{ Type = scheme, Code = classificationcode });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A plain Exception rather than a DBException; it propagates out of Inlezen
                    // unchanged.
                    throw new Exception(error);
                }
            }
            while (!String.IsNullOrEmpty(currentTimeStamp) && resultCount >= pageSize);
        }

        /// <summary>
        /// Type holds the classification scheme's code and Code holds the classification code
        /// within that scheme.
        /// </summary>
        public class ExactRGS
        {
            public string Type { get; set; }
            public string Code { get; set; }
        }

        public class ExactAccount
        {
            public string Code { get; set; }
            public List<ExactRGS> RGSCodes { get; set; }

            /// <summary>
            /// RGSCodes is never null after construction, so Inlezen can read its Count without a
            /// null check.
            /// </summary>
            public ExactAccount()
            {
                RGSCodes = new List<ExactRGS>();
            }
        }

        public override string Validate()
        {
            return null;
        }

        #region Private functions

        /// <summary>
        /// Clears the list first, so a missing or rejected token leaves it empty. The Divisions
        /// feed is parsed as raw text by splitting on each properties block, and paging follows any
        /// skiptoken link found in the response.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            if (String.IsNullOrEmpty(formulier.Authorizationstate.AccessToken)) return;
            else if (!formulier.ControleerAccessToken()) return;

            string requestUrl = String.Format("{0}/api/v1/1/system/Divisions", formulier.UrlExact);

            while (true)
            {
                // HttpWebRequest --> System.Net;
                HttpWebRequest myRequest = (HttpWebRequest)HttpWebRequest.Create(requestUrl);
                // Sends the HttpWebRequest, and waits for a response.
                myRequest.Method = "GET";
                myRequest.Headers.Add("Authorization", "Bearer " + formulier.Authorizationstate.AccessToken);

                var responseText = formulier.GetResponse(myRequest);

                // Segments without a Code property parse as 0 and are skipped by the check below;
                // this also drops a division whose Code is 0.
                string[] administrations = responseText.Split(new string[] { "<m:properties>" }, StringSplitOptions.None);
                foreach (var administration in administrations)
                {
                    long code = long.Parse(GetProperty(administration, "Code") ?? "0");
                    if (code == 0) continue;

                    long number = long.Parse(GetProperty(administration, "Hid") ?? "0");
                    string name = GetProperty(administration, "Description");
                    // Hid 42 with Description "Shop" gives "000042 - Shop". Dictionary.Add throws
                    // ArgumentException if the same Code appears twice.
                    string fullName = string.Format("{0} - {1}", number.ToString().PadLeft(6, '0'), name);
                    administraties.Add(code, fullName);
                }

                //pages
                var skipToken = string.Format("{0}/api/v1/1/system/Divisions?$skiptoken", formulier.UrlExact);
                // No skiptoken link means the last page has been read. Otherwise the next URL runs
                // from the link's start, which is formulier.UrlExact, up to the next double quote.
                if (!responseText.Contains(skipToken)) break;
                else
                {
                    int i = responseText.IndexOf(skipToken);
                    if (i > 0)
                    {
                        int j = responseText.IndexOf('\"', i + 1);
                        if (j > 0)
                        {
                            requestUrl = responseText.Substring(i, j - i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first tag whose name starts with "&lt;d:" + name, then the next "&gt;", then
        /// the next "&lt;", and returns the HTML-decoded text between them. Example: &lt;d:Hid
        /// m:type="Edm.Int32"&gt;42&lt;/d:Hid&gt; gives "42". It returns null when any of these
        /// markers is missing.
        /// </summary>
        private string GetProperty(string administration, string name)
        {
            int startProperty = administration.IndexOf("<d:" + name);
            if (startProperty >= 0)
            {
                startProperty = administration.IndexOf(">", startProperty + 1);
                if (startProperty >= 0)
                {
                    int endProperty = administration.IndexOf("<", startProperty + 1);
                    if (endProperty >= 0)
                    {
                        return HttpUtility.HtmlDecode(administration.Substring(startProperty + 1, endProperty - startProperty - 1));
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Ignores any DTD and uses no XmlResolver, so no DTD or external entity is fetched while
        /// parsing.
        /// </summary>
        private static XPathDocument MaakDocument(Stream stream)
        {
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            return new XPathDocument(XmlReader.Create(stream, settings));
        }

        /// <summary>
        /// Collects every message into one text. Type 2 lines get no prefix, type 1 lines get
        /// "Warning: ", and every other type gets "Error: " and sets the returned flag. A missing
        /// or non-numeric type attribute makes int.Parse throw.
        /// </summary>
        private bool GetMessages(Stream stream, out string message)
        {
            var messages = new StringBuilder();
            XPathDocument document = MaakDocument(stream);
            XPathNavigator navigator = document.CreateNavigator();
            XPathNodeIterator messageNodes = navigator.Select("/eExact/Messages/Message");
            bool fatalError = false;
            if (messageNodes.Count > 0)
            {
                while (messageNodes.MoveNext())
                {
                    navigator = messageNodes.Current;
                    var type = navigator.GetAttribute("type", string.Empty);
                    string node = (string)navigator.Evaluate("string(Topic/@node)");
                    string key = (string)navigator.Evaluate("string(Topic/Data/@key)");
                    // keyAlt is used only when key is empty.
                    if (key.Length == 0)
                    {
                        key = (string)navigator.Evaluate("string(Topic/Data/@keyAlt)");
                    }

                    switch (int.Parse(type))
                    {
                        case 2:
                            //MessageType.Info
                            break;
                        case 1:
                            //MessageType.Warning
                            messages.Append("Warning: ");
                            break;
                        default:
                            //MessageType.Error
                            messages.Append("Error: ");
                            fatalError = true;
                            break;
                    }
                    if (node.Length > 0 || key.Length > 0)
                    {
                        // Node "GLAccount", key "1000" and description "Unknown" give "GLAccount
                        // 1000: Unknown"; when both node and key are empty, only the description
                        // is written.
                        messages.AppendLine(string.Format("{0} {1}: {2}", node, key, navigator.Evaluate("string(Description)")));
                    }
                    else
                    {
                        messages.AppendLine((string)navigator.Evaluate("string(Description)"));
                    }
                }
            }
            message = messages.ToString();
            return fatalError;
        }

        /// <summary>
        /// Returns the ts_d attribute of the first Topic, or an empty string when it is absent,
        /// which the paging loops treat as the last page.
        /// </summary>
        private string GetTimeStamp(Stream stream)
        {
            XPathDocument document = MaakDocument(stream);
            XPathNavigator navigator = document.CreateNavigator();
            return (string)navigator.Evaluate("string(/eExact/Topics/Topic/@ts_d)");
        }

        /// <summary>
        /// Reads the first Topic's count attribute: a missing attribute gives 0, and a non-numeric
        /// value makes int.Parse throw.
        /// </summary>
        private int GetResultCount(MemoryStream stream)
        {
            XPathDocument document = MaakDocument(stream);
            XPathNavigator navigator = document.CreateNavigator();
            string strResultCount = (string)navigator.Evaluate("string(/eExact/Topics/Topic/@count)");
            if (string.IsNullOrEmpty(strResultCount)) return 0;
            else return int.Parse(strResultCount);
        }

        /// <summary>
        /// Reads the first Topic's pagesize attribute the same way: a missing attribute gives 0.
        /// </summary>
        private int GetPageSize(MemoryStream stream)
        {
            XPathDocument document = MaakDocument(stream);
            XPathNavigator navigator = document.CreateNavigator();
            string strResultCount = (string)navigator.Evaluate("string(/eExact/Topics/Topic/@pagesize)");
            if (string.IsNullOrEmpty(strResultCount)) return 0;
            else return int.Parse(strResultCount);
        }
        #endregion
        #endregion
        #region Members
        /// <summary>
        /// Null until the first ReadAccounts call; Inlezen always calls ReadAccounts before it
        /// reads this list.
        /// </summary>
        private List<ExactAccount> ExactAccounts = null;
        /// <summary>
        /// Maps each division code, which goes into every request URL, to its "number - name"
        /// display text. It is filled only by GetAdministraties.
        /// </summary>
        private Dictionary<long, string> administraties = new Dictionary<long, string>();
        #endregion
    }
}
