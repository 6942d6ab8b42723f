/*
 * Connects to a Dynamics 365 Business Central server over its OData and REST APIs and builds a
 * four-column ledger table with number, description, debit and credit columns. The form supplies
 * the server URL and request headers. GetAdministraties fills the company map that Administraties
 * and AdministratieID read. VoorbereidenInlezen must run before Inlezen on the same instance: it
 * pages through the LanlerixKoppeling and LanlerixArtikelpost feeds, joins them into
 * maatwerkRegels, and writes all three lists to XML. Inlezen then adds the trial-balance rows,
 * weight rows summed per entry type and posting group, and one balancing row, keeping the numbers
 * it assigns in XML files.
 */
namespace ObriZa
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Windows.Forms;
    using ValbeVel;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using ObriZa.Dynamics365Services;
    using ObriZa.Forms;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Text;
    using Newtonsoft.Json;

    public class MelmeviaStaal_Ms_Dyn_365_bc : PakketKoppelingBase
    {
        // Hierin wordt alle gegevens van de LanlerixKoppeling geslurpt
        List<Koppeling> Koppelingen = null;
        /// <summary>
        /// Item ledger entries from the LanlerixArtikelpost feed, collected page by page in
        /// VoorbereidenInlezen.
        /// </summary>
        List<Artikelpost> Artikelposten = null;
        /// <summary>
        /// One row per Artikelpost, carrying the posting group taken from Koppelingen. It is built
        /// in VoorbereidenInlezen and only read in Inlezen, so Inlezen needs that earlier call on
        /// the same instance.
        /// </summary>
        List<MaatwerkRegel> maatwerkRegels = null;

        public class LedgerEntry
        {
            public long Id { get; set; }
            public DateTime PostingDate { get; set; }
            public string DocumentNumber { get; set; }
            public string AccountNumber { get; set; }
        }

        public class LanlerixKoppeling
        {
            public Koppeling[] Value { get; set; }

            [JsonProperty("@odata.nextLink")]
            public string OdataNextLink { get; set; }

        }

        /// <summary>
        /// ValueEntry_Item_Ledger_Entry_No is the field matched against Artikelpost.Entry_No.
        /// ValueEntry_Inventory_Posting_Group is the only value copied from a Koppeling into a
        /// MaatwerkRegel.
        /// </summary>
        public class Koppeling
        {
            public long G_L_Entry_No { get; set; }
            public DateTime ValueEntry_Posting_Date { get; set; }
            public string ValueEntry_Document_No { get; set; }
            public string ValueEntry_Inventory_Posting_Group { get; set; }
            public long ValueEntry_Item_Ledger_Entry_No { get; set; }

        }


        /// <summary>
        /// Same paging shape as LanlerixKoppeling, used for the item ledger feed.
        /// </summary>
        public class LanlerixArtikelpost
        {
            public Artikelpost[] Value { get; set; }
            [JsonProperty("@odata.nextLink")]
            public string OdataNextLink { get; set; }
        }

        /// <summary>
        /// DXQuantityWeightBase is the signed weight that Inlezen sums, and its sign decides
        /// between debit and credit.
        /// </summary>
        public class Artikelpost
        {
            public long Entry_No { get; set; }
            public DateTime Posting_Date { get; set; }
            public string Entry_Type { get; set; }
            public string Document_No { get; set; }
            public decimal Quantity { get; set; }
            public decimal DXQuantityWeightBase { get; set; }

        }

        /// <summary>
        /// Inventory_Posting_Group stays null when no Koppeling matches the entry, and Inlezen
        /// skips such rows.
        /// </summary>
        public class MaatwerkRegel
        {
            public string Inventory_Posting_Group { get; set; }
            public DateTime Posting_Date { get; set; }
            public string Entry_Type { get; set; }
            public string Document_No { get; set; }
            public decimal DXQuantityWeightBase { get; set; }

        }

        /// <summary>
        /// Maps an entry type name to a number and is stored in MW_Entrytypes. New names get Count
        /// + 1, so numbers run 1, 2, 3 in the order names are first seen.
        /// </summary>
        public class EntryType
        {
            public int Nummer { get; set; }
            public string Naam { get; set; }
        }

        /// <summary>
        /// Same name-to-number mapping for posting groups, stored in MW_InventoryPostingGroups.
        /// </summary>
        public class InventoryPostingGroup
        {
            public int Nummer { get; set; }
            public string Naam { get; set; }
        }


        /// <summary>
        /// Holds the total for one distinct pair of Entry_Type and Inventory_Posting_Group; Gewicht
        /// is the signed sum of the weights.
        /// </summary>
        public class Verzamel
        {
            public string Entry_Type { get; set; }
            public string Inventory_Posting_Group { get; set; }
            public decimal Gewicht { get; set; }
        }
        protected FrmMs_Dyn_365_bc_OP_BA formulier;
        /// <summary>
        /// Looks up the company record whose display name equals the selected Administratie. With
        /// duplicate names the first entry in enumeration order wins; with no match FirstOrDefault
        /// yields null.
        /// </summary>
        private MS_Dyn_365bc_Administratie AdministratieID
        { get => administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); }

        /// <summary>
        /// Creates the form on first access and subscribes to its events. Disposed clears the
        /// field, so the next access builds a new form with new handlers.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMs_Dyn_365_bc_OP_BA();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// After a settings change the company list is fetched again before the base class is told
        /// the list changed, so listeners see the new set.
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
            get { return true; ; }
        }

        /// <summary>
        /// Keys carry CompanyId and CompanyName; values are the display names. The map stays null
        /// until GetAdministraties has run, and that call happens here only on a settings change.
        /// </summary>
        Dictionary<MS_Dyn_365bc_Administratie,string> administraties = null;

        public override List<string> Administraties
        {
            // Returns the display names in alphabetical order, which is the order users pick from.
            get { return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics 365 bc Melmevia Staal"; }
        }

        public override string PakketID
        {
            get { return "Melmevia_Staal_Ms_Dyn_365_bc_api"; }
        }

        public override bool Beschikbaar
        {
            // Available only when the licence list contains the DOUMAMD365 type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DOUMAMD365); }
        }

        /// <summary>
        /// The requests carry no date filter; both feeds are downloaded in full, and Inlezen
        /// applies the period later. The method uses the formulier field directly, so the form must
        /// already exist. Errors are logged and shown, and the progress window closes afterwards
        /// either way because that step sits outside the try.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            var progress = new FrmProgress();
            progress.Initialiseer(formulier, "Voortgang", false, false, false);

            // Three stages, each reported before it starts. stap 0, 1 and 2 out of 3 show 0%, 33%
            // and 66%, because the int cast truncates 66.67.
            double stap = 0;
            double aantalStappen = 3;
            DateTime startDatum = new DateTime(jaarstart, 1, 1);
            DateTime eindDatum = new DateTime(jaartm, maandtm, DateTime.DaysInMonth(jaartm, maandtm));

            

            try
            {
                if (progress != null)
                {
                    progress.ToonProgressie(stap / aantalStappen, string.Format("{0}%", (int)(stap / aantalStappen * 100)), "Koppelingen");
                    stap++;
                }
                #region Download ledger entries
                // The OData V4 URL addresses the company by its quoted name, whereas Inlezen's
                // REST call uses CompanyId.
                string requestUri = string.Format("{0}/ODataV4/Company('{1}')/LanlerixKoppeling", formulier.ServerUrl, AdministratieID.CompanyName);
               

                Koppelingen = new List<Koppeling>();
                // Repeats until a page has no next link. Each response is disposed by the using
                // block before the next request starts.
                while (true)
                {
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);
                    httpWebRequest.Method = "GET";
                    formulier.ToevoegenHeader(httpWebRequest);
                            using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        // Any status other than 200 is logged and turned into an exception, which
                        // the outer catch reports to the user.
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            Logger.Write(response.StatusDescription);
                            throw new Exception(response.StatusDescription);
                        }
                        var reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                        LanlerixKoppeling lanlerixKoppelingLijst = JsonConvert.DeserializeObject<LanlerixKoppeling>(reader.ReadToEnd() );

                        Koppelingen.AddRange(lanlerixKoppelingLijst.Value);

                        requestUri = lanlerixKoppelingLijst.OdataNextLink;
                        if (string.IsNullOrEmpty(requestUri))
                            break;



                    }
                }


                #endregion
                #region Artikelposten
                if (progress != null)
                {
                    progress.ToonProgressie(stap / aantalStappen, string.Format("{0}%", (int)(stap / aantalStappen * 100)), "Artikelposten");
                    stap++;
                }

                // Same paging loop, this time for the item ledger entries.
                requestUri = string.Format("{0}/ODataV4/Company('{1}')/LanlerixArtikelpost", formulier.ServerUrl, AdministratieID.CompanyName);

                Artikelposten = new List<Artikelpost>();
                while (true)
                {
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);
                    httpWebRequest.Method = "GET";
                    formulier.ToevoegenHeader(httpWebRequest);
                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            Logger.Write(response.StatusDescription);
                            throw new Exception(response.StatusDescription);
                        }
                        var reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                        LanlerixArtikelpost lanlerixArtikelLijst = JsonConvert.DeserializeObject<LanlerixArtikelpost>(reader.ReadToEnd());

                        Artikelposten.AddRange(lanlerixArtikelLijst.Value);

                        requestUri = lanlerixArtikelLijst.OdataNextLink;
                        if (string.IsNullOrEmpty(requestUri)) break;



                    }
                }
                #endregion

                #region opbouw tabel 
                if (progress != null)
                {
                    progress.ToonProgressie(stap / aantalStappen, string.Format("{0}%", (int)(stap / aantalStappen * 100)), "Maatwerk");
                    stap++;
                }

                maatwerkRegels = new List<MaatwerkRegel>();

                // Each item entry becomes one row with its own fields. The posting group comes
                // from the first Koppeling whose item ledger entry number equals Entry_No. For
                // example, Entry_No 500 with a Koppeling that has ValueEntry_Item_Ledger_Entry_No
                // 500 and group "X" gets "X"; without a match the group stays null.
                foreach(var ap in Artikelposten)
                    {
                    var maatwerkRegel = new MaatwerkRegel()
                    {
                        Document_No = ap.Document_No,
                        Entry_Type = ap.Entry_Type,
                        Posting_Date = ap.Posting_Date,
                        DXQuantityWeightBase = ap.DXQuantityWeightBase
                    };
                    maatwerkRegels.Add(maatwerkRegel);

                    var koppeling = Koppelingen.FirstOrDefault(x => x.ValueEntry_Item_Ledger_Entry_No == ap.Entry_No);
                    if (koppeling != null) 
                    { 
                        maatwerkRegel.Inventory_Posting_Group = koppeling.ValueEntry_Inventory_Posting_Group;
                    }
                }

                #endregion

                // Indented UTF-8 output with each attribute on its own line. The same settings
                // serve all three dumps.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.NewLineOnAttributes = true;
                settings.Indent = true;
                settings.Encoding = Encoding.UTF8;

                // DirectoryMgr builds the path per client relation, so each client keeps its own
                // MW_Koppelingen, MW_Artikelposten and MW_Regels files.
                var xmlOutput = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Koppelingen", KlantRelatie);
                var xmlsr = new XmlSerializer(typeof(List<Koppeling>));
                using (var xw = XmlWriter.Create(xmlOutput, settings))
                {
                    xmlsr.Serialize(xw, Koppelingen);
                }

                xmlOutput = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Artikelposten", KlantRelatie);
                xmlsr = new XmlSerializer(typeof(List<Artikelpost>));
                using (var xw = XmlWriter.Create(xmlOutput, settings))
                {
                    xmlsr.Serialize(xw, Artikelposten);
                }

                xmlOutput = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Regels", KlantRelatie);
                xmlsr = new XmlSerializer(typeof(List<MaatwerkRegel>));
                using (var xw = XmlWriter.Create(xmlOutput, settings))
                {
                    xmlsr.Serialize(xw, maatwerkRegels);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (progress != null)
            {
                progress.Afsluiten();
                progress.Close();
            }
        }

        /// <summary>
        /// Returns rows for a year-to-date range from January of jaar through periode. The stored
        /// name-to-number mappings are loaded first, extended with new names, and saved again at
        /// the end, so rows built from the same names keep the same numbers from run to run.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]
            { new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)) });

            // A missing or unreadable file leaves an empty list, so numbering starts again at 1.
            var xmlInput = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Entrytypes", KlantRelatie);
            var xmlSerializer = new XmlSerializer(typeof(List<EntryType>));
            var entryTypes = new List<EntryType>();
            if (File.Exists(xmlInput))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(xmlInput))
                    {
                        entryTypes = (List<EntryType>)xmlSerializer.Deserialize(sr);
                    }
                }
                catch { ; }
            }

            var xmlInput1 = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_InventoryPostingGroups", KlantRelatie);
            var xmlSerializer1 = new XmlSerializer(typeof(List<InventoryPostingGroup>));
            var inventoryPostingGroups = new List<InventoryPostingGroup>();
            if (File.Exists(xmlInput1))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(xmlInput1))
                    {
                        inventoryPostingGroups = (List<InventoryPostingGroup>)xmlSerializer1.Deserialize(sr);
                    }
                }
                catch { ; }
            }

            // The end date is the last day of month periode; for example, periode 2 in a non-leap
            // year gives day 28.
            DateTime startDatum = new DateTime(jaar, 1, 1);
            DateTime eindDatum = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));

            try
            {
                #region Debet/Credit

                // The trial balance is requested through the REST API, addressing the company by
                // id, with both dates written as yyyy-MM-dd in the filter.
                string requestUri = string.Format("{0}/api/v1.0/companies({1})/trialBalance?$filter=dateFilter ge {2} and dateFilter le {3}", formulier.ServerUrl, AdministratieID.CompanyId,
                    startDatum.ToString("yyyy-MM-dd"), eindDatum.ToString("yyyy-MM-dd"));

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);
                httpWebRequest.Method = "GET";
                formulier.ToevoegenHeader(httpWebRequest);
                TrialBalance trialBalance = null;
                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Logger.Write(response.StatusDescription);
                        throw new Exception(response.StatusDescription);
                    }
                    var reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                    trialBalance = JsonConvert.DeserializeObject<TrialBalance>(reader.ReadToEnd());

                    foreach (var lijn in trialBalance.value)
                    {
                        var balanceAtDateDebit = lijn.balanceAtDateDebit;
                        var balanceAtDateCredit = lijn.balanceAtDateCredit;
                        // The first character is compared as a char. Accounts starting with '4' to
                        // '9', or any character that sorts higher, use the totals over the filter
                        // range instead of the balance at the end date. For example, "4000" takes
                        // totalDebit, while "1200" takes balanceAtDateDebit.
                        if ((lijn.number.Length > 0) && (lijn.number[0] >= '4'))
                        {
                            balanceAtDateDebit = lijn.totalDebit;
                            balanceAtDateCredit = lijn.totalCredit;
                        }
                        
                        // Numbers that do not parse as a long, or that parse to 0, produce no row.
                        long number = 0;
                        long.TryParse(lijn.number, out number);
                        if (number != 0)
                        {
                            dt.Rows.Add(new object[] { lijn.number, lijn.display, balanceAtDateDebit , balanceAtDateCredit });
                        }
                    }
                }

                #endregion

                var verzameling = new List<Verzamel>();
                // Reads the maatwerkRegels that VoorbereidenInlezen built earlier.
                foreach (var regel in maatwerkRegels)
                {
                    if (string.IsNullOrEmpty(regel.Inventory_Posting_Group)) continue;
                    // Keeps only rows with the same year whose month is at most periode, which
                    // gives year-to-date totals.
                    if ((regel.Posting_Date.Year != jaar) || (regel.Posting_Date.Month > periode)) continue;




                    // Looks for an existing total with the same pair; a new pair gets a fresh
                    // Verzamel at zero before its weight is added.
                    var verz = verzameling.FirstOrDefault(x => x.Entry_Type == regel.Entry_Type && x.Inventory_Posting_Group == regel.Inventory_Posting_Group);
                    if (verz == null)
                    {
                        verz = new Verzamel() { Entry_Type = regel.Entry_Type, Inventory_Posting_Group = regel.Inventory_Posting_Group };
                        verzameling.Add(verz);
                    }
                    verz.Gewicht += regel.DXQuantityWeightBase;


                }

                // The row number joins the two numbers as text. For example, entry type 2 and
                // group 13 give "213". A positive weight goes to Debet. Zero or a negative weight
                // goes to Credit as an absolute value, so 0 gives "0"/"0" and -4 gives "0"/"4".
                foreach (var verz in verzameling)
                {
                    var entrytype = entryTypes.FirstOrDefault(x => x.Naam == verz.Entry_Type);
                    if (entrytype == null)
                    {
                        // An unknown name gets the next number and is added to the list that is
                        // saved at the end of this method.
                        entrytype = new EntryType() { Nummer = entryTypes.Count() + 1, Naam = verz.Entry_Type };
                        entryTypes.Add(entrytype);
                    }
                    var invpg = inventoryPostingGroups.FirstOrDefault(x => x.Naam == verz.Inventory_Posting_Group);
                    if (invpg == null)
                    {
                        invpg = new InventoryPostingGroup() { Nummer = inventoryPostingGroups.Count() + 1, Naam = verz.Inventory_Posting_Group };
                        inventoryPostingGroups.Add(invpg);
                    }

                    var nummer = entrytype.Nummer.ToString() + invpg.Nummer.ToString();
                    var omschrijving = entrytype.Naam + " - " + invpg.Naam;
                    var debet = verz.Gewicht > 0 ? verz.Gewicht.ToString() : "0";
                    var credit = verz.Gewicht > 0 ? "0" : Math.Abs(verz.Gewicht).ToString();
                    dt.Rows.Add(new object[] { nummer, omschrijving, debet, credit });
                }

                // The balancing row holds the negated sum of all weights. For example, weights 10
                // and -4 sum to 6, which becomes -6, so row 99999 gets Credit 6 and the weight
                // rows net to zero. A zero total adds no row.
                var totaalGewicht = verzameling.Sum(x => x.Gewicht) * -1;
                if (totaalGewicht != 0)
                {
                    var debet = totaalGewicht > 0 ? totaalGewicht.ToString() : "0";
                    var credit = totaalGewicht > 0 ? "0" : Math.Abs(totaalGewicht).ToString();

                    dt.Rows.Add(new object[] { "99999", "Tegenboeking", debet, credit });
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Creates the client folder before the mapping files are written. This also runs after
            // a caught exception, so numbers assigned up to that point are kept.
            if (!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), KlantRelatie.Handelsnaam)))
                    Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), KlantRelatie.Handelsnaam));

            using (StreamWriter sw = new StreamWriter(xmlInput))
            {
                xmlSerializer.Serialize(sw, entryTypes);
            }
            using (StreamWriter sw = new StreamWriter(xmlInput1))
            {
                xmlSerializer1.Serialize(sw, inventoryPostingGroups);
            }

            return dt;
        }


        public override string Validate()
        {
            return null;
        }

        /// <summary>
        /// Replaces the company map with a new one filled from the companies endpoint. Failures are
        /// only logged and leave the map empty or partly filled.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<MS_Dyn_365bc_Administratie, string>();
            try
            {

                var requestUri = string.Format("{0}/api/v1.0/companies", formulier.ServerUrl);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);
                httpWebRequest.Method = "GET";
                formulier.ToevoegenHeader(httpWebRequest);
                    using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                    {
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            Logger.Write(response.StatusDescription);
                            throw new Exception(response.StatusDescription);
                        }
                        var reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                        Companies companies = JsonConvert.DeserializeObject<Companies>(reader.ReadToEnd());
                        // Each company becomes a new key object holding its id and name, with the
                        // name as display value; two companies with the same name give two
                        // entries.
                        foreach( var company in companies.value)
                        {
                            var administratie = new MS_Dyn_365bc_Administratie() { CompanyId = company.id, CompanyName = company.name };
                            administraties.Add(administratie, string.Format("{0}", company.name));
                        }
                    }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }
    }
}
