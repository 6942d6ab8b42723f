/*
 * Connects to an AFAS Online environment: it lists the administrations, loads ledger accounts and
 * period balances into memory, and turns five connectors into budget detail and summary XML files.
 * The settings form supplies the participant number and user token. When the form's settings
 * change and pass Validate, GetAdministraties builds the web service client and the administration
 * list. VoorbereidenInlezen must run after that, because it reuses that client and maps the chosen
 * Administratie display name back to its number; it fills rekeningschema and conversietabel.
 * Inlezen reads only those two lists and turns cumulative balances per account into debit and
 * credit rows for one period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Net;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Globalization;
using ObriZa.Forms;
using ValbeVel;

namespace ObriZa
{
    /// <summary>
    /// Holds the connector client, the administration list and the two lists filled by
    /// VoorbereidenInlezen between calls, so one instance carries state from settings change
    /// through preparation to reading.
    /// </summary>
    public class VGR_AfasOnlineNew : PakketKoppelingBase
    {
        /// <summary>
        /// One aggregated budget line: the total of all details that share a Soort, Jaar and
        /// Periode, serialized as a list to the "MW_Begroting" file.
        /// </summary>
        public class MW_Begroting
        {
            /// <summary>
            /// Built as Soort + "_" + Jaar + "_" + Periode, for example "Pakbon_2024_3".
            /// </summary>
            public string Code { get; set; }
            public decimal Bedrag { get; set; }

        }

        /// <summary>
        /// One source record from a budget connector, kept after its date and amount parse and the
        /// amount is non-zero; the full list goes to the "MW_Begroting_Details" file.
        /// </summary>
        public class MW_Begroting_Detail
        {
            public string Soort { get; set; }
            /// <summary>
            /// For dated sources this is the four-digit year of the shifted date; for Verplichting
            /// it is the raw "Jaar" node text, or empty when the node is absent.
            /// </summary>
            public string Jaar { get; set; }
            /// <summary>
            /// Month number without padding ("3", not "03") for dated sources; raw "Periodenummer"
            /// text for Verplichting.
            /// </summary>
            public string Periode { get; set; }
            public string Nummer { get; set; }
            public decimal Bedrag { get; set; }
        }

        /// <summary>
        /// Key is the administration number and value is the display text "name (number)"; only the
        /// values are exposed through Administraties, so lookups go back from value to key.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Created in GetAdministraties and reused by VoorbereidenInlezen; it stays null until a
        /// settings change has passed validation.
        /// </summary>
        private ObriZa.AfasProcessXmlNew.ConnectorAppGet appconnector = null;

        #region Rekening roul klasse
        /// <summary>
        /// Ledger account from DDI_Profit_Grootboek, used only to look up a description by account
        /// number in Inlezen.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr;
            public string Omschrijving;
        }
        #endregion

        #region Conversie roul klasse
        /// <summary>
        /// Conversier; opslag voor roul
        /// </summary>
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            /// <summary>
            /// Balance of one account in one period; Inlezen sums these cumulatively up to the
            /// requested period.
            /// </summary>
            public decimal Saldo;
        }
        #endregion

        /// <summary>
        /// Null until VoorbereidenInlezen runs, so Inlezen depends on that call coming first.
        /// </summary>
        private List<Rekening> rekeningschema = null;
        /// <summary>
        /// Filled from Profit_Period_balance for the years jaarstart through jaartm; Inlezen
        /// filters it by year and period.
        /// </summary>
        private List<Conversierecord> conversietabel = null;

        private FrmAfasOnlineNew formulier;
        /// <summary>
        /// Creates the form on first access and wires its events. Because Disposed clears the
        /// field, the next access after the form closes builds a fresh one.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAfasOnlineNew();
                    formulier.PakketID = PakketID;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    // Settings changes trigger validation and, on success, a reload of the
                    // administration list from the service.
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Shows a translated error when Validate returns a message key. Otherwise it rebuilds the
        /// client and list, then notifies the base class through AdministratiesChanged.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string validatieResultaat = Validate();
            if (!string.IsNullOrEmpty(validatieResultaat))
            {
                System.Windows.Forms.MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validatieResultaat), string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                // Must precede AdministratiesChanged so listeners see the newly fetched list.
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Available only when the licence list contains the VGRAFASONL type.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.VGRAFASONL);
            }
        }

        /// <summary>
        /// Of gebruiker in moet loggen voordat er geïnteracteerd wordt met de bron
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Sorted by display text, which starts with the administration name, so the order
                // is by name and then by number.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Afas Online VGR";
            }
        }

        public override string PakketID
        {
            get
            {
                return "AfasOnline_VGR";
            }
        }

        /// <summary>
        /// Fills the participant number from the form into the endpoint template; this needs the
        /// form to exist, which Formulier ensures.
        /// </summary>
        public virtual string AfasWebservice
        {
            get
            {
                return string.Format(SettingsDBKoppeling.AfasOnlineNewWebservice, formulier.Deelnemernummer);
            }
        }

        /// <summary>
        /// The period arguments only feed the year filter; jaarstart and jaartm bound the balances
        /// fetched, while the month arguments are not used here. Ledger and balance failures
        /// propagate to the caller, but failures in the budget part are caught below.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Uses the client created by GetAdministraties; with no prior successful settings
            // change, appconnector is null here.
            string data = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Grootboek", null, -1, -1);

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(data);
            XmlNodeList knooppunten = xmldoc.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek");

            rekeningschema = new List<Rekening>();
            foreach (XmlNode knooppunt in knooppunten)
            {
                // Indexing a missing "Nummer" or "Omschrijving" child yields null and throws on
                // InnerText, aborting the whole preparation.
                rekeningschema.Add(new Rekening()
                {
                    GrootboekNr = knooppunt["Nummer"].InnerText,
                    Omschrijving = knooppunt["Omschrijving"].InnerText,
                });
            }

            // Maps the selected display text back to the administration number. First throws when
            // no value matches, for example when the list is empty because loading failed.
            string administratie = administraties.First(x => x.Value == Administratie).Key;

            // Two filters with the same administration and year bounds that differ only in the
            // operator applied to Balance against zero; {0} is the administration, {1} jaarstart
            // and {2} jaartm.
            var filters = string.Format("<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field>" +
                                                                              "<Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field>" +
                                                                              "<Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field>" +
                                                                              "<Field FieldId=\"Balance\" OperatorType=\"4\">0</Field></Filter>" +
                                                                              "<Filter FilterId=\"Filter2\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field>" +
                                                                              "<Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field>" +
                                                                              "<Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field>" +
                                                                              "<Field FieldId=\"Balance\" OperatorType=\"5\">0</Field></Filter></Filters>", administratie, jaarstart, jaartm);
            data = appconnector.GetData(formulier.Gebruikerstoken, "Profit_Period_balance", filters, -1, -1);

            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(data);
            knooppunten = xmldoc.SelectNodes("/AfasGetConnector/Profit_Period_balance");
            conversietabel = new List<Conversierecord>();
            foreach (XmlNode knooppunt in knooppunten)
            {
                conversietabel.Add(new Conversierecord()
                {
                    Jaar = int.Parse(knooppunt["Year"].InnerText),
                    Periode = int.Parse(knooppunt["Period"].InnerText),
                    GrootboekNr = knooppunt["AccountNr"].InnerText,
                    Saldo = decimal.Parse((knooppunt["Balance"].InnerText??"0"), NumberStyles.Any, new CultureInfo("en-US")),
                });
            }

            // Everything from here on only produces the two budget files. An error logs, shows a
            // message and returns without writing either file, while rekeningschema and
            // conversietabel remain filled for Inlezen.
            try
            {
                // Collects details from all five connectors before anything is written, so the
                // files reflect one complete pass.
                List<MW_Begroting_Detail> alledetails = new List<MW_Begroting_Detail>();

                filters = string.Format("<Filters><Filter FilterId=\"Filter\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field></Filter></Filters>", administratie);
                data = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Factuurtermijnen", filters, -1, -1);
                xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(data);
                knooppunten = xmldoc.SelectNodes("/AfasGetConnector/Lanlerix_Factuurtermijnen");
                foreach (XmlNode knooppunt in knooppunten)
                {
                    // Dan wel niet exact verplicht, maar zonder datum zijn we niet geïnteresseerd
                    DateTime datum = DateTime.Now;
                    string strdatum = GetNodeValue(knooppunt, "Vervaldatum");
                    // Records without a valid yyyy-MM-dd due date are skipped, because Jaar and
                    // Periode come from that date.
                    if (!DateTime.TryParseExact(strdatum, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out datum))
                    {
                        continue;
                    }

                    // Dan wel niet exact verplicht, maar zonder bedrag zijn we niet geïnteresseerd
                    decimal bedrag = 0;
                    string strbedrag = GetNodeValue(knooppunt, "Termijnbedrag");
                    if (!decimal.TryParse(strbedrag, NumberStyles.Any, new CultureInfo("en-US"), out bedrag))
                    {
                        continue;
                    }
                    // Zero amounts are dropped, so they never appear in the details or create
                    // empty summary groups.
                    if (bedrag == 0)
                    {
                        continue;
                    }
                    alledetails.Add(new MW_Begroting_Detail() { Soort = "Termijnfactuur", Nummer = GetNodeValue(knooppunt, "Project"), Jaar = datum.Year.ToString(), Periode = datum.Month.ToString(), Bedrag = bedrag });
                }

                filters = string.Format("<Filters><Filter FilterId=\"Filter\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field></Filter></Filters>", administratie);
                data = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Verkooporders", filters, -1, -1);
                xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(data);
                knooppunten = xmldoc.SelectNodes("/AfasGetConnector/Lanlerix_Verkooporders");
                foreach (XmlNode knooppunt in knooppunten)
                {
                    // Dan wel niet exact verplicht, maar zonder datum zijn we niet geïnteresseerd
                    DateTime datum = DateTime.Now;
                    string strdatum = GetNodeValue(knooppunt, "Datum");
                    if (!DateTime.TryParseExact(strdatum, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out datum))
                    {
                        continue;
                    }
                    // Sales orders are counted 45 days after their order date; in a non-leap year
                    // an order on day 20 of month 1 lands on day 6 of month 3, giving Periode "3".
                    datum = datum.AddDays(45);

                    // Dan wel niet exact verplicht, maar zonder bedrag zijn we niet geïnteresseerd
                    decimal bedrag = 0;
                    string strbedrag = GetNodeValue(knooppunt, "Totaalbedrag_exclusief");
                    if (!decimal.TryParse(strbedrag, NumberStyles.Any, new CultureInfo("en-US"), out bedrag))
                    {
                        continue;
                    }
                    if (bedrag == 0)
                    {
                        continue;
                    }
                    alledetails.Add(new MW_Begroting_Detail() { Soort = "Verkooporder", Nummer = GetNodeValue(knooppunt, "Nummer"), Jaar = datum.Year.ToString(), Periode = datum.Month.ToString(), Bedrag = bedrag });
                }

                filters = string.Format("<Filters><Filter FilterId=\"Filter\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field></Filter></Filters>", administratie);
                data = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Pakbonnen", filters, -1, -1);
                xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(data);
                knooppunten = xmldoc.SelectNodes("/AfasGetConnector/Lanlerix_Pakbonnen");
                foreach (XmlNode knooppunt in knooppunten)
                {
                    // Dan wel niet exact verplicht, maar zonder datum zijn we niet geïnteresseerd
                    DateTime datum = DateTime.Now;
                    string strdatum = GetNodeValue(knooppunt, "Datum");
                    if (!DateTime.TryParseExact(strdatum, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out datum))
                    {
                        continue;
                    }
                    // Packing slips are shifted 30 days, so a slip on day 15 of a 31-day month
                    // moves to day 14 of the next month.
                    datum = datum.AddDays(30);

                    // Dan wel niet exact verplicht, maar zonder bedrag zijn we niet geïnteresseerd
                    decimal bedrag = 0;
                    string strbedrag = GetNodeValue(knooppunt, "Totaalbedrag_exclusief");
                    if (!decimal.TryParse(strbedrag, NumberStyles.Any, new CultureInfo("en-US"), out bedrag))
                    {
                        continue;
                    }
                    if (bedrag == 0)
                    {
                        continue;
                    }
                    alledetails.Add(new MW_Begroting_Detail() { Soort = "Pakbon", Nummer = GetNodeValue(knooppunt, "Nummer_pakbon"), Jaar = datum.Year.ToString(), Periode = datum.Month.ToString(), Bedrag = bedrag });
                }

                filters = string.Format("<Filters><Filter FilterId=\"Filter\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field></Filter></Filters>", administratie);
                data = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Inkooporders", filters, -1, -1);
                xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(data);
                knooppunten = xmldoc.SelectNodes("/AfasGetConnector/Lanlerix_Inkooporders");
                foreach (XmlNode knooppunt in knooppunten)
                {
                    // Dan wel niet exact verplicht, maar zonder datum zijn we niet geïnteresseerd
                    DateTime datum = DateTime.Now;
                    string strdatum = GetNodeValue(knooppunt, "Gewenste_leverdatum");
                    if (!DateTime.TryParseExact(strdatum, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out datum))
                    {
                        continue;
                    }
                    // Purchase orders use the desired delivery date plus 30 days.
                    datum = datum.AddDays(30);

                    // Dan wel niet exact verplicht, maar zonder bedrag zijn we niet geïnteresseerd
                    decimal bedrag = 0;
                    string strbedrag = GetNodeValue(knooppunt, "Totaalbedrag_exclusief");
                    if (!decimal.TryParse(strbedrag, NumberStyles.Any, new CultureInfo("en-US"), out bedrag))
                    {
                        continue;
                    }
                    if (bedrag == 0)
                    {
                        continue;
                    }
                    alledetails.Add(new MW_Begroting_Detail() { Soort = "Inkooporder", Nummer = GetNodeValue(knooppunt, "Nummer"), Jaar = datum.Year.ToString(), Periode = datum.Month.ToString(), Bedrag = bedrag });
                }

                filters = string.Format("<Filters><Filter FilterId=\"Filter\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field></Filter></Filters>", administratie);
                data = appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Verplichtingen", filters, -1, -1);
                xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(data);
                knooppunten = xmldoc.SelectNodes("/AfasGetConnector/Lanlerix_Verplichtingen");
                // Commitments carry no date check; only the amount must parse and be non-zero.
                foreach (XmlNode knooppunt in knooppunten)
                {
                    // Dan wel niet exact verplicht, maar zonder bedrag zijn we niet geïnteresseerd
                    decimal bedrag = 0;
                    string strbedrag = GetNodeValue(knooppunt, "Saldo_verplichting");
                    if (!decimal.TryParse(strbedrag, NumberStyles.Any, new CultureInfo("en-US"), out bedrag))
                    {
                        continue;
                    }
                    if (bedrag == 0)
                    {
                        continue;
                    }
                    // Jaar and Periode are copied as text from the node, so missing nodes give
                    // empty strings and a summary code such as "Verplichting__".
                    alledetails.Add(new MW_Begroting_Detail() { Soort = "Verplichting", Nummer = GetNodeValue(knooppunt, "Nummer_verplichting"), Jaar = GetNodeValue(knooppunt, "Jaar"), Periode = GetNodeValue(knooppunt, "Periodenummer"), Bedrag = bedrag }); ;
                }

                XmlSerializer serializer = new XmlSerializer(typeof(List<MW_Begroting_Detail>));
                // Each run overwrites the details file for the current KlantRelatie.
                using (StreamWriter sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Begroting_Details", KlantRelatie)))
                {
                    serializer.Serialize(sw, alledetails);
                }

                // Groups on the string values of Soort, Jaar and Periode; two Pakbon details of
                // 100 and 50 in Jaar "2024", Periode "3" become one entry with total 150.
                var allebegrotingen = (from x in alledetails
                                       group x by new { x.Soort, x.Jaar, x.Periode } into g
                                      select new
                                      {
                                          code = g.Key.Soort + "_" + g.Key.Jaar + "_" + g.Key.Periode,
                                          bedrag = g.Sum(y => y.Bedrag),
                                      });

                List<MW_Begroting> lijst = new List<MW_Begroting>();
                foreach (var item in allebegrotingen)
                {
                    lijst.Add(new MW_Begroting()
                    {
                        Code = item.code,
                        Bedrag = item.bedrag,
                    });
                }

                serializer = new XmlSerializer(typeof(List<MW_Begroting>));
                // Written after the details file; if this write fails, the details file from this
                // run is already on disk.
                using (StreamWriter sw = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Begroting", KlantRelatie)))
                {
                    serializer.Serialize(sw, lijst);
                }
            }
            catch (Exception ex)
            {
                // Only reached for the budget part; the message does not include the exception
                // text, which goes to the log.
                Logger.Write(ex);
                System.Windows.Forms.MessageBox.Show("Er is iets fout gegaan tijdens het inlezen van verplichtingen", string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns an empty string for a missing child, so the parse steps above reject the record
        /// instead of throwing.
        /// </summary>
        private string GetNodeValue(XmlNode node, string name)
        {
            return node[name] == null ? "" : node[name].InnerText;
        }

        /// <summary>
        /// Inlezen
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            System.Data.DataTable data = new System.Data.DataTable();
            data.Columns.AddRange(new System.Data.DataColumn[] {
                new System.Data.DataColumn("GrootboekNr", typeof(string)),
                new System.Data.DataColumn("Omschrijving", typeof(string)),
                new System.Data.DataColumn("Debet", typeof(string)),
                new System.Data.DataColumn("Credit", typeof(string)),
                });

            // Saldo van de hele periode verkrijgen
            int qperiode = periode;
            // When periode equals the configured period count, all periods up to 99 are summed, so
            // any closing periods beyond the regular count are included in the year-end balance.
            if (KlantRelatie.AantalPeriodes.Key == periode) qperiode = 99; // Periode 99 voor eindsaldo ongeacht het aantal perioden
            // The sum is cumulative: balances of 100 in period 1 and -30 in period 2 give 70 when
            // periode is 2.
            var saldi = from x in conversietabel
                        where x.Jaar == jaar && x.Periode <= qperiode
                        group x by new { x.GrootboekNr } into g
                        orderby g.Key.GrootboekNr
                        select new
                        {
                            grootboeknr = g.Key.GrootboekNr,
                            saldo = g.Sum(x => x.Saldo),
                        };

            foreach (var saldiregel in saldi)
            {
                string grootboeknr = saldiregel.grootboeknr;
                // Accounts without an entry in rekeningschema still appear, with an empty
                // description.
                Rekening bestaandegrootboekrekening = rekeningschema.Where(x => x.GrootboekNr == saldiregel.grootboeknr).FirstOrDefault();
                string grootboekomschrijving = bestaandegrootboekrekening != null ? bestaandegrootboekrekening.Omschrijving : "";
                // Positive saldo goes to Debet, anything else to Credit as an absolute value; -50
                // gives Debet "0" and Credit "50". Values are formatted with the current culture.
                string debetbedrag = (saldiregel.saldo > 0) ? saldiregel.saldo.ToString() : "0";
                string creditbedrag = (saldiregel.saldo > 0) ? "0" : Math.Abs(saldiregel.saldo).ToString();

                // Accounts whose periods cancel out to zero are left out of the table.
                if (saldiregel.saldo != 0)
                {
                    data.Rows.Add(grootboeknr, grootboekomschrijving, debetbedrag, creditbedrag);
                }
            }

            return data;
        }

        /// <summary>
        /// Returns a message key for Taalmodule, or null when the settings are usable. When both
        /// checks fail, the later assignment decides which key is returned.
        /// </summary>
        public override string Validate()
        {
            string validatieResultaat = null;
            if (string.IsNullOrEmpty(formulier.Deelnemernummer) && PakketID == "AfasOnline")
            {
                validatieResultaat = "GeenAfasOnlineDeelnemernummer";
            }
            if (string.IsNullOrEmpty(formulier.Gebruikerstoken))
            {
                validatieResultaat = "GeenAfasOnlineGebruikerstoken";
            }
            return validatieResultaat;
        }

        /// <summary>
        /// The list is emptied first. If the call fails, the error is logged and shown and the dropdown
        /// ends up empty instead of keeping stale entries.
        /// </summary>
        private void GetAdministraties()
        {
            // Replaces the dictionary before the call, so a failure before any row is added leaves
            // an empty list. Rows added before a failing row stay.
            administraties = new Dictionary<string, string>();
            try
            {
                // Sets the protocol for the whole process, affecting every later connection made
                // through ServicePointManager.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // A new client replaces any earlier one, so a changed participant number takes
                // effect for later VoorbereidenInlezen calls.
                appconnector = new ObriZa.AfasProcessXmlNew.ConnectorAppGet();
                appconnector.Url = AfasWebservice;
                string data = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Administraties", null, -1, -1);
  
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(data);
                XmlNodeList knooppunten = xmldoc.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties");

                foreach (XmlNode knooppunt in knooppunten)
                {
                    // A missing child node throws here, and the remaining administrations are not
                    // loaded.
                    string administratienummer = knooppunt["Administratienummer"].InnerText;
                    string administratienaam = knooppunt["Administratienaam"].InnerText;
                    // A duplicate administration number makes Add throw, which is handled by the
                    // catch below.
                    administraties.Add(administratienummer, string.Format("{0} ({1})", administratienaam, administratienummer));
                }
            }
            catch (Exception ex)
            {
                // Unlike the budget errors, the exception message itself is shown to the user.
                Logger.Write(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
