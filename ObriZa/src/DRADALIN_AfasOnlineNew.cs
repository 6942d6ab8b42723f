/*
 * Pulls bookkeeping and hours data from an AFAS Online web service and turns it into trial-balance
 * rows per period for the PakketKoppelingBase framework. When settings change on the form, it
 * validates them and then loads the administrations, which also creates the connector that every
 * later GetData call uses. VoorbereidenInlezen loads employees, hours entries, ledger accounts and
 * period balances into private fields and writes employees and hours to XML files. Inlezen then
 * reads those fields for one period and adds rows derived from completed hours, kept in a code
 * table file that grows across calls. The call order is therefore form, settings,
 * VoorbereidenInlezen, then Inlezen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using System.IO;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// State passes from VoorbereidenInlezen to Inlezen only through the private fields below, and
    /// each preparation call replaces them.
    /// </summary>
    public class DRADALIN_AfasOnlineNew : PakketKoppelingBase
    {
        #region Eigen velden

        /// <summary>
        /// Filled by LeesMedewerkers and read by LeesNacalculatie to find departments, so employees
        /// must be loaded before hours.
        /// </summary>
        private List<Medewerker> Medewerkers = null;
        /// <summary>
        /// Uren is kept in hundredths of an hour, so 7.5 hours is stored as 750.
        /// </summary>
        private List<Nacalculatie> Nacalculaties = null;
        /// <summary>
        /// Maps administration number to the display text "naam (nr)"; AdministratieID looks up the
        /// key from the selected display text.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Created in GetAdministraties; until the settings have been accepted it is null, and
        /// GetData calls on it throw NullReferenceException.
        /// </summary>
        private AfasProcessXmlNew.ConnectorAppGet appconnector = null;
        private List<Rekening> rekeningschema = null;
        private List<Conversierecord> conversietabel = null;

        #endregion

        #region Publieke classes

        /// <summary>
        /// Serialized as a list to the MW_Medewerkers file; Volgnummer decides which record wins
        /// when a code appears more than once.
        /// </summary>
        public class Medewerker
        {
            public string Code { get; set; }
            public string Naam { get; set; }
            public int Volgnummer { get; set; }
            public string Afdelingscode { get; set; }
            public string Afdelingsnaam { get; set; }
        }

        public class Nacalculatie
        {
            public string Medewerker { get; set; } 
            public string Afdelingscode { get; set; }
            public string Afdelingsnaam { get; set; }
            public string Projectcode { get; set; }
            public string Projectomschrijving { get; set; }
            public string Urensoort { get; set; }
            public string Urensoortomschrijving { get; set; }
            public DateTime Datum { get; set; }
            public int Uren { get; set; }
            public bool Gereed { get; set; }
        }

        /// <summary>
        /// Saldo is marked XmlIgnore, so the code table file keeps only number, code and
        /// description, and every deserialized item starts with Saldo 0.
        /// </summary>
        public class CodeItem
        {
            public int Nummer { get; set; }
            public string Code { get; set; }
            public string Omschrijving { get; set; }
            [XmlIgnore] public decimal Saldo { get; set; }
        }

        class Rekening
        {
            public string GrootboekNr;
            public string Omschrijving;
        }

        /// <summary>
        /// One balance line per year, period and account; Inlezen adds these up over periods.
        /// </summary>
        class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public decimal Saldo;
        }

		#endregion

        #region Eigen velden

        private FrmAfasOnlineNew formulier;

        #endregion


        #region Publieke eigenschappen


        /// <summary>
        /// Creates the form lazily and copies PakketID into it; the Disposed handler clears the
        /// field, so the next access builds a fresh form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    formulier = new FrmAfasOnlineNew();
                    formulier.PakketID = this.PakketID;
                    formulier.Disposed += new System.EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new System.EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }


        /// <summary>
        /// Validate returns a message key that Taalmodule translates; only valid settings trigger a
        /// reload of administrations and the base notification.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Returns null when no display text matches the selected Administratie, and the filters
        /// below then get an empty UnitId.
        /// </summary>
        protected string AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(this.Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }


        public override bool Beschikbaar
        {
            get
            {
                // Available only when the licence list contains GOODAFASON.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.GOODAFASON);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Display texts sorted by name, so the sort is by administration name first.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Afas Online DRADALIN";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Dradalin_AfasOnline";
            }
        }

		/// <summary>
		/// Reads the formulier field directly, not the Formulier property, so the form must already
		/// exist or this throws.
		/// </summary>
		public virtual string AfasWebservice
		{
			get
			{
                return string.Format(SettingsDBKoppeling.AfasOnlineNewWebservice, formulier.Deelnemernummer);
			}
        }

        #endregion

        /// <summary>
        /// Loads all data for the years jaarstart to jaartm into fields; Inlezen relies on every
        /// list set here.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            ValbeVel.FrmProgress voortgang = new ValbeVel.FrmProgress();
            voortgang.Initialiseer(formulier, "Voortgang", false, false, false);

            try
            {
                // Medewerkers en nacalculaties
                double voortgangsnummer = 0;
                // Three steps over a maximum of 2 show 0%, 50% and 100%.
                double maxvoortgang = 2;

                string fout = "";

                if (voortgang != null)
                {
                    voortgang.ToonProgressie((double)voortgangsnummer / maxvoortgang
                        , string.Format("{0}%",(int)((double)voortgangsnummer / maxvoortgang * 100))
                        , "Medewerkers");
                    voortgangsnummer++;
                }
                LeesMedewerkers();
                if (!string.IsNullOrEmpty(fout)) throw new Exception(fout);

				if (voortgang != null)
				{
					voortgang.ToonProgressie((double)voortgangsnummer / maxvoortgang
                        , string.Format("{0}%", (int)((double)voortgangsnummer / maxvoortgang * 100))
                        , "Nacalculatie");
					voortgangsnummer++;
				}
                LeesNacalculatie(jaarstart, jaartm);
				if (!string.IsNullOrEmpty(fout)) throw new Exception(fout);

				if (voortgang != null)
				{
					voortgang.ToonProgressie((double)voortgangsnummer / maxvoortgang
                        , string.Format("{0}%", (int)((double)voortgangsnummer / maxvoortgang * 100))
                        , "Medewerkers");
					voortgangsnummer++;
				}

                // The same writer settings serve both files; each file is overwritten on every
                // run.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.NewLineOnAttributes = true;
                settings.Indent = true;
                settings.Encoding = Encoding.UTF8;

                // The path is resolved per KlantRelatie, so every client relation keeps its own
                // employee and hours files.
                string fname = ValbeVel.DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Medewerkers", KlantRelatie);
                XmlSerializer xser = new XmlSerializer(Medewerkers.GetType());
                using (XmlWriter w = XmlWriter.Create(fname, settings))
                    xser.Serialize(w, Medewerkers);

                fname = ValbeVel.DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Nacalculatie", KlantRelatie);
                xser = new XmlSerializer(Nacalculaties.GetType());
                using (XmlWriter w = XmlWriter.Create(fname, settings))
                    xser.Serialize(w, Nacalculaties);

            }
            catch (Exception ex)
            {
                // Failures in the employee and hours steps are logged and shown, but execution
                // goes on to the ledger part below.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                MessageBox.Show(@"Foutmelding: " + ex.Message);
            }
            if (voortgang != null)
            {
                voortgang.Afsluiten();
                voortgang.Close();
            }

            // Rekeningschema
            string data = this.appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Grootboek", null, -1, -1);
            // The ledger account list is fetched without a filter; exceptions from here on are not
            // caught in this method.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(data);
            XmlNodeList items = doc.SelectNodes("/AfasGetConnector/DDI_Profit_Grootboek");

            this.rekeningschema = new List<Rekening>();
            foreach (XmlNode node in items)
            {
                this.rekeningschema.Add(
                    new Rekening()
                    {
                        GrootboekNr = node["Nummer"].InnerText,
                        Omschrijving = node["Omschrijving"].InnerText,
                    }
                );
            }

            // Balanstotalen per periode
            string filter = string.Format("<Filters>"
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
                this.AdministratieID, jaarstart, jaartm);

            // Both filters use the same administration and year range and differ only in the
            // Balance operator type.
            data = this.appconnector.GetData(formulier.Gebruikerstoken, "Profit_Period_balance", filter, -1, -1);
            doc = new XmlDocument();
            doc.LoadXml(data);
            items = doc.SelectNodes("/AfasGetConnector/Profit_Period_balance");

            // Balances are parsed with en-US culture, so "1234.50" gives 1234.50 whatever the
            // machine culture is.
            this.conversietabel = new List<Conversierecord>();
            foreach (XmlNode node in items)
            {
                this.conversietabel.Add(
                    new Conversierecord()
                    {
                        Jaar = Int32.Parse(node["Year"].InnerText),
                        Periode = Int32.Parse(node["Period"].InnerText),
                        GrootboekNr = node["AccountNr"].InnerText,
                        Saldo = Decimal.Parse(node["Balance"].InnerText ?? "0", System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo ("en-US")),
                    }
                );
            }
        }

        /// <summary>
        /// Builds the trial balance for one period from the fields prepared by VoorbereidenInlezen;
        /// balances are cumulative from the start of the year.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(
                new DataColumn[] 
                {
                        new DataColumn("GrootboekNr", typeof(string)),
                        new DataColumn("Omschrijving", typeof(string)),
                        new DataColumn("Debet", typeof(string)),
                        new DataColumn("Credit", typeof(string)),
                }
            );

            int qperiode = periode;

            // For the last period (the one equal to AantalPeriodes.Key) qperiode becomes 99, so
            // every period of the year counts, including any numbered above the period count.
            if (KlantRelatie.AantalPeriodes.Key == periode) qperiode = 99;

            // Sums per account over periods 1 to qperiode; for example, 100 in period 1 and -30 in
            // period 2 give 70 when reading period 2.
            var saldi = from x in conversietabel
                        where x.Jaar == jaar && x.Periode <= qperiode
                        group x by new
                        {
                            rsm = x.GrootboekNr
                        } into g
                        orderby g.Key.rsm
                        select new
                        {
                            rsm = g.Key.rsm,
                            Saldo = g.Sum(x => x.Saldo),
                        };

            foreach (var saldiregel in saldi)
            {
                string nr = saldiregel.rsm;
                // Accounts missing from the ledger account list still appear, with an empty
                // description.
                var rekening = this.rekeningschema.Where(x => x.GrootboekNr == saldiregel.rsm).FirstOrDefault();
                string omschrijving = rekening != null ? rekening.Omschrijving : "";

                // A positive balance goes to Debet and a negative one goes to Credit as an
                // absolute value; the strings use the current culture, and zero balances get no
                // row.
                string debet = saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0";
                string credit = saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString();

                if (saldiregel.Saldo != 0)
                {
                    tabel.Rows.Add(nr, omschrijving, debet, credit);
                }
            }

            // Nacalculatie omzetten naar codetabelitems in het codetabelbestand.

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.NewLineOnAttributes = true;
            settings.Indent = true;
            settings.Encoding = Encoding.UTF8;

            XmlSerializer xser = new XmlSerializer(typeof(List<CodeItem>));
            // The code table persists between calls and keeps its numbering, while Saldo starts at
            // 0 on each read.
            string fname = ValbeVel.DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Codetabel", KlantRelatie);

            List<CodeItem> codetabel = new List<CodeItem>();
            if (File.Exists(fname))
            {
                using (StreamReader reader = new StreamReader(fname))
                    codetabel = (List<CodeItem>)xser.Deserialize(reader);
            }

            // Only completed hours with Afdelingscode "D" count, and the period is compared to the
            // calendar month of the date.
            foreach (Nacalculatie rec in Nacalculaties.Where(x => x.Afdelingscode == "D" && x.Gereed && x.Datum.Year == jaar && x.Datum.Month == periode))
            {
                // Bestaande code toevoegen
                CodeItem code = codetabel.Where(x => x.Code == rec.Urensoort).FirstOrDefault();
                if (code == null)
                {
                    // A new code gets the highest existing Nummer plus one; with numbers 1, 2 and
                    // 5 it gets 6, and in an empty table it gets 1.
                    code = new CodeItem()
                    {
                        Nummer = (codetabel.Count == 0 ? 0 : codetabel.Max(x => x.Nummer)) + 1,
                    };
                    codetabel.Add(code);
                }

                // Code and description are overwritten by each matching entry, so the last entry's
                // description wins.
                code.Code = rec.Urensoort;
                code.Omschrijving = rec.Urensoortomschrijving;

                // Uren toevoegen
                code.Saldo = code.Saldo + ((decimal)rec.Uren / 100);
            }

            // Writing the table back keeps newly added codes for later periods and other years.
            using (XmlWriter w = XmlWriter.Create(fname, settings))
                xser.Serialize(w, codetabel);

            // Tabel met saldi opbouwen
            foreach(CodeItem item in codetabel)
            {
                // Each code becomes an account numbered 9999000 plus Nummer, so Nummer 3 gives
                // 9999003; codes with no hours this period get no row.
                string debet = "0";
                string credit = "0";
                if (item.Saldo < 0)
                {
                    credit = (item.Saldo * -1).ToString();
                }
                else
                {
                    debet = item.Saldo.ToString();
                }

                if (item.Saldo != 0)
                {
                    tabel.Rows.Add(9999000 + item.Nummer, item.Code + " - " + item.Omschrijving, debet, credit);
                }
            }

            // The counter entry is the negated sum of all code totals, so the hour rows net to
            // zero; totals of 12.5 and 3 give a credit of 15.5 on 9999999.
            decimal tegenboeking = codetabel.Sum(x => x.Saldo) * -1;
            if(tegenboeking != 0) 
            {
                string debet = "0";
                string credit = "0";
                if (tegenboeking < 0)
                {
                    credit = (tegenboeking * -1).ToString();
                }
                else
                {
                    debet = tegenboeking.ToString();
                }
                tabel.Rows.Add(9999999, "Tegenboeking", debet, credit);
            }

            return tabel;

        }

        /// <summary>
        /// Skips any node that lacks one of the five fields; a non-numeric Volgnummer makes
        /// Int32.Parse throw into the caller's catch.
        /// </summary>
        private void LeesMedewerkers()
        {
            this.Medewerkers = new List<Medewerker>();

            string data = this.appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Medewerkers", null, -1, -1);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(data);
            XmlNodeList items = doc.SelectNodes("/AfasGetConnector/Lanlerix_Medewerkers");

            foreach (XmlNode node in items)
            {
                if (
                    node["Medewerker"] == null ||
                    node["Volledige_naam"] == null ||
                    node["Volgnummer"] == null ||
                    node["Kostendrager"] == null ||
                    node["Omschrijving"] == null
                ) continue;
                this.Medewerkers.Add(
                    new Medewerker()
                    {
                        Code = node["Medewerker"].InnerText,
                        Naam = node["Volledige_naam"].InnerText,
                        Volgnummer = Int32.Parse(node["Volgnummer"].InnerText),
                        Afdelingscode = node["Kostendrager"].InnerText,
                        Afdelingsnaam = node["Omschrijving"].InnerText,
                    }
                );
            }
        }

        private void LeesNacalculatie(int vanjaar, int tmtjaar)
        {
            this.Nacalculaties = new List<Nacalculatie>();

            // Only the Boekjaar range is filtered; the administration argument does not appear in
            // the template.
            string filter = string.Format("<Filters>"
                + "<Filter FilterId=\"Filter1\">"
                + "<Field FieldId=\"Boekjaar\" OperatorType=\"2\">{1}</Field>"
                + "<Field FieldId=\"Boekjaar\" OperatorType=\"3\">{2}</Field>"
                + "</Filter>"
                + "</Filters>",
                this.AdministratieID, vanjaar, tmtjaar);

            string data = this.appconnector.GetData(formulier.Gebruikerstoken, "Lanlerix_Nacalculatie", filter, -1, -1);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(data);
            XmlNodeList items = doc.SelectNodes("/AfasGetConnector/Lanlerix_Nacalculatie");

            foreach (XmlNode node in items)
            { 
                if (
                    node["Medewerker"] == null ||
                    node["Project"] == null ||
                    node["Projectomschrijving"] == null ||
                    node["Urensoort"] == null ||
                    node["Urensoortomschrijving"] == null ||
                    node["Datum"] == null ||
                    node["Aantal_eenheden"] == null ||
                    node["Gereedgemeld"] == null
                ) continue;


                string medewerkercode = node["Medewerker"].InnerText;
                // When a code has several records, the one with the highest Volgnummer is used;
                // unknown codes give null, so their hours get no department and fall outside the
                // "D" selection.
                Medewerker medewerker = Medewerkers.Where(x => x.Code == medewerkercode).OrderBy(x => x.Volgnummer).LastOrDefault();

                DateTime datum = DateTime.Now;
                string s = node["Datum"].InnerXml;
                // Only the exact yyyy-MM-dd form is accepted, so a value with a time part causes
                // the record to be skipped.
                if (!DateTime.TryParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out datum))
                {
                    // Foute datum, skip deze record
                    continue;
                }

                decimal uren = 0;
                // A failed parse leaves uren at 0; the cast below truncates, so 1.255 hours
                // becomes 125.
                decimal.TryParse(node["Aantal_eenheden"].InnerXml, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"), out uren);

                bool gereed = false;
                s = node["Gereedgemeld"].InnerXml;
                // bool.TryParse accepts only "true" or "false" (any casing), and anything else
                // counts as not completed.
                if (!bool.TryParse(s, out gereed)) gereed = false;


                this.Nacalculaties.Add(
                    new Nacalculatie()
                    {
                        Medewerker = medewerkercode,
                        Afdelingscode = medewerker != null ? medewerker.Afdelingscode : null,
                        Afdelingsnaam = medewerker != null ? medewerker.Afdelingsnaam : null,
                        Projectcode = node["Project"].InnerText,
                        Projectomschrijving = node["Projectomschrijving"].InnerText,
                        Urensoort = node["Urensoort"].InnerText,
                        Urensoortomschrijving = node["Urensoortomschrijving"].InnerText,
                        Datum = datum,
                        Uren = (int)(uren * 100),
                        Gereed = gereed,
                    }
                );
            }
        }

        /// <summary>
        /// Returns a message key or null; when both checks fail, the token message overrides the
        /// earlier one.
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
        /// Rebuilds the dictionary and the connector on every settings change; on failure the error
        /// is shown and the dictionary keeps whatever was added before it.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();

            try
            {
                // This sets TLS 1.2 for the whole process, not only for this connector.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                appconnector = new AfasProcessXmlNew.ConnectorAppGet();
                appconnector.Url = AfasWebservice;
                string data = this.appconnector.GetData(formulier.Gebruikerstoken, "DDI_Profit_Administraties", null, -1, -1);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(data);
                XmlNodeList items = doc.SelectNodes("/AfasGetConnector/DDI_Profit_Administraties");

                foreach (XmlNode node in items)
                {
                    var nr = node["Administratienummer"].InnerText;
                    var naam = node["Administratienaam"].InnerText;
                    // A duplicate Administratienummer makes Add throw, which the catch below
                    // handles and which ends the loop.
                    administraties.Add(nr, string.Format("{0} ({1})", naam, nr));
                }
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
