/*
 * Loads general-ledger balances, split by cost centre, from a remote accounting web service and
 * turns them into debit/credit rows per account. The settings form supplies the service URL,
 * company and credentials. Changing those settings logs in, keeps the session id and refills the
 * list of administrations. VoorbereidenInlezen must run before Inlezen, and the form must already
 * exist through Formulier, because both methods read its fields. VoorbereidenInlezen fills
 * in-memory lookups and a balance list per year, period and cost centre, and Inlezen sums that
 * list year-to-date and formats it with the client's layout templates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Net;
using ValbeVel;
using System.Xml;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Net.Mail;
using System.Security.Principal;

namespace ObriZa
{
    // ObriZa.OosterhofHolman_Metacom_Kostenplaatsen is de koppeling met Metacom
    //
    //
    //
    // Public Properties:  -------------------------------------------------------
    //
    // Administraties       : Bevat de ontdekte administraties na inloggen
    // Beschkbaar           : Bepaalt of het financieel pakket kan worden gekozen in LanlerixServer
    // Formulier            : Formulier waarin de instellingen en URL gegevens staan
    // PakketID             : De unieke naam van het pakket; deze naam is bepaalt in combinatie met financieel pakket keuze in configuratie klant
    // FinancieelPakket     : Benaming van het financieel pakket in de keuzelijst in LanlerixServer
    // Validate             : Functie die validaties doet op instellingen in formulier in LanlerixServer
    //                        Geeft bij aanroep een string terug die verwijst naar een tekst uit de
    //                        ressourcen die wordt getoond indien de validatie niet slaagt.
    //
    // Public Functions: ----------------------------------------------------------
    //  
    // Inlezen              : Leest de data uit de boekhouding
    //
    //
    public class OosterhofHolman_Metacom_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        #region Variabelen
        /// <summary>
        /// Length of the longest account number in the account-level balance rows. It is reset on
        /// each VoorbereidenInlezen, and Inlezen only outputs accounts whose number has exactly
        /// this length.
        /// </summary>
        private int maxlengte = 0;
        /// <summary>
        /// Cost-centre descriptions keyed as "rubriek_kostendr". The key uses the same format as
        /// the filter strings stored in Conversierecord.Kostenplaats. It stays null until
        /// VoorbereidenInlezen has run, so Inlezen needs that call first.
        /// </summary>
        private Dictionary<string, string> kostenplaatsen = null;
        /// <summary>
        /// Cost-type descriptions keyed by kostendr alone. Inlezen uses them as a fallback when a
        /// cost-centre key has no description of its own.
        /// </summary>
        private Dictionary<string, string> kostensoorten = new Dictionary<string, string>();
        /// <summary>
        /// Flat list of per-period balances that VoorbereidenInlezen builds and Inlezen aggregates.
        /// </summary>
        private List<Conversierecord> conversietabel = null;

        /// <summary>
        /// Session id returned by login in GetAdministraties and passed to every table request that
        /// follows.
        /// </summary>
        private string SID;
        private Forms.FrmMetacom formulier;
        #endregion

        #region Properties

        /// <summary>
        /// Maps each administration code to its display text "name (code)". The user picks a
        /// display text, and AdministratieID maps it back to the code.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Looks up the code by exact match on the display text in Administratie. It returns null
        /// when nothing matches, and that null then ends up inside the query filters.
        /// </summary>
        protected string AdministratieID
        {
            get
            {
                return administraties
                            .Where(admin => admin.Value.Equals(Administratie))
                            .Select(admin => admin.Key)
                            .FirstOrDefault();
            }
        }

        /// <summary>
        /// Available only when the licence list contains the matching licence type.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.OHMETACOM);
            }
        }

        /// <summary>
        /// Creates the form lazily, once. The stored credentials are copied into it only at
        /// creation. After the form is disposed the field is cleared, so the next access builds a
        /// new form.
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
        /// Copies the form's credentials back. If either one is empty, the list is cleared without
        /// calling the service; otherwise a fresh login reloads it. AdministratiesChanged is raised
        /// in both cases so listeners see the new list.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            if (String.IsNullOrEmpty(formulier.Gebruikersnaam) || String.IsNullOrEmpty(formulier.Wachtwoord))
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
        /// Display texts in the order the dictionary enumerates them, which is the form the user
        /// chooses from.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Select(admin => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Metacom Oosterhof Holman"; }
        }

        public override string PakketID
        {
            get { return "OosterhofHolman_Metacom_db"; }
        }
        #endregion Properties

        #region Interactielogica

        /// <summary>
        /// Fetches everything Inlezen needs for the years jaarstart..jaartm. It reads a list of
        /// cost-centre filters, the cost-centre and cost-type descriptions, the account-level
        /// balances, and then the balances for each filter. The month parameters are not used here;
        /// Inlezen selects the period later.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            MetacomMetadata.MetaSchemaService metaAanroepen = new MetacomMetadata.MetaSchemaService();
            metaAanroepen.Timeout = SettingsDBKoppeling.ODBCCommandTimeout;
            metaAanroepen.Url = formulier.URL;

            maxlengte = 0;
            conversietabel = new List<Conversierecord>();
            FrmProgress progForm = new FrmProgress();
            progForm.Initialiseer(formulier, "Filters", false, false, false);

            string wherefilter = "";

            // A fixed query whose kostendr values serve as the list of cost-centre filters to
            // load. Only values containing "_" are kept.
            wherefilter = "kode = \"998\" and rubriek = \"99\"";
            System.Xml.XmlElement xmlOutBestanden = null;
            bool? blnTableComplete;
            MetacomMetadata.gettable_ErrorsRow[] gettable_Errors = null;
            metaAanroepen.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "zz_Kostenplaatsen", "", wherefilter, out xmlOutBestanden, out blnTableComplete, out gettable_Errors);

            List<string> filterlijst = new List<string>();
            foreach (XmlNode row in xmlOutBestanden.SelectNodes("//Item"))
            {
                string filter = row["kostendr"].InnerText.Trim();
                if (!filter.Contains("_")) continue; //kostenplaats niet opnemen

                filterlijst.Add(filter);
            }
            // Progress counts one step per filter plus three fixed steps. For example, with 2
            // filters the total is 5: the three fixed steps reach 0.6, and each filter adds 0.2 up
            // to 1.0.
            double voortgang = 0, voortgangstotaal = filterlijst.Count() + 3;
            {
                voortgang += 1;
                var percentage = voortgang / voortgangstotaal;
                progForm.ToonProgressie( percentage,"", "Kostenplaatsen");
            }

            // Cost centres of the chosen administration. When a rubriek_kostendr key appears more
            // than once, the first description wins.
            wherefilter = ("kode = \"" + AdministratieID + "\"");
            metaAanroepen.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "zz_Kostenplaatsen", "", wherefilter, out xmlOutBestanden, out blnTableComplete, out gettable_Errors);

            kostenplaatsen = new Dictionary<string, string>();
            foreach (XmlNode row in xmlOutBestanden.SelectNodes("//Item"))
            {
                string rubriek = row["rubriek"].InnerText.Trim();
                string kostendr = row["kostendr"].InnerText.Trim();
                string omschrijving = row["oms_t"].InnerText.Trim();

                string mergekey = rubriek + "_" + kostendr;

                if (!kostenplaatsen.ContainsKey(mergekey))
                    kostenplaatsen.Add(mergekey, omschrijving);
            }

            {
                voortgang += 1;
                var percentage = voortgang / voortgangstotaal;
                progForm.ToonProgressie(percentage, "", "Kostensoorten");
            }

            // Cost types are read with a fixed bedr code rather than the chosen administration.
            wherefilter = ("bedr = \"998\"");
            metaAanroepen.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "zz_Kostensoorten", "", wherefilter, out xmlOutBestanden, out blnTableComplete, out gettable_Errors);

            kostensoorten = new Dictionary<string, string>();
            foreach (XmlNode row in xmlOutBestanden.SelectNodes("//Item"))
            {
                string mergekey = row["kostendr"].InnerText.Trim();
                string omschrijving = row["oms_t"].InnerText.Trim();

                if (!kostensoorten.ContainsKey(mergekey))
                    kostensoorten.Add(mergekey, omschrijving);
            }

            {
                voortgang += 1;
                var percentage = voortgang / voortgangstotaal;
                progForm.ToonProgressie(percentage, "", "Balans");
            }

            //balans
            for (int jaar = jaarstart; jaar <= jaartm; jaar++)
            {
                // With every dimension field empty, the query returns account-level totals. These
                // totals are stored with an empty Kostenplaats.
                wherefilter = "kode = \"" + AdministratieID + "\" and jaar = " + jaar.ToString() + " and zknaam = \"\" and rubriek = \"\" and subniveau = \"\" and srt-zknaam = \"\"";
                metaAanroepen.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "Rekeningtellingen", "", wherefilter, out xmlOutBestanden, out blnTableComplete, out gettable_Errors);
                if (blnTableComplete == true)
                {
                    Logger.Write(gettable_Errors[0].errortext);
                    progForm.Afsluiten();
                    progForm.Close();
                    throw new InvalidOperationException(gettable_Errors[0].errortext);
                }

                foreach (XmlNode row in xmlOutBestanden.SelectNodes("//Item"))
                {
                    string grootboekNr = row["grbrek"].InnerText.Trim();
                    string omschrijving = row["RekeningOmschrijving"].InnerText.Trim();

                    // maxlengte is updated only from these account-level rows, not from the
                    // per-filter rows.
                    if (grootboekNr.Length > maxlengte) maxlengte = grootboekNr.Length;

                    // Amounts are parsed with en-US culture, so "." is the decimal separator
                    // whatever the machine's culture is.
                    decimal beginDebet = decimal.Parse(row["begsal"].InnerText.Trim(), new CultureInfo("en-US"));
                    decimal beginCredit = decimal.Parse(row["begsal-kre"].InnerText.Trim(), new CultureInfo("en-US"));
                    // Periods 1 to 14. The opening balance (debit minus credit) is added to period
                    // 1 only, so a cumulative sum from period 1 onwards includes it once. Example:
                    // begsal 100, begsal-kre 30, period 1 debit 50, credit 20 gives 30 + 70 = 100.
                    for (int periode = 1; periode < 15; periode++)
                    {
                        decimal debet = decimal.Parse(row["bdrdeb_" + periode.ToString()].InnerText.Trim(), new CultureInfo("en-US"));
                        decimal credit = decimal.Parse(row["bdrkre_" + periode.ToString()].InnerText.Trim(), new CultureInfo("en-US"));

                        decimal saldo = debet - credit;
                        if (periode == 1) saldo += (beginDebet - beginCredit);

                        conversietabel.Add(new Conversierecord
                        {
                            Jaar = jaar,
                            Periode = periode,
                            GrootboekNr = grootboekNr,
                            Omschrijving = omschrijving,
                            Kostenplaats = "", //altijd leeg
                            Saldo = saldo
                        });
                    }
                }
            }

            foreach (string filter in filterlijst)
            {
                {
                    voortgang += 1;
                    var percentage = voortgang / voortgangstotaal;
                    progForm.ToonProgressie(percentage, "", String.Format("Filter: {0}", filter));
                }

                for (int jaar = jaarstart; jaar <= jaartm; jaar++)
                {
                    wherefilter = "kode = \"" + AdministratieID + "\" and jaar = " + jaar.ToString() + " and subniveau = \"\" and zknaam = \"\" and srt-zknaam = \"\"";
                    // The filter is split at "_", taking the first and last parts. For example,
                    // "10_400" gives rubriek "10" and kostendr "400".
                    string[] filterelements = filter.Split('_');
                    string rubriek = filterelements.First();
                    string kostendr = filterelements.Last();
                    wherefilter += (" and rubriek = \"" + rubriek + "\" and kostendr = \"" + kostendr + "\"");

                    metaAanroepen.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "Rekeningtellingen", "", wherefilter, out xmlOutBestanden, out blnTableComplete, out gettable_Errors);

                    if (blnTableComplete == true)
                    {
                        Logger.Write(gettable_Errors[0].errortext);
                        progForm.Afsluiten();
                        progForm.Close();
                        throw new InvalidOperationException(gettable_Errors[0].errortext);
                    }

                    foreach (XmlNode row in xmlOutBestanden.SelectNodes("//Item"))
                    {
                        string grootboekNr = row["grbrek"].InnerText.Trim();
                        string omschrijving = row["RekeningOmschrijving"].InnerText.Trim();

                        // Records carry the whole filter string, which is also the key format of
                        // kostenplaatsen, so Inlezen can look up its description.
                        string merge = filter;

                        decimal beginDebet = decimal.Parse(row["begsal"].InnerText.Trim(), new CultureInfo("en-US"));
                        decimal beginCredit = decimal.Parse(row["begsal-kre"].InnerText.Trim(), new CultureInfo("en-US"));
                        for (int periode = 1; periode < 15; periode++)
                        {
                            decimal debet = decimal.Parse(row["bdrdeb_" + periode.ToString()].InnerText.Trim(), new CultureInfo("en-US"));
                            decimal credit = decimal.Parse(row["bdrkre_" + periode.ToString()].InnerText.Trim(), new CultureInfo("en-US"));

                            decimal saldo = debet - credit;
                            if (periode == 1) saldo += (beginDebet - beginCredit);

                            conversietabel.Add(new Conversierecord
                            {
                                Jaar = jaar,
                                Periode = periode,
                                GrootboekNr = grootboekNr,
                                Omschrijving = omschrijving,
                                Kostenplaats = merge,
                                Saldo = saldo,
                            });
                        }

                        // Adds a zero-valued period-0 record with an empty cost centre. Inlezen
                        // then always has an account-level group for this account, and in that
                        // group the cost-centre amounts are subtracted. Period 0 falls under any
                        // requested period, and its zero adds nothing to the sum.
                        conversietabel.Add(new Conversierecord
                        {
                            Jaar = jaar,
                            Periode = 0,
                            GrootboekNr = grootboekNr,
                            Omschrijving = omschrijving,
                            Kostenplaats = "",
                            Saldo = 0
                        });
                    }
                }
            }
            // On the normal path the progress form is closed here; the error paths close it before
            // throwing.
            progForm.Afsluiten();
            progForm.Close();
        }

        /// <summary>
        /// Builds the output table for one period. Records of the given year with Periode &lt;=
        /// periode are summed per account, description and cost centre, which gives year-to-date
        /// balances. Rows are ordered by account, then description, then cost centre.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            var vergelijkperiode = periode;
            var vergelijkjaar = jaar;

            DataTable dtt = new DataTable();
            dtt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(String)), new DataColumn("Kostenplaatsomschrijving", typeof(String)), new DataColumn("Debet", typeof(String)), new DataColumn("Credit", typeof(String)) });

            var saldilijst = from dtr in conversietabel
                             where ((dtr.Jaar == vergelijkjaar) && (dtr.Periode <= vergelijkperiode))
                             group dtr by new { dtr.GrootboekNr, dtr.Omschrijving, dtr.Kostenplaats } into g
                             orderby g.Key.GrootboekNr, g.Key.Omschrijving, g.Key.Kostenplaats
                             select new
                             {
                                 GrootboekNr = g.Key.GrootboekNr,
                                 Omschrijving = g.Key.Omschrijving,
                                 Kostenplaats = g.Key.Kostenplaats,
                                 Saldo = g.Sum(x => x.Saldo)
                             };



            foreach (var saldiregel in saldilijst)
            {
                string newgrbrek = saldiregel.GrootboekNr;
                string newomschrijving = saldiregel.Omschrijving;
                string newkp = saldiregel.Kostenplaats;
                // The description is looked up first by the full key in kostenplaatsen. If that
                // gives nothing, the part after the last "_" is looked up in kostensoorten.
                string newkpoms = "";
                if (kostenplaatsen.ContainsKey(saldiregel.Kostenplaats)) newkpoms = kostenplaatsen[saldiregel.Kostenplaats];

                if (String.IsNullOrEmpty(newkpoms))
                {
                    if (kostensoorten.ContainsKey(saldiregel.Kostenplaats.Split('_').Last())) newkpoms = kostensoorten[saldiregel.Kostenplaats.Split('_').Last()];
                }

                decimal saldoregel = saldiregel.Saldo;
                //maal een negatief getal min langs de zakken voor het hoofdgrootboeknummer af te trekken
                if (String.IsNullOrEmpty(saldiregel.Kostenplaats))
                {
                    // A row without a cost centre keeps only the part of the balance not booked on
                    // cost centres. Example: account total 1000 and cost centres 600 and 300 leave
                    // 100. The sum matches on account number only, across all descriptions.
                    var totaalsaldo = saldilijst.Where(x => x.GrootboekNr == saldiregel.GrootboekNr && !String.IsNullOrEmpty(x.Kostenplaats)).Sum(x => x.Saldo);
                    saldoregel -= totaalsaldo;
                }


                // A positive balance goes to debit. Zero or a negative balance goes to credit as
                // its absolute value; for example, -250 gives debit "0" and credit "250".
                string debet = (saldoregel > 0 ? saldoregel.ToString() : "0");
                string credit = (saldoregel > 0 ? "0" : Math.Abs(saldoregel).ToString());



                // Placeholders a to d for the client's layout templates. The cost-centre code
                // loses its underscores, so "10_400" becomes "10400".
                List<Opmaakgegeven> lstopmaakgegevens = new List<Opmaakgegeven>{
                        new Opmaakgegeven { Code = "a", Waarde = newgrbrek},
                        new Opmaakgegeven { Code = "b", Waarde = newomschrijving},
                        new Opmaakgegeven { Code = "c", Waarde = newkp.Replace("_", "")},
                        new Opmaakgegeven { Code = "d", Waarde = newkpoms},
                };

                // Each output column is formatted with the client's own template for that column.
                string grbrek = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, lstopmaakgegevens);
                string rekoms = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, lstopmaakgegevens);
                string kportmaakcode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, lstopmaakgegevens);
                string kportmaakomschr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, lstopmaakgegevens);

                // Only accounts whose unformatted number has the maximum length found, and whose
                // balance is non-zero, become rows. For example, with maxlengte 6 the account
                // "4000" is skipped.
                if (newgrbrek.Length == maxlengte && (saldoregel != 0))
                {
                    dtt.Rows.Add(grbrek, rekoms, kportmaakcode, kportmaakomschr, debet, credit);
                }
            }

            return dtt;
        }
        #endregion Interactielogica

        #region Validaties

        /// <summary>
        /// Returns a resource key when no user name is set, and null when the settings are valid.
        /// The form must already exist.
        /// </summary>
        public override string Validate()
        {
            if (String.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                return "AccountRequiered";
            }

            return null;
        }

        #endregion Validaties

        #region Private Methods

        /// <summary>
        /// Logs in with the form's credentials, keeps the session id and rebuilds the
        /// administration list from the Bedrijven table. It sets TLS 1.2 on ServicePointManager,
        /// which affects every connection in the process. A duplicate bedr code makes
        /// Dictionary.Add throw.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            MetacomSystem.SystemService metaAanroepen = new MetacomSystem.SystemService();
            metaAanroepen.Url = formulier.URL;

            SID = null;
            MetacomSystem.login_ErrorsRow[] login_Errors = null;
            bool? blnLoginSuccessfull;
            metaAanroepen.login(formulier.Gebruikersnaam, formulier.Wachtwoord, out SID, out blnLoginSuccessfull, out login_Errors);
            if (blnLoginSuccessfull == true)
            {
                Logger.Write(login_Errors[0].errortext);
                return;
            }

            MetacomMetadata.MetaSchemaService metaTable = new MetacomMetadata.MetaSchemaService();
            metaTable.Url = formulier.URL;

            System.Xml.XmlElement xmlOutBestanden = null;
            bool? blnTableComplete;
            MetacomMetadata.gettable_ErrorsRow[] gettable_Errors = null;
            metaTable.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "Bedrijven", "", "", out xmlOutBestanden, out blnTableComplete, out gettable_Errors);
            if (blnTableComplete == true)
            {
                Logger.Write(gettable_Errors[0].errortext);
                return;
            }
            foreach (XmlNode node in xmlOutBestanden.SelectNodes("//Item"))
            {
                var eenadministratie = node["bedr"].InnerText.Trim();
                var administratieomschr = node["naam"].InnerText.Trim();
                administraties.Add(eenadministratie, String.Format("{0} ({1})", administratieomschr, eenadministratie));
            }

            // Rebuilds the dictionary from the pairs sorted by display text.
            administraties = (from admin in administraties
                              orderby admin.Value
                              select admin).ToDictionary(admin => admin.Key, admin => admin.Value);

            // When nothing is chosen yet, the first non-empty display text becomes the selected
            // administration.
            if (administraties.Count() > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Where(a => !String.IsNullOrEmpty(a.Value)).First().Value;
            }
        }

        #endregion Private Methods

        /// <summary>
        /// One balance for a year, period, account and cost centre. An empty Kostenplaats marks an
        /// account-level total. Period 0 occurs only in the zero marker records that
        /// VoorbereidenInlezen adds.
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
    }
}
