/*
 * Builds, for one client by name and one budget scenario, the lists of budget files grouped by
 * fiscal year, the readable period names with their "year_period" keys, and the fiscal years that
 * have files. The data comes either from the SQL database or from the .xml files in a directory,
 * depending on ConfigMgr.LanlerixSQL. The parameterless Inlezen picks the scenario marked as
 * default and passes it on. Both readers fill the same fields and the base list through Add. The
 * dictionaries are not cleared, so entries from an earlier call stay. AantalPeriodes decides
 * between month names and numbered periods, and whether quarter filtering applies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlerix.SQLData;
using System.Data.Entity;
using BelvaRix;

namespace ValbeVel
{
    public class BudgetbestandPadLijst : LanlerixBestandPadLijst
    {
        #region private fields
        private KlantrelatieLijst _klantrelatielijst;
        private ConsolidatieLijst _consolidatielijst;
        private Klantrelatie _klantrelatie;
        private string naamKlantrelatie;
        #endregion

        #region publieke properties

        /// <summary>
        /// Returns false when the client has no scenarios or none is marked Standaard. If several
        /// are marked, the first one is used.
        /// </summary>
        public override bool Inlezen()
        {
            List<ScenarioItem> scenarios = DataUtilities.Opvragen_Scenariogegevens(_Klantrelatie);
            if (scenarios.Count == 0)
            {
                return false;
                
            }
            ScenarioItem scenario = scenarios.Where(x=>x.Standaard).FirstOrDefault();
            return (scenario != null) ? Inlezen(scenario) : false;
        }



        #endregion


        #region privé properties
        private Klantrelatie _Klantrelatie
        {
            get
            {
                // The cached client is fetched again when it is missing, or when NaamKlantrelatie
                // was changed through its setter after the last lookup.
                if (_klantrelatie == null || _klantrelatie.Handelsnaam != naamKlantrelatie)
                {
                    _klantrelatie = DataUtilities.Klantrelatielijst.ZoekKlantrelatieOpNaam(naamKlantrelatie);
                }
                return _klantrelatie;
            }
        }
        #endregion

        /// <summary>
        /// Number of periods per fiscal year. 12 means months and 4 means quarters; 54 is treated
        /// as weeks when labels are built.
        /// </summary>
        public int AantalPeriodes
        {
             get
             {
                 // Without a known client, 12 months are assumed.
                 if (_Klantrelatie == null)
                 {
                     return 12;
                 }
                 // A consolidated client takes the period count of its consolidation. If that
                 // consolidation is not found, 12 is used.
                 if (!ConfigMgr.ConsolidatieModule || string.IsNullOrEmpty(_Klantrelatie.Consolidatie_ID))
                 {
                     return _Klantrelatie.AantalPeriodes.Key;
                 }
                 else
                 {
                     Consolidatie consolidatie = _consolidatielijst.ZoekConsolidatieOpNaam(_Klantrelatie.Consolidatie_ID);
                     if (consolidatie != null)
                     {
                         return consolidatie.AantalPeriodes;
                     }
                     return 12;

                 }
             }
        }

        public string NaamKlantrelatie
        {
            get { return naamKlantrelatie;}
            set { naamKlantrelatie = value;}
        }


        #region LanlerixBestandPadLijst members

        /// <summary>
        /// Maps a fiscal year to the full paths of its budget files, in the order in which they
        /// were read.
        /// </summary>
        private Dictionary<int, List<string>> bestandenBijBoekjaar = new Dictionary<int, List<string>>();
        /// <summary>
        /// Maps a label such as a month name plus year to a key such as 2008_01. After reading, it
        /// is ordered from the latest key to the earliest.
        /// </summary>
        private Dictionary<string, string> lijstMetBeschikbarePeriodes = new Dictionary<string, string>();
        /// <summary>
        /// Fiscal years as strings, latest first. Each read replaces this array only when at least
        /// one year was found.
        /// </summary>
        private string[] jarenMetBeschikbareBudgetbestanden = new string[0];

        public override Dictionary<int, List<string>> BestandenBijBoekjaar
        {
            get { return bestandenBijBoekjaar; }
        }

        /// <summary>
        /// de key is bv. januari 2005, de value is 2005_01
        /// </summary>
        public override Dictionary<string, string> LijstMetBeschikbarePeriodes
        {
            get { return lijstMetBeschikbarePeriodes; }
        }

        public override string[] JarenMetBeschikbareBronbestanden
        {
            get { return jarenMetBeschikbareBudgetbestanden; }
        }
        #endregion


        /// <summary>
        /// The consolidation list is only loaded when the consolidation module is enabled.
        /// Otherwise it stays null, which the consolidation branch of AantalPeriodes depends on not
        /// reaching.
        /// </summary>
        public BudgetbestandPadLijst(string naamKlantrelatie)
        {
            this.naamKlantrelatie = naamKlantrelatie;
            _klantrelatielijst = DataUtilities.Klantrelatielijst;
            if (ConfigMgr.ConsolidatieModule)
            {
                _consolidatielijst = DataUtilities.Consolidatielijst;
            }
        }

        public BudgetbestandPadLijst(Klantrelatie klantrelatie, KlantrelatieLijst klantrelatielijst, ConsolidatieLijst consolidatielijst)
        {
            // klantrelatie must not be null. Only its name is kept, and the client itself is
            // looked up again by that name when needed.
            this.naamKlantrelatie = klantrelatie.Handelsnaam;
            this._klantrelatielijst = klantrelatielijst;
            this._consolidatielijst = consolidatielijst;
        }



        /// <summary>
        /// Zet bestandsnamen in de bestandenlijst en periode
        /// Bv. op Januari 2008 levert bestandsnaam Budget_2008_01.xml
        /// </summary>
        /// <param name="scenarioitem"></param>
        /// <returns></returns>
        public override bool Inlezen(ScenarioItem scenarioitem)
        {
            // Both branches fill the same fields, so callers see the same result shape whichever
            // storage is configured.
            if (ConfigMgr.LanlerixSQL)
            {
                return Inlezen_SQL(scenarioitem);
            }
            else
            {
                return Inlezen_XML(scenarioitem);
            }
        }

        /// <summary>
        /// Returns true when no client name is set, so an empty list does not count as a failure.
        /// Returns false when the client or its administration is not found, or when a period name
        /// turns up twice.
        /// </summary>
        public bool Inlezen_SQL(ScenarioItem scenarioitem)
        {
            bool fileReadSuccess = true;
            Dictionary<string, string> lijstMetPeriodes = new Dictionary<string, string>();

            if (string.IsNullOrEmpty(naamKlantrelatie))
            {
                return (fileReadSuccess);
            }

            // The data context is created per call and is not kept on the object.
            AdministrationDataContext adb = new AdministrationDataContext();

            string periodeBenaming = string.Empty;
            List<string> beschikbareJaren = new List<string>();
            Klantrelatie kpklantrelatie = _klantrelatielijst.ZoekKlantrelatieOpNaam(naamKlantrelatie);
            if (kpklantrelatie == null)
            {
                return false;
            }

            Lanlerix.SQLData.Models.Administratie administratie = adb.Db_Administraties.Where(x => x.Handelsnaam == kpklantrelatie.Handelsnaam).Include("Moederbedrijf").Include("Consolidaties").Include("Moederbedrijf.Moederbedrijf").Include("Moederbedrijf.Consolidaties").FirstOrDefault();
            if (administratie == null)
            {
                return false;
            }
            // Files are looked up under the parent company's administration when there is one,
            // because the query below filters on this administration's id.
            if (administratie.Moederbedrijf != null)
            {
                administratie = administratie.Moederbedrijf;
            }
            Klantrelatie kpMoederbedrijf = new Klantrelatie();
            kpMoederbedrijf.VullenUitDatabase(administratie);
            

            // File names are built with a prefix, for example <directory>\Budget_ followed by
            // 2008_01.xml. When the parent company belongs to a consolidation, the consolidation's
            // directory is used instead.
            string volledigePathEnBestandsnaam = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(kpklantrelatie.Handelsnaam, scenarioitem), "Budget_");

            if (!string.IsNullOrEmpty(kpMoederbedrijf.Consolidatie_ID))
            {
                volledigePathEnBestandsnaam = Path.Combine(DirectoryMgr.VolledigPadDirectorymetBudgetConsolidatieBestanden(kpMoederbedrijf.Consolidatie_ID), "Budget_");
            }
            
            // The query orders by year and then period number, so files within a fiscal year are
            // added in chronological order.
            foreach (Lanlerix.SQLData.Models.BronbestandSQL budgetbestand in adb.Db_Bronbestanden.Where(x => x.Periode.AdministratieId == administratie.AdministratieId && x.BudgetScenario.Code == scenarioitem.Code).OrderBy(x => new { x.Periode.Jaar, x.Periode.Periodenr }).Include("Periode").Include("Periode.Administratie").Include("BudgetScenario").ToList())
            {

                int jaar = 0;
                int periode = 0;
                DataUtilities.BepaalJaarEnMaandUitPeriode(budgetbestand.Periode, out jaar, out periode);
                // In quarter mode only every third month counted from the start period is kept.
                // For example, with start period 3, months 6, 9, 12 and 3 are kept. Month 3 gives
                // 0, which is set to 12 so that it also passes the modulo test.
                if (kpklantrelatie.AantalPeriodes.Key == 4)
                {
                    int periodeNrBijBoekjaarStarttijd = periode - kpklantrelatie.StartPeriode;
                    if (periodeNrBijBoekjaarStarttijd == 0)
                    {
                        periodeNrBijBoekjaarStarttijd = 12;
                    }
                    // C# keeps the sign in %, so a negative difference that is a multiple of 3 is
                    // kept as well. For example, start period 6 with month 3 gives -3.
                    if (periodeNrBijBoekjaarStarttijd % 3 != 0)
                    {
                        continue;
                    }
                }
                // A period at or before the start period belongs to the previous fiscal year. For
                // example, with start period 3, 2008_02 and 2008_03 fall in fiscal year 2007 and
                // 2008_04 in 2008.
                int boekjaar = jaar;
                if (periode <= kpklantrelatie.StartPeriode)
                {
                    boekjaar -= 1;
                }
                string fileName = volledigePathEnBestandsnaam + jaar.ToString() +  "_" + periode.ToString("00") + ".xml";
                if (!beschikbareJaren.Exists(j => j == boekjaar.ToString()))
                {
                    beschikbareJaren.Add(boekjaar.ToString());
                }
                if (bestandenBijBoekjaar.ContainsKey(boekjaar))
                {
                    List<string> bestanden = bestandenBijBoekjaar[boekjaar];
                    bestanden.Add(fileName);
                }
                else
                {
                    List<string> bestanden = new List<string>();
                    bestanden.Add(fileName);
                    bestandenBijBoekjaar.Add(boekjaar, bestanden);
                }
                // With 12 or 4 periods the label is the translated month name. Otherwise it is the
                // translated week or period caption followed by the two-digit number and a dash.
                periodeBenaming = AantalPeriodes == 12 || AantalPeriodes == 4 ? Taalmodule.GetInstance().NaamMaand(periode) : string.Format("{0} {1:D2} -", Taalmodule.GetInstance().Algemeen(AantalPeriodes == 54 ? "cap_week" : "cap_periode"), periode);
                string periodeBenamingMetjaar = periodeBenaming + " " + jaar;
                // Add is called before the dictionary insert, so a duplicate label throws there
                // first and the file is left out of lijstMetPeriodes.
                try
                {
                    Add(periodeBenamingMetjaar, fileName);
                    lijstMetPeriodes.Add(periodeBenamingMetjaar, jaar.ToString() + "_" + periode.ToString("00"));

                }
                catch (Exception)
                {
                    fileReadSuccess = false;
                }

            }

            if (beschikbareJaren.Count > 0)
            {
                // The years are ordered as strings, which matches numeric order for four-digit
                // years.
                var oplopendeLijstWezenlijkeJaren = from jaar in  beschikbareJaren
                                                    orderby jaar descending
                                                    select jaar;
                jarenMetBeschikbareBudgetbestanden = oplopendeLijstWezenlijkeJaren.ToArray();

            }
            if (lijstMetPeriodes.Count > 0)
            {
                // Keys like 2008_03 are zero-padded, so descending string order puts the latest
                // period first.
                foreach (var periodemetperiodenr in from periode in lijstMetPeriodes orderby periode.Value descending select periode)
                {
                    // Labels that are already present from an earlier call are skipped rather than
                    // overwritten.
                    if (!lijstMetBeschikbarePeriodes.ContainsKey(periodemetperiodenr.Key))
                    {
                        lijstMetBeschikbarePeriodes.Add(periodemetperiodenr.Key, periodemetperiodenr.Value);
                    }
                }

            }
            return (fileReadSuccess);

            
        }

        /// <summary>
        /// Works like Inlezen_SQL but scans a directory. It returns true without changes when no
        /// name is set or the directory does not exist.
        /// </summary>
        public bool Inlezen_XML(ScenarioItem scenarioitem)
        {
            bool fileReadSuccess = true;
            Dictionary<string, string> lijstMetPeriodes = new Dictionary<string, string>();

            if (string.IsNullOrEmpty(naamKlantrelatie))
            {
                return (fileReadSuccess);
            }

            string periodeBenaming = string.Empty;
            List<string> beschikbareJaren = new List<string>();
            string directoryMetBudgetbestanden = DirectoryMgr.VolledigPadDirectoryMetBudgetbestanden(naamKlantrelatie, scenarioitem);

            Klantrelatie kpklantrelatie = _klantrelatielijst.ZoekKlantrelatieOpNaam(naamKlantrelatie);
            if (kpklantrelatie != null)
            {
                // A client in a consolidation reads its budget files from the consolidation's
                // directory instead of its own.
                if (!string.IsNullOrEmpty(kpklantrelatie.Consolidatie_ID) )
                {
                    directoryMetBudgetbestanden = 
                        DirectoryMgr.VolledigPadDirectorymetBudgetConsolidatieBestanden(kpklantrelatie.Consolidatie_ID);
                }
            }
            if (!Directory.Exists(directoryMetBudgetbestanden))
            {
                return (fileReadSuccess);
            }
            DirectoryInfo directoryInfo = new DirectoryInfo(directoryMetBudgetbestanden);
            // Files are processed in name order, which is chronological for names like
            // Budget_2008_01.xml.
            var sortedBestanden = from budgetbestand in directoryInfo.GetFiles("*.xml")
                                  orderby budgetbestand.Name
                                  select budgetbestand;


            foreach (FileInfo bestand in sortedBestanden)
            {

                string[] bestandsnaamOnderdelen = Path.GetFileNameWithoutExtension(bestand.FullName).Split(new[] {'_'});
                // Only names with exactly three underscore-separated parts are used, such as
                // Budget_2008_01 giving Budget, 2008 and 01. Other .xml files are skipped. A
                // non-numeric year or period part throws out of this method, because only the Add
                // calls are inside the try.
                if (bestandsnaamOnderdelen.Length == 3)
                {
                    int usedYearOrMonthNr = int.Parse(bestandsnaamOnderdelen[2]);
                    // The AantalPeriodes getter refreshes the _klantrelatie field through
                    // _Klantrelatie. A result of 4 is only possible when a client was found, so
                    // the field below is not null.
                    if (AantalPeriodes == 4)
                    {
                        // In quarter mode the month is turned into a quarter number counted from
                        // the start period. For example, with start period 3, month 6 gives 3 and
                        // so quarter 1, and month 3 gives 0, which becomes 12 and so quarter 4.
                        usedYearOrMonthNr -= _klantrelatie.StartPeriode;
                        if (usedYearOrMonthNr < 1)
                        {
                            usedYearOrMonthNr += 12;
                        }
                        if (usedYearOrMonthNr % 3 == 0)
                        {
                            usedYearOrMonthNr /= 3;
                        }
                        else
                        {
                            // A month that does not end a quarter gets a value above the period
                            // count, so the check below drops it. For example, start 3 with month
                            // 4 gives 1, which becomes 5.
                            usedYearOrMonthNr = AantalPeriodes + 1;
                        }
                    }
        
                    int minst10karakters = Convert.ToInt32(bestandsnaamOnderdelen[2]);
                    int boekjaar = Convert.ToInt32(bestandsnaamOnderdelen[1]);
                    // The same fiscal-year rule as in the SQL reader applies, but only when a
                    // client is known. Otherwise the calendar year from the file name is used.
                    if (_klantrelatie != null && minst10karakters <= _klantrelatie.StartPeriode)
                    {
                        boekjaar--;
                    }
                    // Outside quarter mode the raw period number from the file name is compared
                    // with the period count. For example, a file ending in _13 is dropped for a
                    // 12-month client.
                    if (usedYearOrMonthNr <= AantalPeriodes)
                    {
                        if (bestandenBijBoekjaar.ContainsKey(boekjaar))
                        {
                            List<string> bestanden = bestandenBijBoekjaar[boekjaar];
                            bestanden.Add(bestand.FullName);
                        }
                        else
                        {
                            List<string> bestanden = new List<string>();
                            bestanden.Add(bestand.FullName);
                            bestandenBijBoekjaar.Add(boekjaar, bestanden);
                        }
                        // The label always uses the month or period number from the file name, so
                        // in quarter mode it shows the month that ends the quarter, not the
                        // quarter number.
                        periodeBenaming =
                            AantalPeriodes == 12 || AantalPeriodes == 4
                                ? Taalmodule.GetInstance().NaamMaand(Convert.ToInt32(bestandsnaamOnderdelen[2]))
                                : string.Format("{0} {1:D2} -",
                                                Taalmodule.GetInstance().Algemeen(AantalPeriodes == 54
                                                                                      ? "cap_week"
                                                                                      : "cap_periode"),
                                                Convert.ToInt32(bestandsnaamOnderdelen[2]));
                        string periodeBenamingMetjaar = periodeBenaming + " " + bestandsnaamOnderdelen[1];
                        try
                        {
                        Add(periodeBenamingMetjaar, bestand.FullName);
                        // The key is taken as written in the file name, so its sort order only
                        // matches chronological order when the period part is zero-padded.
                        lijstMetPeriodes.Add(periodeBenamingMetjaar, bestandsnaamOnderdelen[1] + "_" + bestandsnaamOnderdelen[2]);
                        }
                        catch (Exception)
                        {
                            fileReadSuccess = false;
                        }
                    }

                    // The fiscal year is recorded even when its file was dropped by the period
                    // check above.
                    if (!beschikbareJaren.Exists(j => j == boekjaar.ToString()))
                    {
                        beschikbareJaren.Add(boekjaar.ToString());
                    }

                }
            }
            if (beschikbareJaren.Count > 0)
            {
                var oplopendeLijstWezenlijkeJaren = from jaar in beschikbareJaren
                                                    orderby jaar descending
                                                    select jaar;
                jarenMetBeschikbareBudgetbestanden = oplopendeLijstWezenlijkeJaren.ToArray();

            }
            if (lijstMetPeriodes.Count > 0)
            {
                foreach (var periodemetperiodenr in from periode in lijstMetPeriodes orderby periode.Value descending select periode)
                {
                    if (!lijstMetBeschikbarePeriodes.ContainsKey(periodemetperiodenr.Key))
                    {
                        lijstMetBeschikbarePeriodes.Add(periodemetperiodenr.Key, periodemetperiodenr.Value);
                    }
                }

            }
            return (fileReadSuccess);
        }
  
    }
}
