/*
 * Reads ledger data from AFAS Online through a GetConnector web service client and turns it into a
 * table of debit and credit balances per ledger account and cost centre. The settings form
 * supplies the user token, the participant number and the allocation axis numbers. A settings
 * change runs Validate and then GetAdministraties, which also creates the connector that every
 * later call uses. VoorbereidenInlezen therefore needs that connector and a chosen administration;
 * it fills the four lists that Inlezen then filters, groups and sums for a given year and period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using BelvaRix;
using ValbeVel;
using ObriZa.AfasProcessXmlNew;
using ObriZa.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Net;

namespace ObriZa
{
    // Class om via het financiële pakket de database te kunnen opvragen
    public class AfasOnlineNew_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        // Dictionary voor het onthouden van administraties
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        // Koppelmodules voor koppelingen met Afas Online
        private ConnectorAppGet appconnector = null;

        // Lijsten voor de grootboek entiteiten
        private List<Rekening> rekeningschema = null;
        private List<Kostenplaats> kostenplaatsen = null;
        private List<Kostendrager> kostendragers = null;
        /// <summary>
        /// Holds the signed balances read in VoorbereidenInlezen; records with empty cost codes are
        /// account-level totals, the rest are allocated parts, and Inlezen sums them per account
        /// and code combination.
        /// </summary>
        private List<Conversierecord> conversietabel = null;

        // Form voor de instellingen
        private FrmAfasOnlineNew_Kostenplaatsen formulier;
        /// <summary>
        /// Creates the settings form on first access and reuses it until it is disposed, wiring the
        /// handlers only once per form instance.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAfasOnlineNew_Kostenplaatsen();
                    // Stel roep terug methode in (Disposed)
                    formulier.PakketID = PakketID;
                    // Clearing the field on Disposed makes the next Formulier access build a new
                    // form instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Shows the translated message for the key Validate returns; only with complete settings
        /// are the administrations reloaded and AdministratiesChanged called.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string mutatie = Validate();
            if (!string.IsNullOrEmpty(mutatie))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, mutatie), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                // This also rebuilds appconnector with the current webservice URL, so a changed
                // participant number takes effect only after this call.
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        // Form niet meer bewest
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Controleert of de licentie deze koppeling toestaat
        /// </summary>
        public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBAFASONL || t == SettingsDBKoppeling.LicentieType.DBALLES); } }
        /// <summary>
        /// Deze vraag heeft bij deze koppeling geen betekenis, daarom wordt null gegeven
        /// </summary>
        public override bool? RequieresLogin { get { return null; } }
        #region Start van de acties

        /// <summary>
        /// Geeft een lijst met de beschikbare administraties in het financiële pakket terug
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Returns only the display values, sorted by text, for example "Holding (01)";
                // VoorbereidenInlezen maps the chosen value back to its number key.
                return (from naam in administraties.Values orderby naam select naam).ToList();
            }
        }


        /// <summary>
        /// Naam van het financiële pakket
        /// </summary>
        public override string FinancieelPakket { get { return "Afas Online"; } }

        /// <summary>
        /// Wordt aangeroepen voor het begin van het inlezen; haalt rekeningschema, verbijzonderingscodes
        /// en saldi op en vult daarmee de conversietabel.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Fresh lists on every run keep data from a previous administration or period range
            // out of the result.
            rekeningschema = new List<Rekening>();
            kostenplaatsen = new List<Kostenplaats>();
            kostendragers = new List<Kostendrager>();
            conversietabel = new List<Conversierecord>();

            // Ophalen van het rekeningschema
            string xml;

            // appconnector is only set by GetAdministraties, so this call needs the settings to
            // have been applied first; no filter is passed, so the whole ledger account list is
            // requested.
            xml = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Grootboek", null, -1, -1);
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(xml);
            XmlNodeList nodes = xd.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek");
            foreach (XmlNode node in nodes)
            {
                // If a row lacks Nummer, Omschrijving or Type, the indexer yields null and reading
                // InnerText throws, which stops the whole preparation.
                rekeningschema.Add(new Rekening() { GrootboekNr = node["Nummer"].InnerText, Omschrijving = node["Omschrijving"].InnerText, Type = node["Type"].InnerText });
            }

            // Plaatsverbijzonderingen lezen
            string filter;

            // Limits the codes to the axis number chosen on the form for cost centres.
            filter = $"<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"Verbijzonderingsas\" OperatorType=\"1\">{formulier.VerbijzonderingKP}</Field></Filter></Filters>";
            xml = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Verbijzonderingscodes", filter, -1, -1);
            xd = new XmlDocument();
            xd.LoadXml(xml);
            nodes = xd.SelectNodes("/AfasGetConnector/Lanlerix_Verbijzonderingscodes");
            foreach (XmlNode node in nodes)
            {
                kostenplaatsen.Add(new Kostenplaats() { Code = node["Code_verbijzondering"].InnerText, Omschrijving = node["Omschrijving"].InnerText });
            }
            // Drageverbijzonderingen lezen
            if (formulier.VerbijzonderingKD != 0)
            {
                // Cost carriers are only read when a second axis is set; with 0 the list stays
                // empty and every carrier description in Inlezen becomes an empty string.
                filter = $"<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"Verbijzonderingsas\" OperatorType=\"1\">{formulier.VerbijzonderingKD}</Field></Filter></Filters>";
                xml = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Verbijzonderingscodes", filter, -1, -1);
                xd = new XmlDocument();
                xd.LoadXml(xml);
                nodes = xd.SelectNodes("/AfasGetConnector/Lanlerix_Verbijzonderingscodes");
                foreach (XmlNode node in nodes)
                {
                    kostendragers.Add(new Kostendrager() { Code = node["Code_verbijzondering"].InnerText, Omschrijving = node["Omschrijving"].InnerText });
                }
            }

            // Grootboek detailresultaten ophalen
            string administratie = administraties.First(x => x.Value == Administratie).Key;
            // The administration key comes from the display value chosen in the base class; First
            // throws when no stored value matches. Both filters are identical apart from the
            // Balance operator, 4 in one and 5 in the other, each compared with 0.
            filter = $"<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{administratie}</Field><Field FieldId=\"Year\" OperatorType=\"2\">{jaarstart}</Field><Field FieldId=\"Year\" OperatorType=\"3\">{jaartm}</Field><Field FieldId=\"Balance\" OperatorType=\"4\">0</Field></Filter>" +
                       $"<Filter FilterId=\"Filter2\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{administratie}</Field><Field FieldId=\"Year\" OperatorType=\"2\">{jaarstart}</Field><Field FieldId=\"Year\" OperatorType=\"3\">{jaartm}</Field><Field FieldId=\"Balance\" OperatorType=\"5\">0</Field></Filter></Filters>";
            xml = appconnector.GetData(formulier.Gebruikerstoken, "Profit_Period_balance", filter, -1, -1);
            xd = new XmlDocument();
            xd.LoadXml(xml);
            nodes = xd.SelectNodes("/AfasGetConnector/Profit_Period_balance");
            conversietabel = new List<Conversierecord>();
            foreach (XmlNode node in nodes)
            {
                // Balances are parsed with en-US culture and NumberStyles.Any, so "1234.56" always
                // reads the dot as decimal point whatever the machine culture. Empty cost codes
                // mark these records as account totals, and Type stays unset.
                conversietabel.Add(new Conversierecord() { Jaar = int.Parse(node["Year"].InnerText), Periode = int.Parse(node["Period"].InnerText), GrootboekNr = node["AccountNr"].InnerText, Kostenplaatscode = "", Kostendragercode = "", Saldo = decimal.Parse(node["Balance"].InnerText ?? "0", System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US")) });
            }

            // Verbijzonderingsdetails ophalen
            string type = "Lanlerix_Kostenplaatsen_" + formulier.VerbijzonderingKP.ToString() + (formulier.VerbijzonderingKD != 0 ? formulier.VerbijzonderingKD.ToString() : "");
            // The connector name is built from the axis numbers, for example axis 1 and 2 give
            // "Lanlerix_Kostenplaatsen_12" and axis 1 with no carrier axis gives
            // "Lanlerix_Kostenplaatsen_1". With carrier axis 0, verKD names the element
            // "Code_verbijzonderingsas_0".
            string verKP = "Code_verbijzonderingsas_" + formulier.VerbijzonderingKP.ToString();
            string verKD = "Code_verbijzonderingsas_" + formulier.VerbijzonderingKD.ToString();
            // With InclusiefHistorie the lower year bound becomes 0, so detail rows from all
            // earlier years are read for the multi-year sums in Inlezen.
            filter = $"<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{administratie}</Field><Field FieldId=\"Jaar\" OperatorType=\"2\">{(formulier.InclusiefHistorie ? 0 : jaarstart)}</Field><Field FieldId=\"Jaar\" OperatorType=\"3\">{jaartm}</Field><Field FieldId=\"Bedrag_saldo\" OperatorType=\"4\">0</Field></Filter>" +
                     $"<Filter FilterId=\"Filter2\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{administratie}</Field><Field FieldId=\"Jaar\" OperatorType=\"2\">{(formulier.InclusiefHistorie ? 0 : jaarstart)}</Field><Field FieldId=\"Jaar\" OperatorType=\"3\">{jaartm}</Field><Field FieldId=\"Bedrag_saldo\" OperatorType=\"5\">0</Field></Filter></Filters>";
            xml = appconnector.GetData(formulier.Gebruikerstoken, type, filter, -1, -1);
            xd = new XmlDocument();
            xd.LoadXml(xml);
            nodes = xd.SelectNodes("/AfasGetConnector/" + type);
            foreach (XmlNode node in nodes)
            {
                // al toevoeging aan conversietabel
                string grootboeknr = node["Rekeningnummer"].InnerText;
                string rekeningtype = "";
                // The account type is only looked up with history on; Inlezen includes earlier
                // years only for types "1" and "2", so without history those rows never pass.
                if (formulier.InclusiefHistorie)
                {
                    var afasrekening = rekeningschema.FirstOrDefault(x => x.GrootboekNr == grootboeknr);
                    if (afasrekening != null) rekeningtype = afasrekening.Type;

                }

                XmlNode nodeKP = node[verKP];
                XmlNode nodeKD = node[verKD];
                // A row carrying neither a cost centre nor a cost carrier code adds nothing and is
                // skipped.
                if (nodeKP == null && nodeKD == null) continue;

                int nodeJ = int.Parse(node["Jaar"].InnerText);
                int nodeP = int.Parse(node["Periode"].InnerText);
                string nodeKpl = nodeKP == null ? "" : nodeKP.InnerText;
                string nodeKDr = nodeKD == null ? "" : nodeKD.InnerText;
                decimal nodeS = decimal.Parse(node["Bedrag_saldo"].InnerText ?? "0", System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"));
                // Each allocated detail row is added twice: here with its codes, and below negated
                // with empty codes. Example: account 4000 has a total of 1000 from the balance
                // query, of which 600 is on cost centre "A"; Inlezen then yields 600 for
                // ("4000","A") and 1000 − 600 = 400 for the empty-code group.
                conversietabel.Add(new Conversierecord() { Jaar = nodeJ, Periode = nodeP, GrootboekNr = grootboeknr, Type = rekeningtype, Kostenplaatscode = nodeKpl, Kostendragercode = nodeKDr, Saldo = nodeS });
                // toevoeging nullijn (cf sluitpost) - wordt gebruikt bij historie
                conversietabel.Add(new Conversierecord() { Jaar = nodeJ, Periode = nodeP, GrootboekNr = grootboeknr, Type = rekeningtype, Kostenplaatscode = "", Kostendragercode = "", Saldo = nodeS * -1 });
            }

        }

        /// <summary>
        /// Leest de saldi tot en met de opgegeven periode in en retourneert deze als resultaat DataTable.
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Needs VoorbereidenInlezen to have filled the lists first; the debit and credit
            // columns are strings, not numbers.
            DataTable dtUitkomsten = new DataTable();

            dtUitkomsten.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });



            int qperiode = periode;
            // When the requested period equals the configured number of periods, every period
            // number up to 99 in that year is included.
            if (KlantRelatie.AantalPeriodes.Key == periode) qperiode = 99;

            // Since && binds tighter than ||, a record passes if it is from the requested year up
            // to qperiode, or, with history, from an earlier year for an account of type "1" or
            // "2". Balances are summed per account, cost centre and cost carrier, sorted by those
            // keys.
            var saldi =
                from x in conversietabel
                where (formulier.InclusiefHistorie && (x.Type == "1" || x.Type == "2") && x.Jaar < jaar) || x.Jaar == jaar && x.Periode <= qperiode
                group x by new { x.GrootboekNr, x.Kostenplaatscode, x.Kostendragercode } into g
                orderby g.Key.GrootboekNr, g.Key.Kostenplaatscode, g.Key.Kostendragercode
                select new { g.Key.GrootboekNr, g.Key.Kostenplaatscode, g.Key.Kostendragercode, Saldo = g.Sum(x => x.Saldo) };

            foreach (var saldiregel in saldi)
            {
                string afasgb = saldiregel.GrootboekNr;
                var afasrekening = rekeningschema.Where(x => x.GrootboekNr == afasgb).FirstOrDefault();
                string afaskpl = saldiregel.Kostenplaatscode;
                var afaskp = kostenplaatsen.Where(x => x.Code == afaskpl).FirstOrDefault();
                string afaskdr = saldiregel.Kostendragercode;
                var afaskd = kostendragers.Where(x => x.Code == afaskdr).FirstOrDefault();
                // Groups whose account is not in the ledger account list are dropped entirely,
                // including their balance.
                if (afasrekening == null) continue;
                decimal saldo = saldiregel.Saldo;
                // regel invullen met opmaakextra
                List<Opmaakgegeven> opmaakextra = new List<Opmaakgegeven>();
                // Codes a to f are the fields the customer's format strings can use, here account
                // number and name, cost centre code and name, and cost carrier code and name.
                opmaakextra.Add(new Opmaakgegeven() { Code = "a", Waarde = saldiregel.GrootboekNr });
                opmaakextra.Add(new Opmaakgegeven() { Code = "b", Waarde = afasrekening != null ? afasrekening.Omschrijving : "" });
                opmaakextra.Add(new Opmaakgegeven() { Code = "c", Waarde = saldiregel.Kostenplaatscode });
                opmaakextra.Add(new Opmaakgegeven() { Code = "d", Waarde = afaskp != null ? afaskp.Omschrijving : "" });
                opmaakextra.Add(new Opmaakgegeven() { Code = "e", Waarde = saldiregel.Kostendragercode });
                opmaakextra.Add(new Opmaakgegeven() { Code = "f", Waarde = afaskd != null ? afaskd.Omschrijving : "" });

                // All four output values come from the customer's format strings on KlantRelatie,
                // filled with the a to f values above.
                string grootboeknr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakextra);
                string grootboekomschr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakextra);
                string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakextra);
                string kostenplaatsomschr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakextra);
                // A positive sum goes to debit; zero or negative goes to credit as its absolute
                // value, for example −250.00 gives debet "0" and credit "250.00". ToString uses
                // the current culture.
                string debet = saldo > 0 ? saldo.ToString() : "0";
                string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                // Zero sums are left out, such as the empty-code group of an account that is fully
                // allocated to cost centres.
                if (saldo != 0)
                {
                    dtUitkomsten.Rows.Add(grootboeknr, grootboekomschr, kostenplaatscode, kostenplaatsomschr, debet, credit);
                }
            }

            return dtUitkomsten;
        }

        #endregion Afhankelijke methoden

        /// <summary>
        /// Controleert of de instellingen volledig zijn en geeft anders de sleutel van de melding terug.
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            // The token check runs last and overwrites the earlier key, so with both fields empty
            // "GeenAfasOnlineGebruikerstoken" is returned; null means the settings are complete.
            string result = null;

            if (string.IsNullOrEmpty(formulier.Deelnemernummer) && PakketID == "AfasOnline")
            {
                result = "GeenAfasOnlineDeelnemernummer";
            }

            if (string.IsNullOrEmpty(formulier.Gebruikerstoken))
            {
                result = "GeenAfasOnlineGebruikerstoken";
            }

            return result;
        }


        /// <summary>
        /// The participant number is put into the configured URL pattern through string.Format as
        /// argument {0}.
        /// </summary>
        public virtual string AfasWebservice { get { return string.Format(SettingsDBKoppeling.AfasOnlineNewWebservice, formulier.Deelnemernummer); } }



        /// <summary>
        /// Lees de lijst met administraties aan de hand van nummers en namen in de financiële database in
        /// </summary>
        private void GetAdministraties()
        {
            // The dictionary is emptied first, so after a failed call the administration list is
            // empty or partly filled.
            administraties = new Dictionary<string, string>();
            // Administraties inlezen voor combobox
            try
            {
                // ServicePointManager is process-wide, so this sets TLS 1.2 for all later
                // HttpWebRequest-based calls in the application, not only for this connector.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                appconnector = new AfasProcessXmlNew.ConnectorAppGet();
                appconnector.Url = AfasWebservice;
                string xml = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Administraties", null, -1, -1);
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(xml);
                XmlNodeList nodes = xd.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties");
                foreach (XmlNode node in nodes)
                {
                    string nummer = node["Administratienummer"].InnerText;
                    string naam = node["Administratienaam"].InnerText;
                    // Dictionary.Add throws on a repeated administration number; the catch below
                    // then reports it and keeps only the entries added before.
                    administraties.Add(nummer, $"{naam} ({nummer})");
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and shown to the user.
                Logger.Write(exc);
                // The exception is not rethrown, so the settings handler continues with whatever
                // administrations were loaded.
                MessageBox.Show(exc.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override string PakketID { get { return "AfasOnline"; } }

        /// <summary>
        /// Reports cost carrier support even though carriers are only read when a carrier axis is
        /// set on the form.
        /// </summary>
        public override bool InclusiefKostendragers { get { return true; } }

        /// <summary>
        /// One ledger account from the ledger account connector; Type is only used for the history
        /// selection in Inlezen.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public string Type { get; set; }
        }

        /// <summary>
        /// A cost centre code with its description, looked up by Code in Inlezen to fill format
        /// code d.
        /// </summary>
        private class Kostenplaats
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// A cost carrier code with its description, looked up by Code in Inlezen to fill format
        /// code f.
        /// </summary>
        private class Kostendrager
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// One signed balance for a year, period, account and code combination; empty codes mean an
        /// account-level amount, and Inlezen adds Saldo per group.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Type { get; set; }
            public string Kostenplaatscode { get; set; }
            public string Kostendragercode { get; set; }
            public decimal Saldo { get; set; }
        }
    }
}
