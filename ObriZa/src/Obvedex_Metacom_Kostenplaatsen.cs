/*
 * Reads ledger balances per cost centre from a remote accounting web service and turns them into
 * debit and credit rows for a chosen period. The settings form supplies the service URL, company
 * and credentials. When those settings change, the class logs in, keeps the session ID and loads
 * the list of administrations. The Formulier property must be read first, because later steps use
 * the form's settings. VoorbereidenInlezen must run before Inlezen: it fills description lookups
 * and a flat list of per-period balances, which Inlezen then groups and sums up to the requested
 * period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using ObriZa.Forms;
using ObriZa.MetacomMetadata;
using ObriZa.MetacomSystem;

namespace ObriZa

{
    public  class Obvedex_Metacom_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen

    {

        /// <summary>
        /// One balance for one year, period, account, row type ("B" from the total query, "K" from
        /// the cost-centre query), cost centre and cost carrier, as built in LeesSaldi.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Type { get; set; }
            public int Kostenplaatscode { get; set; }
            public string Kostendragercode { get; set; }
            public decimal Saldo { get; set; }
        }



        /// <summary>
        /// Longest account number seen across both balance queries. Inlezen outputs only accounts
        /// of exactly this length.
        /// </summary>
        private int maxlengte = 0;
        /// <summary>
        /// Session ID returned by the login in GetAdministraties and passed to every gettable call.
        /// </summary>
        private string SID;

        /// <summary>
        /// Account number to description; the first non-empty description read is kept.
        /// </summary>
        private Dictionary<string, string> Rekeningschema = null;
        /// <summary>
        /// Cost-centre descriptions keyed by numeric code; codes that do not parse as an int are
        /// never stored.
        /// </summary>
        private Dictionary<int, string> Kostenplaatsen = null;
        /// <summary>
        /// Keyed by the kostendr field, with the description taken from the
        /// KostenplaatsOmschrijving field.
        /// </summary>
        private Dictionary<string, string> Kostendragers = null;
        /// <summary>
        /// Rebuilt on every VoorbereidenInlezen call and read by Inlezen.
        /// </summary>
        List<Conversierecord> conversietabel = null;
        
        #region Properties



        protected string AdministratieID

        {

            get

            {

                // Reverse lookup from the selected display text to its code, for example "Naam
                // (12)" gives "12". Returns null when nothing matches.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();

            }
        }



        /// <summary>
        /// Code to display text "naam (code)", sorted by display text in GetAdministraties.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();



        private ObriZa.Forms.FrmMetacom formulier = null;





        #endregion

        #region Algemeen
        public override bool Beschikbaar

        {

            // The connection is only available when the licence list contains PLOEGMETAC.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.PLOEGMETAC); }

        }



        public override System.Windows.Forms.Form Formulier

        {

            get

            {


                // Created lazily. The Disposed handler clears the field, so a closed form is
                // replaced by a new one on the next read.
                if (formulier == null)

                {

                    formulier = new ObriZa.Forms.FrmMetacom();




                    formulier.Disposed += new EventHandler(formulier_Disposed);

                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Seeds the new form with the stored credentials.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;

                }

                return formulier;

            }

        }


        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Stored credentials follow the form. With either one empty, the list is cleared
            // without contacting the service. AdministratiesChanged is raised in both cases.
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



        public override List<string> Administraties

        {

            get { return administraties.Select(admin => admin.Value).ToList(); }

        }



        public override string FinancieelPakket

        {

            get { return "Metacom Obvedex"; }

        }



        public override string PakketID

        {

            get { return "Obvedex_Metacom_db"; }

        }



        /// <summary>
        /// Runs three progress steps: cost-centre descriptions, totals (type "B") and cost-centre
        /// balances (type "K"). The filters use only jaarstart and jaartm; period selection happens
        /// later in Inlezen.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            Rekeningschema = new Dictionary<string, string>();
            Kostenplaatsen = new Dictionary<int, string>();
            Kostendragers = new Dictionary<string, string>();
            conversietabel = new List<Conversierecord>();

            ObriZa.MetacomMetadata.MetaSchemaService metaservice = new ObriZa.MetacomMetadata.MetaSchemaService();

            metaservice.Timeout = SettingsDBKoppeling.ODBCCommandTimeout;

            // Needs formulier to exist, so Formulier must have been read before this call.
            metaservice.Url = formulier.URL;


            // Reset so that the length is measured only over this run's rows.
            maxlengte = 0;

            var frm = new ValbeVel.FrmProgress();

            frm.Initialiseer(formulier, "Filters", false, false, false);

            try
            {
                double stap = 0;
                double aantalStappen = 3;
                double procent = 0;

                // Progress goes 0/3, 1/3 and then 2/3 as each step starts.
                procent = stap / aantalStappen;
                frm.ToonProgressie(procent, "", "Kostenplaatsen");

                System.Xml.XmlElement antwoord = null;
                bool? antwoordError = null;
                ObriZa.MetacomMetadata.gettable_ErrorsRow[] antwoordErrors = null;

                metaservice.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "Kostenplaatsen", "", "", out antwoord, out antwoordError, out antwoordErrors);

                // A null error flag counts as success. On error the message is only logged, both
                // balance steps are skipped and conversietabel stays empty.
                if (antwoordError ?? false)
                {

                    Logger.Write(antwoordErrors[0].errortext);

                }

                else

                {

                    foreach (XmlNode n in antwoord.SelectNodes($"//Item"))
                    {

                        var kostenplaatscode = n["kostendr"].InnerText.Trim();
                        var omschrijving = n["oms_t"].InnerText.Trim();

                        int kostencode = 0;
                        // Codes that are not numeric are skipped, because the dictionary is keyed
                        // by int.
                        if (!int.TryParse(kostenplaatscode, out kostencode))
                        {
                            continue;
                        }

                        // For a duplicate code, the first description is kept.
                        if (!Kostenplaatsen.ContainsKey(kostencode))

                        Kostenplaatsen.Add(kostencode, omschrijving);

                    }

                    stap++;
                    procent = stap / aantalStappen;
                    frm.ToonProgressie(procent, "", "Saldi balans");


                    // Selects rows whose cost-centre fields are all empty, i.e. totals per account
                    // for the selected administration and year range.
                    string filter = "kode = '" + AdministratieID + "' and jaar >= " + jaarstart + " and jaar <= " + jaartm + " and zknaam = '' and rubriek = '' and subniveau = '' and srt-zknaam = ''";

                    // LeesSaldi returns "" on success, otherwise the error text. The error is
                    // logged and shown, and the next step still runs.
                    string iResult = LeesSaldi(metaservice, "B", filter);
                    if (!string.IsNullOrEmpty(iResult))
                    {
                        Logger.Write(iResult);
                        MessageBox.Show(iResult);
                    }


                    stap++;
                    procent = stap / aantalStappen;
                    frm.ToonProgressie(procent, "", "Saldi kostenplaatsen");

                    // Selects rows with the cost-centre fields filled in and an empty subniveau,
                    // i.e. the balances split per cost centre.
                    filter = "kode = '" + AdministratieID + "' and jaar >= " + jaarstart + " and jaar <= " + jaartm + " and zknaam <> '' and rubriek <> '' and subniveau = '' and srt-zknaam <> ''";

                    iResult = LeesSaldi(metaservice, "K", filter);
                    if (!string.IsNullOrEmpty(iResult))
                    {
                        Logger.Write(iResult);
                        MessageBox.Show(iResult);
                    }

                }
            }
            finally
            {
                frm.Afsluiten();

                frm.Close();
            }

        }





        /// <summary>
        /// Fetches the Rekeningtellingen rows that match the filter. For each row it adds 14
        /// Conversierecords, one per period, tagged with type. It fills the account and
        /// cost-carrier lookups along the way and returns the error text, or "" on success.
        /// </summary>
        private string LeesSaldi(ObriZa.MetacomMetadata.MetaSchemaService metaservice, string type, string filter)
        {

            System.Xml.XmlElement antwoord = null;
            bool? antwoordError = null;
            ObriZa.MetacomMetadata.gettable_ErrorsRow[] antwoordErrors = null;

            // Overrides the timeout set in VoorbereidenInlezen for this and later calls on the
            // same service object.
            metaservice.Timeout = 3000000;

            metaservice.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "Rekeningtellingen", "", filter, out antwoord, out antwoordError, out antwoordErrors);


            if (antwoordError ?? false)
            {

                return antwoordErrors[0].errortext;

            }

            else

            {



                foreach (XmlNode n in antwoord.SelectNodes($"//Item"))
                {

                    var jaar = n["jaar"].InnerText.Trim();

                    var grootboekrekening = n["grbrek"].InnerText.Trim();

                    var rekeningoms = n["RekeningOmschrijving"].InnerText.Trim();

                    var kostenplaats = n["zknaam"].InnerText.Trim();

                    var kostendrager = n["kostendr"].InnerText.Trim();

                    var kostenplaatsoms = n["KostenplaatsOmschrijving"].InnerText.Trim();

                    // Measured over both the "B" and the "K" rows.
                    if (grootboekrekening.Length > maxlengte)

                    maxlengte = grootboekrekening.Length;

                    // Parsed with en-US culture, so a '.' decimal separator is read the same on
                    // every machine. An empty or non-numeric value throws.
                    decimal begSaldoDeb = decimal.Parse(n["begsal"].InnerText.Trim(), new System.Globalization.CultureInfo("en-US"));

                    decimal begSaldoCred = decimal.Parse(n["begsal-kre"].InnerText.Trim(), new System.Globalization.CultureInfo("en-US"));


                    // Only non-empty descriptions are stored, and the first one per account wins.
                    if (!string.IsNullOrEmpty(rekeningoms) && !Rekeningschema.ContainsKey(grootboekrekening))

                    Rekeningschema.Add(grootboekrekening, rekeningoms);



                    if (!string.IsNullOrEmpty(kostenplaatsoms) && !Kostendragers.ContainsKey(kostendrager))

                    Kostendragers.Add(kostendrager, kostenplaatsoms);


                    // Reads periods 1 to 14 inclusive from the fields bdrdeb_1..bdrdeb_14 and
                    // bdrkre_1..bdrkre_14.
                    for (int i=1;i <15; i++)

                    {

                        decimal waardeDeb = decimal.Parse(n["bdrdeb_"+i.ToString()].InnerText.Trim(), new System.Globalization.CultureInfo("en-US"));

                        decimal waardeCred = decimal.Parse(n["bdrkre_" + i.ToString()].InnerText.Trim(), new System.Globalization.CultureInfo("en-US"));

                        // Debit minus credit, e.g. 100 - 30 = 70. In period 1 the opening balance
                        // is added: with begsal 500 and begsal-kre 200 that gives 70 + 300 = 370.
                        decimal saldo = waardeDeb - waardeCred;


                        //de baslanssaldi staan wel in periode 1 dus die moeten er apart bij opgeteld worden

                        if (i == 1)

                        saldo = saldo + begSaldoDeb - begSaldoCred;

                        // An empty or non-numeric zknaam yields 0, so the total rows end up with
                        // cost centre 0.
                        int nrKosten = 0;
                        int.TryParse(kostenplaats, out nrKosten);

                       
                            // int.Parse throws if jaar is not numeric.
                            conversietabel.Add(new Conversierecord { Jaar = int.Parse(jaar), Periode = i, GrootboekNr = grootboekrekening, Type = type, Kostenplaatscode = nrKosten, Kostendragercode = kostendrager, Saldo = saldo });



                    }



                }



                return "";



            }

        }



        /// <summary>
        /// Returns year-to-date balances for jaar up to and including periode, as formatted rows.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable inlezenTable = new DataTable();
            inlezenTable.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // Sums every period up to periode, e.g. periode 3 adds periods 1, 2 and 3, including
            // the opening balance held in period 1.
            var LijstResult = from x in conversietabel
                              where x.Jaar == jaar && x.Periode <= periode
                              orderby x.GrootboekNr, x.Type, x.Kostenplaatscode, x.Kostendragercode
                              group x by new { x.GrootboekNr, x.Type, x.Kostenplaatscode, x.Kostendragercode } into g
                              select new { g.Key.GrootboekNr, g.Key.Type, g.Key.Kostenplaatscode, g.Key.Kostendragercode, Saldo = g.Sum(x => x.Saldo) };

            foreach (var LijstResultLoop in LijstResult)

            {

                string grootboekrek = LijstResultLoop.GrootboekNr;
                // A missing account description becomes empty.
                string grootboekoms = Rekeningschema.ContainsKey(LijstResultLoop.GrootboekNr) ? Rekeningschema[LijstResultLoop.GrootboekNr] : "";
                string kostenplaats = LijstResultLoop.Kostenplaatscode.ToString();
                // A missing cost-centre description falls back to the code itself.
                string kostenplaatsoms = Kostenplaatsen.ContainsKey(LijstResultLoop.Kostenplaatscode) ? Kostenplaatsen[LijstResultLoop.Kostenplaatscode] : LijstResultLoop.Kostenplaatscode.ToString();

                string kostendrager = LijstResultLoop.Kostendragercode;
                string kostendrageroms = Kostendragers.ContainsKey(LijstResultLoop.Kostendragercode) ? Kostendragers[LijstResultLoop.Kostendragercode] : LijstResultLoop.Kostendragercode;

                decimal saldo = LijstResultLoop.Saldo;

                // A "B" total still contains the amounts booked on cost centres, so the sum of
                // that account's "K" groups is subtracted, e.g. 1000 - (300 + 200) = 500 without a
                // cost centre. LijstResult is a deferred query, so this re-runs the grouping for
                // each "B" row.
                if (LijstResultLoop.Type == "B")
                {
                    saldo -= LijstResult.Where(r => r.GrootboekNr == LijstResultLoop.GrootboekNr && r.Type == "K").Sum(r => r.Saldo);
                }

                // A positive balance goes to debet; zero or negative goes to credit as an absolute
                // value, so zero gives "0" in both. ToString uses the current culture.
                string debet = saldo > 0 ? saldo.ToString() : "0";
                string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                
                // Codes a to f are the placeholders that the formatting templates from
                // KlantRelatie can refer to.
                List<ValbeVel.Opmaakgegeven> opmaak = new List<ValbeVel.Opmaakgegeven>();
                opmaak.Add(new ValbeVel.Opmaakgegeven { Code = "a", Waarde = grootboekrek });
                opmaak.Add(new ValbeVel.Opmaakgegeven { Code = "b", Waarde = grootboekoms });
                opmaak.Add(new ValbeVel.Opmaakgegeven { Code = "c", Waarde = kostenplaats });
                opmaak.Add(new ValbeVel.Opmaakgegeven { Code = "d", Waarde = kostenplaatsoms });
                opmaak.Add(new ValbeVel.Opmaakgegeven { Code = "e", Waarde = kostendrager });
                opmaak.Add(new ValbeVel.Opmaakgegeven { Code = "f", Waarde = kostendrageroms });

                // The four output columns come from the templates. Cost-carrier values appear only
                // if a template uses codes e or f.
                var opmaakgrootboek = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaak);
                var opmaakomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaak);
                var opmaakkostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaak);
                var opmaakkostenplaatsomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaak);

                // om de rekeningen met kosten/opbrengsten er ook uit te krijgen
                if (LijstResultLoop.GrootboekNr.Length == maxlengte)
                    inlezenTable.Rows.Add(new object[] { opmaakgrootboek, opmaakomschrijving, opmaakkostenplaatscode, opmaakkostenplaatsomschrijving, debet, credit });
            }

            return inlezenTable;
        }



        /// <summary>
        /// Returns the "AccountRequiered" key when no user name is set, otherwise null. Needs
        /// formulier to exist.
        /// </summary>
        public override string Validate()
        {
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                return "AccountRequiered";
            }

            return null;

        }


        /// <summary>
        /// Logs in, stores the session ID and rebuilds the administration list from the Bedrijven
        /// table.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();

            // This is a process-wide setting and affects every later web request in the
            // application.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            ObriZa.MetacomSystem.SystemService systemservice = new ObriZa.MetacomSystem.SystemService();

            systemservice.Url = formulier.URL;

            SID = null;
            bool? hasError = null;
            ObriZa.MetacomSystem.login_ErrorsRow[] loginErrors = null;

            systemservice.login(formulier.Gebruikersnaam, formulier.Wachtwoord, out SID, out hasError, out loginErrors);

            // On a login error the error is only logged, and the list stays empty.
            if (hasError ?? false)

            {

                Logger.Write(loginErrors[0].errortext);

            }

            else

            {




                ObriZa.MetacomMetadata.MetaSchemaService metaservice = new ObriZa.MetacomMetadata.MetaSchemaService();

                metaservice.Url = formulier.URL;

                XmlElement antwoord = null;
                bool? antwoordError = null;
                ObriZa.MetacomMetadata.gettable_ErrorsRow[] antwoordErrors = null;

                metaservice.gettable(SID, formulier.Bedrijf, formulier.Gebruikersnaam, "Lanlerix", "Bedrijven", "", "", out antwoord, out antwoordError, out antwoordErrors);

                if (antwoordError ?? false)

                {

                    Logger.Write(antwoordErrors[0].errortext);

                }

                else

                {

                    foreach (XmlNode n in antwoord.SelectNodes($"//Item"))
                    {

                        var code = n["bedr"].InnerText.Trim();

                        var naam = n["naam"].InnerText.Trim();



                        // Add throws if the service returns the same code twice.
                        administraties.Add(code, $"{naam} ({code})");

                    }



                    // Rebuilt in display-text order, which is the order the Administraties
                    // property returns.
                    administraties = administraties.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);



                    // When nothing is selected yet, the first administration in sorted order
                    // becomes the default.
                    if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
                    {

                        Administratie = administraties.First(a => !string.IsNullOrEmpty(a.Value)).Value;

                    }


                }
            }
        }
        #endregion




    }
}
