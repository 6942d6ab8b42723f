/*
 * Connects the reporting tool to AFAS through its GetConnector web service and turns AFAS ledger
 * data into trial-balance tables. Changing the settings form validates the entered environment and
 * then reloads the list of administrations. Loading that list also creates the connector that
 * later calls reuse. VoorbereidenInlezen downloads the chart of accounts and all period balances
 * for a year span into memory once. Inlezen then totals those cached rows for each requested
 * period without calling AFAS again. AfasOffline reuses all of this and changes only its names and
 * the service address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.AfasProcessXml;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
	public class AfasOnline : PakketKoppelingBase
	{
	    #region Fields
        /// <summary>
        /// Created on first access of Formulier and reset to null when the form is disposed; the
        /// connector calls read the environment, user name and password from it.
        /// </summary>
        private FrmAfasOnline formulier = null;
	    /// <summary>
	    /// Keyed by administration number, with a value in the form "name (number)";
	    /// VoorbereidenInlezen reads the number back out of that display text.
	    /// </summary>
	    private Dictionary<string, string> administraties = new Dictionary<string, string>();
	    /// <summary>
	    /// Assigned only in GetAdministraties, so VoorbereidenInlezen needs an administration list
	    /// to have been loaded first.
	    /// </summary>
	    private GetConnector getconnector = null;
        #endregion

        /// <summary>
        /// One ledger account from the DDI_Profit_Grootboek connector, used only to look up
        /// descriptions in Inlezen.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr;
            public string Omschrijving;
        }

        /// <summary>
        /// One balance row from the Profit_Period_balance connector for a single account, year and
        /// period; Inlezen adds these up.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public decimal Saldo;
        }

        #region Properties

	    public override Form Formulier
	    {
	        get
	        {
	            // A disposed form sets the field back to null, so the next access builds a fresh
	            // form and subscribes its events again.
	            if (formulier == null)
	            {
                    formulier = new FrmAfasOnline();
                    formulier.Disposed += formulier_Disposed;
	                formulier.OnSettingsChanged += formulier_OnSettingsChanged;
	            }
	            return formulier;
	        }
	    }

	    private void formulier_OnSettingsChanged(object sender, EventArgs e)
	    {
	        // Validate returns a message key rather than text; the key is translated for this
	        // PakketID before it is shown, and the list is reloaded only when validation passes.
	        string melding = Validate();
	        if (!string.IsNullOrEmpty(melding))
	        {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
	        }
	        else
	        {
                GetAdministraties();
                AdministratiesChanged();
	        }
	    }

	    private void formulier_Disposed(object sender, EventArgs e)
	    {
	        formulier = null;
	    }

	    public override bool Beschikbaar { get { return false; } }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
	    {
	        // The display strings include the number in brackets, so sorting by name also gives a
	        // stable order between reloads.
	        get { return administraties.Values.OrderBy(naam => naam).ToList(); }
	    }

	    public override string FinancieelPakket
	    {
	        get { return "Afas Online (Oud)"; }
	    }

	    public override string PakketID
        {
            get { return "AfasOnlineOud"; }
        }

        /// <summary>
        /// Read each time GetAdministraties builds a connector; AfasOffline overrides it to point
        /// at another service address.
        /// </summary>
        public virtual string AfasWebservice
        {
            get { return SettingsDBKoppeling.AfasOnlineWebservice; }
        }
        #endregion

	    private List<Rekening> rekeningschema = new List<Rekening>();
        private List<Conversierecord> conversietabel = new List<Conversierecord>();

        /// <summary>
        /// Downloads data only once per run: the full chart of accounts, then every period balance
        /// for the chosen administration from jaarstart through jaartm. Both lists are cleared and
        /// refilled on each call, so repeated calls replace the cache.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            string result = getconnector.GetData(formulier.EnvironmentID, formulier.Gebruikersnaam, formulier.Wachtwoord, null, "DDI_Profit_Grootboek", null);

	        // With no resolver, loading the reply fetches no external DTDs or entities.
	        XmlDocument xml = new XmlDocument { XmlResolver = null };
	        xml.LoadXml(result);
	        XmlNodeList node = xml.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek");

	        rekeningschema.Clear();
            foreach (var row in node)
            {
                XmlNode item = (XmlNode)row;
                rekeningschema.Add(new Rekening()
                {
                    GrootboekNr = item["Nummer"].InnerText,
                    Omschrijving = item["Omschrijving"].InnerText
                });
            }

            // Takes the text between the last "(" and the last ")" of the selected name, so
            // "Holding (012)" gives "012", which is the number GetAdministraties put in brackets.
            string stringadminnummer = "";
            if (!string.IsNullOrEmpty(Administratie))
            {
                int start = Administratie.LastIndexOf('(');
                int lengte = Administratie.LastIndexOf(')');
                if (start != 0 && lengte > start)
                    stringadminnummer = Administratie.Substring(start + 1, lengte - start - 1);
            }

            // Both filters limit the rows to this unit and to years bounded by jaarstart and
            // jaartm; they differ only in the operator applied to Balance against 0.
            string filterxmldeployment = String.Format(@"<Filters><Filter FilterId=""Filter1""><Field FieldId=""UnitId"" OperatorType=""1"">{0}</Field><Field FieldId=""Year"" OperatorType=""2"">{1}</Field><Field FieldId=""Year"" OperatorType=""3"">{2}</Field><Field FieldId=""Balance"" OperatorType=""4"">0</Field></Filter><Filter FilterId=""Filter2""><Field FieldId=""UnitId"" OperatorType=""1"">{0}</Field><Field FieldId=""Year"" OperatorType=""2"">{1}</Field><Field FieldId=""Year"" OperatorType=""3"">{2}</Field><Field FieldId=""Balance"" OperatorType=""5"">0</Field></Filter></Filters>", stringadminnummer, jaarstart, jaartm);
            result = getconnector.GetData(formulier.EnvironmentID, formulier.Gebruikersnaam, formulier.Wachtwoord, null, "Profit_Period_balance", filterxmldeployment);

            xml = new XmlDocument { XmlResolver = null };
            xml.LoadXml(result);
            node = xml.SelectNodes("/AfasGetConnector/Profit_Period_balance");

            conversietabel.Clear();
            foreach (var row in node)
            {
                XmlNode item = (XmlNode)row;
                // Balances are parsed with en-US rules so the service's decimal point is read the
                // same way under any local culture.
                conversietabel.Add(new Conversierecord()
                {
                    Jaar = int.Parse(item["Year"].InnerText),
                    Periode = int.Parse(item["Period"].InnerText),
                    GrootboekNr = item["AccountNr"].InnerText,
                    Saldo = decimal.Parse(item["Balance"].InnerText ?? "0", NumberStyles.Any, new CultureInfo("en-US")),
                });
            }
        }

	    /// <summary>
	    /// Builds a cumulative trial balance from the cache filled by VoorbereidenInlezen, so that
	    /// method must run first for the same years.
	    /// </summary>
	    public override DataTable Inlezen(int periode, int jaar)
	    {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            int qperiode = periode;
            // For the last period of the customer's year, the cutoff becomes 99, so every period
            // numbered up to 99 counts, not just those up to the given number.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                qperiode = 99;

            // Totals per account all periods up to the cutoff in that year; with period balances
            // 100, -30 and 50 for periods 1 to 3, asking for period 2 gives 70.
            var berekening = from x in conversietabel
                where x.Jaar == jaar && x.Periode <= qperiode
                group x by new { x.GrootboekNr }
                into g
                orderby g.Key.GrootboekNr
                select new { GrootboekNr = g.Key.GrootboekNr, Saldo = g.Sum(x => x.Saldo) };

            foreach (var saldiregel in berekening)
            {
                var grootboekrekening = rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
                string omschrijving = grootboekrekening != null ? grootboekrekening.Omschrijving : "";
                // A positive total goes to Debet; zero or negative totals go to Credit as their
                // absolute value, so -70 gives Debet "0" and Credit "70".
                string debet = (saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0");
                string credit = (saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString());

                // Accounts whose periods add up to exactly zero are left out of the table.
                if (saldiregel.Saldo != 0)
                {
                    dt.Rows.Add(new[] { saldiregel.GrootboekNr, omschrijving, debet, credit });
                }
            }
                
            return dt;
        }

        /// <summary>
        /// Needs the form to exist, since it reads the environment ID from it; it returns a message
        /// key or null.
        /// </summary>
        public override string Validate()
        {
            string melding = null;

            if (string.IsNullOrEmpty(formulier.EnvironmentID))
            {
                melding = "GeenAfasOnlineEnvironmentIDOpgegeven";
            }

            return melding;
        }

        private void GetAdministraties()
        {
            this.administraties.Clear();

            try
            {
                // A new connector is built on every reload so that a changed service address or
                // changed credentials take effect.
                this.getconnector = new GetConnector();
                this.getconnector.Url = AfasWebservice;
                getconnector.PreAuthenticate = true;
                getconnector.Credentials = new NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);
                string result = getconnector.GetData(formulier.EnvironmentID, formulier.Gebruikersnaam, formulier.Wachtwoord, null, "DDI_Profit_Administraties", null);

                XmlDocument xml = new XmlDocument { XmlResolver = null };
                xml.LoadXml(result);
                XmlNodeList node = xml.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties");

                foreach (XmlNode row in node)
                {
                    string administratienummer = row["Administratienummer"].InnerText;
                    string administratienaam = row["Administratienaam"].InnerText;
                    // Stores the display text in the form "name (number)"; a repeated
                    // administration number makes Add throw, which ends the loop in the catch
                    // below.
                    administraties.Add(administratienummer, $"{administratienaam} ({administratienummer})");
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown, and the list keeps whatever entries were added
                // before the error.
                Logger.Write(ex);
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
	}

    /// <summary>
    /// Runs exactly the same AFAS logic and differs only in its name, its ID and the setting that
    /// holds the service address.
    /// </summary>
    public class AfasOffline : AfasOnline
    {
        public override bool Beschikbaar { get { return false; } }

        public override string FinancieelPakket
        {
            get { return "Afas Offline (Oud)"; }
        }

        public override string PakketID
        {
            get { return "AfasOfflineOud"; }
        }

        public override string AfasWebservice
        {
            get { return SettingsDBKoppeling.AfasOfflineWebservice; }
        }
    }
}
