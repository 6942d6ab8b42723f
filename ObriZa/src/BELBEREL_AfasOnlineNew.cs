/*
 * Connects the accounting-package link to an AFAS Online get-connector web service and turns its
 * data into a trial balance per period. The settings form is created lazily and supplies the
 * participant number and user token. When its settings change and pass validation, the
 * administration list is fetched, and that step also creates the connector the later calls reuse.
 * VoorbereidenInlezen must then run before Inlezen, because it fills the chart of accounts and the
 * period balance records that Inlezen totals per account.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Win32;
using ValbeVel;
using TorroNia;
using MelveVik;
using BelvaRix;
using System.Linq;
using System.Globalization;

using ObriZa.Forms;

namespace ObriZa
{
    public class BELBEREL_AfasOnlineNew : PakketKoppelingBase
    {
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    // The form is built once and cached; the Disposed handler clears the field so
                    // the next access builds a fresh one.
                    formulier = new FrmAfasOnlineNew();
                    formulier.PakketID = PakketID;
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// If validation fails, only the translated message is shown and the existing
        /// administration list is kept; otherwise the list is fetched again and
        /// AdministratiesChanged is called.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BBNAFASONL); }
        }

        public override bool? RequieresLogin { get { return null; } }

        public override List<string> Administraties 
        { 
            get 
            { 
                // Returns the display values in the form "name (number)", sorted by name; the
                // numbers used as keys are not returned.
                return administraties.Values.OrderBy(naam => naam).ToList(); 
            }
        }

        public override string FinancieelPakket
        {
            get { return "Afas Online BELBEREL Voorbeeldkantoor"; }
        }

        public override string PakketID
        {
            get { return "AfasOnline"; }
        }

        public virtual string AfasWebservice
        { 
            get
            {
                // Reads the participant number from formulier, so the Formulier property must have
                // been accessed first.
                return string.Format(SettingsDBKoppeling.AfasOnlineNewWebservice, formulier.Deelnemernummer); 
            }
        }

        /// <summary>
        /// Details met de accounts en de rekeningsaldi worden
        /// opgehaald middels een Webservice aanroep.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Uses the connector created in GetAdministraties and fetches the whole chart of
            // accounts with no filter.
            string getData = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Grootboek_belberel", null, -1, -1);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(getData);
            XmlNodeList profitrelaties = doc.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek_belberel");
            rekeningschema = new List<Rekening>();
            foreach (XmlNode profitrelatie in profitrelaties)
            {
                rekeningschema.Add(new Rekening { GrootboekNr = profitrelatie["Nummer"].InnerText, Omschrijving = profitrelatie["Omschrijving"].InnerText });
            }

            // Maps the selected display name back to its administration number; First throws if no
            // value matches Administratie.
            var administratieid = administraties.First(x => x.Value == Administratie).Key;
            // Two filter blocks share the same unit and year range from jaarstart to jaartm, and
            // differ only in the operator type applied to Balance against 0.
            var filter = string.Format("<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Balance\" OperatorType=\"4\">0</Field></Filter><Filter FilterId=\"Filter2\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Balance\" OperatorType=\"5\">0</Field></Filter></Filters>", administratieid, jaarstart, jaartm);
            getData = appconnector.GetData(formulier.Gebruikerstoken, "Profit_Period_balance_belberel", filter, -1, -1);
            doc = new XmlDocument();
            doc.LoadXml(getData);
            profitrelaties = doc.SelectNodes("/AfasGetConnector/Profit_Period_balance_belberel");
            conversietabel = new List<Conversierecord>();
            foreach (XmlNode profitrelatie in profitrelaties)
            {
                // Balances are parsed with the en-US culture, so "1234.50" becomes 1234.50
                // whatever the machine's regional settings are.
                conversietabel.Add(new Conversierecord { Jaar = int.Parse(profitrelatie["Year"].InnerText), Periode = int.Parse(profitrelatie["Period"].InnerText), GrootboekNr = profitrelatie["AccountNr"].InnerText, Saldo = decimal.Parse(profitrelatie["Balance"].InnerText ?? "0", NumberStyles.Any, new CultureInfo("en-US")) });
            }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            var saldibalans = new DataTable();
            saldibalans.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // Bij de laatste periode worden alle periodes van het jaar meegenomen.
            var qperiode = periode;
            // With AantalPeriodes.Key equal to 12, a request for period 12 sums every period up to
            // 99, so postings in periods after 12 are counted too.
            if (KlantRelatie.AantalPeriodes.Key == periode) qperiode = 99;
            
            // Totals are cumulative within the year: if an account has 100, -40 and 10 in periods
            // 1 to 3, then period 3 gives 70. Rows are ordered by account number as a string.
            var saldiregels = from x in conversietabel 
                              where x.Jaar == jaar && x.Periode <= qperiode 
                              group x by new { x.GrootboekNr } into g orderby g.Key.GrootboekNr 
                              select new { 
                                  GrootboekNr = g.Key.GrootboekNr, 
                                  Saldo = g.Sum(x => x.Saldo) 
                              };
            foreach (var saldiregel in saldiregels)
            {
                var grootboeknr = saldiregel.GrootboekNr;
                // An account missing from the chart of accounts still appears, with an empty
                // description.
                var rekening = rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
                var omschrijving = rekening != null ? rekening.Omschrijving : "";
                // A positive total goes to Debet and anything else to Credit as an absolute value,
                // so -250.00 gives Debet "0" and Credit "250.00". Both are stored as strings in
                // the current culture.
                var debet = saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0";
                var credit = saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString();

                // Accounts whose total is exactly zero are left out of the table.
                if (saldiregel.Saldo != 0)
                {
                    saldibalans.Rows.Add(grootboeknr, omschrijving, debet, credit);
                }
            }

            return saldibalans;
        }

        /// <summary>
        /// Returns a message key for Taalmodule, not display text. When both values are missing,
        /// the token key wins because it is checked last.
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
        /// Rebuilds the administration list and the connector. Any exception is logged and shown;
        /// the list then keeps only the entries added before the failure. Setting SecurityProtocol
        /// to TLS 1.2 affects the whole process.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                appconnector = new AfasProcessXmlNew.ConnectorAppGet();
                appconnector.Url = AfasWebservice;
                string getData = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Administraties_belberel", null, -1, -1);
                
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(getData);
                XmlNodeList profitrelaties = doc.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties_belberel");
                foreach (XmlNode profitrelatie in profitrelaties)
                {
                    var administratienummer = profitrelatie["Administratienummer"].InnerText;
                    var administratienaam = profitrelatie["Administratienaam"].InnerText;
                    // Add throws on a duplicate administration number, and the catch below handles
                    // it like any other failure.
                    administraties.Add(administratienummer, string.Format("{0} ({1})", administratienaam, administratienummer));
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private class Rekening
        {
            public string GrootboekNr;
            public string Omschrijving;
        }

        /// <summary>
        /// Holds one balance for a single account in one year and period, as returned by the
        /// period-balance connector.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public decimal Saldo;
        }

        /// <summary>
        /// Maps administration number to its display name; Administraties exposes only the values.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private AfasProcessXmlNew.ConnectorAppGet appconnector = null;
        private List<Rekening> rekeningschema = null;
        private List<Conversierecord> conversietabel = null;

        private FrmAfasOnlineNew formulier = null;
    }
}
