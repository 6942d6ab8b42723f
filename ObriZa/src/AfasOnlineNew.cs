/*
 * Imports general ledger balances from Afas Profit through its GetConnector web service into a
 * four-column DataTable of account, description, debit and credit. A settings change on the lazily
 * created form first runs Validate, then GetAdministraties, which builds the connector from
 * AfasWebservice and fills the administration list. VoorbereidenInlezen needs that connector and a
 * selected administration: it loads the account chart and every period balance for the year range
 * into memory. Inlezen then only sums those cached balances per account up to the requested
 * period, so it must come after VoorbereidenInlezen. The form's participant number and user token
 * feed the URL and every call.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.AfasProcessXmlNew;
using static ObriZa.SettingsDBKoppeling;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace ObriZa
{
	/// <summary>
	/// Klasse voor import Afas online boekhouding
	/// </summary>
	public class AfasOnlineNew : PakketKoppelingBase
	{
        /// <summary>
        /// Interne lijst met administraties
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Webservice connector en lijst met grootboekrekeningen
        /// </summary>
        private AfasProcessXmlNew.ConnectorAppGet appconnector = null;
        /// <summary>
        /// Filled by VoorbereidenInlezen and null until then; Inlezen reads it and conversietabel
        /// without reloading them.
        /// </summary>
        private List<Rekening> rekeningschema = null;

        /// <summary>
        /// Lijst met saldi per periode per grootboekrekening
        /// </summary>
        private List<Conversierecord> conversietabel = null;

        /// <summary>
        /// Created on first use of Formulier and reset to null when disposed; Validate,
        /// AfasWebservice and the data calls read their settings from it, so the form must exist
        /// when they run.
        /// </summary>
        ObriZa.Forms.FrmAfasOnlineNew formulier;

        public override Form Formulier
        {
            get
            {
                // The form is created once and kept; the two handlers tie its settings and its
                // lifetime back to this object.
                if (formulier == null)
                {
                    formulier = new Forms.FrmAfasOnlineNew();
                    formulier.PakketID = PakketID;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Validate returns a message key, which the language module turns into the text shown;
        /// administrations are only reloaded, and listeners only told, when that key is empty.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string validate = Validate();
            if (!String.IsNullOrEmpty(validate))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validate), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        /// <summary>
        /// Dropping the reference makes the next Formulier call build a fresh form.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }


        public override bool Beschikbaar
		{
			get
			{
				return Licentie.Any(t => t == LicentieType.DBAFASONL || t == LicentieType.DBALLES);
			}
		}

		public override bool? RequieresLogin
		{
			get { return null; }
		}

		/// <summary>
		/// Administraties
		/// </summary>
		public override List<string> Administraties
		{
			// The values are display texts of the form "name (number)", sorted as text;
			// VoorbereidenInlezen maps the chosen text back to its number.
			get { return administraties.Values.OrderBy(naam => naam).ToList(); }
		}

		#region Properties

		public override string FinancieelPakket
		{
			get
			{
				return "Afas Online";
            }
		}
		public override string PakketID
		{
			get { return "AfasOnline"; }
		}
        /// <summary>
        /// The setting is a format string whose {0} is replaced by the participant number; the
        /// offline subclass overrides this to use a fixed address instead.
        /// </summary>
        public virtual string AfasWebservice
        {
            get 
            {
                return String.Format(SettingsDBKoppeling.AfasOnlineNewWebservice, 
                    formulier.Deelnemernummer);
            }
        }
		#endregion

		#region Procedures

        /// <summary>
        /// Ophalen rekeningschema en periodesaldi
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Fetches the full account chart without a filter; only Nummer and Omschrijving of
            // each row are kept.
            string result = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Grootboek", null, -1, -1);

            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(result);

            XmlNodeList nodes = xDoc.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek");

            rekeningschema = new List<Rekening>();
            foreach (XmlNode node in nodes)
            {
                rekeningschema.Add(new Rekening
                    {
                        GrootboekNr = node["Nummer"].InnerText,
                        Omschrijving = node["Omschrijving"].InnerText
                    });
            }

            // First throws InvalidOperationException when no administration has the selected
            // display text, for example after the list was reloaded without it.
            string administratie = administraties.First(x => x.Value == Administratie).Key;

            // Builds two filters that differ only in the operator applied to Balance against 0;
            // both restrict UnitId to the administration number and use jaarstart and jaartm as
            // the two Year conditions.
            string queryFilterPeriod = String.Format("<Filters>" +
                "<Filter FilterId=\"Filter1\">" +
                    "<Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field>" +
                    "<Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field>" +
                    "<Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field>" +
                    "<Field FieldId=\"Balance\" OperatorType=\"4\">0</Field>" +
                "</Filter>" +
                "<Filter FilterId=\"Filter2\">" +
                    "<Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field>" +
                    "<Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field>" +
                    "<Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field>" +
                    "<Field FieldId=\"Balance\" OperatorType=\"5\">0</Field>" +
                "</Filter>" +
            "</Filters>", administratie, jaarstart, jaartm);

            result = appconnector.GetData(formulier.Gebruikerstoken, "Profit_Period_balance", queryFilterPeriod, -1, -1);

            xDoc = new XmlDocument();
            xDoc.LoadXml(result);

            nodes = xDoc.SelectNodes("/AfasGetConnector/Profit_Period_balance");

            conversietabel = new List<Conversierecord>();
            // Year and Period are parsed as integers and Balance with en-US rules, so "1234.50"
            // becomes 1234.50 whatever the local culture; a missing element makes the parse throw.
            foreach(XmlNode node in nodes) {
                conversietabel.Add(new Conversierecord {
                    Jaar = int.Parse(node["Year"].InnerText),
                    Periode = int.Parse(node["Period"].InnerText),
                    GrootboekNr = node["AccountNr"].InnerText,
                    Saldo = decimal.Parse((node["Balance"].InnerText??"0"), NumberStyles.Any, new CultureInfo("en-US"))
                });
            }
        }

        /// <summary>
        /// Inlezen boekhouding
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {

            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });

            // For the configured last period the query uses 99 instead; with AantalPeriodes.Key 12
            // and periode 12, any period numbered 13 or higher in that year is counted as well.
            int qperiode = periode;
            if (KlantRelatie.AantalPeriodes.Key == periode) qperiode = 99;

            // Balances are cumulative within the year: an account with 100, -30 and 50 in periods
            // 1 to 3 gives 70 for periode 2; accounts are ordered as strings.
            var saldilijst =
                from ct in conversietabel
                where ct.Jaar == jaar && ct.Periode <= qperiode
                group ct by new { ct.GrootboekNr } into g
                orderby g.Key.GrootboekNr
                select new { g.Key.GrootboekNr, Saldo = g.Sum(x=>x.Saldo) };

            foreach (var saldiregel in saldilijst)
            {
                string GLNr = saldiregel.GrootboekNr;

                // Accounts missing from the chart still get a row, with an empty description.
                Rekening rekeningregel = rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
		        string omschrijving =  rekeningregel != null ? rekeningregel.Omschrijving :"";

                // Positive sums go to debit and the rest to credit as an absolute value, so -70
                // gives debit "0" and credit "70"; both use the current culture's number format.
                string debet = saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0";
		        string credit = saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString();
		    
		        // Accounts whose sum is exactly zero are left out of the table.
		        if (saldiregel.Saldo != 0)
		        {				
                    dt.Rows.Add(new Object[] { GLNr, omschrijving, debet, credit });
		        }
            }
			return dt;
		}

        #endregion

        /// <summary>
        /// Validate
        /// </summary>
        public override string Validate()
        {
            // Returns a message key or null when valid; the participant number is only required
            // under the online package ID, and because the token check runs last, a missing token
            // is the key returned when both are missing.
            string feedback = null;

            if (string.IsNullOrEmpty(formulier.Deelnemernummer) && PakketID == "AfasOnline")
            {
                feedback = "GeenAfasOnlineDeelnemernummer";
            }
            if (string.IsNullOrEmpty(formulier.Gebruikerstoken))
            {
                feedback = "GeenAfasOnlineGebruikerstoken";
            }
            return feedback;
        }

        /// <summary>
        /// Get beschikbare administraties
        /// </summary>
        private void GetAdministraties()
        {
            // The list is replaced before the call, so after a failure it holds only the entries
            // added before the error.
            administraties = new Dictionary<string, string>();
            try
            {
                // Sets the process-wide protocol to TLS 1.2 only, affecting every later connection
                // made through ServicePointManager in this process.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // The connector is only assigned here, so VoorbereidenInlezen works only after a
                // settings change has run this method.
                appconnector = new ConnectorAppGet();
                appconnector.Url = AfasWebservice;

                string result = appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Administraties", null, -1, -1);

                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(result);

                XmlNodeList nodes = xDoc.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties");
                
                foreach (XmlNode node in nodes)
                {
                    string adminnr = node["Administratienummer"].InnerText;
                    string adminnaam = node["Administratienaam"].InnerText;
                    // A repeated administration number makes Add throw; the catch below reports it
                    // and keeps the entries added so far.
                    administraties.Add(adminnr, String.Format("{0} ({1})", adminnaam, adminnr));
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown but not rethrown, so the caller still raises
                // AdministratiesChanged with the partial or empty list.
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
        /// One balance of one account in one period of one year, as returned by the period balance
        /// connector.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public decimal Saldo;
        }

    }
}
