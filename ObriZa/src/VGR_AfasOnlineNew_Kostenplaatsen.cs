/*
 * Imports cost-centre trial balances from an AFAS Online tenant through its GetConnector web
 * service. A settings change validates the form and, if that passes, loads the administrations,
 * which also creates the shared connector. VoorbereidenInlezen then loads accounts, cost centres,
 * cost carriers, period balances and per-booking splits into the private lists, and writes the
 * commitments to an XML file. Inlezen groups those lists into a cumulative debit/credit table for
 * one period. The calls must come in that order, because each step reads fields that the step
 * before it fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ValbeVel;
using ObriZa.Forms;
using ConnectorAppGet = ObriZa.AfasProcessXmlNew.ConnectorAppGet;

namespace ObriZa
{
    public class VGR_AfasOnlineNew_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Flat record for one commitment row. XmlSerializer writes it as one element per public
        /// property, which is why every member is a public read/write string.
        /// </summary>
        public class Verplichting
        {
            public string Administratie { get; set; }
            public string Nummer { get; set; }
            public string Omschrijving { get; set; }
            public string Rekening { get; set; }
            public string Periodetabel { get; set; }
            public string Saldo { get; set; }
            public string Jaar { get; set; }
            public string Periode { get; set; }
            public string Grootboekrekening { get; set; }
            public string Referentie { get; set; }
            public string Crediteur { get; set; }
        }

        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed. AfasWebservice,
        /// Validate and VoorbereidenInlezen read settings from it without their own null check, so
        /// the form must exist before they are called.
        /// </summary>
        FrmAfasOnlineNew_Kostenplaatsen formulier;

        /// <summary>
        /// Builds the form on first access and wires its events. Because Disposed clears the field,
        /// the next access after the user closes the form builds a fresh instance.
        /// </summary>
        public override Form Formulier {
            get {
                if (formulier == null) {
                    formulier = new FrmAfasOnlineNew_Kostenplaatsen();
                    formulier.PakketID = PakketID;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Validate returns a message key or null. A key is translated through Taalmodule for this
        /// PakketID and shown as an error. Only a valid configuration reloads the administrations
        /// and raises AdministratiesChanged.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string validateResult;

            if (!string.IsNullOrEmpty(validateResult = Validate()))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validateResult),
                    string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }

        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Available only when the licence list contains the VGRAFASONL licence type.
        /// </summary>
        public override bool Beschikbaar {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.VGRAFASONL); }
        }

        public override bool? RequieresLogin {
            get { return null; }
        }

        /// <summary>
        /// Exposes the display strings ("name (number)") sorted alphabetically, not the
        /// administration numbers. VoorbereidenInlezen maps the chosen string back to its number.
        /// </summary>
        public override List<string> Administraties {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket {
            get { return "Afas Online VGR"; }
        }

        public override string PakketID {
            get { return "VGR_AfasOnline"; }
        }

        public override bool InclusiefKostendragers {
            get { return true; }
        }

        /// <summary>
        /// Fills the participant number from the form into the configured URL format string.
        /// </summary>
        public virtual string AfasWebservice
        {
            get
            {
                return string.Format(SettingsDBKoppeling.AfasOnlineNewWebservice, formulier.Deelnemernummer);
            }
        }

        // Inlezen kostenplaatsen gelijk met inlezen saldi
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm) 
        {
            // Every call starts from empty lists, so a repeated call never adds rows on top of an
            // earlier import.
            rekeningschema = new List<Rekening>();
            kostenplaatsen = new List<Kostenplaats>();
            kostendragers = new List<Kostendrager>();
            conversietabel = new List<Conversierecord>();

            #region rekeningschema

            // A null filter and -1, -1 for skip and take are passed unchanged, so the whole ledger
            // connector is read. Each returned row must contain Nummer and Omschrijving elements,
            // or the indexer returns null and InnerText throws.
            string resultaatXml = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Grootboek", null, -1, -1);
            XmlDocument resultaatDoc = new XmlDocument();
            resultaatDoc.LoadXml(resultaatXml);
            XmlNodeList rekeningen = resultaatDoc.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek");
            foreach (XmlNode rekeningNode in rekeningen)
            {
                rekeningschema.Add(new Rekening
                {
                    GrootboekNr = rekeningNode["Nummer"].InnerText,
                    Omschrijving = rekeningNode["Omschrijving"].InnerText
                });
            }

            #endregion // rekeningschema

            #region kostenplaatsen en kostendragers

            // Restricts the generic code connector to one dimension axis: the axis number chosen
            // on the form for cost centres.
            string filter = string.Format(
                "<Filters>"
                + "<Filter FilterId=\"Filter1\">"
                + "<Field FieldId=\"Verbijzonderingsas\" OperatorType=\"1\">{0}</Field>"
                + "</Filter>"
                + "</Filters>",
                formulier.VerbijzonderingKP);

            resultaatXml = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Verbijzonderingscodes", filter, -1, -1);
            resultaatDoc = new XmlDocument();
            resultaatDoc.LoadXml(resultaatXml);
            XmlNodeList kostenplaatsList = resultaatDoc.SelectNodes("/AfasGetConnector/Lanlerix_Verbijzonderingscodes");
            foreach (XmlNode kostenplaats in kostenplaatsList)
            {
                kostenplaatsen.Add(new Kostenplaats()
                {
                    Code = kostenplaats["Code_verbijzondering"].InnerText,
                    Omschrijving = kostenplaats["Omschrijving"].InnerText
                });
            }

            // An axis number of 0 means no cost-carrier axis is configured. kostendragers then
            // stays empty, and Inlezen finds no carrier description for any code.
            if (formulier.VerbijzonderingKD != 0)
            {
                filter = string.Format(
                    "<Filters>"
                    + "<Filter FilterId=\"Filter1\">"
                    + "<Field FieldId=\"Verbijzonderingsas\" OperatorType=\"1\">{0}</Field>"
                    + "</Filter>"
                    + "</Filters>",
                    formulier.VerbijzonderingKD);

                resultaatXml = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Verbijzonderingscodes", filter, -1, -1);
                resultaatDoc = new XmlDocument();
                resultaatDoc.LoadXml(resultaatXml);
                kostenplaatsList = resultaatDoc.SelectNodes("/AfasGetConnector/Lanlerix_Verbijzonderingscodes");
                foreach (XmlNode kostenplaats in kostenplaatsList)
                {
                    kostendragers.Add(new Kostendrager()
                    {
                        Code = kostenplaats["Code_verbijzondering"].InnerText,
                        Omschrijving = kostenplaats["Omschrijving"].InnerText
                    });
                }
            }

            #endregion

            #region Saldi per periode

            // Maps the selected display string back to its administration number. First throws if
            // the selected name is not in the dictionary, for example when GetAdministraties has
            // not run or failed.
            var administrtieNummer = administraties.First(x => x.Value == Administratie).Key;

            // Filter1 and Filter2 are identical except for the operator applied to Balance against
            // 0. Both bound Year by jaarstart and jaartm and limit the rows to the one
            // administration. The month arguments play no part in the query.
            filter = string.Format(
                "<Filters>"
                + "<Filter FilterId=\"Filter1\">"
                + "<Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field>"
                + "<Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field>"
                + "<Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field>"
                + "<Field FieldId=\"Balance\" OperatorType=\"4\">0</Field>"
                + "</Filter>"
                + "<Filter FilterId=\"Filter2\">"
                + "<Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field>"
                + "<Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field>"
                + "<Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field>"
                + "<Field FieldId=\"Balance\" OperatorType=\"5\">0</Field>"
                + "</Filter>"
                + "</Filters>",
                administrtieNummer, jaarstart, jaartm);

            resultaatXml = appconnector.GetData(formulier.Gebruikerstoken, "Profit_Period_balance", filter, -1, -1);
            resultaatDoc = new XmlDocument();
            resultaatDoc.LoadXml(resultaatXml);
            XmlNodeList saldoperiodeNodes = resultaatDoc.SelectNodes("/AfasGetConnector/Profit_Period_balance");
            conversietabel = new List<Conversierecord>();
            foreach (XmlNode saldoperiodeNode in saldoperiodeNodes)
            {
                // These rows carry empty cost-centre and cost-carrier codes, so they hold each
                // account's full period balance before any split. The en-US culture makes
                // "1234.56" parse as 1234.56 whatever the machine culture is.
                conversietabel.Add(new Conversierecord()
                {
                    Jaar = int.Parse(saldoperiodeNode["Year"].InnerText),
                    Periode = int.Parse(saldoperiodeNode["Period"].InnerText),
                    GrootboekNr = saldoperiodeNode["AccountNr"].InnerText,
                    Kostenplaatscode = "",
                    Kostendragercode = "",
                    Saldo = decimal.Parse(saldoperiodeNode["Balance"].InnerText ?? "0", NumberStyles.Any, new CultureInfo("en-US"))
                });
            }

            #endregion // saldi per periode

            #region verbijzonderingen per boeking

            // The connector name is built from the axis numbers. KP 1 with KD 2 gives
            // "Lanlerix_Kostenplaatsen_12". KP 1 with KD 0 gives "Lanlerix_Kostenplaatsen_1". The
            // element names per axis follow the same pattern, e.g. "Code_verbijzonderingsas_1".
            var connector = "Lanlerix_Kostenplaatsen_" + formulier.VerbijzonderingKP +
                (formulier.VerbijzonderingKD != 0 ? formulier.VerbijzonderingKD.ToString() : "");
            // When the cost-carrier axis is 0, asKD becomes "Code_verbijzonderingsas_0". That
            // element is not expected in the rows, so its lookup returns null and the carrier code
            // stays empty.
            var asKP = "Code_verbijzonderingsas_" + formulier.VerbijzonderingKP;
            var asKD = "Code_verbijzonderingsas_" + formulier.VerbijzonderingKD;

            filter = string.Format(
                "<Filters>"
                + "<Filter FilterId=\"Filter1\">"
                + "<Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field>"
                + "<Field FieldId=\"Jaar\" OperatorType=\"2\">{1}</Field>"
                + "<Field FieldId=\"Jaar\" OperatorType=\"3\">{2}</Field>"
                + "<Field FieldId=\"Bedrag_saldo\" OperatorType=\"4\">0</Field>"
                + "</Filter>"
                + "<Filter FilterId=\"Filter2\">"
                + "<Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field>"
                + "<Field FieldId=\"Jaar\" OperatorType=\"2\">{1}</Field>"
                + "<Field FieldId=\"Jaar\" OperatorType=\"3\">{2}</Field>"
                + "<Field FieldId=\"Bedrag_saldo\" OperatorType=\"5\">0</Field>"
                + "</Filter>"
                + "</Filters>",
                administrtieNummer, jaarstart, jaartm, asKP, asKD);

            // The connector name doubles as the row element name in the XPath below, so both must
            // change together.
            resultaatXml = appconnector.GetData(formulier.Gebruikerstoken, connector, filter, -1, -1);
            resultaatDoc = new XmlDocument();
            resultaatDoc.LoadXml(resultaatXml);
            XmlNodeList journaalNodes = resultaatDoc.SelectNodes("/AfasGetConnector/" + connector);
            foreach (XmlNode journaalNode in journaalNodes)
            {
                var KP = journaalNode[asKP];
                var KD = journaalNode[asKD];
                // A booking with neither axis code adds nothing. Its amount stays in the unsplit
                // total from the period balances.
                if (KP == null && KD == null) {
                    continue;
                }

                // Each split booking is added twice: once with its codes and amount, and once
                // uncoded with the amount negated. Example: account 4000 has 100 in the period
                // balances and 30 is booked to cost centre A. This gives (4000,A,30) and
                // (4000,"",-30), so Inlezen reports 4000/A = 30 and 4000/"" = 70. The account
                // total stays 100.
                conversietabel.Add(new Conversierecord()
                {
                    Jaar = int.Parse(journaalNode["Jaar"].InnerText),
                    Periode = int.Parse(journaalNode["Periode"].InnerText),
                    GrootboekNr = journaalNode["Rekeningnummer"].InnerText,
                    Kostenplaatscode = KP == null ? "" : KP.InnerText,
                    Kostendragercode = KD == null ? "" : KD.InnerText,
                    Saldo = decimal.Parse(journaalNode["Bedrag_saldo"].InnerText ?? "0", NumberStyles.Any, new CultureInfo("en-US"))
                });

                conversietabel.Add(new Conversierecord()
                {
                    Jaar = int.Parse(journaalNode["Jaar"].InnerText),
                    Periode = int.Parse(journaalNode["Periode"].InnerText),
                    GrootboekNr = journaalNode["Rekeningnummer"].InnerText,
                    Kostenplaatscode = "",
                    Kostendragercode = "",
                    Saldo = decimal.Parse(journaalNode["Bedrag_saldo"].InnerText ?? "0", NumberStyles.Any, new CultureInfo("en-US")) * -1
                });

            }

            #endregion // verbijzonderingen per boeking

            #region verplichtingen inlezen

            // Only this section catches its own errors. A failure here is logged and reported, and
            // the earlier results stay loaded. An exception in any earlier section goes straight
            // to the caller.
            try
            {
                filter = string.Format(
                    "<Filters>"
                    + "<Filter FilterId=\"Filter\">"
                    + "<Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field>"
                    + "</Filter>"
                    + "</Filters>",
                administrtieNummer);

                resultaatXml = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Verplichtingen", filter, -1, -1);
                resultaatDoc = new XmlDocument();
                resultaatDoc.LoadXml(resultaatXml);
                XmlNodeList verplichtingen = resultaatDoc.SelectNodes("/AfasGetConnector/Lanlerix_Verplichtingen");

                var verplichtingenLijst = new List<Verplichting>();
                foreach (XmlNode verplichtingNode in verplichtingen)
                {
                    // GetNodeValue turns missing elements into empty strings, so rows with gaps
                    // still serialize. The amount has its decimal point replaced by a comma, so
                    // "12.50" is stored as "12,50" and stays a string.
                    verplichtingenLijst.Add(new Verplichting()
                    {
                        Administratie = GetNodeValue(verplichtingNode, "Administratie"),
                        Nummer = GetNodeValue(verplichtingNode, "Nummer_verplichting"),
                        Omschrijving = GetNodeValue(verplichtingNode, "Omschrijving"),
                        Rekening = GetNodeValue(verplichtingNode, "Grootboekrekening"),
                        Periodetabel = GetNodeValue(verplichtingNode, "Periodetabel"),
                        Saldo = GetNodeValue(verplichtingNode, "Saldo_verplichting_basisvaluta").Replace('.', ','),
                        Jaar = GetNodeValue(verplichtingNode, "Jaar"),
                        Periode = GetNodeValue(verplichtingNode, "Periodenummer"),
                        Grootboekrekening = GetNodeValue(verplichtingNode, "Omschrijving_2"),
                        Referentie = GetNodeValue(verplichtingNode, "Externe_referentie"),
                        Crediteur = GetNodeValue(verplichtingNode, "Naam")
                    });
                }

                var ser = new XmlSerializer(typeof(List<Verplichting>));
                // The whole list overwrites the per-relation file that DirectoryMgr resolves for
                // "MW_Verplichtingen". An empty result still writes an empty list.
                using (var stream = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Verplichtingen", KlantRelatie)))
                {
                    ser.Serialize(stream, verplichtingenLijst);
                }
            }
            catch (Exception e)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(e);
                MessageBox.Show("Er is iets fout gegaan tijdens het inlezen van verplichtingen", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #endregion
        }

        /// <summary>
        /// Returns the element's text, or "" when the element is absent, instead of throwing like a
        /// direct indexer would.
        /// </summary>
        string GetNodeValue(XmlNode node, string name)
        {
            return node[name] == null ? "" : node[name].InnerText;
        }

        /// <summary>
        /// Relies on VoorbereidenInlezen having filled conversietabel, rekeningschema,
        /// kostenplaatsen and kostendragers for a range of years that includes the requested one.
        /// Otherwise the lists are null and this method throws.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Saldibalans netjes zelf samenstellen
            var result = new DataTable();
            result.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            var qperiode = periode;
            // In the last period of the relation's year, the upper bound becomes 99, so any higher
            // period numbers in that year are included too. Because of the Periode <= filter,
            // every row is a year-to-date total.
            if (KlantRelatie.AantalPeriodes.Key == periode) qperiode = 99;
            // Groups on account, cost-centre code and cost-carrier code. This nets the uncoded
            // totals against their negated split copies and sorts the rows by account, then cost
            // centre, then carrier.
            foreach (var saldiregel in conversietabel.Where(x => x.Jaar == jaar && x.Periode <= qperiode)
                                                     .GroupBy(x => new { x.GrootboekNr, x.Kostenplaatscode, x.Kostendragercode })
                                                     .OrderBy(g => g.Key.GrootboekNr)
                                                     .ThenBy(g => g.Key.Kostenplaatscode)
                                                     .ThenBy(g => g.Key.Kostendragercode)
                                                     .Select(g => new { g.Key.GrootboekNr, g.Key.Kostenplaatscode, g.Key.Kostendragercode, Saldo = g.Sum(x => x.Saldo) }))
            {
                var rekening = rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
                var kostenplaats = kostenplaatsen.Where(x => x.Code == saldiregel.Kostenplaatscode).FirstOrDefault();
                var kostendrager = kostendragers.Where(x => x.Code == saldiregel.Kostendragercode).FirstOrDefault();

                // Groups whose account is not in the chart are dropped entirely, whatever their
                // balance.
                if (rekening == null)
                    continue;
                var Saldo = saldiregel.Saldo;

                var opmaakvelden = new List<Opmaakgegeven>();
                opmaakvelden.Add(new Opmaakgegeven() { Code = "a", Waarde = saldiregel.GrootboekNr });
                opmaakvelden.Add(new Opmaakgegeven() { Code = "b", Waarde = rekening != null ? rekening.Omschrijving : "" });
                opmaakvelden.Add(new Opmaakgegeven() { Code = "c", Waarde = saldiregel.Kostenplaatscode });
                opmaakvelden.Add(new Opmaakgegeven() { Code = "d", Waarde = kostenplaats != null ? kostenplaats.Omschrijving : "" });
                opmaakvelden.Add(new Opmaakgegeven() { Code = "e", Waarde = saldiregel.Kostendragercode });
                opmaakvelden.Add(new Opmaakgegeven() { Code = "f", Waarde = kostendrager != null ? kostendrager.Omschrijving : "" });

                // Letters a to f carry account number, account description, cost-centre code,
                // cost-centre description, carrier code and carrier description. The relation's
                // four format settings are resolved against these values.
                var bepaaldRekening = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakvelden);
                var bepaalOmschr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakvelden);
                var bepaalKpcode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakvelden);
                var bepaalKpomschr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakvelden);

                // A positive balance goes to debit and anything else to credit as an absolute
                // value. For example, 250 gives "250"/"0" and -80 gives "0"/"80". Both use the
                // current culture's decimal format.
                var debet = Saldo > 0 ? Saldo.ToString() : "0";
                var credit = Saldo > 0 ? "0" : Math.Abs(Saldo).ToString();

                // Groups that net to exactly zero, such as a fully split uncoded remainder,
                // produce no row.
                if (Saldo != 0)
                {
                    result.Rows.Add(bepaaldRekening, bepaalOmschr, bepaalKpcode, bepaalKpomschr, debet, credit);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null when valid. If both checks fail, the token message wins because it is
        /// assigned last.
        /// </summary>
        public override string Validate()
        {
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

        // Inlezen administraties via webservice
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Replaces the dictionary on each call, so a failure part-way leaves only the
        /// administrations read so far. A duplicate administration number makes Add throw into the
        /// catch.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();
            try
            {
                // Sets TLS 1.2 for the whole process before the first request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // The connector created here is the one VoorbereidenInlezen uses later, which is
                // why the administrations must be loaded before any import.
                appconnector = new ConnectorAppGet();
                appconnector.Url = AfasWebservice;
                string resultaatXml = appconnector.GetData(formulier.Gebruikerstoken,
                    "DDI_Profit_Administraties", null, -1, -1);
                XmlDocument resultaatDoc = new XmlDocument();
                resultaatDoc.LoadXml(resultaatXml);
                XmlNodeList administratie = resultaatDoc.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties");
                foreach (XmlNode administratieNode in administratie)
                {
                    var number = administratieNode["Administratienummer"].InnerText;
                    var naam = administratieNode["Administratienaam"].InnerText;
                    // Keyed by number, with the value shown to the user. For example, number 1
                    // named Demo becomes "Demo (1)".
                    administraties.Add(number, string.Format("{0} ({1})", naam, number));
                }
            }
            catch (Exception e)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(e);
                MessageBox.Show(e.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Null until GetAdministraties runs.
        /// </summary>
        ConnectorAppGet appconnector = null;


        /// <summary>
        /// Filled by VoorbereidenInlezen and read by Inlezen. They stay null until the first
        /// preparation.
        /// </summary>
        List<Rekening> rekeningschema = null;
        List<Kostenplaats> kostenplaatsen = null;
        List<Kostendrager> kostendragers = null;
        List<Conversierecord> conversietabel = null;

        class Rekening
        {
            public string GrootboekNr;
            public string Omschrijving;
        }
        class Kostenplaats
        {
            public string Code;
            public string Omschrijving;
        }
        class Kostendrager
        {
            public string Code;
            public string Omschrijving;
        }
        /// <summary>
        /// One signed amount per year, period, account and code pair. Empty codes mean the row is
        /// not assigned to a cost centre or carrier.
        /// </summary>
        class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public string Kostenplaatscode;
            public string Kostendragercode;
            public decimal Saldo;
        }
    }
}
