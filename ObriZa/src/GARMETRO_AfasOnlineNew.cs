/*
 * Connects to an AFAS Online web service through ConnectorAppGet, turns its XML answers into a
 * trial balance and a saved list of journal mutations. When the form raises a settings change, the
 * settings are validated and GetAdministraties runs. It creates the shared connector and fills the
 * administration list. VoorbereidenInlezen relies on that connector and on the chosen
 * administration: it loads the chart of accounts and the period balances into fields, then pages
 * through the mutations and writes them to an XML file. Inlezen only works on the cached balances
 * and accounts, so it must come after VoorbereidenInlezen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.AfasProcessXmlNew;
using ObriZa.Forms;
using ValbeVel;
using BelvaRix;

namespace ObriZa {
    public class GARMETRO_AfasOnlineNew : PakketKoppelingBase {
        private FrmAfasOnlineNew_GARMETRO formulier;

        /// <summary>
        /// Maps administration number to the display label "naam (nummer)". GetAdministraties
        /// replaces the whole dictionary on each run.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Stays null until GetAdministraties has run; VoorbereidenInlezen calls it without a
        /// check, so the settings must have been applied first.
        /// </summary>
        private ConnectorAppGet appconnector = null;
        /// <summary>
        /// Filled by VoorbereidenInlezen and read by Inlezen only to look up account descriptions.
        /// </summary>
        private List<Rekening> rekeningschema = null;
        /// <summary>
        /// One record per year, period and account as returned by the balance connector; Inlezen
        /// sums these per account.
        /// </summary>
        private List<Conversierecord> conversietabel = null;

        /// <summary>
        /// One row of the chart of accounts; only the number and description are kept.
        /// </summary>
        private class Rekening {
            public string GrootboekNr;
            public string Omschrijving;
        }

        /// <summary>
        /// One period balance; Saldo is signed, and Inlezen splits the summed sign into the Debet
        /// or Credit column.
        /// </summary>
        private class Conversierecord {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public decimal Saldo;
        }

        /// <summary>
        /// Every property holds text already normalised by BepaalWaarde. The list is written with
        /// XmlSerializer, which needs a public type; property names become element names in the
        /// saved file, so renaming one changes the file format.
        /// </summary>
        public class Mutatie {
            public string Administratie { get; set; }
            public string Grootboeknummer { get; set; }
            public string Omschrijving_Grootboek { get; set; }
            public string Omschrijving { get; set; }
            public string Gecorrigeerd_Aantal { get; set; }
            public string Som_Van_Bedrag { get; set; }
            public string Code_Dagboek { get; set; }
            public string Kostenplaats { get; set; }
            public string Boekstuknummer { get; set; }
            public string Boekstukdatum { get; set; }
            public string Jaar { get; set; }
            public string Periode { get; set; }
            public string Weeknummer { get; set; }
            public string Site { get; set; }
            public string Verkoop_Site { get; set; }
            public string Verkoop_Datum { get; set; }
            public string Kenteken { get; set; }
            public string Merk { get; set; }
            public string Model { get; set; }
            public string Uitvoering { get; set; }
            public string Brandstof { get; set; }
            public string Schakeling { get; set; }
            public string Deel1 { get; set; }
            public string Kmstand { get; set; }
            public string Voertuig_Categorie { get; set; }
            public string Inbreng_Datum { get; set; }
            public string Advies_Verkooplimiet { get; set; }
            public string Limiet_Bedrag { get; set; }
            public string Verkoper { get; set; }
            public string Bieder { get; set; }
            public string Land { get; set; }
            public string Bod { get; set; }
            public string Datum_Hoogste_Bod { get; set; }
            public string Veiling_Hoogste_Bod { get; set; }
            public string Datum_Laatste_Veiling { get; set; }
            public string Autotelex_Cataloguswaarde { get; set; }
            public string Autotelex_Handelswaarde { get; set; }
            public string Autotelex_Verkoopwaarde { get; set; }
            public string Eurotax_Cataloguswaarde { get; set; }
            public string Eurotax_Handelswaarde { get; set; }
            public string Eurotax_Verkoopwaarde { get; set; }
            public string Waarde_Vermindering { get; set; }
            public string Herstel_Kosten { get; set; }
            public string Totaal_Biedingen { get; set; }
            public string Aantal_X_Geveild { get; set; }
            public string Gemiddeld_Bod { get; set; }
            public string Aantal_Biedingen { get; set; }
            public string Aantal_Bieders { get; set; }
            public string Veiling { get; set; }
            public string Status { get; set; }
            public string Opbr_Tov_Autotelex { get; set; }
            public string Opbr_Min_herstel_kosten { get; set; }
            public string Opbr_Tov_Advies_Limiet { get; set; }
            public string Opbr_Tov_Limiet_Bedrag { get; set; }
            public string Commissie_Van_INK { get; set; }
            public string Commissie_Van_VERK { get; set; }
        }

        /// <summary>
        /// Built lazily and reused until the form is disposed; the Disposed handler clears the
        /// field so the next access builds a fresh form with the handlers attached again.
        /// </summary>
        public override Form Formulier {
            get {
                if (formulier == null) {
                    formulier = new FrmAfasOnlineNew_GARMETRO();

                    // Properties
                    formulier.PakketID = this.PakketID;

                    // Events
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Validate returns a message key or null. Only on success is the administration list
        /// fetched again and AdministratiesChanged called, so a bad token never reaches the web
        /// service.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e) {
            string validatie = Validate();
            if (!string.IsNullOrEmpty(validatie))
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validatie), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            else {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }

        /// <summary>
        /// True only when the licence list contains the AVNAFASONL licence type.
        /// </summary>
        public override bool Beschikbaar {
            get {
                return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.AVNAFASONL));
            }
        }

        public override bool? RequieresLogin {
            get {
                return null;
            }
        }

        /// <summary>
        /// Returns the display labels, not the numbers, sorted by text; VoorbereidenInlezen maps
        /// the selected label back to its number by value.
        /// </summary>
        public override List<string> Administraties {
            get {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket {
            get {
                return "Afas Online GARMETRO";
            }
        }

        /// <summary>
        /// Validate checks the participant number only when PakketID has this value.
        /// </summary>
        public override string PakketID {
            get {
                return "AfasOnline";
            }
        }

        /// <summary>
        /// Formats the configured web service address with the participant number as its {0}
        /// argument; it reads the form, so the form must exist.
        /// </summary>
        public virtual string AfasWebservice {
            get {
                return string.Format(SettingsDBKoppeling.AfasOnlineNewWebservice, formulier.Deelnemernummer);
            }
        }

        /// <summary>
        /// Chooses how BepaalWaarde rewrites a raw value: text is kept, numbers and dates are
        /// normalised.
        /// </summary>
        private enum VeldType {
            Tekst,
            Datum,
            Getal
        }

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm) {
            // We beginnen met het opvragen van het rekeningschema
            string xmlantwoord = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Grootboek", null, -1,-1);
            // Setting XmlResolver to null keeps the parser from resolving external resources named
            // in the answer.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlantwoord);      
            XmlNodeList rekeningNodeList = xmlDoc.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek");
            rekeningschema = new List<Rekening>();
            foreach (XmlNode xn in rekeningNodeList) {
                // Each account row must contain both Nummer and Omschrijving elements; the indexer
                // returns null for a missing element, and reading InnerText then throws.
                string grootboeknr = xn["Nummer"].InnerText;
                string omschrijving = xn["Omschrijving"].InnerText;
                rekeningschema.Add(new Rekening() { GrootboekNr = grootboeknr, Omschrijving = omschrijving });
            }
            // Nu gaan we het saldo op dit moment op ieder grootboekrekening (historisch) ophalen voor de administratie die bij het insdtelgebied hoort
            string eersteadministratie = administraties.First(x => x.Value == Administratie).Key;
            // Two filter blocks that differ only in the operator on Balance; {0} is the
            // administration number, {1} the start year and {2} the end year.
            string periodefilter = "<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Balance\" OperatorType=\"4\">0</Field></Filter>"
                + "<Filter FilterId=\"Filter2\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Balance\" OperatorType=\"5\">0</Field></Filter></Filters>";
            // De periodefilter selecteert de balans van 1 administratie over de hele termijn
            periodefilter = string.Format(periodefilter, eersteadministratie, jaarstart, jaartm);
            xmlantwoord = appconnector.GetData(formulier.Gebruikerstoken, "Profit_Period_balance", periodefilter, -1, -1);
            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlantwoord);
            rekeningNodeList = xmlDoc.SelectNodes("/AfasGetConnector/Profit_Period_balance");
            conversietabel = new List<Conversierecord>();
            foreach (XmlNode xn in rekeningNodeList) {
                // Year and Period are parsed with the current culture and must be plain integers.
                int jaar = int.Parse(xn["Year"].InnerText);
                int periode = int.Parse(xn["Period"].InnerText);
                string grootboeknr = xn["AccountNr"].InnerText;
                // Balance is parsed with en-US conventions, so an answer like -1250.50 becomes
                // -1250.50m regardless of the machine's culture.
                decimal saldo = decimal.Parse(xn["Balance"].InnerText ?? "0", NumberStyles.Any, new CultureInfo("en-US"));
                conversietabel.Add(new Conversierecord() { Jaar = jaar, Periode = periode, GrootboekNr = grootboeknr, Saldo = saldo });
            }
            // De rest van de telling van de balans gebeurt op het moment dat we de presentatietabel opvragen

            // Mutaties inlezen: per rekeningnummer over het laatste jaar en de twee jaren daarvoor
            string periodefilter2 = "<Filters>";
            int ix = 0;
            // One filter per comma-separated account number, trimmed; an empty setting still
            // yields one filter with an empty account number.
            string[] rekeningnummers = formulier.Rekeningnummers.Split(',');
            foreach (string rekeningnummer in rekeningnummers) {
                ix++;
                // Each filter gets its own FilterId and uses the year two before jaartm and jaartm
                // itself for the two Jaar fields.
                periodefilter2 += string.Format("<Filter FilterId=\"Filter{0}\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{1}</Field><Field FieldId=\"Rekeningnummer\" OperatorType=\"1\">{2}</Field><Field FieldId=\"Jaar\" OperatorType=\"2\">{3}</Field><Field FieldId=\"Jaar\" OperatorType=\"3\">{4}</Field></Filter>", ix, eersteadministratie, rekeningnummer.Trim(), jaartm - 2, jaartm);
            }
            periodefilter2 += "</Filters>";
            double aantalPaginas = 0;
            // The progress fraction is pages read divided by this fixed 20, so 5 pages show 0.25
            // and more than 20 pages go past 1.
            double totaalregels = 20;
            double fractie = 0;
            FrmProgress voortgang = new FrmProgress();
            voortgang.Initialiseer(this.formulier, "Voortgang", false, false, false);
            // skip and take page through the connector in blocks of 1000 rows.
            int skip = 0;
            int take = 1000;
            List<Mutatie> mutaties = new List<Mutatie>();
            // Pages of 1000 rows are fetched until one comes back empty. A failed call or
            // unreadable answer is logged and rethrown, so the saved file is not replaced by an
            // incomplete list.
            for (; ; ) {
                rekeningNodeList = null;
                try {
                    xmlantwoord = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Financiele_mutaties_Maatwerk", periodefilter2, skip, take);
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(xmlantwoord);      
                    rekeningNodeList = xmlDoc.SelectNodes("/AfasGetConnector/Lanlerix_Financiele_mutaties_Maatwerk");
                } catch (Exception exc) {
                    Logger.Write(exc);
                    voortgang.Afsluiten();
                    voortgang.Close();
                    throw;
                }
                // An empty page ends the loop; if even the first page is empty, an empty list is
                // still written to the file.
                if (rekeningNodeList == null || rekeningNodeList.Count == 0)
                    break;
                aantalPaginas++;
                fractie = aantalPaginas/totaalregels;
                voortgang.ToonProgressie(fractie,"","Mutaties");
                // Unlike the account rows, every mutation field goes through BepaalWaarde, so a
                // missing element gives an empty string instead of an exception.
                foreach (XmlNode xn in rekeningNodeList) {
                    mutaties.Add(new Mutatie {
                        Administratie = BepaalWaarde(xn, "Administratie", VeldType.Tekst),
                        Grootboeknummer = BepaalWaarde(xn, "Rekeningnummer", VeldType.Tekst),
                        Omschrijving_Grootboek = BepaalWaarde(xn, "Omschrijving", VeldType.Tekst),
                        Omschrijving = BepaalWaarde(xn, "Omschrijving_boeking", VeldType.Tekst),
                        Gecorrigeerd_Aantal = BepaalWaarde(xn, "Aantal", VeldType.Getal),
                        Som_Van_Bedrag = BepaalWaarde(xn, "Bedrag", VeldType.Getal),

                        Code_Dagboek = BepaalWaarde(xn, "Code_dagboek", VeldType.Tekst),
                        Kostenplaats = BepaalWaarde(xn, "Code_verbijzonderingsas_1", VeldType.Tekst),
                        Boekstuknummer = BepaalWaarde(xn, "Boekstuknummer", VeldType.Tekst),
                        Boekstukdatum = BepaalWaarde(xn, "Boekstukdatum", VeldType.Datum),
                        Jaar = BepaalWaarde(xn, "Jaar", VeldType.Getal),
                        Periode = BepaalWaarde(xn, "Periode", VeldType.Getal),
                        Weeknummer = BepaalWaarde(xn, "Weeknummer", VeldType.Getal),
                        Site = BepaalWaarde(xn, "Site", VeldType.Tekst),
                        Verkoop_Site = BepaalWaarde(xn, "Verkoop_site", VeldType.Tekst),
                        Verkoop_Datum = BepaalWaarde(xn, "Verkoop_datum", VeldType.Datum),
                        Kenteken = BepaalWaarde(xn, "Kenteken", VeldType.Tekst),
                        Merk = BepaalWaarde(xn, "Merk", VeldType.Tekst),
                        Model = BepaalWaarde(xn, "Model", VeldType.Tekst),
                        Uitvoering = BepaalWaarde(xn, "Uitvoering", VeldType.Tekst),
                        Brandstof = BepaalWaarde(xn, "Brandstof", VeldType.Tekst),
                        Schakeling = BepaalWaarde(xn, "Schakeling", VeldType.Tekst),
                        Deel1 = BepaalWaarde(xn, "Deel_1", VeldType.Tekst),
                        Kmstand = BepaalWaarde(xn, "Kmstand", VeldType.Getal),
                        Voertuig_Categorie = BepaalWaarde(xn, "Voertuig_categorie", VeldType.Tekst),
                        Inbreng_Datum = BepaalWaarde(xn, "Inbreng_datum", VeldType.Datum),
                        Advies_Verkooplimiet = BepaalWaarde(xn, "Advies_verkoop_limiet", VeldType.Getal),
                        Limiet_Bedrag = BepaalWaarde(xn, "Limiet_bedrag", VeldType.Getal),
                        Verkoper = BepaalWaarde(xn, "Verkoper", VeldType.Tekst),
                        Bieder = BepaalWaarde(xn, "Bieder", VeldType.Tekst),
                        Land = BepaalWaarde(xn, "Land", VeldType.Tekst),
                        Bod = BepaalWaarde(xn, "Bod", VeldType.Getal),
                        Datum_Hoogste_Bod = BepaalWaarde(xn, "Datum_hoogste_bod", VeldType.Datum),
                        Veiling_Hoogste_Bod = BepaalWaarde(xn, "Veiling_hoogste_bod", VeldType.Getal),
                        Datum_Laatste_Veiling = BepaalWaarde(xn, "Datum_laatste_veiling", VeldType.Datum),
                        Autotelex_Cataloguswaarde = BepaalWaarde(xn, "Autotelex_Cataloguswaarde", VeldType.Getal),
                        Autotelex_Handelswaarde = BepaalWaarde(xn, "Autotelex_Handelswaarde", VeldType.Getal),
                        Autotelex_Verkoopwaarde = BepaalWaarde(xn, "Autotelex_Verkoopwaarde", VeldType.Getal),
                        Eurotax_Cataloguswaarde = BepaalWaarde(xn, "Eurotax_Cataloguswaarde", VeldType.Getal),
                        Eurotax_Handelswaarde = BepaalWaarde(xn, "Eurotax_Handelswaarde", VeldType.Getal),
                        Eurotax_Verkoopwaarde = BepaalWaarde(xn, "Eurotax_Verkoopwaarde", VeldType.Getal),
                        Waarde_Vermindering = BepaalWaarde(xn, "Waarde_vermindering", VeldType.Getal),
                        Herstel_Kosten = BepaalWaarde(xn, "Herstel_kosten", VeldType.Getal),
                        Totaal_Biedingen = BepaalWaarde(xn, "Totaal_biedingen", VeldType.Getal),
                        Aantal_X_Geveild = BepaalWaarde(xn, "Aantal_x_geveild", VeldType.Getal),
                        Gemiddeld_Bod = BepaalWaarde(xn, "Gemiddeld_bod", VeldType.Getal),
                        Aantal_Biedingen = BepaalWaarde(xn, "Aantal_biedingen", VeldType.Getal),
                        Aantal_Bieders = BepaalWaarde(xn, "Aantal_bieders", VeldType.Getal),
                        Veiling = BepaalWaarde(xn, "Veiling", VeldType.Getal),
                        Status = BepaalWaarde(xn, "Status", VeldType.Getal),
                        Opbr_Tov_Autotelex = BepaalWaarde(xn, "Opbr_tov_Autotelex", VeldType.Getal),
                        Opbr_Min_herstel_kosten = BepaalWaarde(xn, "Opbr_min_herstel_kosten", VeldType.Getal),
                        Opbr_Tov_Advies_Limiet = BepaalWaarde(xn, "Opbr_tov_advies_limiet", VeldType.Getal),
                        Opbr_Tov_Limiet_Bedrag = BepaalWaarde(xn, "Opbr_tov_limiet_bedrag", VeldType.Getal),
                        Commissie_Van_INK = BepaalWaarde(xn, "Commissie_van_INK", VeldType.Getal),
                        Commissie_Van_VERK = BepaalWaarde(xn, "Commissie_van_VERK", VeldType.Getal)
                    });
                }                 
                // The offsets run 0, 1000, 2000 and so on until a page comes back empty.
                skip = skip + take;
            }
            voortgang.Afsluiten();
            voortgang.Close();
            // The file is written indented with attributes on separate lines and in UTF-16
            // (Encoding.Unicode).
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.NewLineOnAttributes = true;
            settings.Indent = true;
            settings.Encoding = Encoding.Unicode;
            // The target path depends on KlantRelatie; XmlWriter.Create with a file name
            // overwrites an existing file.
            string sBestand = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("Mutaties", KlantRelatie);
            // The serializer is built for List<Mutatie>, so the file's root element is
            // ArrayOfMutatie with one Mutatie element per row.
            XmlSerializer serializer = new XmlSerializer(mutaties.GetType());
            using (XmlWriter xw = XmlWriter.Create(sBestand, settings)) {
                serializer.Serialize(xw, mutaties);
            }
        }

        /// <summary>
        /// A missing or empty element returns an empty string before any conversion, for every
        /// field type.
        /// </summary>
        private string BepaalWaarde(XmlNode xn, string element, VeldType veldtype = VeldType.Tekst) {
            string waarde = "";
            XmlElement xe = xn[element];
            if (xe != null)
                waarde = xe.InnerText;
            if (string.IsNullOrEmpty(waarde))
                return waarde;

            // ConvertTextToAmount is treated as returning decimal.MinValue for text it cannot
            // read, which is stored as "0".
            if (veldtype == VeldType.Getal) {
                // Getallen dienen om te gaan kunnen met een amerikaanse als met een europese punt
                decimal d = DataConverter.ConvertTextToAmount(waarde);
                if (d == decimal.MinValue) {
                    waarde = "0";
                } else {
                    // Written with a Dutch decimal comma, no thousands separator and up to nine
                    // decimals without trailing zeros, so 1234.50 becomes "1234,5".
                    waarde = d.ToString("0.#########",new CultureInfo("nl-NL"));
                }
            }
            // Dates are accepted as three dash-separated parts, with the four-character year
            // either first or last, and are rewritten as yyyy-MM-dd. Any other shape, or a year
            // part that is not four characters, yields an empty string.
            if (veldtype == VeldType.Datum) {
                int jaar = 0;
                int maand = 0;
                int dag = 0;
                string[] delen = waarde.Split('-');
                waarde = "";
                if (delen.Count() == 3) {
                    if (delen[0].Trim().Length == 4) {
                        // The parts are parsed outside the try, so each part must be a plain
                        // integer; extra text such as a time after the day makes int.Parse throw.
                        jaar = int.Parse(delen[0]);
                        maand = int.Parse(delen[1]);
                        dag = int.Parse(delen[2]);
                    }
                    if (delen[2].Trim().Length == 4) {
                        dag = int.Parse(delen[0]);
                        maand = int.Parse(delen[1]);
                        jaar = int.Parse(delen[2]);
                    }
                    // jaar stays 0 when neither outer part has four characters, and the value
                    // stays empty.
                    if (jaar != 0) {
                        // An impossible day or month makes the DateTime constructor throw; the
                        // catch leaves the value empty instead.
                        try {
                            DateTime datum = new DateTime(jaar,maand,dag);
                            waarde = datum.ToString("yyyy-MM-dd");
                        } catch {

                        }
                    }
                }
            }
            // Removes every occurrence of #N/B from the final value, so a text field holding only
            // that marker ends up empty.
            waarde = waarde.Replace("#N/B","");

            return waarde;
        }
        
        /// <summary>
        /// Builds the trial balance for one period from the balances cached by VoorbereidenInlezen.
        /// The columns are account number, description, and Debet and Credit as text.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar) {
            // De saldolijst beperken tot regels van het opgegeven jaar en periode (kleiner of gelijk aan de opgegeven)
            int qperiode = periode;
            // For the last regular period the bound becomes 99, so every later period in that year
            // is also included; with AantalPeriodes.Key 12 and periode 12, period 13 rows are
            // counted too.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                qperiode = 99;
            // Aparte variabele voor een leesbaardere querypredikaat
            int qjaar = jaar;
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr",typeof(string)),
                new DataColumn("Omschrijving",typeof(string)),
                new DataColumn("Debet",typeof(string)),
                new DataColumn("Credit",typeof(string)),
            });

            // Balances are cumulative per account up to and including the bound. Groups are
            // ordered by account number as text, so "10" sorts before "9".
            var preselectie = from p in conversietabel
                                where ((p.Jaar == qjaar) && (p.Periode <= qperiode))
                                group p by new { p.GrootboekNr } into g
                                orderby g.Key.GrootboekNr
                                select g;

            foreach (var saldiregel in preselectie) {
                string grootboeknr = saldiregel.Key.GrootboekNr.ToString();
                // Takes the first account with the same number; an account missing from the chart
                // gets an empty description.
                var rekening = rekeningschema.Where(x => x.GrootboekNr == saldiregel.Key.GrootboekNr).FirstOrDefault();
                string omschrijving = rekening != null ? rekening.Omschrijving : "";
                // A positive sum goes to Debet and a negative one, made positive, to Credit. For
                // example, balances of 500 and -800 give Debet "0" and Credit "300"; amounts use
                // the current culture's format.
                string debet = (saldiregel.Sum(x => x.Saldo) > 0 ? saldiregel.Sum(x => x.Saldo).ToString() : "0");
                string credit = (saldiregel.Sum(x => x.Saldo) > 0 ? "0" : Math.Abs(saldiregel.Sum(x => x.Saldo)).ToString());
                // Accounts whose balances sum to exactly zero are left out of the table.
                if (saldiregel.Sum(x => x.Saldo) != 0) {
                    dt.Rows.Add(new object[] { grootboeknr, omschrijving, debet, credit });
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns a message key or null. The token check runs last, so when both fields are empty
        /// the token key is the one returned.
        /// </summary>
        public override string Validate() {
            string validatie = null;

            // Lege velden
            if (string.IsNullOrEmpty(formulier.Deelnemernummer) && PakketID == "AfasOnline") {
                validatie = "GeenAfasOnlineDeelnemernummer";
            }
            if (string.IsNullOrEmpty(formulier.Gebruikerstoken)) {
                validatie = "GeenAfasOnlineGebruikerstoken";
            }

            return validatie;
        }

        private void GetAdministraties() {
            // The list is emptied before the call, so a failure leaves it empty or holding only
            // the rows read before the error.
            administraties = new Dictionary<string, string>();
            try {
                {
                    // Sets TLS 1.2 on ServicePointManager, which affects every later HTTP
                    // connection in the process, not just this connector.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    // A new connector is made on every refresh, using the address built from the
                    // current participant number; it is kept even if the request below fails.
                    appconnector = new ConnectorAppGet();
                    appconnector.Url = AfasWebservice;
                    string xmlantwoord = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Administraties", null, -1,-1);
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(xmlantwoord);
                    XmlNodeList administratieNodeList = xmlDoc.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties");
                    foreach (XmlNode xn in administratieNodeList) {
                        string nummer = xn["Administratienummer"].InnerText;
                        string naam = xn["Administratienaam"].InnerText;
                        // A duplicate administration number makes Dictionary.Add throw; the catch
                        // below logs it, shows the message and keeps the rows already added.
                        administraties.Add(nummer, string.Format("{0} ({1})", naam, nummer));
                    }
                }

            } catch (Exception exc) {
                // Failures are logged and shown to the user.
                Logger.Write(exc);
                // The exception is not rethrown, so the settings change handler still goes on to
                // call AdministratiesChanged with whatever list remains.
                MessageBox.Show(exc.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
