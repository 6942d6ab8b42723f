/*
 * Reads ledger balances split by cost centre and cost carrier from a remote get-connector web
 * service and turns them into one debit/credit table per period. A settings change on the lazily
 * created form validates the token. It then builds the connector from the participant-number URL
 * and loads the administration list. VoorbereidenInlezen relies on that connector to fetch the
 * chart of accounts, the code lists of the two allocation axes and all balances for the year range
 * into conversietabel. Inlezen is called afterwards for each period and reads only these cached
 * lists, summing records cumulatively per account and code pair into nonzero rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.AfasProcessXmlNew;
using ObriZa.Forms;
using MelveVik;
using BelvaRix;

namespace ObriZa
{
    public class Alvevio_AfasOnlineNew_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Chart-of-accounts entry, used only to look up an account description in Inlezen.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr      { get; set; }
            public string Omschrijving     { get; set; }
        }

        /// <summary>
        /// Code of the cost-centre axis (VerbijzonderingKP) with its description, looked up by code
        /// in Inlezen.
        /// </summary>
        private class Kostenplaats
        {
            public string Code             { get; set; }
            public string Omschrijving     { get; set; }
        }

        /// <summary>
        /// Code of the cost-carrier axis (VerbijzonderingKD) with its description; the list stays
        /// empty when that axis is 0.
        /// </summary>
        private class Kostendrager
        {
            public string Code             { get; set; }
            public string Omschrijving     { get; set; }
        }

        /// <summary>
        /// One balance line, which is one of three kinds: an account total with empty codes, an
        /// amount allocated to codes, or the negated offset of such an amount. Inlezen sums them
        /// per account and code pair.
        /// </summary>
        private class Conversierecord
        {
            public int      Jaar               { get; set; }
            public int      Periode            { get; set; }
            public string   GrootboekNr        { get; set; }
            public string   Kostenplaatscode   { get; set; }
            public string   Kostendragercode   { get; set; }
            public decimal  Saldo              { get; set; }
        }

        private FrmAfasOnlineNew_Kostenplaatsen formulier;

        /// <summary>
        /// Keyed by administration number, with "name (number)" as the value; VoorbereidenInlezen
        /// later parses the number back out of the selected value.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Created in GetAdministraties and reused by VoorbereidenInlezen, so a settings change
        /// must come before any read.
        /// </summary>
        private ConnectorAppGet appconnector = null;
        /// <summary>
        /// These four lists are rebuilt by VoorbereidenInlezen and only read by Inlezen, so Inlezen
        /// must run after it.
        /// </summary>
        private List<Rekening> rekeningschema = null;
        private List<Kostenplaats> kostenplaatsen = null;
        private List<Kostendrager> kostendragers = null;
        private List<Conversierecord> conversietabel = null;

        /// <summary>
        /// The form is created on first access and wired to this instance. Other members read the
        /// formulier field directly and therefore expect this property to have been used first.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAfasOnlineNew_Kostenplaatsen();
                    formulier.PakketID = PakketID;
                    // Clearing the field on dispose makes the next access build a fresh form
                    // instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }
        /// <summary>
        /// Shows the validation message key translated through Taalmodule. Only a valid setup
        /// reloads the administrations and raises AdministratiesChanged.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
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

        public override bool Beschikbaar
        {
            get
            {
                // True only when the license list contains AVENAFASO.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.AVENAFASO);
            }
        }
        public override bool? RequieresLogin
        {
            get { return null; }
        }
        public override List<string> Administraties
        {
            get
            {
                // Returns display strings sorted by name, not the numbers, so the selected
                // Administratie reaches VoorbereidenInlezen as "name (number)".
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }
        public override string FinancieelPakket
        {
            get
            {
                return "Afas Online Alvevio";
            }
        }
        public override string PakketID
        {
            get
            {
                return "Alvevio_AfasOnline";
            }
        }
        public virtual string AfasWebservice
        {
            get
            {
                // Inserts the form's participant number into the configured URL template at its
                // {0} placeholder.
                return string.Format(SettingsDBKoppeling.AfasOnlineNewWebservice, formulier.Deelnemernummer);
            }
        }

        /// <summary>
        /// Each call replaces all four cached lists, filling them from five or fewer connector
        /// calls. Every response is parsed as XML, and a missing child element makes the indexer
        /// return null so that InnerText throws.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            rekeningschema = new List<Rekening>();
            kostenplaatsen = new List<Kostenplaats>();
            kostendragers = new List<Kostendrager>();
            conversietabel = new List<Conversierecord>();

            // The chart of accounts is requested without a filter, so every account is cached.
            string xml = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Grootboek_2", null, -1, -1);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNodeList lst = doc.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek_2");
            rekeningschema = new List<Rekening>();
            foreach (XmlNode nde in lst)
            {
                rekeningschema.Add(new Rekening()
                {
                    GrootboekNr = nde["Nummer"].InnerText,
                    Omschrijving = nde["Omschrijving"].InnerText,
                });
            }

            // Takes the text between the last "(" and the last ")". For example, "Holding (01)"
            // gives start 8 and end 11, so Substring(9, 2) yields "01". The result is XML-escaped
            // because it is concatenated into the filter XML.
            string administratiecode = "";
            if (!string.IsNullOrEmpty(Administratie))
            {
                var start = Administratie.LastIndexOf('(');
                var einde = Administratie.LastIndexOf(')');
                if (start != 0 && einde > start)
                    administratiecode = System.Security.SecurityElement.Escape(Administratie.Substring(start + 1, einde - start - 1));
            }

            // Limits the code list to the cost-centre axis chosen on the form.
            string filter = "<Filters>" +
                                "<Filter FilterId=\"Filter1\">" +
                                    "<Field FieldId=\"Verbijzonderingsas\" OperatorType=\"1\">" + formulier.VerbijzonderingKP + "</Field>" +
                                "</Filter>" +
                            "</Filters>";
            xml = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Verbijzonderingscodes", filter, -1, -1);
            doc = new XmlDocument();
            doc.LoadXml(xml);
            lst = doc.SelectNodes("/AfasGetConnector/Lanlerix_Verbijzonderingscodes");
            foreach (XmlNode nde in lst)
            {
                kostenplaatsen.Add(new Kostenplaats()
                {
                    Code = nde["Code_verbijzondering"].InnerText,
                    Omschrijving = nde["Omschrijving"].InnerText,
                });
            }

            // An axis number of 0 means no cost-carrier axis. The list then stays empty and
            // descriptions for code "f" come out as "".
            if (formulier.VerbijzonderingKD != 0)
            {
                filter = "<Filters>" +
                                    "<Filter FilterId=\"Filter1\">" +
                                        "<Field FieldId=\"Verbijzonderingsas\" OperatorType=\"1\">" + formulier.VerbijzonderingKD + "</Field>" +
                                    "</Filter>" +
                                "</Filters>";
                xml = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Verbijzonderingscodes", filter, -1, -1);
                doc = new XmlDocument();
                doc.LoadXml(xml);
                lst = doc.SelectNodes("/AfasGetConnector/Lanlerix_Verbijzonderingscodes");
                foreach (XmlNode nde in lst)
                {
                    kostendragers.Add(new Kostendrager()
                    {
                        Code = nde["Code_verbijzondering"].InnerText,
                        Omschrijving = nde["Omschrijving"].InnerText,
                    });
                }
            }

            // Both filter blocks use the same administration and year range (jaarstart to jaartm
            // inclusive of whatever the operators select) and differ only in the operator on the
            // balance field.
            filter = "<Filters>" +
                            "<Filter FilterId=\"Filter1\">" +
                                "<Field FieldId=\"UnitId\" OperatorType=\"1\">" + administratiecode + "</Field>" +
                                "<Field FieldId=\"Year\" OperatorType=\"2\">" + jaarstart + "</Field>" +
                                "<Field FieldId=\"Year\" OperatorType=\"3\">" + jaartm + "</Field>" +
                                "<Field FieldId=\"Balance\" OperatorType=\"4\">0</Field>" +
                            "</Filter>" +
                            "<Filter FilterId=\"Filter2\">" +
                                "<Field FieldId=\"UnitId\" OperatorType=\"1\">" + administratiecode + "</Field>" +
                                "<Field FieldId=\"Year\" OperatorType=\"2\">" + jaarstart + "</Field>" +
                                "<Field FieldId=\"Year\" OperatorType=\"3\">" + jaartm + "</Field>" +
                                "<Field FieldId=\"Balance\" OperatorType=\"5\">0</Field>" +
                            "</Filter>" +
                        "</Filters>";
            xml = appconnector.GetData(formulier.Gebruikerstoken, "Profit_Period_balance_2", filter, -1, -1);
            doc = new XmlDocument();
            doc.LoadXml(xml);
            lst = doc.SelectNodes("/AfasGetConnector/Profit_Period_balance_2");
            conversietabel = new List<Conversierecord>();
            foreach (XmlNode nde in lst)
            {
                // Plain account balances get empty codes, so they group with the offset rows added
                // further down.
                conversietabel.Add(new Conversierecord()
                {
                    Jaar = int.Parse(nde["Year"].InnerText),
                    Periode = int.Parse(nde["Period"].InnerText),
                    GrootboekNr = nde["AccountNr"].InnerText,
                    Kostenplaatscode = "",
                    Kostendragercode = "",
                    Saldo = decimal.Parse(nde["Balance"].InnerText ?? "0", NumberStyles.Any, new CultureInfo("en-US")),
                });
            }

            // The connector name joins both axis numbers. Example: KP 1 and KD 2 give
            // "Lanlerix_Kostenplaatsen_12", and with KD 0 it is "Lanlerix_Kostenplaatsen_1".
            // The result node name must match the connector name, as the select below assumes.
            string connector = "Lanlerix_Kostenplaatsen_" + formulier.VerbijzonderingKP.ToString() +
                                 (formulier.VerbijzonderingKD != 0 ? formulier.VerbijzonderingKD.ToString() : "");
            // Child element names per axis number. KP 1 gives "Code_verbijzonderingsas_1", while
            // KD 0 gives "Code_verbijzonderingsas_0".
            string kpveld = "Code_verbijzonderingsas_" + formulier.VerbijzonderingKP.ToString();
            string kdveld = "Code_verbijzonderingsas_" + formulier.VerbijzonderingKD.ToString();
            filter = "<Filters>" +
                                "<Filter FilterId=\"Filter1\">" +
                                    "<Field FieldId=\"Administratie\" OperatorType=\"1\">" + administratiecode + "</Field>" +
                                    "<Field FieldId=\"Jaar\" OperatorType=\"2\">" + jaarstart + "</Field>" +
                                    "<Field FieldId=\"Jaar\" OperatorType=\"3\">" + jaartm + "</Field>" +
                                    "<Field FieldId=\"Bedrag_saldo\" OperatorType=\"4\">0</Field>" +
                                "</Filter>" +
                                "<Filter FilterId=\"Filter2\">" +
                                    "<Field FieldId=\"Administratie\" OperatorType=\"1\">" + administratiecode + "</Field>" +
                                    "<Field FieldId=\"Jaar\" OperatorType=\"2\">" + jaarstart + "</Field>" +
                                    "<Field FieldId=\"Jaar\" OperatorType=\"3\">" + jaartm + "</Field>" +
                                    "<Field FieldId=\"Bedrag_saldo\" OperatorType=\"5\">0</Field>" +
                                "</Filter>" +
                            "</Filters>";
            xml = appconnector.GetData(formulier.Gebruikerstoken, connector, filter, -1, -1);
            doc = new XmlDocument();
            doc.LoadXml(xml);
            lst = doc.SelectNodes("/AfasGetConnector/" + connector);
            foreach (XmlNode nde in lst)
            {
                // A row that carries neither axis code adds nothing beyond the plain balances and
                // is skipped.
                XmlNode kp = nde[kpveld];
                XmlNode kd = nde[kdveld];
                if (kp == null && kd == null)
                    continue;

                int jaar = int.Parse(nde["Jaar"].InnerText);
                int periode = int.Parse(nde["Periode"].InnerText);
                string rek = nde["Rekeningnummer"].InnerText;
                string kpcode = kp == null ? "" : kp.InnerText;
                string kdcode = kd == null ? "" : kd.InnerText;
                // Parsing with en-US makes "." the decimal separator whatever the machine culture
                // is, so "1,234.56" becomes 1234.56.
                decimal saldo = decimal.Parse(nde["Bedrag_saldo"].InnerText ?? "0", NumberStyles.Any, new CultureInfo("en-US"));

                // Each allocated amount is added with its codes and again negated without codes,
                // which moves it off the plain account total. For example, a plain 100 on 4000 and
                // 60 allocated to "A" give groups ("","")=40 and ("A","")=60, still 100 in total.
                conversietabel.Add(new Conversierecord()
                {
                    Jaar = jaar,
                    Periode = periode,
                    GrootboekNr = rek,
                    Kostenplaatscode = kpcode,
                    Kostendragercode = kdcode,
                    Saldo = saldo,
                });

                // Overboekregel
                conversietabel.Add(new Conversierecord()
                {
                    Jaar = jaar,
                    Periode = periode,
                    GrootboekNr = rek,
                    Kostenplaatscode = "",
                    Kostendragercode = "",
                    Saldo = saldo * -1,
                });
            }
        }

        /// <summary>
        /// Builds the output rows for one period of one year from the lists cached by
        /// VoorbereidenInlezen. No connector call is made here.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtb = new DataTable();
            dtb.Columns.AddRange(new DataColumn[]{
                    new DataColumn("GrootboekNr", typeof(string)),
                    new DataColumn("Omschrijving", typeof(string)),
                    new DataColumn("Kostenplaatscode", typeof(string)),
                    new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                    new DataColumn("Debet", typeof(string)),
                    new DataColumn("Credit", typeof(string)),
                });

            // For the last period of the configured count, the limit becomes 99 so any later
            // periods are included. With 12 periods and periode 12, periods 13 and up also count.
            int qperiode = periode;
            if (KlantRelatie.AantalPeriodes.Key == periode)
                qperiode = 99;

            // Periode <= qperiode makes totals cumulative: period 3 sums every record of that year
            // with period 3 or lower. Groups are ordered by account, then cost centre, then cost
            // carrier.
            var groepvergelijking = conversietabel.Where(x => x.Jaar == jaar && x.Periode <= qperiode)
                                    .GroupBy(x => new { x.GrootboekNr, x.Kostenplaatscode, x.Kostendragercode })
                                        .OrderBy(g => g.Key.GrootboekNr).ThenBy(g => g.Key.Kostenplaatscode).ThenBy(g => g.Key.Kostendragercode)
                                        .Select(g => new { GrootboekNr = g.Key.GrootboekNr, Kpc = g.Key.Kostenplaatscode, Kdc = g.Key.Kostendragercode, Saldo = g.Sum(x => x.Saldo) });

            foreach (var saldiregel in groepvergelijking)
            {
                string rekeningnummer = saldiregel.GrootboekNr;
                // Codes without a matching entry give null here, and their description is written
                // as "".
                var rekeningdetails = rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();

                string kostenplaats = saldiregel.Kpc;
                var kostenplaatsdetails = kostenplaatsen.Where(x => x.Code == saldiregel.Kpc).FirstOrDefault();

                string kostendrager = saldiregel.Kdc;
                var kostendragerdetails = kostendragers.Where(x => x.Code == saldiregel.Kdc).FirstOrDefault();

                decimal saldo = saldiregel.Saldo;

                // Each value is paired with a one-letter code and passed, with a format setting
                // from KlantRelatie, to BepaalWaardeViaOpmaakExtra. The cost carrier has no column
                // of its own and reaches the output only through these values.
                List<Opmaakgegeven> opmaakextra = new List<Opmaakgegeven>();
                opmaakextra.Add(new Opmaakgegeven() { Code = "a", Waarde = saldiregel.GrootboekNr });
                opmaakextra.Add(new Opmaakgegeven() { Code = "b", Waarde = rekeningdetails != null ? rekeningdetails.Omschrijving : "" });
                opmaakextra.Add(new Opmaakgegeven() { Code = "c", Waarde = saldiregel.Kpc });
                opmaakextra.Add(new Opmaakgegeven() { Code = "d", Waarde = kostenplaatsdetails != null ? kostenplaatsdetails.Omschrijving : "" });
                opmaakextra.Add(new Opmaakgegeven() { Code = "e", Waarde = saldiregel.Kdc });
                opmaakextra.Add(new Opmaakgegeven() { Code = "f", Waarde = kostendragerdetails != null ? kostendragerdetails.Omschrijving : "" });

                string gbnr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakextra);
                string gbtxt = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakextra);
                string kpcode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakextra);
                string kptxt = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakextra);
                // A positive total goes to debit and a negative one to credit as an absolute
                // value. For example, 150.25 gives "150.25"/"0" and -80 gives "0"/"80".
                string debet = saldo > 0 ? saldo.ToString() : "0";
                string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                // Groups that net to zero produce no row, including accounts whose whole balance
                // was allocated to codes.
                if (saldo != 0)
                {
                    dtb.Rows.Add(new object[] { gbnr, gbtxt, kpcode, kptxt, debet, credit });
                }
            }

            return dtb;
        }

        /// <summary>
        /// Returns a message key, or null when the settings are usable. If both checks fail, the
        /// token message wins because it is assigned last.
        /// </summary>
        public override string Validate()
        {
            string melding = null;
            if (string.IsNullOrEmpty(formulier.Deelnemernummer) && PakketID == "AfasOnline")
            {
                melding = "GeenAfasOnlineDeelnemernummer";
            }
            if (string.IsNullOrEmpty(formulier.Gebruikerstoken))
            {
                melding = "GeenAfasOnlineGebruikerstoken";
            }
            return melding;
        }

        /// <summary>
        /// Rebuilds the administration list and the shared connector. It is reached from the
        /// settings-changed handler only after Validate passes.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();
            try
            {
                // ServicePointManager is process-wide, so this sets TLS 1.2 for all later
                // connections made through it, not just this connector.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // A new connector replaces any earlier one, so a changed participant number takes
                // effect for VoorbereidenInlezen too.
                appconnector = new ConnectorAppGet();
                appconnector.Url = AfasWebservice;

                string xml = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Administraties_2", null, -1, -1);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNodeList lst = doc.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties_2");
                foreach (XmlNode nde in lst)
                {
                    string administratienummer = nde["Administratienummer"].InnerText;
                    string administratienaam = nde["Administratienaam"].InnerText;
                    // A repeated administration number makes Add throw, which ends the loop in the
                    // catch below and keeps the entries read so far.
                    administraties.Add(administratienummer, string.Format("{0} ({1})", administratienaam, administratienummer));
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown, not rethrown, so the caller sees only an empty or
                // shorter administration list.
                Logger.Write(ex);
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

}
