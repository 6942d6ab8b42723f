/*
 * Reads trial-balance figures for one administration from an AFAS Online web service and turns
 * them into debit and credit rows per account. When the settings form reports a change, the
 * settings are validated, a connector is created for the participant-specific service address, and
 * the list of administrations is fetched. VoorbereidenInlezen then uses that same connector to
 * load the ledger chart and the period balances for a range of years into two lists. Inlezen
 * aggregates those lists for each requested period without further service calls. The connector is
 * created only in GetAdministraties, so a settings change has to happen before VoorbereidenInlezen
 * runs.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using static ObriZa.SettingsDBKoppeling;
using ValbeVel;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace ObriZa
{
    public class Alvevio_AfasOnlineNew : PakketKoppelingBase
    {
        private Forms.FrmAfasOnlineNew formulier;
        /// <summary>
        /// Creates the settings form on first access and hooks its events once; the Disposed
        /// handler clears the field, so the next access builds a fresh form with fresh handlers.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmAfasOnlineNew();
                    formulier.PakketID = this.PakketID;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }
        /// <summary>
        /// Stops at the first validation error and shows its translated message; otherwise it
        /// rebuilds the administration list and the connector, then notifies the base class through
        /// AdministratiesChanged.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string errkey = Validate();
            if (!string.IsNullOrEmpty(errkey))
            {
                MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(this.PakketID, errkey), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            GetAdministraties();

            AdministratiesChanged();
        }
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        /// <summary>
        /// One account from the ledger chart, used only to look up descriptions in Inlezen.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr;
            public string Omschrijving;
        }
        /// <summary>
        /// One row as returned by the period balance connector: the amount of an account in one
        /// period of one year.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public decimal Saldo;
        }
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.AVENAFASO);
            }
        }

        public override Boolean? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the display texts, not the keys, sorted alphabetically; each has the form "name
        /// (number)".
        /// </summary>
        public override List<string> Administraties
        {
            get 
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Afas Online Alvevio"; }
        }


        public override string PakketID
        {
            get { return "Alvevio_AfasOnline"; }
        }

        /// <summary>
        /// Inserts the participant number from the form into the configured address pattern, so the
        /// form must exist before this is read.
        /// </summary>
        public virtual string AfasWebservice
        {
            get { return string.Format(SettingsDBKoppeling.AfasOnlineNewWebservice, formulier.Deelnemernummer); }
        }


        /// <summary>
        /// Maps administration number to its display text; it is replaced by a new dictionary on
        /// each GetAdministraties call.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Created and given its URL in GetAdministraties and reused by VoorbereidenInlezen; it is
        /// null until then.
        /// </summary>
        private ObriZa.AfasProcessXmlNew.ConnectorAppGet appconnector = null;
        /// <summary>
        /// These two lists are filled by VoorbereidenInlezen and read by Inlezen, which depends on
        /// both being loaded.
        /// </summary>
        private List<Rekening> rekeningschema = null;
        private List<Conversierecord> conversietabel = null;

        /// <summary>
        /// Makes two connector calls: first the full ledger chart, then the balances filtered on
        /// the selected administration and on the years jaarstart to jaartm. The month arguments
        /// are not part of the filter.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            string resultxml = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Grootboek_2", null, -1, -1);
            // -------------------------------------------------------------------------------------------------------
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver set, external references in the returned XML are not resolved.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(resultxml);
            XmlNodeList rekeningnodes = xmldoc.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek_2");
            rekeningschema = new List<Rekening>();
            foreach (XmlNode item in rekeningnodes)
            {
                // Each record needs Nummer and Omschrijving child elements; when one is missing,
                // the indexer returns null and reading InnerText throws.
                rekeningschema.Add(new Rekening { 
                                      GrootboekNr   = item["Nummer"].InnerText,
                                      Omschrijving  = item["Omschrijving"].InnerText,
                                  });
            }

            // -------------------------------------------------------------------------------------------------------

            string administratiecode = "";
            // Takes the number between the last '(' and the last ')' of the selected display text;
            // for example, "Holding (12)" gives "12". Without such a pair, the code stays empty.
            if (!string.IsNullOrEmpty(Administratie))
            {
                int linksh = Administratie.LastIndexOf('(');
                int rechtssh = Administratie.LastIndexOf(')');
                if (linksh != 0 && rechtssh > linksh)
                    administratiecode = Administratie.Substring(linksh + 1, rechtssh - linksh - 1);
            }
            // Two filters that match the same administration and years and differ only in the
            // operator code on the Balance field.
            string saldoseltext = string.Format(
                        "<Filters>" +
                        "<Filter FilterId=\"Filter1\">" +
                        "<Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field>"+
                        "<Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field>" +
                        "<Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field>" +
                        "<Field FieldId=\"Balance\" OperatorType=\"4\">0</Field>" +
                        "</Filter>" +
                        "<Filter FilterId=\"Filter2\">" +
                        "<Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field>"+
                        "<Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field>" +
                        "<Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field>" +
                        "<Field FieldId=\"Balance\" OperatorType=\"5\">0</Field>" +
                        "</Filter>" +
                        "</Filters>", administratiecode, jaarstart,jaartm);
            


            resultxml = appconnector.GetData(formulier.Gebruikerstoken, "Profit_Period_balance_2", saldoseltext, -1, -1);

            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(resultxml);

            rekeningnodes = xmldoc.SelectNodes("/AfasGetConnector/Profit_Period_balance_2");
            conversietabel = new List<Conversierecord>();
            foreach (XmlNode item in rekeningnodes)
            {
                // Balance is parsed with en-US rules and NumberStyles.Any, so "1234.56" reads the
                // same on any machine culture. Year and Period must be plain integers, or
                // int.Parse throws.
                conversietabel.Add(new Conversierecord {    
                                      Jaar      = int.Parse(item["Year"].InnerText),
                                      Periode   = int.Parse(item["Period"].InnerText),
                                      GrootboekNr = item["AccountNr"].InnerText,
                                      Saldo     = decimal.Parse(item["Balance"].InnerText ?? "0", System.Globalization.NumberStyles.Any, 
                                                                    new System.Globalization.CultureInfo("en-US"))
                                  });
            }

        }

        /// <summary>
        /// Builds the balance for one period cumulatively within the year: all amounts of year jaar
        /// up to the period are summed per account, with no carry-over from earlier years.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] { 
            new DataColumn("GrootboekNr",typeof(string)),
            new DataColumn("Omschrijving",typeof(string)),
            new DataColumn("Debet",typeof(string)),
            new DataColumn("Credit",typeof(string)),
            });
            int qperiode = periode;
            // When the requested period is the last period of the client's year, the limit becomes
            // 99, so periods numbered beyond it are included too; for example, with 12 periods,
            // asking for 12 also sums a period 13.
            if (KlantRelatie.AantalPeriodes.Key == periode) qperiode = 99;


            var saldilijst = conversietabel.Where(x => (x.Jaar == jaar  && x.Periode <= qperiode))
                                           .GroupBy(x => new { x.GrootboekNr })
                                           .OrderBy(g=>g.Key.GrootboekNr)
                                           .Select(g => new { GrootboekNr = g.Key.GrootboekNr, Saldo = g.Sum(x=>x.Saldo) });

            foreach (var saldiregel in saldilijst)
            {
                string grootboeknummer = saldiregel.GrootboekNr;
                // Linear search in the chart; an account without a chart entry gets an empty
                // description.
                var rekening = rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
                string grootboekomschrijving = (rekening!=null)? rekening.Omschrijving:"";


                // A positive sum goes to Debet and anything else to Credit as its absolute value;
                // for example, -250.00 gives Debet "0" and Credit "250.00".
                string Debet = saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0";
                string Credit = saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString();

                // Accounts whose amounts cancel out to exactly zero are left out of the table.
                if (saldiregel.Saldo != 0)
                {
                    tabel.Rows.Add(grootboeknummer, grootboekomschrijving, Debet, Credit);
                }

            }

            return tabel;
        }

        /// <summary>
        /// Returns an error key for the language module, or null when valid. The token check runs
        /// last, so a missing token replaces any earlier key.
        /// </summary>
        public override string Validate()
        {
            string errkey = null;
            if (string.IsNullOrEmpty(formulier.Deelnemernummer) && PakketID == "AfasOnline")
            {
                errkey = "GeenAfasOnlineDeelnemernummer";
            }

            if (string.IsNullOrEmpty(formulier.Gebruikerstoken))
            {
                errkey = "GeenAfasOnlineGebruikerstoken";
            }

            return errkey;
        }

        private void GetAdministraties()
        {
            // Starts from a new empty dictionary, so a failed call leaves only the entries read
            // before the failure.
            administraties = new Dictionary<string, string>();

            try
            {
                // Sets TLS 1.2 for the whole process before the connector's first request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                appconnector = new ObriZa.AfasProcessXmlNew.ConnectorAppGet();
                appconnector.Url = AfasWebservice;

                string resultxml = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Administraties_2", null, -1, -1);
            
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(resultxml);
                XmlNodeList xnl = xmldoc.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties_2");

                foreach (XmlNode xn in xnl)
                {
                    string administratienummer   = xn["Administratienummer"].InnerText;
                    string administratienaam  = xn["Administratienaam"].InnerText;

                    // Add throws on a duplicate administration number; that exception is handled
                    // below like any connector or XML error.
                    administraties.Add(administratienummer, string.Format("{0} ({1})", administratienaam, administratienummer));
                }

            }
            catch (Exception e)
            {
                // Errors are logged and shown but not rethrown, so AdministratiesChanged still
                // runs with whatever list was built.
                Logger.Write(e);
                MessageBox.Show(e.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ;
            }
        }
    }
}
