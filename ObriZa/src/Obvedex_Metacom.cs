/*
 * Fetches ledger balances from a Metacom system through its web services, using connection
 * settings entered on an FrmMetacom form. When the settings change, GetAdministraties logs in,
 * keeps the session ID in SID and lists the companies. VoorbereidenInlezen reuses that SID to
 * request account totals per year into conversietabel, and Inlezen turns them into a year-to-date
 * debit/credit DataTable. The order matters: without a successful login first, SID stays null when
 * the data is requested.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Globalization;

namespace ObriZa
{
    public class Obvedex_Metacom : PakketKoppelingBase
    {
        /// <summary>
        /// Length of the longest account number seen while loading; Inlezen exports only accounts
        /// of exactly this length.
        /// </summary>
        int maxlengte = 0;
        List<Conversierecord> conversietabel = null;

        /// <summary>
        /// Session ID from the login in GetAdministraties, passed to every gettable call.
        /// </summary>
        private string SID;

        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        private Forms.FrmMetacom formulier = null;

        protected string AdministratieID
        {
            get
            {
                return administraties
                    .Where(admin => admin.Value.Equals(this.Administratie))
                    .Select(admin => admin.Key)
                    .FirstOrDefault();
            }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.PLOEGMETAC); }
        }

        /// <summary>
        /// Created lazily, with the stored credentials copied into the new form; disposal clears
        /// the field, so the next access rebuilds the form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmMetacom();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = this.Username;
                    formulier.Wachtwoord = this.Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// The form's credentials are saved first. The company list is fetched only when both user
        /// name and password are filled in; otherwise it is emptied.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                GetAdministraties();
            }
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }
        /// <summary>
        /// No sorting is applied here; the names come straight from the map as GetAdministraties
        /// built it.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties
                    .Select(admin => admin.Value)
                    .ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Metacom Obvedex"; }
        }

        public override string PakketID
        {
            get { return "Obvedex_Metacom_db"; }
        }

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            MetacomMetadata.MetaSchemaService meta = new MetacomMetadata.MetaSchemaService();
            meta.Url = formulier.URL;
            maxlengte = 0;
            conversietabel = new List<Conversierecord>();
            for (int jaar = jaarstart; jaar <= jaartm; jaar++)
            {
                // Filters on the selected company and one year, with the other key fields required
                // to be empty.
                var condition = "kode = \"" + AdministratieID + "\" and jaar = " + jaar.ToString() + " and zknaam = \"\" and rubriek = \"\" and subniveau = \"\" and srt-zknaam = \"\"";

                System.Xml.XmlElement inreturnvalue = null;
                bool? inerrors = null;
                MetacomMetadata.gettable_ErrorsRow[] inErrorsData = null;

                meta.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "Rekeningtellingen", "", condition, out inreturnvalue, out inerrors, out inErrorsData);

                // Only the first error row is logged and used as the exception message.
                if (inerrors == true)
                {
                    Logger.Write(inErrorsData[0].errortext);
                    // After a service error the load stops, so no incomplete balances are
                    // exported.
                    throw new InvalidOperationException(inErrorsData[0].errortext);
                }

                foreach (System.Xml.XmlNode node in inreturnvalue.SelectNodes("//Item"))
                {
                    var rekening = node["grbrek"].InnerText.Trim();
                    var omschrijving = node["RekeningOmschrijving"].InnerText.Trim();
                    if (rekening.Length > maxlengte) maxlengte = rekening.Length;

                    // Amounts are parsed with en-US formatting, such as "1234.50"; an unparsable
                    // value or a missing element throws and ends the load.
                    var begindebet = Decimal.Parse(node["begsal"].InnerText.Trim(), new CultureInfo("en-US"));
                    var begincredit = Decimal.Parse(node["begsal-kre"].InnerText.Trim(), new CultureInfo("en-US"));


                    // Periods 1 through 14 are each stored as debit minus credit, and period 1
                    // also absorbs the opening balance. For example, begsal 500 and begsal-kre 0
                    // with a period-1 debit of 100 and credit of 30 give 570.
                    for (int periode = 1; periode < 15; periode++)
                    {
                        var debet = Decimal.Parse(node["bdrdeb_" + periode.ToString()].InnerText.Trim(), new CultureInfo("en-US"));
                        var credit = Decimal.Parse(node["bdrkre_" + periode.ToString()].InnerText.Trim(), new CultureInfo("en-US"));
                        var totaaldebit = debet - credit;
                        if (periode == 1) totaaldebit = totaaldebit + begindebet - begincredit;
                        conversietabel.Add(new Conversierecord() { Jaar = jaar, Periode = periode, GrootboekNr = rekening, Omschrijving = omschrijving, Saldo = totaaldebit });
                    }
                }
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[] 
            { 	new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)), 
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string))
            });

            // Sums every period up to the requested one to give a year-to-date balance. Continuing
            // the example, asking for period 2 when period 2 has a debit of 20 gives 590.
            var totalen = conversietabel
                    .Where(x => x.Jaar == jaar && x.Periode <= periode)
                    .GroupBy(x => new { x.GrootboekNr, x.Omschrijving })
                    .OrderBy(g => g.Key.GrootboekNr)
                    .ThenBy(g => g.Key.Omschrijving)
                    .Select(g => new
                    {
                        GrootboekNr = g.Key.GrootboekNr,
                        Omschrijving = g.Key.Omschrijving,
                        Saldo = g.Sum(x => x.Saldo)
                    });
            foreach (var q in totalen)
            {
                var grootboekNummer = q.GrootboekNr;
                var grootboekOmschrijving = q.Omschrijving;
                var debet = q.Saldo > 0 ? q.Saldo.ToString() : "0";
                var credit = q.Saldo > 0 ? "0" : Math.Abs(q.Saldo).ToString();

                // Only accounts whose number has the maximum length and whose balance is nonzero
                // are written, so with maxlengte 6 an account "1000" is left out.
                if (grootboekNummer.Length == maxlengte && q.Saldo != 0)
                {
                    table.Rows.Add(grootboekNummer, grootboekOmschrijving, debet, credit);
                }
            }

            return table;
        }

        /// <summary>
        /// Returns the key "AccountRequiered" when no user name is set, and null otherwise.
        /// </summary>
        public override string Validate()
        {
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                return "AccountRequiered";
            }
            return null;
        }

        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();

            // Sets TLS 1.2 process-wide before the login call, so it also applies to the later
            // metadata requests.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            MetacomSystem.SystemService system = new MetacomSystem.SystemService();
            system.Url = formulier.URL;

            SID = null;

            bool? inerrors = null;
            MetacomSystem.login_ErrorsRow[] inErrorsData = null;

            system.login(formulier.Gebruikersnaam, formulier.Wachtwoord, out SID, out inerrors, out inErrorsData);

            // A failed login is logged and leaves the map empty; SID then holds whatever the login
            // call returned.
            if (inerrors == true)
            {
                Logger.Write(inErrorsData[0].errortext);
                return;
            }

            MetacomMetadata.MetaSchemaService meta = new MetacomMetadata.MetaSchemaService();
            meta.Url = formulier.URL;

            System.Xml.XmlElement inreturnvalue = null;

            bool? inerrors2 = null;
            MetacomMetadata.gettable_ErrorsRow[] inErrorsData2 = null;

            meta.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "Bedrijven", "", "", out inreturnvalue, out inerrors2, out inErrorsData2);


            if (inerrors2 == true)
            {
                Logger.Write(inErrorsData2[0].errortext);
                return;
            }


            foreach (System.Xml.XmlNode node in inreturnvalue.SelectNodes("//Item"))
            {
                var kode = node["bedr"].InnerText.Trim();
                var naam = node["naam"].InnerText.Trim();

                // Company codes must be unique, because a repeated code makes Dictionary.Add throw
                // an ArgumentException.
                administraties.Add(kode, string.Format("{0} ({1})", naam, kode));
            }

            // Rebuilt from the entries sorted by display name.
            administraties = administraties.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
            // When nothing is selected yet, the first entry with a non-empty name becomes the
            // selection.
            if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
            {
                this.Administratie = administraties.Where(a => !string.IsNullOrEmpty(a.Value)).First().Value;
            }
        }

        /// <summary>
        /// Saldo holds debit minus credit for one account, year and period.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public decimal Saldo { get; set; }
        }
    }
}
