/*
 * Reads a general-ledger balance overview per cost centre from an AFAS web service and turns it
 * into a debit/credit table. Once the form reports valid settings, GetAdministraties builds the
 * connector and the list of administrations. VoorbereidenInlezen then loads the chart of accounts,
 * the cost-centre codes and the period balances into in-memory lists. Inlezen adds up those cached
 * balances for one year up to a period, formats each row and splits the amount into debit or
 * credit. Because the connector, form and cached lists are shared fields, that call order must be
 * kept. AfasOffline_Kostenplaatsen reuses all of this with another service address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.AfasProcessXml;
using System.Net;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data;
using BelvaRix;
using System.Globalization;

namespace ObriZa
{
    /// <summary>
    /// Both Beschikbaar overrides return false, and the offline variant below differs only in its
    /// package name, ID and web service address.
    /// </summary>
    public class AfasOnline_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created on first access to Formulier and reset to null when disposed. The import methods
        /// read its fields directly, so Formulier must have been requested before they run.
        /// </summary>
        private Forms.FrmAfasOnline_Kostenplaatsen formulier;

        /// <summary>
        /// Builds the settings form lazily and hooks its events once per instance, so a disposed
        /// form is replaced by a fresh one on the next access.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmAfasOnline_Kostenplaatsen();
                    // Clearing the field on dispose means a later access builds a new form instead
                    // of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
          }
        }

        /// <summary>
        /// Reloading happens only when Validate returns no error key. Otherwise the key is
        /// translated through Taalmodule for this PakketID and shown, and the administration list
        /// keeps its old contents.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string errorMassage = Validate();

            if (!string.IsNullOrEmpty(errorMassage))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, errorMassage), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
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

        public override bool Beschikbaar { get { return false; } }
        public override Nullable<bool> RequieresLogin {get { return null; } }
        /// <summary>
        /// Keyed by administration number, with the display text "name (number)" as value. Adding
        /// the same number twice throws inside GetAdministraties, where the exception is caught and
        /// the list stays partly filled.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Returns the display texts sorted alphabetically as a new list, so callers cannot change
        /// the dictionary through it.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return (from naam in administraties.Values orderby naam select naam).ToList();
            }
        }

        public override string FinancieelPakket { get { return "Afas Online (Oud)"; } }

        public override string PakketID { get { return "AfasOnlineOud"; } }
        /// <summary>
        /// Virtual so the offline variant can point the same connector at its own configured
        /// address.
        /// </summary>
        public virtual string AfasWebservice { get { return SettingsDBKoppeling.AfasOnlineWebservice; } }

        /// <summary>
        /// Stays null until GetAdministraties runs, and every GetData call in VoorbereidenInlezen
        /// depends on it.
        /// </summary>
        private GetConnector getconnector = null;
        
        private class Rekening
        {
            public string GrootboekNr;
            public string Omschrijving;
        }
        /// <summary>
        /// Chart of accounts used by Inlezen to look up account descriptions by number.
        /// </summary>
        private List<Rekening> rekeningschema = new List<Rekening>();
        
        private class Kostenplaats
        {
            public string Code;
            public string Omschrijving;
        }
        /// <summary>
        /// Cost-centre codes and descriptions for the chosen allocation axis, used by Inlezen to
        /// look up descriptions.
        /// </summary>
        private List<Kostenplaats> kostenplaatsen = new List<Kostenplaats>();

        /// <summary>
        /// One balance line for a year and period. An empty Kostenplaatscode marks an account-level
        /// total, and a filled one marks a share booked to a cost centre.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;

            public string GrootboekNr;
            public string Kostenplaatscode;

            public decimal Saldo;
        }
        /// <summary>
        /// Holds both kinds of line together, so Inlezen can subtract the cost-centre shares from
        /// the account totals.
        /// </summary>
        private List<Conversierecord> conversietabel = new List<Conversierecord>();

        /// <summary>
        /// Runs four GetData calls in sequence with the form's credentials and caches the results
        /// for later Inlezen calls. The balance queries use only the year range, and the month
        /// arguments do not appear in any filter.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            string xmlstring = getconnector.GetData(formulier.EnvironmentID, formulier.Gebruikersnaam, formulier.Wachtwoord, null, "DDI_Profit_Grootboek", null);
            XmlDocument doc = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities that the
            // service response might reference.
            doc.XmlResolver = null;
            doc.LoadXml(xmlstring);
            XmlNodeList records = doc.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek");

            rekeningschema.Clear();
            foreach (XmlNode record in records)
            {
                rekeningschema.Add(new Rekening()
                {
                    GrootboekNr = record["Nummer"].InnerText,
                    Omschrijving = record["Omschrijving"].InnerText,
                });
            }

            // Limits the cost-centre codes to the allocation axis number chosen on the form.
            string filter = string.Format("<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"Verbijzonderingsas\" OperatorType=\"1\">{0}</Field></Filter></Filters>", formulier.Verbijzondering);
            xmlstring = getconnector.GetData(formulier.EnvironmentID, formulier.Gebruikersnaam, formulier.Wachtwoord, null, "Lanlerix_Verbijzonderingscodes", filter);
            doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlstring);
            records = doc.SelectNodes("/AfasGetConnector/Lanlerix_Verbijzonderingscodes");

            foreach (XmlNode record in records)
            {
                kostenplaatsen.Add(new Kostenplaats()
                {
                    Code = record["Code_verbijzondering"].InnerText,
                    Omschrijving = record["Omschrijving"].InnerText,
                });
            }

            // Administratie in combobox is <code> (<omschrijving>), we hebben alleen code nodig
            string administratie = "";
            // Example: "Holding (01)" gives start 8 and end 11, so Substring(9, 2) yields "01".
            // LastIndexOf is used so that parentheses inside the name itself are skipped.
            if (!string.IsNullOrEmpty(Administratie))
            {
                int start = Administratie.LastIndexOf('(');
                int end = Administratie.IndexOf(')', start+1);
                if (start != 0 && end > start)
                    administratie = Administratie.Substring(start+1, end-start-1);
            }
            // Escaping XML special characters keeps the administration code from breaking the
            // filter XML it is inserted into.
            administratie = System.Security.SecurityElement.Escape(administratie);

            // Grootboek/Profit_Period_balance
            filter = string.Format("<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Balance\" OperatorType=\"4\">0</Field></Filter><Filter FilterId=\"Filter2\"><Field FieldId=\"UnitId\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Year\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Year\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Balance\" OperatorType=\"5\">0</Field></Filter></Filters>", administratie, jaarstart, jaartm);
            // Both filter blocks repeat the administration and the year bounds. They differ only
            // in the operator applied to the balance against 0.
            xmlstring = getconnector.GetData(formulier.EnvironmentID, formulier.Gebruikersnaam, formulier.Wachtwoord, null, "Profit_Period_balance", filter);
            doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlstring);
            records = doc.SelectNodes("/AfasGetConnector/Profit_Period_balance");
            
            // Only this step clears the conversion table, so the cost-centre lines added below are
            // appended to the fresh account totals.
            conversietabel.Clear();
            foreach (XmlNode record in records)
            {
                // An empty cost-centre code marks this as the account-level total that Inlezen
                // later reduces by the cost-centre shares.
                conversietabel.Add(new Conversierecord()
                {
                    Jaar = int.Parse(record["Year"].InnerText),
                    Periode = int.Parse(record["Period"].InnerText),

                    GrootboekNr = record["AccountNr"].InnerText,
                    Kostenplaatscode = "",

                    Saldo = decimal.Parse(record["Balance"].InnerText ?? "0", NumberStyles.Any, new CultureInfo("en-US")),
                });
            }

            // Lanlerix/Lanlerix_Kostenplaatsen/Lanlerix_Kostenplaatsen_2/3
            filter = string.Format("<Filters><Filter FilterId=\"Filter1\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Jaar\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Jaar\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Code_verbijzonderingsas_1\" OperatorType=\"9\"/><Field FieldId=\"Bedrag_saldo\" OperatorType=\"4\">0</Field></Filter><Filter FilterId=\"Filter2\"><Field FieldId=\"Administratie\" OperatorType=\"1\">{0}</Field><Field FieldId=\"Jaar\" OperatorType=\"2\">{1}</Field><Field FieldId=\"Jaar\" OperatorType=\"3\">{2}</Field><Field FieldId=\"Code_verbijzonderingsas_1\" OperatorType=\"9\"/><Field FieldId=\"Bedrag_saldo\" OperatorType=\"5\">0</Field></Filter></Filters>", administratie, jaarstart, jaartm);
            // The connector name and the code column both depend on the axis number. With axis 2
            // they become Lanlerix_Kostenplaatsen_2 and Code_verbijzonderingsas_2.
            string verbijzonderingstabel = string.Concat("Lanlerix_Kostenplaatsen_", formulier.Verbijzondering.ToString());
            string verbijzonderingscolumn = string.Concat("Code_verbijzonderingsas_", formulier.Verbijzondering.ToString());

            xmlstring = getconnector.GetData(formulier.EnvironmentID, formulier.Gebruikersnaam, formulier.Wachtwoord, null, string.Concat("Lanlerix_Kostenplaatsen_",formulier.Verbijzondering.ToString()), filter);
            doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlstring);
            // The XPath must match the connector name requested just above, because each record
            // element is named after its connector.
            records = doc.SelectNodes(string.Concat("/AfasGetConnector/Lanlerix_Kostenplaatsen_", formulier.Verbijzondering.ToString()));

            // Amounts are parsed with en-US culture, so a value such as "1234.50" reads the same
            // whatever the machine's regional settings are.
            foreach (XmlNode record in records)
            {
                conversietabel.Add(new Conversierecord()
                {
                    Jaar = int.Parse(record["Jaar"].InnerText),
                    Periode = int.Parse(record["Periode"].InnerText),

                    GrootboekNr = record["Rekeningnummer"].InnerText,
                    Kostenplaatscode = record[verbijzonderingscolumn].InnerText,

                    Saldo = decimal.Parse(record["Bedrag_saldo"].InnerText ?? "0", NumberStyles.Any, new CultureInfo("en-US")),
                });
            }
        }

        /// <summary>
        /// Works only on the lists cached by VoorbereidenInlezen and makes no service call. All
        /// columns are strings, including the amounts.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)) });

            // The balances are per period, so periods 1 up to the requested one are summed.
            // Example: periode 3 sums periods 1, 2 and 3 of that year.
            int qperiode = periode;
            if(KlantRelatie.AantalPeriodes.Key == periode)
                qperiode = 99; // Alle opgegeven saldi zijn al maandelijks, dus zorg voor het inlezen van alles.

            // This query is deferred, so each time the loop below enumerates it again, it is
            // recomputed from conversietabel.
            var saldiregels = from x in conversietabel where x.Jaar == jaar && x.Periode <= qperiode group x by new { x.GrootboekNr, x.Kostenplaatscode } into g orderby g.Key.GrootboekNr, g.Key.Kostenplaatscode select new { g.Key.GrootboekNr, g.Key.Kostenplaatscode, Saldo = g.Sum(x => x.Saldo) };
            foreach (var saldiregel in saldiregels)
            {
                Rekening rekening = rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
                string kostenplaatscode = saldiregel.Kostenplaatscode;
                Kostenplaats kostenplaats = kostenplaatsen.Where(x => x.Code == saldiregel.Kostenplaatscode).FirstOrDefault();
                decimal saldo = saldiregel.Saldo;

                // Indien er geen kostenplaatscode is ingevuld, tel het bedrag af bij de kostenplaats leeg
                if (string.IsNullOrEmpty(kostenplaatscode))
                {
                    // Example: an account total of 1000 with cost-centre shares of 600 and 300
                    // leaves 100 on the row with the empty code.
                    decimal saldoKostenplaatsen = saldiregels.Where(x => x.GrootboekNr == saldiregel.GrootboekNr && !String.IsNullOrEmpty(x.Kostenplaatscode)).Sum(x => x.Saldo);
                    saldo -= saldoKostenplaatsen;
                }

                // The codes a to d let the format templates in KlantRelatie combine account
                // number, account description, cost-centre code and cost-centre description. A
                // missing lookup gives an empty description.
                List<Opmaakgegeven> opmaakgegevens = new List<Opmaakgegeven>();
                opmaakgegevens.Add(new Opmaakgegeven { Code = "a", Waarde = saldiregel.GrootboekNr });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "b", Waarde = (rekening != null ? rekening.Omschrijving : "") });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "c", Waarde = saldiregel.Kostenplaatscode });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "d", Waarde = (kostenplaats != null ? kostenplaats.Omschrijving : "") });

                string grootboeknr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                string grootboekomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                string kostenplaatscodeopmaak = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

                // Positive saldo goes to debit and anything else to credit as an absolute value.
                // Example: 250 gives "250"/"0", and -80 gives "0"/"80".
                string debetbedrag = saldo > 0 ? saldo.ToString() : "0";
                string creditbedrag = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                // Skipping zero balances also drops the empty-code rows whose total is fully
                // covered by cost-centre shares.
                if(saldo != 0)
                {
                    dataTable.Rows.Add(grootboeknr, grootboekomschrijving, kostenplaatscodeopmaak, kostenplaatsomschrijving, debetbedrag, creditbedrag);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Returns a message key, which the caller translates, or null when the environment ID is
        /// filled in.
        /// </summary>
        public override string Validate()
        {
            string fout = null;
            if (string.IsNullOrEmpty(formulier.EnvironmentID))
            {
                fout = "GeenAfasOnlineEnvironmentIDOpgegeven";
            }
            return fout;
        }

        /// <summary>
        /// Rebuilds the connector with the form's current credentials and the service address of
        /// this variant. Any failure is logged and shown, and the administration list then stays empty.
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared before the try block, so any failure leaves the list empty rather than
            // stale.
            administraties.Clear();

            try
            {
                // Replaced on every call, so later data requests always use the credentials the
                // form currently holds.
                getconnector = new GetConnector();
                getconnector.PreAuthenticate = true;
                getconnector.Url = AfasWebservice;

                getconnector.PreAuthenticate = true;
                getconnector.Credentials = new NetworkCredential(formulier.Gebruikersnaam, formulier.Wachtwoord);

                // The environment ID and credentials are passed both here as arguments and through
                // the connector's Credentials.
                string xmlstring = getconnector.GetData(formulier.EnvironmentID, formulier.Gebruikersnaam, formulier.Wachtwoord, null, "DDI_Profit_Administraties", null);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xmlstring);
                XmlNodeList records = doc.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties");

                foreach (XmlNode record in records)
                {
                    string admcode = record["Administratienummer"].InnerText;
                    string admnaam = record["Administratienaam"].InnerText;
                    string verbijz = formulier.Verbijzondering.ToString();
                    // The display text ends with the number in parentheses, which
                    // VoorbereidenInlezen later extracts from Administratie.
                    administraties.Add(admcode, string.Format("{0} ({1})", admnaam, admcode));
                }
            }
            catch(Exception ex)
            {
                // The exception is logged and its message shown, and it is not rethrown, so the
                // settings handler still goes on to call AdministratiesChanged.
                Logger.Write(ex);
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// Keeps all of the parent's import logic and swaps only the name, the ID and the web service
    /// address.
    /// </summary>
    public class AfasOffline_Kostenplaatsen : AfasOnline_Kostenplaatsen
    {
        public override bool Beschikbaar { get { return false; } }

        public override string FinancieelPakket { get { return "Afas Offline (Oud)"; } }

        public override string PakketID { get { return "AfasOfflineOud"; } }

        /// <summary>
        /// Used by GetAdministraties when it builds the connector, so this variant queries the
        /// offline service address.
        /// </summary>
        public override string AfasWebservice { get { return SettingsDBKoppeling.AfasOfflineWebservice; } }
    }
}
