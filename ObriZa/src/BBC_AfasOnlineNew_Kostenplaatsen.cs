/*
 * Reads ledger accounts, cost centres, cost carriers, period balances and project mutations
 * through ConnectorAppGet, and turns them into debit/credit tables per ledger account and cost
 * centre for one period. The form is created lazily by Formulier. A settings change validates it,
 * loads the administrations and creates the connector. VoorbereidenInlezen then fetches everything
 * for a year range into private lists, and Inlezen only aggregates those lists. The order is
 * therefore settings change, then VoorbereidenInlezen, then Inlezen. VoorbereidenInlezen also
 * writes raw project mutations and per-employee project totals to two XML files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using ValbeVel;
using BelvaRix;
using ObriZa.AfasProcessXmlNew;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Noogen.Validation;

namespace ObriZa
{
    public class BBC_AfasOnlineNew_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created by the Formulier getter and reset to null when the form is disposed; most
        /// members read settings from it and throw NullReferenceException if it has not been
        /// created yet.
        /// </summary>
        private ObriZa.Forms.FrmAfasOnlineNew_Kostenplaatsen formulier;
        /// <summary>
        /// Keys are administration numbers, values are the display text "name (number)";
        /// VoorbereidenInlezen maps the selected Administratie display text back to its key.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Project mutation rows of the last requested period, replaced on each VoorbereidenInlezen
        /// call.
        /// </summary>
        public List<Detail> details = null;

        /// <summary>
        /// Stays null until GetAdministraties creates it, and VoorbereidenInlezen uses it without a
        /// check, so a settings change must come first.
        /// </summary>
        private ConnectorAppGet appconnector = null;
        private List<Rekening> rekeningschema = null;
        private List<Kostenplaats> kostenplaatsen = null;
        private List<Kostendrager> kostendragers = null;
        /// <summary>
        /// Signed balance contributions that Inlezen groups and sums; Inlezen needs
        /// VoorbereidenInlezen to have filled this list.
        /// </summary>
        private List<Conversierecord> conversietabel = null;


        public override Form Formulier
        {
            get
            {
                // Handlers are attached once per form instance, so a recreated form gets its own
                // subscriptions.
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmAfasOnlineNew_Kostenplaatsen();
                    formulier.PakketID = this.PakketID;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key, not text; Taalmodule turns it into the message
            // shown.
            string melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // The dictionary must be refilled before AdministratiesChanged runs, so that
                // Administraties already returns the new list.
                GetAdministraties();
                AdministratiesChanged();
            }
        }
        void formulier_Disposed(object sender, EventArgs e)
        {
            // The next read of Formulier then builds a fresh form instead of returning a disposed
            // one.
            formulier = null;
        }
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BBCAFASONL); }
        }
        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            // Sorted by display text, so the order follows the administration name, not its
            // number.
            get { return administraties.Values.OrderBy((naam) => naam).ToList(); }
        }

        public override string FinancieelPakket { get { return "Afas Online BBC"; } }
        public override string PakketID { get { return "AfasOnline"; } }
        public override bool InclusiefKostendragers { get { return true; } }


        public virtual string AfasWebservice
        {
            get
            {
                // The setting is a format string whose {0} receives the participant number from
                // the form.
                return string.Format(SettingsDBKoppeling.AfasOnlineNewWebservice, formulier.Deelnemernummer);
            }
        }

        /// <summary>
        /// Fetches each data set in a fixed order: the ledger accounts must be loaded before the
        /// cost-centre balances, because those read account types from rekeningschema. All lists
        /// are recreated first, so repeated calls do not add to earlier results.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            rekeningschema = new List<Rekening>();
            kostenplaatsen = new List<Kostenplaats>();
            kostendragers = new List<Kostendrager>();
            conversietabel = new List<Conversierecord>();

            // Grootboekrekeningen
            string xml = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Grootboek", null, -1, -1);
            XmlDocument file = new XmlDocument();
            file.LoadXml(xml);
            // Each record needs Nummer, Omschrijving and Type child elements; a missing one makes
            // the indexer return null and InnerText throw.
            XmlNodeList nodelist = file.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek");
            foreach (XmlNode node in nodelist)
            {
                rekeningschema.Add(new Rekening()
                {
                    GrootboekNr = node["Nummer"].InnerText,
                    Omschrijving = node["Omschrijving"].InnerText,
                    Type = node["Type"].InnerText
                });
            }


            // KostenPlaatsen
            string filter = string.Format("<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"Verbijzonderingsas\" OperatorType=\"1\">{0}</Field></Filter></Filters>", formulier.VerbijzonderingKP);
            // The same connector serves cost centres and cost carriers; only the axis number in
            // the filter decides which codes come back.
            xml = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Verbijzonderingscodes", filter, -1, -1);
            file = new XmlDocument();
            file.LoadXml(xml);
            nodelist = file.SelectNodes("/AfasGetConnector/Lanlerix_Verbijzonderingscodes");
            foreach (XmlNode node in nodelist)
            {
                kostenplaatsen.Add(new Kostenplaats()
                {
                    Code = node["Code_verbijzondering"].InnerText,
                    Omschrijving = node["Omschrijving"].InnerText
                });
            }
            
            // Kostendragers
            if (formulier.VerbijzonderingKD != 0)
            {
                filter = string.Format("<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"Verbijzonderingsas\" OperatorType=\"1\">{0}</Field></Filter></Filters>", formulier.VerbijzonderingKD);
                xml = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Verbijzonderingscodes", filter, -1, -1);
                file = new XmlDocument();
                file.LoadXml(xml);
                nodelist = file.SelectNodes("/AfasGetConnector/Lanlerix_Verbijzonderingscodes");
                foreach (XmlNode node in nodelist)
                {
                    kostendragers.Add(new Kostendrager()
                    {
                        Code = node["Code_verbijzondering"].InnerText,
                        Omschrijving = node["Omschrijving"].InnerText
                    });
                }
            }

            // conversietabel
            string unitID = administraties.First(x => x.Value == Administratie).Key;
            // Two filters on the unit and the years jaarstart to jaartm, differing only in the
            // operator applied to Balance against 0.
            filter =  string.Format("<Filters>" +
                                        "<Filter FilterId=\"Filter1\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Balance\" OperatorType=\"4\">0</Field></Filter>" +
                                        "<Filter FilterId=\"Filter2\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Balance\" OperatorType=\"5\">0</Field></Filter>" +
                                    "</Filters>", unitID, jaarstart, jaartm);
            xml = appconnector.GetData(formulier.Gebruikerstoken, "Profit_Period_balance", filter, -1, -1);
            file = new XmlDocument();
            file.LoadXml(xml);
            nodelist = file.SelectNodes("/AfasGetConnector/Profit_Period_balance");
            conversietabel = new List<Conversierecord>();
            foreach (XmlNode node in nodelist)
            {
                // These account-level records have empty codes and no Type, so Inlezen's
                // earlier-year clause never picks them up.
                conversietabel.Add(new Conversierecord()
                {
                    Jaar = int.Parse(node["Year"].InnerText),
                    Periode = int.Parse(node["Period"].InnerText),
                    GrootboekNr = node["AccountNr"].InnerText,
                    Kostenplaatscode = "",
                    Kostendragercode = "",
                    Saldo = decimal.Parse(node["Balance"].InnerText ?? "0", System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"))
                });

            }

            // The connector name is built from the axis numbers, for example KP 1 and KD 2 give
            // "Lanlerix_Kostenplaatsen_12", and KD 0 gives "Lanlerix_Kostenplaatsen_1".
            string connector = "Lanlerix_Kostenplaatsen_" + formulier.VerbijzonderingKP.ToString() + (formulier.VerbijzonderingKD != 0 ? formulier.VerbijzonderingKD.ToString() : "");
            // With cost-carrier axis 0, kdVeld becomes "Code_verbijzonderingsas_0"; if rows lack
            // that element, the carrier code becomes "".
            string kpVeld = "Code_verbijzonderingsas_" + formulier.VerbijzonderingKP.ToString();
            string kdVeld = "Code_verbijzonderingsas_" + formulier.VerbijzonderingKD.ToString();
            // With InclusiefHistorie the lower year bound becomes 0, so earlier years are fetched
            // for Inlezen's earlier-year clause.
            filter =  string.Format("<Filters>" +
                                        "<Filter FilterId=\"Filter1\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Jaar\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Jaar\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Bedrag_saldo\" OperatorType=\"4\">0</Field></Filter>" +
                                        "<Filter FilterId=\"Filter2\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Jaar\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Jaar\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Bedrag_saldo\" OperatorType=\"5\">0</Field></Filter>" +
                                    "</Filters>", unitID, formulier.InclusiefHistorie ? 0 : jaarstart, jaartm);
            xml = appconnector.GetData(formulier.Gebruikerstoken, connector, filter, -1, -1);
            file = new XmlDocument();
            file.LoadXml(xml);
            nodelist = file.SelectNodes("/AfasGetConnector/" + connector);
            foreach (XmlNode node in nodelist)
            {
                // bepaal type rekening
                string rekeningnummer = node["Rekeningnummer"].InnerText;
                string type = "";
                // Type is only needed for earlier-year balances, so it stays "" when history is
                // off.
                if (formulier.InclusiefHistorie)
                {
                    Rekening rekening = rekeningschema.FirstOrDefault(x => x.GrootboekNr == rekeningnummer);
                    if (rekening != null)
                        type = rekening.Type;
                }
                
                XmlNode kpNode = node[kpVeld];
                XmlNode kdNode = node[kdVeld];
                // A row with neither axis element adds nothing, not even a neutralising record.
                if (kpNode == null && kdNode == null)
                    continue;
                
                int jaar = int.Parse(node["Jaar"].InnerText);
                int periode = int.Parse(node["Periode"].InnerText);
                string kpCode = kpNode == null ? "" : kpNode.InnerText;
                string kdCode = kdNode == null ? "" : kdNode.InnerText;
                decimal bedrag = decimal.Parse(node["Bedrag_saldo"].InnerText ?? "0", System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"));

                conversietabel.Add(new Conversierecord()
                {
                    Jaar = jaar,
                    Periode = periode,
                    GrootboekNr = rekeningnummer,
                    Type = type,
                    Kostenplaatscode = kpCode,
                    Kostendragercode = kdCode,
                    Saldo = bedrag
                });
                
                // neutralisatieregel
                conversietabel.Add(new Conversierecord()
                {
                    Jaar = jaar,
                    Periode = periode,
                    GrootboekNr = rekeningnummer,
                    Type = type,
                    Kostenplaatscode = "",
                    Kostendragercode = "",
                    Saldo = bedrag * -1
                });

            }

            // Vervolgmutaties
            filter = string.Format("<Filters><Filter FilterId=\"Filter\"><Field FieldId=\"Boekjaar\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Periode\" OperatorType=\"1\">{1}</Field></Filter></Filters>", jaartm, maandtm);
            xml = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Projecten_en_mutaties", filter, -1, -1);
            file = new XmlDocument();
            file.LoadXml(xml);
            nodelist = file.SelectNodes("/AfasGetConnector/Lanlerix_Projecten_en_mutaties");
            details = new List<Detail>();
            foreach (XmlNode node in nodelist)
            {
                details.Add(new Detail()
                {
                    Jaar = GetValue(node, "Boekjaar") ?? "0",
                    Periode = GetValue(node, "Periode") ?? "0",
                    Projectcode = GetValue(node, "Projectcode") ?? "",
                    Projectnaam = GetValue(node, "Projectnaam") ?? "",
                    Projectleider = GetValue(node, "Projectleider") ?? "",
                    Projectleidernaam = GetValue(node, "Projectleidernaam") ?? "",
                    Type = GetValue(node, "Type") ?? "",
                    Medewerker = GetValue(node, "Medewerker") ?? "",
                    Medewerkernaam = GetValue(node, "Medewerkernaam") ?? "",
                    Gefactureerd = bool.Parse(GetValue(node, "Gefactureerd") ?? "False"),
                    Aantal = decimal.Parse(GetValue(node, "Aantal") ?? "0", System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US")),
                    Bedrag = decimal.Parse(GetValue(node, "Bedrag") ?? "0", System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"))
                });
            }

            System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(List<Detail>));
            // StreamWriter overwrites an existing file of this name in the administration
            // directory.
            using (System.IO.StreamWriter file2 = new System.IO.StreamWriter(System.IO.Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), "MW_Details.xml")))
            {
                writer.Serialize(file2, details);
            }


            // groepering totaal projecten
            List<Project> projecten1 = details.Where(x => !string.IsNullOrEmpty(x.Projectcode) && x.Type == "NC")
                .Select(x => new Project() { Medewerkernaam = x.Medewerkernaam, Projectcode = x.Projectcode, Aantal = x.Aantal, Bedrag = x.Gefactureerd ? x.Bedrag : 0 })
                .ToList();

            // aanvullen met projectleider
            IEnumerable<string> projectleider = projecten1.Select(x => x.Projectcode).Distinct();
            // Rows of type "TT" are credited to the project leader's name, with Aantal left at 0.
            projecten1.AddRange(details.Where(x => !string.IsNullOrEmpty(x.Projectcode) && x.Type == "TT")
                .Select(x => new Project() { Medewerkernaam = x.Projectleidernaam, Projectcode = x.Projectcode, Bedrag = x.Gefactureerd ? x.Bedrag : 0 })
                .ToList());


            // groepering project/medewerker
            List<Project> projecten2 = projecten1.GroupBy(x => new { Medewerknaam = x.Medewerkernaam, Projectcode = x.Projectcode })
                .Select(g => new Project()
                {
                    Medewerkernaam = g.Key.Medewerknaam,
                    Projectcode = g.Key.Projectcode,
                    Aantal = g.Sum(x => x.Aantal),
                    Bedrag = g.Sum(x => x.Bedrag)
                }).ToList();


            // opslaan
            writer = new System.Xml.Serialization.XmlSerializer(typeof(List<Project>));
            using (System.IO.StreamWriter file2 = new System.IO.StreamWriter(System.IO.Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), "MW_Projecten.xml")))
            {
                writer.Serialize(file2, projecten2);
            }

        }

        /// <summary>
        /// Returns null when the element is absent; the indexer gives the first child element with
        /// that name.
        /// </summary>
        private string GetValue(XmlNode node, string name)
        {
            if (node[name] == null)
                return null;
            if (node[name].InnerText == null)
                return null;
                
            return node[name].InnerText;
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                      new DataColumn("Omschrijving", typeof(string)),
                                                      new DataColumn("Kostenplaatscode", typeof(string)),
                                                      new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                      new DataColumn("Debet", typeof(string)),
                                                      new DataColumn("Credit", typeof(string))});

            // For the last period of the year, the cut-off becomes 99: with AantalPeriodes.Key 12
            // and periode 12, records with period numbers above 12 of that year also count.
            int qperiode = periode;
            if (KlantRelatie.AantalPeriodes.Key == periode)
                qperiode = 99;

            // Takes this year's records up to the cut-off, plus, with history on, earlier-year
            // records whose account Type is "1" or "2".
            var saldo = conversietabel
                .Where(x => (formulier.InclusiefHistorie && (x.Type == "1" || x.Type == "2") && x.Jaar < jaar) ||
                            (x.Jaar == jaar && x.Periode <= qperiode))
                .GroupBy(x => new { GrootboekNr = x.GrootboekNr, Kostenplaatscode = x.Kostenplaatscode, Kostendragercode = x.Kostendragercode })
                .OrderBy(g => g.Key.GrootboekNr)
                .ThenBy(g => g.Key.Kostenplaatscode)
                .ThenBy(g => g.Key.Kostendragercode)
                .Select(g => new
                {
                    GrootboekNr = g.Key.GrootboekNr,
                    Kostenplaatscode = g.Key.Kostenplaatscode,
                    Kostendragercode = g.Key.Kostendragercode,
                    Saldo = g.Sum(x => x.Saldo)
                }).ToList();

            foreach (var saldiregel in saldo)
            {
                Rekening rekening = this.rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
                // Balances on accounts missing from rekeningschema are dropped, not shown without
                // a description.
                if (rekening == null)
                    continue;

                string kostenplaatsCode = saldiregel.Kostenplaatscode;
                Kostenplaats kostenplaats = this.kostenplaatsen.Where(x => x.Code == saldiregel.Kostenplaatscode).FirstOrDefault();
                string kostendragerCode= saldiregel.Kostendragercode;
                Kostendrager kostendrager = this.kostendragers.Where(x => x.Code == saldiregel.Kostendragercode).FirstOrDefault();
               
                decimal bedrag = saldiregel.Saldo;

                // Codes a to f are the values the KlantRelatie format templates can use; the cost
                // carrier only reaches the table through e and f.
                List<Opmaakgegeven> gegevens = new List<Opmaakgegeven>();
                gegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = saldiregel.GrootboekNr });
                gegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = rekening != null ? rekening.Omschrijving : "" });
                gegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = saldiregel.Kostenplaatscode });
                gegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = kostenplaats != null ? kostenplaats.Omschrijving : "" });
                gegevens.Add(new Opmaakgegeven() { Code = "e", Waarde = saldiregel.Kostendragercode });
                gegevens.Add(new Opmaakgegeven() { Code = "f", Waarde = kostendrager != null ? kostendrager.Omschrijving : "" });
                string grootboekrekening = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, gegevens);
                string grootboekrekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, gegevens);
                string kpcode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, gegevens);
                string kpomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, gegevens);

                // A balance of -250 gives debit "0" and credit "250"; both are formatted with the
                // current culture.
                string debet = bedrag > 0 ? bedrag.ToString() : "0";
                string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                // Groups that sum to zero, such as a fully neutralised balance, produce no row.
                if (bedrag != 0)
                {
                    tabel.Rows.Add(new object[] { grootboekrekening, grootboekrekeningomschrijving, kpcode, kpomschrijving, debet, credit});
                }
            }
            return tabel;
        }
        public override string Validate()
        {
            // Each check overwrites melding, so when both values are missing the token message is
            // returned. The participant number is only required while PakketID is "AfasOnline".
            string melding = null;
            if (string.IsNullOrEmpty(formulier.Deelnemernummer) && this.PakketID == "AfasOnline")
            {
                melding = "GeenAfasOnlineDeelnemernummer";
            }
            if (string.IsNullOrEmpty(formulier.Gebruikerstoken))
            {
                melding = "GeenAfasOnlineGebruikerstoken";
            }
            return melding;
        }
        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();

            try
            {
                // The setting is process-wide and applies to every connection that uses
                // ServicePointManager.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                appconnector = new ConnectorAppGet();
                appconnector.Url = AfasWebservice;

                string xml = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Administraties", null, -1, -1);
                XmlDocument file = new XmlDocument();
                file.LoadXml(xml);
                XmlNodeList nodelist = file.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties");
                foreach (XmlNode node in nodelist)
                {
                    string code = node["Administratienummer"].InnerText;
                    string naam = node["Administratienaam"].InnerText;
                    // A repeated administration number makes Add throw ArgumentException; the
                    // catch below then leaves only the entries added before it.
                    administraties.Add(code, string.Format("{0} ({1})", naam, code));
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown; a failed fetch leaves an empty or partial list of
                // administrations.
                Logger.Write(ex);
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Public so that XmlSerializer can write it to MW_Details.xml; Jaar and Periode are kept
        /// as the text read from the service.
        /// </summary>
        public class Detail
        {
            public string Jaar { get; set; }
            public string Periode { get; set; }
            public string Projectcode { get; set; }
            public string Projectnaam { get; set; }
            public string Projectleider { get; set; }
            public string Projectleidernaam { get; set; }
            public string Type { get; set; }
            public string Medewerker { get; set; }
            public string Medewerkernaam { get; set; }
            public bool Gefactureerd { get; set; }
            public decimal Aantal { get; set; }
            public decimal Bedrag { get; set; }
        }
        /// <summary>
        /// Written to MW_Projecten.xml; Aantal is 0 for the contributions from project-leader rows.
        /// </summary>
        public class Project
        {
            public string Medewerkernaam { get; set; }
            public string Projectcode { get; set; }
            public decimal Aantal { get; set; }
            public decimal Bedrag { get; set; }
        }

        /// <summary>
        /// Type comes from the ledger Type element and Inlezen compares it against "1" and "2" for
        /// earlier years.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public string Type { get; set; }
        }

        private class Kostenplaats
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }
        private class Kostendrager
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }
        /// <summary>
        /// One signed balance contribution; empty codes mean the amount is not assigned to a cost
        /// centre or cost carrier.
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
