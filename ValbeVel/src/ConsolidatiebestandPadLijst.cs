/*
 * Builds, for one consolidation, a lookup from period labels (a month or period name plus a year)
 * to consolidation file paths, using the inherited ContainsKey and Add, and fills several side
 * indexes along the way. The Inlezen overloads choose between a SQL route and an XML-directory
 * route through ConfigMgr.LanlerixSQL, and between actuals, budget or both. The SQL route first
 * gathers 'year_MM_boekjaar' keys from the source files of every daughter administration,
 * recursing into nested consolidations, and then turns each key into a path. The XML route instead
 * scans directories of three-part file names. Both routes feed the same state (paths per boekjaar,
 * boekjaar labels, the period-label list and the list of seen files), and repeated reads add to it
 * rather than replace it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlerix.SQLData;
using Lanlerix.SQLData.Models;
using BelvaRix;

namespace ValbeVel
{
    /// <summary>
    /// Reads do nothing and report success until Consolidatie (SQL route) or NaamConsolidatie (XML
    /// route) is set, either by a constructor or through the properties.
    /// </summary>
    public class ConsolidatiebestandPadLijst : LanlerixBestandPadLijst
    {
        #region private variabelen

        /// <summary>
        /// Shared list from DataUtilities, used by the constructors to look up the consolidation by
        /// name.
        /// </summary>
        private ConsolidatieLijst consolidatielijst;
        /// <summary>
        /// Supplies the period count, StartPeriode and daughters. When it is null, the SQL route
        /// returns true without reading and AantalPeriodes falls back to 12.
        /// </summary>
        private Consolidatie consolidatie;
        /// <summary>
        /// Maps each boekjaar to every path read for it. Paths are appended on each read without
        /// de-duplication, so reading twice lists each path twice.
        /// </summary>
        private Dictionary<int, List<string>> bestandenBijBoekjaar = new Dictionary<int, List<string>>();
        /// <summary>
        /// Used to build the XML directory paths; when null or empty, the XML reads return true and
        /// read nothing.
        /// </summary>
        private string naamConsolidatie;
        /// <summary>
        /// Maps each period label (the same key used in the base collection) to a 'year_month' sort
        /// value.
        /// </summary>
        private Dictionary<string, string> lijstMetBeschikbarePeriodes = new Dictionary<string, string>();
        /// <summary>
        /// Maps each boekjaar to its display label, either the plain year or 'year/year+1',
        /// depending on StartPeriode.
        /// </summary>
        private Dictionary<int, string> dictJarenMetBeschikbareBronbestanden = new Dictionary<int, string>();
        /// <summary>
        /// Receives every path seen, including XML files whose names do not fit the three-part
        /// pattern.
        /// </summary>
        private List<string> beschikbarebronbestanden = new List<string>();
        /// <summary>
        /// Set only by the constructor that takes a budget flag; it picks BUDGET or ACTUALS in the
        /// parameterless Inlezen.
        /// </summary>
        private bool Budget;

        #endregion

        #region publieke eigenschappen

        /// <summary>
        /// consolidatie
        /// </summary>
        public Consolidatie Consolidatie
        {
            get { return consolidatie; }
            set { consolidatie = value; }
        }

        /// <summary>
        /// aantal periodes
        /// </summary>
        public int AantalPeriodes
        {
            get
            {
                // Without a consolidation, twelve periods are assumed, which also selects the
                // month-name label format in both read routes.
                if (consolidatie == null)
                {
                    return 12;
                }
                else
                {
                    return consolidatie.AantalPeriodes;
                }
            }
        }
        
        /// <summary>
        /// naamConsolidatie
        /// </summary>
        public string NaamConsolidatie
        {
            get { return naamConsolidatie; }
            set { naamConsolidatie = value; }
        }
      

        /// <summary>
        /// BestandenBijBoekjaar
        /// </summary>
        public override Dictionary<int, List<string>> BestandenBijBoekjaar
        {
            get { return bestandenBijBoekjaar; }
        }

        /// <summary>
        /// LijstMetBeschikbarePeriodes
        /// </summary>
        public override Dictionary<string, string> LijstMetBeschikbarePeriodes
        {
            get { return lijstMetBeschikbarePeriodes; }
        }

        /// <summary>
        /// DictJarenMetBeschikbareBronbestanden
        /// </summary>
        public Dictionary<int, string> DictJarenMetBeschikbareBronbestanden
        {
            get { return dictJarenMetBeschikbareBronbestanden; }
        }

        /// <summary>
        /// JarenMetBeschikbareBronbestanden
        /// </summary>
        public override string[] JarenMetBeschikbareBronbestanden
        {
            get 
            {
                // Years come out as strings in the dictionary's enumeration order, which each read
                // rebuilds in ascending order.
                return (from jaar in dictJarenMetBeschikbareBronbestanden.Keys select jaar.ToString()).ToArray();
            }
        }

        /// <summary>
        /// BeschikbareBronbestanden
        /// </summary>
        public List<string> BeschikbareBronbestanden
        {
            get { return beschikbarebronbestanden; }
        }
        #endregion

        #region publieke methodes

        /// <summary>
        /// inlezen van sqldata of xmlbestanden
        /// </summary>
        /// <returns>true bij succes</returns>
        public override bool Inlezen()
        {
            // Budget maps to BUDGET here, not MERGE. On SQL only budget files are read, and on XML
            // only the budget directory is read, with ' (Budget)' added to each key. Compare
            // Inlezen(true), which reads both.
            if (ConfigMgr.LanlerixSQL)
            {
                if (Budget)
                {
                    return this.Inlezen_SQL(ConsolidatieBestand.BestandType.BUDGET);
                }
                else
                {
                    return this.Inlezen_SQL(ConsolidatieBestand.BestandType.ACTUALS);
                }
            }
            else
            {
                if (Budget)
                {
                    return this.Inlezen_XML(ConsolidatieBestand.BestandType.BUDGET);
                }
                else
                {
                    return this.Inlezen_XML(ConsolidatieBestand.BestandType.ACTUALS);
                }              
            }
        }

        /// <summary>
        /// inlezen van sqldata of xmlbestanden, volgens <see cref="ConfigMgr"/>
        /// </summary>
        /// <param name="budget">budget</param>
        /// <returns>true bij succes</returns>
        public bool Inlezen(bool budget)
        {
            if (ConfigMgr.LanlerixSQL)
            {
                return this.Inlezen_SQL(budget);
            }
            else
            {
                return this.Inlezen_XML(budget);
            }
        }

        /// <summary>
        /// inlezen van sqldata
        /// </summary>
        /// <param name="budget">budget</param>
        /// <returns>true bij succes</returns>
        public bool Inlezen_SQL(bool budget)
        {
            // A budget value of true means MERGE: actuals and budget are read into the same keys,
            // without a suffix.
            if (budget)
            {
                return this.Inlezen_SQL(ConsolidatieBestand.BestandType.MERGE);
            }
            else
            {
                return this.Inlezen_SQL(ConsolidatieBestand.BestandType.ACTUALS);
            }
        }

        /// <summary>
        /// inlezen van xmlbestanden
        /// </summary>
        /// <param name="budget">budget</param>
        /// <returns>true bij succes</returns>
        public bool Inlezen_XML(bool budget)
        {
            if (budget)
            {
                bool result = true;
                // Without a name there are no directories to scan, and this counts as success.
                if (string.IsNullOrEmpty(naamConsolidatie))
                {
                    return result;
                }

                // eerst budgetten inlezen
                string path = DirectoryMgr.VolledigPadDirectorymetBudgetConsolidatieBestanden(naamConsolidatie);
                // Budget is read first and without a suffix. Where a budget file and an actuals
                // file share a month label, the budget path stays in the map, because later adds
                // skip existing keys.
                result = this.inlezen_XML(path, null);

                // dan de rest
                path = DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden(naamConsolidatie);
                // With &=, the result stays false if either read failed, but the second read
                // always runs.
                result &= this.inlezen_XML(path, null);

                // Each read adds its own newest-first run after the entries already present. After
                // two reads, the whole list is therefore re-sorted by its 'year_month' value,
                // descending.
                lijstMetBeschikbarePeriodes = lijstMetBeschikbarePeriodes.OrderByDescending((pair) => pair.Value).ToDictionary((pair) => pair.Key, (pair) => pair.Value);

                return result;
            }
            else
            {
                return this.Inlezen_XML(ConsolidatieBestand.BestandType.ACTUALS);
            }            
        }

        /// <summary>
        /// inlezen van sqldata of xmlbestanden, volgens <see cref="ConfigMgr"/>
        /// </summary>
        /// <param name="type">type consolidatiebestand</param>
        /// <returns>true bij succes</returns>
        public bool Inlezen(ConsolidatieBestand.BestandType type)
        {
            if (ConfigMgr.LanlerixSQL)
            {
                return this.Inlezen_SQL(type);
            }
            else
            {
                return this.Inlezen_XML(type);
            }
        }

        /// <summary>
        /// inlezen van sqldata
        /// </summary>
        /// <param name="type">type consolidatiebestand</param>
        /// /// <returns>true bij succes</returns>
        public bool Inlezen_SQL(ConsolidatieBestand.BestandType type)
        {
            bool result = true;
            switch (type)
            {
                // Budget keys get no suffix here, unlike the XML BUDGET case.
                case ConsolidatieBestand.BestandType.BUDGET:
                    result = this.Inlezen_SQL(Scenario.Budget, null);
                    break;
                // BOTH keeps actuals and budget apart: budget keys get ' (Budget)' appended, so
                // the same month can appear twice.
                case ConsolidatieBestand.BestandType.BOTH:
                    result = this.Inlezen_SQL(Scenario.Actuals, null);
                    result &= this.Inlezen_SQL(Scenario.Budget, "(Budget)");
                    break;
                // Actuals are read first, so for a shared month label the actuals path is the one
                // kept. The list is then re-sorted, because each read appended its own
                // newest-first run.
                case ConsolidatieBestand.BestandType.MERGE:
                    result = this.Inlezen_SQL(Scenario.Actuals, null);
                    result &= this.Inlezen_SQL(Scenario.Budget, null);

                    lijstMetBeschikbarePeriodes = lijstMetBeschikbarePeriodes.OrderByDescending((pair) => pair.Value).ToDictionary((pair) => pair.Key, (pair) => pair.Value);
                    break;
                // Any other type, ACTUALS included, reads actuals only.
                default:
                    result = this.Inlezen_SQL(Scenario.Actuals, null);
                    break;
            }

            return result;
        }

        /// <summary>
        /// inlezen van sqldata
        /// </summary>
        /// <param name="scenario">scenario</param>
        /// <param name="appendkey">toevoeging aan de sleutel</param>
        /// /// <returns>true bij succes</returns>
        public bool Inlezen_SQL(Scenario scenario, string appendkey)
        {
            bool result = true;
            // Without a consolidation there are no daughters to query, so nothing is added and the
            // call counts as success.
            if (this.Consolidatie == null)
            {
                return result;
            }

            // One context per call is created here and handed down to all the lookup helpers.
            AdministrationDataContext context = new AdministrationDataContext();
            string naamMaand = string.Empty;
            string sleutel;
            Dictionary<int, string> dictJaren = new Dictionary<int, string>();
            Dictionary<string, string> dictPeriode = new Dictionary<string, string>();
            // Filled by InlezenConsolidaties_SQL with de-duplicated 'year_MM_boekjaar' keys from
            // every daughter administration.
            var periodes = new List<string>();

            InlezenConsolidaties_SQL(context, scenario, periodes);

                    // Keys are sorted as strings. Because the month is zero-padded, this gives
                    // year-then-month order for years of equal width.
                    foreach (var periodePerJaar in periodes.OrderBy((x) => x))
                    {
                        var elementen = periodePerJaar.Split('_');
                        // The three parts are year, month and boekjaar, in the order
                        // BepaalPeriodesAdministratie_SQL writes them.
                        var jaar = int.Parse(elementen[0]);
                        var maand = int.Parse(elementen[1]);
                        var boekjaar = int.Parse(elementen[2]);

                        //controle op aantal perioden
                        if (consolidatie.AantalPeriodes == 4)
                        {
                            // Quarterly consolidations keep only months whose distance from
                            // StartPeriode is a multiple of 3. For example, StartPeriode 0 keeps
                            // months 3, 6, 9 and 12. A distance of 0 is replaced by 12, so that
                            // month is kept as the last quarter.
                            int kwartaalMaandNr = maand - consolidatie.StartPeriode;
                            if (kwartaalMaandNr == 0)
                            {
                                kwartaalMaandNr = 12; //kwartaal
                            }

                            if (kwartaalMaandNr % 3 != 0)
                            {
                                continue;
                            }
                        }

                        // One path per period, built from the consolidation name, month, year and
                        // budget flag rather than taken from the source-file rows.
                        string pad = DirectoryMgr.VolledigPadVanConsolidatieBestand(this.Consolidatie.ConsolidatieNaam, maand, jaar, scenario == Scenario.Budget);

                            // The boekjaar label is the plain year when StartPeriode is 0;
                            // otherwise 2023, for example, becomes '2023/2024'.
                            if (!dictJaren.ContainsKey(boekjaar))
                            {
                                if (consolidatie.StartPeriode == 0)
                                {
                                    dictJaren.Add(boekjaar, boekjaar.ToString());
                                }
                                else
                                {
                                    dictJaren.Add(boekjaar, string.Format("{0}/{1}", boekjaar, boekjaar + 1));
                                }
                            }

                            // SPEED-830
                            List<string> bestanden;
                            // Paths accumulate per boekjaar across reads; the list is created on
                            // first use.
                            if (bestandenBijBoekjaar.ContainsKey(boekjaar))
                            {
                                bestanden = bestandenBijBoekjaar[boekjaar];
                            }
                            else
                            {
                                bestanden = new List<string>();
                                bestandenBijBoekjaar.Add(boekjaar, bestanden);
                            }

                            bestanden.Add(pad);

                            // For 12 or 4 periods the label is the month name, so quarters keep
                            // their month name. Otherwise it is the language text for cap_week (54
                            // periods) or cap_periode, followed by the number padded to two digits
                            // and a dash, such as '... 05 -'.
                            naamMaand = this.AantalPeriodes == 12 || this.AantalPeriodes == 4 ? Taalmodule.GetInstance().NaamMaand(maand) : string.Format("{0} {1:D2} -", Taalmodule.GetInstance().Algemeen(this.AantalPeriodes == 54 ? "cap_week" : "cap_periode"), Convert.ToInt32(maand));
                            // The calendar year is appended, not the boekjaar; for example, month
                            // 3 of 2024 gives the name of month 3 followed by ' 2024'.
                            sleutel = naamMaand + " " + jaar.ToString(); // str

                            if (!string.IsNullOrEmpty(appendkey))
                            {
                                sleutel = sleutel + " " + appendkey;
                            }

                            try
                            {
                                // The first path for a key wins, so a later read with the same
                                // label keeps the earlier path.
                                if (!this.ContainsKey(sleutel))
                                {
                                    this.Add(sleutel, pad);

                                }

                                if (!dictPeriode.ContainsKey(sleutel))
                                {
                                    // The sort value is 'year_MM', for example '2024_03'; it
                                    // orders the period list.
                                    dictPeriode.Add(sleutel, string.Concat(jaar.ToString(), (char)'_', maand.ToString("00")));
                                }
                            }

                            catch (Exception)
                            {
                                // A failure while adding marks the whole read as failed, but the
                                // loop goes on with the next period.
                                result = false;
                            }

                        // Recorded for every period that passed the quarter filter, even when its
                        // key already existed.
                        beschikbarebronbestanden.Add(pad);
                    }

                if (dictJaren.Count > 0)
                {
                    var union = dictJarenMetBeschikbareBronbestanden.Union(dictJaren.OrderBy((j) => j.Key)).OrderByDescending((kvp) => kvp.Key); // dan union met nieuwe boekjaren (anders Bijv 2008/2009 boven 2009 in het drop down menu)
                    // The combined pairs are rebuilt in ascending boekjaar order; this final
                    // OrderBy decides the order the dictionary is filled in.
                    this.dictJarenMetBeschikbareBronbestanden = union.OrderBy((kvp) => kvp.Key).ToDictionary((kvp) => kvp.Key, (kvp) => kvp.Value);
                }

                if (dictPeriode.Count > 0)
                {
                    // Within this read, periods are added newest first. Labels already present
                    // from an earlier read keep their place and value.
                    var periodesDescending = dictPeriode.OrderByDescending((periode) => periode.Value);
                    var periodes1 = from periode in periodesDescending select periode.Key;

                    foreach (string str in periodes1)
                    {
                        if (!this.lijstMetBeschikbarePeriodes.ContainsKey(str))
                        {
                            this.lijstMetBeschikbarePeriodes.Add(str, dictPeriode[str]);
                        }
                    }
                }
            return result;
        }

        /// <summary>
        /// Walks the daughters of Consolidatie. A daughter with a Consolidatie_ID is itself a
        /// consolidation, so its members are read first; then the daughter's own administration is
        /// read as well. Everything goes into the shared periodes list.
        /// </summary>
        public void InlezenConsolidaties_SQL(AdministrationDataContext sbcontext, Scenario scenario, List<string> periodes)
        {
            
            foreach (var dochter in this.Consolidatie.Dochters.Keys)
            {
                ConsolidatieSQL consolidatiesql = null;
                if (!string.IsNullOrEmpty(dochter.Consolidatie_ID))
                {
                    // The nested consolidation is looked up by its ConsolidatieNaam.
                    consolidatiesql = sbcontext.Db_Consolidaties.Where(x => x.ConsolidatieNaam == dochter.Consolidatie_ID).FirstOrDefault();
                    InlezenSubconsolidaties_SQL(sbcontext, consolidatiesql, scenario, periodes);
                }

                // The administration is matched on Handelsnaam, with its consolidations and
                // Moederbedrijf loaded.
                Administratie administratie = sbcontext.Db_Administraties
                        .Include("Consolidaties")
                        .Include("Moederbedrijf")
                        .Where(x => x.Handelsnaam == dochter.Handelsnaam)
                        .FirstOrDefault();
                // When a Moederbedrijf is present, the periods are taken from that parent instead.
                administratie = administratie.Moederbedrijf != null ? administratie.Moederbedrijf : administratie;

                BepaalPeriodesAdministratie_SQL(sbcontext, administratie, scenario, periodes);
            }
        }

        /// <summary>
        /// Recurses depth first over the daughter links of the given consolidation. A member that
        /// owns consolidations has the members of its first one read before it. Then the periods of
        /// the member, or of its Moederbedrijf if it has one, are added.
        /// </summary>
        public void InlezenSubconsolidaties_SQL(AdministrationDataContext sbcontext, ConsolidatieSQL consolidatiesql, Scenario scenario, List<string> periodes)
        {
            // The Include calls load the navigation properties that the loop below reads.
            var consolidatieKoppelingen = sbcontext.Db_Dochters
                    .Include("Consolidatie")
                    .Include("Administratie")
                    .Include("Administratie.Consolidaties")
                    .Include("Administratie.Moederbedrijf")
                    .Where(x => x.Consolidatie.ConsolidatieId == consolidatiesql.ConsolidatieId).ToList();
            foreach (var koppeling in consolidatieKoppelingen)
            {
                if (koppeling.Administratie.Consolidaties.FirstOrDefault() != null)
                {
                    InlezenSubconsolidaties_SQL(sbcontext, koppeling.Administratie.Consolidaties.FirstOrDefault(), scenario, periodes);
                }
                
                var administratie = koppeling.Administratie.Moederbedrijf != null ? koppeling.Administratie.Moederbedrijf : koppeling.Administratie;

                BepaalPeriodesAdministratie_SQL(sbcontext, administratie, scenario, periodes);
            }
        }

        /// <summary>
        /// Adds one 'year_MM_boekjaar' key per distinct period of the administration's source files
        /// for the given scenario. The boekjaar uses the administration's own StartPeriode, not the
        /// consolidation's.
        /// </summary>
        public void BepaalPeriodesAdministratie_SQL(AdministrationDataContext sbcontext, Administratie administratie, Scenario scenario, List<string> periodes)
        {
            // Filled from the database row only so that its StartPeriode can be read below.
            Klantrelatie dochter = new Klantrelatie();
            dochter.VullenUitDatabase(administratie);

            List<BronbestandSQL> bronbestanden = null;
            // Actuals are rows without a BudgetScenario, and budget rows are those with one; all
            // budget scenarios are taken together.
            if (scenario == Scenario.Actuals)
            {
                bronbestanden = sbcontext.Db_Bronbestanden
                            .Include("Periode")
                            .Where(x => x.Periode.AdministratieId == administratie.AdministratieId && x.BudgetScenario == null)
                            .ToList();
            }
            else
            {
                bronbestanden = sbcontext.Db_Bronbestanden
                            .Include("Periode")
                            .Where(x => x.Periode.AdministratieId == administratie.AdministratieId && x.BudgetScenario != null)
                            .ToList();
            }
            
            foreach (var bronbestand in bronbestanden)
            {
                int maand = 0;
                int jaar = 0;

                DataUtilities.BepaalJaarEnMaandUitPeriode(bronbestand.Periode, out jaar, out maand);
                int boekjaar = jaar;
                // Months up to StartPeriode belong to the previous boekjaar. With StartPeriode 6,
                // April 2024 gives '2024_04_2023', while July 2024 gives '2024_07_2024'.
                if (maand <= dochter.StartPeriode)
                {
                    boekjaar -= 1;
                }

                string periodeKey = jaar.ToString() + "_" + maand.ToString("00") + "_" + boekjaar.ToString();

                // Several daughters with the same period add just one key.
                if (!periodes.Contains(periodeKey))
                {
                    periodes.Add(periodeKey);
                }
            }
        }

        /// <summary>
        /// inlezen van xmlbestanden
        /// </summary>
        /// <param name="type">type consolidatiebestand</param>
        /// /// <returns>true bij succes</returns>
        public bool Inlezen_XML(ConsolidatieBestand.BestandType type)
        {
            bool result = true;
            if (string.IsNullOrEmpty(naamConsolidatie))
            {
                return result;
            }

            string path = DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden(naamConsolidatie);
            switch (type)
            {
                // Reads the budget directory alone, with ' (Budget)' added to every key.
                case ConsolidatieBestand.BestandType.BUDGET:
                    path = DirectoryMgr.VolledigPadDirectorymetBudgetConsolidatieBestanden(naamConsolidatie);
                    result = this.inlezen_XML(path, "(Budget)");
                    break;
                // Budget is read first and actuals second; the keys stay apart because only the
                // budget keys get the suffix.
                case ConsolidatieBestand.BestandType.BOTH:
                    path = DirectoryMgr.VolledigPadDirectorymetBudgetConsolidatieBestanden(naamConsolidatie);
                    result = this.inlezen_XML(path, "(Budget)");
                    path = DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden(naamConsolidatie);
                    result &= this.inlezen_XML(path, null);
                    break;
                default:
                    path = DirectoryMgr.VolledigPadDirectorymetConsolidatieBestanden(naamConsolidatie);
                    // Because result starts as true, &= just yields this read's own result.
                    result &= this.inlezen_XML(path, null);
                    break;
            }

            return result;
        }
        #endregion

        #region private methodes

        /// <summary>
        /// Scans one directory for *.xml files whose names have three '_'-separated parts, reading
        /// the second part as the year and the third as the month. Each accepted file becomes a
        /// period key and updates the side indexes, as the SQL route does for database periods. A
        /// missing directory changes nothing and returns true.
        /// </summary>
        private bool inlezen_XML(string path, string AppendKey)
        {
            bool result = true;
            string naamMaand = string.Empty;
            string[] splitsData;
            string sleutel;
            Dictionary<int, string> dictJaren = new Dictionary<int, string>();
            Dictionary<string, string> dictPeriode = new Dictionary<string, string>();

            // geselecteerde directory inlezen
            if (Directory.Exists(path))
            {
                var di = new DirectoryInfo(path);

                // Files are handled in file-name order, which decides which path wins when two
                // files share a label.
                var bestanden = di.GetFiles("*.xml").OrderBy((consolidatiebestand) => consolidatiebestand.Name);

                foreach (var bestand in bestanden)
                {
                    splitsData = Path.GetFileNameWithoutExtension(bestand.FullName).Split((char)'_');
                    // Names with a different number of parts are skipped here, yet they are still
                    // added to beschikbarebronbestanden below.
                    if (splitsData.Length == 3)
                    {
                        // The month part goes through Convert.ToInt32 outside the try block, so a
                        // non-numeric part throws out of this method.
                        int maand = Convert.ToInt32(splitsData[2]);
                        //SPEED-874
                        if (AantalPeriodes == 4)
                        { 
                            // For quarters, the month is shifted by StartPeriode and wrapped into
                            // 1 to 12. Multiples of 3 become quarter numbers 1 to 4, and any other
                            // month becomes 5, which the check below drops. With StartPeriode 2:
                            // month 5 becomes 3, quarter 1; month 2 becomes 12, quarter 4; month 4
                            // becomes 2 and is dropped.
                            maand -= Consolidatie.StartPeriode;
                            if (maand < 1)
                            {
                                maand += 12;
                            }
                            if (maand % 3 == 0)
                            {
                                maand = maand / 3;
                            }
                            else
                            {
                                maand = (AantalPeriodes + 1);
                            }
                        }
                        // The unshifted month and year from the name drive the boekjaar and the
                        // key; the shifted value is used only for filtering.
                        int checkmaand = Convert.ToInt32(splitsData[2]);
                        int checkboekjaar = Convert.ToInt32(splitsData[1]);
                        // Without quarters, files whose month is above AantalPeriodes are dropped,
                        // for example month 13 when there are 12 periods.
                        if (maand <= this.AantalPeriodes)
                        {
                            // Uses the same boekjaar rule as the SQL route, but with the
                            // consolidation's StartPeriode.
                            if (checkmaand <= Consolidatie.StartPeriode)
                            {
                                checkboekjaar -= 1;
                            }
                            if (!dictJaren.ContainsKey(checkboekjaar))
                            {
                                if (consolidatie.StartPeriode == 0)
                                {
                                    dictJaren.Add(checkboekjaar, checkboekjaar.ToString());
                                }
                                else
                                {
                                    dictJaren.Add(checkboekjaar, string.Format("{0}/{1}", checkboekjaar, checkboekjaar + 1));
                                }
                            }
                            // SPEED-830  
                            List<string> bestanden2;
                            if (bestandenBijBoekjaar.ContainsKey(checkboekjaar))
                            {
                               bestanden2 = bestandenBijBoekjaar[checkboekjaar];
                            }
                            else
                            {
                                bestanden2 = new List<string>();
                                bestandenBijBoekjaar.Add(checkboekjaar, bestanden2);
                            }
                            bestanden2.Add(bestand.FullName);
                            
                            //bij maandafsluiting geen extension
                            naamMaand = this.AantalPeriodes == 12 || this.AantalPeriodes == 4 ? Taalmodule.GetInstance().NaamMaand(Convert.ToInt32(splitsData[2])) : string.Format("{0} {1:D2} -", Taalmodule.GetInstance().Algemeen(this.AantalPeriodes == 54 ? "cap_week" : "cap_periode"), Convert.ToInt32(splitsData[2]));
                            // The label uses the same formats as the SQL route, built from the raw
                            // month part, followed by the year part exactly as written in the file
                            // name.
                            sleutel = naamMaand + " " + splitsData[1]; // str

                            if (!string.IsNullOrEmpty(AppendKey))
                            {
                                sleutel = sleutel + " " + AppendKey;
                            }

                            try
                            {
                                // The first file for a key wins; later files with the same label
                                // keep the earlier path.
                                if (!this.ContainsKey(sleutel))
                                {
                                    this.Add(sleutel, bestand.FullName);

                                }

                                if (!dictPeriode.ContainsKey(sleutel))
                                {
                                    // The sort value joins the raw name parts, so correct ordering
                                    // depends on the month being zero-padded in the file names.
                                    dictPeriode.Add(sleutel, string.Concat(splitsData[1], (char)'_', splitsData[2]));
                                }
                            }

                            catch (Exception)
                            {
                                // The read is marked failed, but the remaining files are still
                                // processed.
                                result = false;
                            }
                        }
                    }

                    // Records every .xml file in the directory, whether or not it produced a key.
                    beschikbarebronbestanden.Add(bestand.FullName);
                }

                if (dictJaren.Count > 0)
                {
                    var union = dictJarenMetBeschikbareBronbestanden.Union(dictJaren.OrderBy((j) => j.Key)).OrderByDescending((kvp) => kvp.Key); // dan union met nieuwe boekjaren (anders Bijv 2008/2009 boven 2009 in het drop down menu)
                    // Rebuilt in ascending boekjaar order, as in the SQL route.
                    this.dictJarenMetBeschikbareBronbestanden = union.OrderBy((kvp) => kvp.Key).ToDictionary((kvp) => kvp.Key, (kvp) => kvp.Value);
                }

                if (dictPeriode.Count > 0)
                {
                    // Newest first within this directory; labels already present from earlier
                    // reads keep their place.
                    var periodesDescending = dictPeriode.OrderByDescending((periode) => periode.Value);
                    var periodes = from periode in periodesDescending select periode.Key;

                    foreach (string str in periodes)
                    {
                        if (!this.lijstMetBeschikbarePeriodes.ContainsKey(str))
                        {
                            this.lijstMetBeschikbarePeriodes.Add(str, dictPeriode[str]);
                        }
                    }
                }
            }

            return result;
        }

        #endregion

        #region constructors

        /// <summary>
        /// default constructor
        /// </summary>
        public ConsolidatiebestandPadLijst()
        {
            // Consolidatie and NaamConsolidatie stay null here until they are set through the
            // properties.
            consolidatielijst = DataUtilities.Consolidatielijst;
        }

        /// <summary>
        /// custom constructor
        /// </summary>
        public ConsolidatiebestandPadLijst(string naamConsolidatie)
        {
            this.naamConsolidatie = naamConsolidatie;
            consolidatielijst = DataUtilities.Consolidatielijst;
            // The consolidation found by name supplies the period count, StartPeriode and
            // daughters for the reads.
            consolidatie = consolidatielijst.ZoekConsolidatieOpNaam(naamConsolidatie);
        }

        /// <summary>
        /// custom constructor
        /// </summary>
        public ConsolidatiebestandPadLijst(string naamConsolidatie, bool budget)
        {
            this.naamConsolidatie = naamConsolidatie;
            consolidatielijst = DataUtilities.Consolidatielijst;
            consolidatie = consolidatielijst.ZoekConsolidatieOpNaam(naamConsolidatie);
            // Its only effect is that the parameterless Inlezen reads budget instead of actuals.
            this.Budget = budget;
        }
        #endregion
    }
}
