/*
 * Reads general ledger balances per account and cost center from a web service for a range of
 * years and turns them into a table of debit and credit amounts for one year, up to a given
 * period. The settings form is created on demand. When its credentials change, a login yields a
 * session ID and the list of administrations, and the later data calls depend on both.
 * VoorbereidenInlezen fills an in-memory conversion table of per-period balances, splitting each
 * account's amount between its cost centers and an account-level remainder. Inlezen then sums that
 * table up to the requested period and formats each row through the customer's templates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using System.Xml;
using ObriZa.MetacomMetadata;
using ObriZa.MetacomSystem;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Globalization;

namespace ObriZa
{
    public class Callemex_Metacom_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// One period's balance for one account in one year. An empty Kostenplaats marks the
        /// account-level remainder that is left after the cost-center amounts are taken off.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public string Kostenplaats { get; set; }
            public decimal Saldo { get; set; }
        }

        /// <summary>
        /// Reverse lookup from the selected display text to its administration code, which is the
        /// dictionary key. It returns null when no entry's value equals Administratie, for example
        /// when nothing has been loaded yet.
        /// </summary>
        protected string AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// Set during the plain balance load and used by Inlezen to keep only account numbers of
        /// exactly this length.
        /// </summary>
        private int maxlengte = 0; //  het grootste aantal tekens van een rekeningnummer

        /// <summary>
        /// Maps a cost center code to its description. VoorbereidenInlezen fills it and Inlezen
        /// reads it for the cost center description placeholder.
        /// </summary>
        private Dictionary<string, string> kostendragers = null;
        /// <summary>
        /// Rebuilt on every VoorbereidenInlezen call. Inlezen reads it, so VoorbereidenInlezen must
        /// run first for the same years.
        /// </summary>
        private List<Conversierecord> conversietabel = null;
        /// <summary>
        /// Session ID returned by the login in GetAdministraties and passed to every table request.
        /// </summary>
        private string SID;
        private FrmMetacom formulier;
        /// <summary>
        /// The key is the administration code and the value is the display text "name (code)",
        /// which is what Administraties exposes and what Administratie holds.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override bool Beschikbaar
        {
            // Available only when the configured licences include the BIGMETACOM type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BIGMETACOM); }
        }

        public override Form Formulier
        {
            get
            {
                // Created lazily and wired once. The Disposed handler clears the field, so the
                // next access builds a fresh form filled with the stored credentials.
                if (formulier == null)
                {
                    formulier = new FrmMetacom();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the credentials back into the settings. It then clears the administrations when
        /// the username or password is empty, or otherwise logs in again to reload them. In both
        /// cases it finally raises AdministratiesChanged.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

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

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Exposes only the display texts. AdministratieID maps the chosen text back to its code.
        /// </summary>
        public override List<string> Administraties
        {
            get { return administraties.Select(admin => admin.Value).ToList(); }
        }

        public override string FinancieelPakket { get { return "Metacom Callemex"; } }
        public override string PakketID { get { return "Callemex_Metacom_db"; } }

        /// <summary>
        /// Fills kostendragers, maxlengte and conversietabel for every year from jaarstart to
        /// jaartm. The month arguments play no part in the queries. It reads formulier, so
        /// Formulier must have been accessed first, and it uses the SID from the last login.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            var service = new MetacomMetadata.MetaSchemaService();
            // This timeout is replaced by 30000 before the first request, and the service object
            // keeps that value for the later requests.
            service.Timeout = SettingsDBKoppeling.ODBCCommandTimeout;
            service.Url = formulier.URL;
            // Reset on each run so the longest account number and the records from a previous load
            // do not carry into this one.
            maxlengte = 0;
            conversietabel = new List<Conversierecord>();

            //haal een lijst met geselecteerde boekhoudgroepen op
            FrmProgress progress = new FrmProgress();
            progress.Initialiseer(formulier, "Filters", false, false);

            string filter = "";
            XmlElement xlist;
            bool? failed;
            MetacomMetadata.gettable_ErrorsRow[] errors;

            double voortgang = 0;
            // Four stages drive the bar. It shows 0, 0.25, 0.5 and 0.75 before each stage, and the
            // form is closed after the last one.
            double aantalstappen = 4;
            double percentage = 0;

            progress.ToonProgressie(0, "", "Filter");

            // First request: the group members that match this fixed filter become the list of
            // account numbers allowed in the cost-center step below.
            filter = "bedr = \"9160\" and grp_srt = \"1001\" and groep = \"40\"";
            xlist = null;
            failed = null;
            errors = null;
            service.Timeout = 30000;
            service.gettable(
                this.SID,
                formulier.Bedrijf,
                formulier.Gebruikersnaam,
                "Lanlerix",
                "Groepen",
                "",
                filter,
                out xlist,
                out failed,
                out errors);

            // On failure only the first error text is logged and the method returns early, leaving
            // conversietabel empty, so Inlezen then yields no rows.
            if (failed.GetValueOrDefault())
            {
                Logger.Write(errors[0].errortext);
                return;
            }

            List<string> boekhoudgroepen = new List<string>();
            //  Geformuleerde items ophalen.
            foreach (XmlNode xRekening in xlist.SelectNodes("//Item"))
            {
                string gl = xRekening["grp_lid"].InnerText.Trim();
                // Duplicates are skipped so each account number appears once.
                if (!boekhoudgroepen.Contains(gl)) boekhoudgroepen.Add(gl);
            }
            voortgang++;
            percentage = voortgang / aantalstappen;
            progress.ToonProgressie(percentage, "", "Kostenplaatsen");

            // Second request: the cost centers with their descriptions.
            filter = "kode = \"9160\" and rubriek = \"70\"";
            xlist = null;
            failed = null;
            errors = null;
            service.gettable(
                this.SID,
                formulier.Bedrijf,
                formulier.Gebruikersnaam,
                "Lanlerix",
                "Kostenplaatsen",
                "",
                filter,
                out xlist,
                out failed,
                out errors);

            if (failed.GetValueOrDefault())
            {
                Logger.Write(errors[0].errortext);
                return;
            }

            kostendragers = new Dictionary<string, string>();
            //  Geformuleerde items ophalen.
            foreach (XmlNode xRekening in xlist.SelectNodes("//Item"))
            {
                string code = xRekening["kostendr"].InnerText.Trim();
                string omschrijving = xRekening["oms_t"].InnerText.Trim();

                // When a code repeats, the first description is kept.
                if (!kostendragers.ContainsKey(code)) kostendragers.Add(code, omschrijving);
            }

            voortgang++;
            percentage = voortgang / aantalstappen;
            progress.ToonProgressie(percentage, "", "Balans");
            for (int jaar = jaarstart; jaar <= jaartm; jaar++)
            {
                // Account-level balances, meaning the rows whose cost-center and sub-level fields
                // are empty, for the administration code behind the current selection.
                filter = "kode = \"" + AdministratieID + "\" and jaar = " + jaar + " and zknaam = \"\" and rubriek = \"\" and subniveau = \"\" and srt-zknaam = \"\"";
                xlist = null;
                failed = null;
                errors = null;
                service.gettable(
                    this.SID,
                    formulier.Bedrijf,
                    formulier.Gebruikersnaam,
                    "Lanlerix",
                    "Rekeningtellingen",
                    "",
                    filter,
                    out xlist,
                    out failed,
                    out errors);

                // If a year fails, the error is logged and the load stops, so no incomplete
                // balances are exported.
                if (failed.GetValueOrDefault())
                {
                    Logger.Write(errors[0].errortext);
                    progress.Afsluiten();
                    progress.Close();
                    throw new InvalidOperationException(errors[0].errortext);
                }

                //  Geformuleerde items ophalen.
                foreach (XmlNode xStaat in xlist.SelectNodes("//Item"))
                {
                    string grbrek = xStaat["grbrek"].InnerText.Trim();
                    string oms_g = xStaat["RekeningOmschrijving"].InnerText.Trim();

                    // Tracks the longest account number seen in this query. The cost-center query
                    // below does not update it.
                    if (grbrek.Length > maxlengte) maxlengte = grbrek.Length;

                    //  Begin saldo
                    decimal begsald = decimal.Parse(xStaat["begsal"].InnerText.Trim(), new CultureInfo("en-US"));
                    decimal begsald_kre = decimal.Parse(xStaat["begsal-kre"].InnerText.Trim(), new CultureInfo("en-US"));

                    // Covers periods 1 to 14, each with its own debit and credit field, so every
                    // account yields 14 records per year.
                    for (int i = 1; i < 15; i++)
                    {
                        decimal deb = decimal.Parse(xStaat["bdrdeb_" + i].InnerText.Trim(), new CultureInfo("en-US"));
                        decimal cre = decimal.Parse(xStaat["bdrkre_" + i].InnerText.Trim(), new CultureInfo("en-US"));

                        decimal saldo = deb - cre;
                        // The opening balance (debit minus credit) is folded into period 1 only,
                        // so a cumulative sum from period 1 includes it exactly once. For example,
                        // begsal 500, begsal-kre 200, period 1 debit 100 and period 1 credit 40
                        // give 60 + 300 = 360.
                        if (i == 1) saldo += (begsald - begsald_kre);

                        conversietabel.Add(new Conversierecord
                        {
                            Jaar = jaar,
                            Periode = i,
                            GrootboekNr = grbrek,
                            Omschrijving = oms_g,
                            Kostenplaats = "",
                            Saldo = saldo
                        });
                    }
                }
            }

            voortgang++;
            percentage = voortgang / aantalstappen;
            progress.ToonProgressie(percentage, "", "Balans kostenplaatsen");

            // alle kostenplaatsen in de balans voor de gekozen jaren
            for (int jaar = jaarstart; jaar <= jaartm; jaar++)
            {
                // Cost-center balances for the same years: rows with srt-zknaam 70 and an empty
                // rubriek, where zknaam carries the cost center code.
                filter = "kode = \"" + AdministratieID + "\" and jaar = " + jaar + " and srt-zknaam = \"70\" and rubriek = \"\"";
                xlist = null;
                failed = null;
                errors = null;
                service.gettable(
                    this.SID,
                    formulier.Bedrijf,
                    formulier.Gebruikersnaam,
                    "Lanlerix",
                    "Rekeningtellingen",
                    "",
                    filter,
                    out xlist,
                    out failed,
                    out errors);

                if (failed.GetValueOrDefault())
                {
                    Logger.Write(errors[0].errortext);
                    progress.Afsluiten();
                    progress.Close();
                    throw new InvalidOperationException(errors[0].errortext);
                }

                //  Geformuleerde items ophalen.
                foreach (XmlNode xStaat in xlist.SelectNodes("//Item"))
                {

                    string grbrek = xStaat["grbrek"].InnerText.Trim();
                    string oms_g = xStaat["RekeningOmschrijving"].InnerText.Trim();
                    string costcode = xStaat["zknaam"].InnerText.Trim();

                    // Only accounts in the group list from the first request get cost-center
                    // records. All other rows are skipped entirely.
                    if (!boekhoudgroepen.Contains(grbrek)) continue;

                    decimal begsald = decimal.Parse(xStaat["begsal"].InnerText.Trim(), new CultureInfo("en-US"));
                    decimal begsald_kre = decimal.Parse(xStaat["begsal-kre"].InnerText.Trim(), new CultureInfo("en-US"));
                    for (int i = 1; i < 15; i++)
                    {
                        decimal deb = decimal.Parse(xStaat["bdrdeb_" + i].InnerText.Trim(), new CultureInfo("en-US"));
                        decimal cre = decimal.Parse(xStaat["bdrkre_" + i].InnerText.Trim(), new CultureInfo("en-US"));

                        decimal saldo = deb - cre;
                        if (i == 1) saldo += (begsald - begsald_kre);

                        // The cost-center share is stored as its own record before it is taken off
                        // the account-level remainder below.
                        conversietabel.Add(new Conversierecord
                        {
                            Jaar = jaar,
                            Periode = i,
                            GrootboekNr = grbrek,
                            Omschrijving = oms_g,
                            Kostenplaats = costcode,
                            Saldo = saldo
                        });

                        // Finds the remainder record for the same year, period and account.
                        // Subtracting each share keeps the cost-center records plus the remainder
                        // equal to the account balance. For example, an account balance of 1000
                        // with cost center A at 300 leaves a remainder of 700.
                        Conversierecord conversietabelregel =
                            conversietabel.FirstOrDefault(x => x.Jaar == jaar && x.Periode == i && x.GrootboekNr.Equals(grbrek) && string.IsNullOrEmpty(x.Kostenplaats));

                        // When the plain balance query had no row for this account, a zero
                        // remainder record is created and then turns negative. A cost center share
                        // of 300 gives -300.
                        if (conversietabelregel == null)
                        {
                            conversietabelregel = new Conversierecord
                            {
                                Jaar = jaar,
                                Periode = i,
                                GrootboekNr = grbrek,
                                Omschrijving = oms_g,
                                Kostenplaats = "",
                                Saldo = 0
                            };
                            conversietabel.Add(conversietabelregel);
                        }

                        //  Het saldo op de rekening moet verminderd worden met het resterende bedrag (dat aan de kostenplaatsen toegekend is)
                        conversietabelregel.Saldo = conversietabelregel.Saldo - saldo;
                    }
                }
            }
            progress.Afsluiten();
            progress.Close();
        }

        /// <summary>
        /// Builds the output for one year, cumulative over periods 1 to periode, from the table
        /// filled by VoorbereidenInlezen.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable st = new DataTable();
            st.Columns.AddRange(new DataColumn[] {new DataColumn("GrootboekNr", typeof (string)),
                                                            new DataColumn("Omschrijving", typeof (string)),
                                                            new DataColumn("Kostenplaatscode", typeof (string)),
                                                            new DataColumn("Kostenplaatsomschrijving", typeof (string)),
                                                            new DataColumn("Debet", typeof (string)),
                                                            new DataColumn("Credit", typeof (string)) });
            // Records are summed per account, description and cost center, so period 3 adds
            // periods 1, 2 and 3, including the opening balance held in period 1. The
            // account-level remainder forms its own group under an empty cost center.
            var conversies = from x in conversietabel
                             where x.Jaar == jaar && x.Periode <= periode
                             group x by new { x.GrootboekNr, x.Omschrijving, x.Kostenplaats } into g
                             orderby g.Key.GrootboekNr, g.Key.Omschrijving, g.Key.Kostenplaats
                             select new { GrootboekNr = g.Key.GrootboekNr, OmsRekening = g.Key.Omschrijving, KostenplaatsCode = g.Key.Kostenplaats, Saldo = g.Sum(x => x.Saldo) };

            foreach (var conversie in conversies)
            {
                string rekeningnr = conversie.GrootboekNr;
                string omsrekening = conversie.OmsRekening;
                string costcode = conversie.KostenplaatsCode;
                // Codes without a known description, including the empty remainder code, get an
                // empty description.
                string omscost = kostendragers.ContainsKey(conversie.KostenplaatsCode) ? kostendragers[conversie.KostenplaatsCode] : "";
                decimal saldo = conversie.Saldo;
                // Positive totals go to Debet, and zero or negative totals go to Credit as an
                // absolute value. For example, -150 gives Debet "0" and Credit "150". Amounts are
                // written with the current culture's ToString.
                string debet = (saldo > 0) ? saldo.ToString() : "0";
                string credit = (saldo > 0) ? "0" : Math.Abs(saldo).ToString();

                // Placeholders a to d hold the account number, the account description, the cost
                // center code with underscores removed and the cost center description. The
                // customer's four format strings pick from these.
                List<Opmaakgegeven> opmaakgegevens = new List<Opmaakgegeven>();
                opmaakgegevens.Add(new Opmaakgegeven { Code = "a", Waarde = rekeningnr });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "b", Waarde = omsrekening });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "c", Waarde = costcode.Replace("_", "") });
                opmaakgegevens.Add(new Opmaakgegeven { Code = "d", Waarde = omscost });

                string opmrekening = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                string opmomsrekening = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                string opmcostcode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                string opmomscost = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

                // Only account numbers whose length equals the longest one found in the plain
                // balance query are written, and only when the total is not zero. With maxlengte
                // 4, for instance, a total on "400" is left out.
                if (rekeningnr.Length == maxlengte && saldo != 0)
                {
                    st.Rows.Add(opmrekening, opmomsrekening, opmcostcode, opmomscost, debet, credit);
                }
            }

            return st;
        }

        /// <summary>
        /// Returns the message key "AccountRequiered" when no username is set and null otherwise.
        /// It needs formulier to exist.
        /// </summary>
        public override string Validate()
        {
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
                return "AccountRequiered";

            return null;
        }

        /// <summary>
        /// Logs in with the form's credentials to obtain SID, then loads the administrations list.
        /// When either call fails, only the first error text is logged and administraties stays
        /// empty.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();

            // Sets TLS 1.2 on the process-wide ServicePointManager before the first service call.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            var service = new MetacomSystem.SystemService();
            service.Url = formulier.URL;

            SID = null;

            login_ErrorsRow[] errors = null;
            service.login(
                formulier.Gebruikersnaam,
                formulier.Wachtwoord,
                out SID,
                out bool? failed,
                out errors);

            if (failed.GetValueOrDefault())
            {
                Logger.Write(errors[0].errortext);
            }
            else
            {
                //haal de bedrijven op
                var servicemd = new MetacomMetadata.MetaSchemaService();
                servicemd.Url = formulier.URL;
                XmlElement xlistmd = null;
                bool? failedmd = default(bool?);
                gettable_ErrorsRow[] errorsmd = null;
                servicemd.gettable(
                        this.SID,
                        formulier.Bedrijf,
                        formulier.Gebruikersnaam,
                        "Lanlerix",
                        "Bedrijven",
                        "",
                        "",
                        out xlistmd,
                        out failedmd,
                        out errorsmd);

                if (failedmd.GetValueOrDefault())
                {
                    Logger.Write(errorsmd[0].errortext);
                }
                else
                {
                    //  Geformuleerde items ophalen.
                    foreach (XmlNode xAdmin in xlistmd.SelectNodes("//Item"))
                    {
                        string bedr = xAdmin["bedr"].InnerText.Trim();
                        string naam = xAdmin["naam"].InnerText.Trim();

                        // Dictionary.Add throws ArgumentException if the same code comes back
                        // twice.
                        administraties.Add(bedr, $"{naam} ({bedr})");
                    }

                    // Sorted by display text, and the default choice below takes the first entry
                    // in that order.
                    administraties = administraties.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);

                    // When nothing is selected yet, the first entry with a nonempty display text
                    // becomes the selection.
                    if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
                    {

                        Administratie = administraties
                            .Where(a => !String.IsNullOrEmpty(a.Value))
                            .First().Value;
                    }
                }
            }
        }
    }
}
