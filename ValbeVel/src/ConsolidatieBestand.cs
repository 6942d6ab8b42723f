/*
 * Builds, loads and saves one period's consolidation of subsidiary administrations as a tree of
 * EliminatieContainer nodes, together with per-subsidiary rates and percentages. Inlezen chooses
 * the SQL or the XML route from ConfigMgr.LanlerixSQL. It then runs AutomatischElimineren, which
 * relies on the loaded debit and credit amounts, and afterwards applies the currency and language
 * settings. On the SQL route, VerwerkDochters_SQL walks every subsidiary and recurses into nested
 * consolidations. It reads each subsidiary's source or budget file, converts each leaf amount with
 * the rate and percentage into DochterBedrag, and adds that amount to every ancestor.
 * EliminatieContainersAlsPlatteLijst is a cached id lookup over the tree, and it must be reset to
 * null whenever containers are added. Opslaan either serializes the object to XML, or deletes and
 * re-inserts the period's elimination, full-elimination and rate rows in the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Lanlerix.SQLData;
using System.Data.Entity;
using Lanlerix.SQLData.Models;

namespace ValbeVel
{
    /// <summary>
    /// Serialized by XmlSerializer under the root name ConsolidatieBestandVoorRapportage. Among the
    /// members declared here, only public ones without XmlIgnore reach the XML: Eliminaties,
    /// Koersen, Naam, Maand, Jaar, IsBudgetBestand and OmschOvernemenVanDochter. The database
    /// handles, the flat list and BestandsType do not.
    /// </summary>
    [Serializable]
    [XmlRoot("ConsolidatieBestandVoorRapportage")]
    public class ConsolidatieBestand : XMLBestand, IDataBestand
    {
        /// <summary>
        /// Set from the path by VullenVanuitVolledigpad, and only to ACTUALS or BUDGET. It selects
        /// actual or budget rates, percentages and scenario throughout. Because it is not
        /// serialized, a deserialized instance keeps the enum default, ACTUALS.
        /// </summary>
        [XmlIgnore]
        public BestandType BestandsType;

        public bool IsBudgetBestand { get; set; }
        /// <summary>
        /// Consolidation record matched by name in VullenVanuitVolledigpad; it stays null when no
        /// name matches. Inlezen reads its ConsolidatieNaam, so it must be set before Inlezen runs.
        /// Inlezen_XML and AutomatischElimineren also use it.
        /// </summary>
        [XmlIgnore]
        Consolidatie Consolidatie;

        /// <summary>
        /// When no name was set and both Maand and Jaar are non-zero, a label is generated and
        /// stored. For example, Maand 3 gives "Periode 03 - " followed by the year. Because the
        /// label is stored, later changes to Maand or Jaar do not alter it.
        /// </summary>
        public string Naam
        {
            get
            {
                if (string.IsNullOrEmpty(naam) && Maand != 0 && Jaar != 0)
                {
                    naam = String.Format("Periode {0:D2} - {1}", Maand, Jaar);
                    }
                return naam;
            }
            set { naam = value; }
        }

        private string naam;

        /// <summary>
        /// While the field is zero, the value is parsed from the file name without extension, split
        /// on underscores, taking the third part. For example, "cons_19_07" gives 7. With fewer
        /// than three parts, or a non-numeric part, TryParse leaves 0, so the parse is attempted
        /// again on every read.
        /// </summary>
        public int Maand {
            get
            {
                if (maand == 0)
                {
                    var bestandsNaam = Path.GetFileNameWithoutExtension(this.VolledigPad);
                    var bestandsNaamArray = bestandsNaam.Split('_');
                    if (bestandsNaamArray.Length >= 3)
                    {
                        int.TryParse(bestandsNaamArray[2], out maand);
                    }
                }
                return maand;
            }
            set { maand = value; }
        }
        private int maand;

        /// <summary>
        /// Same lazy parse as Maand, but from the second underscore-separated part; "cons_19_07"
        /// gives 19. A failed parse leaves 0, and the parse is tried again on the next read.
        /// </summary>
        public int Jaar
        {
            get
            {
                if (jaar == 0)
                {
                    var bestandsNaam = Path.GetFileNameWithoutExtension(this.VolledigPad);
                    var bestandsNaamArray = bestandsNaam.Split('_'); 
                    if (bestandsNaamArray.Length >= 3)
                    {
                        int.TryParse(bestandsNaamArray[1], out jaar);
                    }
                    
                }
                return jaar;
            }
            set { jaar = value; }
        }
        private int jaar;
        /// <summary>
        /// Not serialized. The path constructor starts it empty, and Inlezen_SQL replaces it with
        /// the collection of the file built by VerwerkDochters_SQL.
        /// </summary>
        [XmlIgnore]
        public LDictionary<string, IDataBestand> Bestanden
        {
            get { return bestanden; }
            set { bestanden = value; }
        }

        /// <summary>
        /// Builds a new dictionary on every read by pairing Eliminaties.Keys[i] with
        /// Eliminaties.Values[i], so Keys and Values must stay index-aligned. Adding to or removing
        /// from the result does not change Eliminaties.
        /// </summary>
        [XmlIgnore]
        LDictionary<string, IDataContainer> IDataBestand.Containers
        {
            get
            {
                var a = new LDictionary<string, IDataContainer>();
                for (int i = 0; i < Eliminaties.Count; i++)
                {
                    a.Add(Eliminaties.Keys[i], Eliminaties.Values[i]);
                }
                return a;
            }
        }

        /// <summary>
        /// Copies the cached flat list into a fresh dictionary for IDataBestand callers such as
        /// ZoekDataContainer. Reading it fills the cache first if the cache was reset.
        /// </summary>
        Dictionary<string, IDataContainer> IDataBestand.DataContainersAlsPlatteLijst
        {
            get
            {
                var a = new Dictionary<string, IDataContainer>();
                foreach (var e in EliminatieContainersAlsPlatteLijst)
                {
                    a.Add(e.Key, e.Value);
                }
                return a;
            }
        }
        private LDictionary<string, IDataBestand> bestanden;

        /// <summary>
        /// Root level of the elimination tree; deeper levels hang under each container's
        /// ChildEliminaties. After an XML load, keys are rewritten to container ids when the first
        /// root key does not parse as an int.
        /// </summary>
        public LDictionary<string, EliminatieContainer> Eliminaties
        {
            get { return eliminaties; }
            set { eliminaties = value; }
        }
        private LDictionary<string, EliminatieContainer> eliminaties;

        /// <summary>
        /// Rates and percentage per subsidiary, keyed by trade name (Handelsnaam). Filled by
        /// Inlezen_Koersen_SQL or from the XML, converted in Inlezen under the MultiValuta licence,
        /// and written back by Opslaan_Koersen_SQL.
        /// </summary>
        public LDictionary<string, Koers> Koersen
        {
            get { return koersen; }
            set { koersen = value; }
        }
        private LDictionary<string, Koers> koersen;

        /// <summary>
        /// Balanskoers and Resultaatkoers are serialized, but Percentage is not. On the XML route,
        /// Inlezen_XML refills Percentage from Consolidatie.Dochters, and entries without a
        /// matching subsidiary keep 0.
        /// </summary>
        public class Koers
        {
            public decimal Balanskoers;
            public decimal Resultaatkoers;
            [XmlIgnore]
            public decimal Percentage;
        }

        /// <summary>
        /// Checks compare against ACTUALS or BUDGET one at a time. As a result, BOTH or MERGE takes
        /// the Actuals scenario in VerwerkDochters_SQL and Opslaan_SQL, takes the budget branch of
        /// Bronbestand_SQL, and gets no rates written by Opslaan_Koersen_SQL.
        /// </summary>
        public enum BestandType
        {
            ACTUALS = 0,
            BUDGET = 1,
            BOTH = 2,
            MERGE = 3,
        }

        /// <summary>
        /// Moet niet verwijderd worden, XMLSerializer kan property-name met arguments niet serializen !!!
        /// </summary>
        /// <returns></returns>
        [XmlIgnore]
        public Dictionary<string, EliminatieContainer> EliminatieContainersAlsPlatteLijst
        {
            // Built on the first read and kept in _plattelijst. Any code that adds containers to
            // the tree must set _plattelijst to null afterwards, or id lookups miss the new nodes.
            // The walk starts at level 1 with an empty prefix.
            get
            {
                if (_plattelijst == null)
                {
                    _plattelijst = new System.Collections.Generic.Dictionary<string, EliminatieContainer>();
                    
                    int niveau = 1;
                    string prefix = string.Empty;
                    MaakPlatteLijstMetEliminatieContainers(Eliminaties, _plattelijst, ref prefix, ref niveau);
                }
                return _plattelijst;
            }
        }
        
        [XmlIgnore]
        Dictionary<string, EliminatieContainer> _plattelijst;

        /// <summary>
        /// Separator between ancestor names in flat-list keys off the SQL route. For example, a
        /// root named "A" with a child "B" gives the key "A##B".
        /// </summary>
        public const string NIVEAU_SCHEIDING = "##";

        /// <summary>
        /// Fills the flat list in two passes. The recursive overload adds every non-Maatwerk
        /// container in tree order and collects the Maatwerk ones. Those are then appended after
        /// all others, ordered by Sortering and keyed by Id on both routes. Here a duplicate Id
        /// makes Add throw, whereas the recursive pass logs duplicates and carries on.
        /// </summary>
        private void MaakPlatteLijstMetEliminatieContainers(
            LDictionary<string, EliminatieContainer> eliminatieContainers,
            Dictionary<string, EliminatieContainer> platteLijstMetEliminatieContainers, ref string prefix, ref int niveau)
        {
            if (platteLijstMetEliminatieContainers == null)
            {
                platteLijstMetEliminatieContainers = new Dictionary<string, EliminatieContainer>();
            }
            // A null tree leaves the list empty without error.
            if (eliminatieContainers == null)
            {
                return;
            }
            List<EliminatieContainer> eliminatieContainersHulp = new List<EliminatieContainer>();
            MaakPlatteLijstMetEliminatieContainers(eliminatieContainers, platteLijstMetEliminatieContainers, 
                ref prefix, ref niveau, eliminatieContainersHulp);
            foreach (EliminatieContainer D in eliminatieContainersHulp.OrderBy(x=>x.Sortering))
            {
                platteLijstMetEliminatieContainers.Add(D.Id, D);
            }
        }
        /// <summary>
        /// Walks the tree depth-first, visiting each parent before its children. prefix is shared
        /// by ref across all levels and holds the key of the parent currently being expanded.
        /// niveau is passed along but never changed here.
        /// </summary>
        private void MaakPlatteLijstMetEliminatieContainers(
            LDictionary<string, EliminatieContainer> eliminatieContainers,
            Dictionary<string, EliminatieContainer> platteLijstMetEliminatieContainers, ref string prefix, ref int niveau,
            List<EliminatieContainer> maatwerkcontainers
            )
        {
            string key;
            foreach (KeyValueComb<string, EliminatieContainer> kvp in eliminatieContainers)
            {
                // On the SQL route the key is the container Id. Otherwise it is the chain of names
                // from the root joined by NIVEAU_SCHEIDING, so two siblings with the same name
                // produce the same key.
                if (ConfigMgr.LanlerixSQL)
                {
                    key = kvp.Value.Id;
                }
                else
                {
                    key = string.IsNullOrEmpty(prefix) ? kvp.Value.Naam : prefix + NIVEAU_SCHEIDING + kvp.Value.Naam;
                }

                // A duplicate key makes Add throw. The exception is logged and that container is
                // left out of the list, but its children are still visited below.
                try
                {
                    // Every visited container gets this file as its back-reference, including ones
                    // that are skipped or set aside as Maatwerk.
                    kvp.Value.Consolidatiebestand = this;
                    if (!kvp.Value.Maatwerk)
                    {
                        platteLijstMetEliminatieContainers.Add(key, kvp.Value);
                    }
                    else
                    {
                        maatwerkcontainers.Add(kvp.Value);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(ex.ToString());
                }
                // Before descending, prefix becomes this node's key so that children are keyed
                // under it. The nested call trims prefix back to this level when it returns.
                if (kvp.Value.ChildEliminaties.Count > 0)
                {
                    prefix = key;
                    MaakPlatteLijstMetEliminatieContainers(kvp.Value.ChildEliminaties, platteLijstMetEliminatieContainers, ref prefix, ref niveau, maatwerkcontainers);
                }
            }
            // Cuts the last level off prefix on the way out. For example, "A##B" becomes "A" and
            // "A" becomes empty, so the caller's next sibling is keyed under the correct parent.
            // On the SQL route prefix holds an Id without a separator and is simply emptied; keys
            // there use the Id anyway.
            int positie = prefix.LastIndexOf(NIVEAU_SCHEIDING);
            if (positie == -1)
            {
                prefix = string.Empty;
            }
            else if (positie >= 0)
            {
                prefix = prefix.Substring(0, positie);
            }
        }

        /// <summary>
        /// Trade name of the subsidiary whose ToegewezenNaam values replace container display names
        /// while subsidiaries are merged in BijwerkenEliminaties_SQL and
        /// BijwerkenSubeliminaties_SQL.
        /// </summary>
        public string OmschOvernemenVanDochter
        {
            get { return omschOvernemenVanDochter; }
            set { omschOvernemenVanDochter = value; }
        }
        private string omschOvernemenVanDochter;

        public override string ToString()
        {
            return Naam;
        }

        /// <summary>
        /// Clears the flat-list cache first so it is rebuilt from the tree about to be loaded.
        /// AutomatischElimineren reads the loaded debit and credit amounts, so it has to run after
        /// loading on both routes.
        /// </summary>
        public override void Inlezen()
        {
            _plattelijst = null;
            if (ConfigMgr.LanlerixSQL)
            {
                Inlezen_SQL();
            }
            else
            {
                Inlezen_XML();
            }
            AutomatischElimineren();

            // Under the MultiValuta licence, each rate whose key matches a customer's trade name
            // is converted through DataUtilities.Bereken_MW_koers for this Jaar and Maand. The
            // last argument is true for the balance rate and false for the result rate. Keys
            // without a matching customer keep their stored values.
            if (ConfigMgr.Types.Contains(ConfigMgr.LicentieType.MultiValuta)) // Voor de eenvoudige vertalingen zetten we nu de koers om!
            { 
                Klantrelatie klantrelatie;
                foreach (var koers in Koersen)
                {
                    klantrelatie = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == koers.Key);
                    if (klantrelatie != null)
                    {
                        koers.Value.Balanskoers = DataUtilities.Bereken_MW_koers(klantrelatie, Jaar, Maand, koers.Value.Balanskoers, true);
                        koers.Value.Resultaatkoers = DataUtilities.Bereken_MW_koers(klantrelatie, Jaar, Maand,koers.Value.Resultaatkoers, false);
                    }
                }
            }
            // The language of the chart of accounts is taken from the customer named in
            // OvernemenOmschrVanKlant, or else from the first subsidiary. With no subsidiaries, no
            // matching consolidation or no matching customer,
            // ConfigMgr.GeselecteerdeTaalRubricering keeps its current value.
            var consTaal = DataUtilities.Consolidatielijst.FirstOrDefault(x => x.ConsolidatieNaam == this.Consolidatie.ConsolidatieNaam);

            if (consTaal != null && consTaal.Dochters.Count != 0)
            {
                Klantrelatie klantrelatie = null;
                if (!string.IsNullOrEmpty(consTaal.OvernemenOmschrVanKlant))
                {
                    klantrelatie = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == consTaal.OvernemenOmschrVanKlant);
                }
                else
                {
                    klantrelatie = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == consTaal.Dochters.First().Key.Handelsnaam);
                }
                if (klantrelatie != null)
                {
                    ConfigMgr.GeselecteerdeTaalRubricering = klantrelatie.TaalRubricering;
                }
            }
        }
        #region SQL-logklasses

        /// <summary>
        /// Database context shared by the SQL read and write methods. It is created in
        /// VullenVanuitVolledigpad and handed to the files that VerwerkDochters_SQL builds.
        /// </summary>
        [XmlIgnore]
        public AdministrationDataContext SbContext;
        /// <summary>
        /// Database record of this consolidation; while it is null, Inlezen_SQL and Opslaan_SQL
        /// return without doing anything.
        /// </summary>
        [XmlIgnore]
        public ConsolidatieSQL ConsolidatieSql;
        /// <summary>
        /// Read only by VerwerkDochters_SQL to decide which containers get their debit and credit
        /// rebuilt; null counts as having no links.
        /// </summary>
        [XmlIgnore]
        public DatacontainerKoppelingen GekoppeldeContainersConsolidatie;
        #endregion

        #region DatabaseInlezen

        /// <summary>
        /// Builds a complete file in a separate instance and then copies four members onto this
        /// one. If VerwerkDochters_SQL throws, none of them are replaced.
        /// </summary>
        public void Inlezen_SQL()
        {
            if (ConsolidatieSql == null)
            {
                return;
            }
            var bestand = VerwerkDochters_SQL(this.ConsolidatieSql);
            OmschOvernemenVanDochter = bestand.OmschOvernemenVanDochter;
            Koersen = bestand.Koersen;
            Bestanden = bestand.Bestanden;
            Eliminaties = bestand.Eliminaties;
        }
        /// <summary>
        /// Returns a new file for the given consolidation record in five steps. It loads rates,
        /// merges each subsidiary's amounts into the tree, restores the stored eliminations for the
        /// scenario and period, marks full eliminations per subsidiary, and rebuilds debit and
        /// credit where full eliminations apply. A subsidiary that is itself a consolidation is
        /// processed recursively, and the resulting file serves as that subsidiary's source.
        /// </summary>
        public ConsolidatieBestand VerwerkDochters_SQL(ConsolidatieSQL consolidatiesql)
        {
            // The new file copies type and period from this one and shares its database context.
            // Its Koersen are loaded before any subsidiary is merged.
            var consolidatiebestand = new ConsolidatieBestand
            {
                BestandsType = BestandsType,
                Jaar = Jaar,
                Maand = Maand,
                OmschOvernemenVanDochter = consolidatiesql.OvernemenOmschrVanKlant,
                Bestanden = new LDictionary<string, IDataBestand>(),
                Eliminaties = new LDictionary<string, EliminatieContainer>(),
                SbContext = this.SbContext,
                ConsolidatieSql = consolidatiesql
            };
            consolidatiebestand.Inlezen_Koersen_SQL();
            // Period record of the consolidating administration, used below to select the stored
            // eliminations.
            var periodesql = DataUtilities.BepaalPeriode(SbContext, consolidatiesql.Administratie, Jaar, Maand);

            // Loads each subsidiary together with its administration, parent company and nested
            // consolidations. ToList reads all rows first, so the queries inside the loop do not
            // run while this result set is still open.
            foreach (var dochtersql in SbContext.Db_Dochters.Where(x => x.Consolidatie.ConsolidatieId == consolidatiesql.ConsolidatieId)
                .Include("Administratie")
                .Include("Administratie.Moederbedrijf")
                .Include("Administratie.Moederbedrijf.Consolidaties")
                .Include("Administratie.Consolidaties")
                .Include("Administratie.Consolidaties.Dochters.Administratie").ToList())
            {
                IDataBestand bronbestand = null;
                // An administration without consolidations of its own is read from its source or
                // budget file. Otherwise its first consolidation is processed recursively.
                if (dochtersql.Administratie.Consolidaties.Count() == 0)
                {
                    bronbestand = this.Bronbestand_SQL(dochtersql);
                }
                else
                {
                    //bepaal juiste overzichtsoort?
                    bronbestand = this.VerwerkDochters_SQL(dochtersql.Administratie.Consolidaties.First());
                }

                // One rate record per period that the consolidation covers for this subsidiary, in
                // the order BepaalPeriodesConsolidatie returns. Vullen_Waardes_Dochterkoersen
                // fills missing records, so the list holds no nulls. BijwerkenSubeliminaties_SQL
                // uses the last entry and pairs entries with periods by index.
                List<PeriodeM> periodesConsolidatie = DataUtilities.BepaalPeriodesConsolidatie(dochtersql.Administratie, this.jaar, this.maand);

                List<DochterKoers> dochterkoersensql = new List<DochterKoers>();
                foreach (var periode in periodesConsolidatie)
                {
                    // Matched by period year and number rather than by PeriodeId, once for each
                    // period in the subsidiary's range.
                    var dochterkoersensql_hulp = SbContext.Db_DochterKoersen.Where(x => x.Dochter.DochterId == dochtersql.DochterId && x.Periode.Jaar == periode.Jaar && x.Periode.Periodenr == periode.Periode).Include("Dochter").Include("Periode").FirstOrDefault();
                    dochterkoersensql_hulp = Vullen_Waardes_Dochterkoersen(dochtersql, dochterkoersensql_hulp);

                    dochterkoersensql.Add(dochterkoersensql_hulp);
                }

                // Merges this subsidiary before the sign correction below, which reads the merged
                // DochterBedrag values.
                BijwerkenEliminaties_SQL(dochtersql, dochterkoersensql, bronbestand, consolidatiebestand);

                //Foutcorrectie als dochterbedrag over de schuif is gegaan, terugzetten naar oude eliminatiecontainer met type == debet of credit.
                if (BestandsType == BestandType.ACTUALS && dochtersql.Administratie.Consolidaties.Count() == 0)
                {
                    Klantrelatie klantrelatie = new Klantrelatie();
                    klantrelatie.VullenUitDatabase(dochtersql.Administratie);
                    if (klantrelatie != null)
                    {
                        string s = klantrelatie.Handelsnaam;
                        var wijzigingenLijst = LaadGekoppeldeContainers(klantrelatie, consolidatiebestand, bronbestand);
                        foreach (var stuk in wijzigingenLijst)
                        {
                            var eliminatiecontainer_ = stuk.Key;
                            if (eliminatiecontainer_ != null && eliminatiecontainer_.DochterBedrag.ContainsKey(s))
                            {
                                var dochterbedrag = eliminatiecontainer_.DochterBedrag[s];
                                if ((eliminatiecontainer_.IsDebet && dochterbedrag < 0) || (!eliminatiecontainer_.IsDebet && dochterbedrag > 0))
                                {
                                    //Dochterbedrag keren
                                    dochterbedrag = dochterbedrag * -1;
                                    var eliminatiecontainer = stuk.Value;
                                    // For example, on a credit container holding 300 for s,
                                    // dochterbedrag becomes -300, the container drops to 0, and
                                    // each ancestor is lowered by 300.
                                    eliminatiecontainer_.DochterBedrag[s] += dochterbedrag;

                                    for (EliminatieContainer parcont = eliminatiecontainer_.Parent; parcont != null; parcont = parcont.Parent)
                                    {
                                        if (!parcont.DochterBedrag.ContainsKey(s))
                                        {
                                            parcont.DochterBedrag.Add(s, dochterbedrag);
                                        }
                                        else
                                        {
                                            parcont.DochterBedrag[s] += dochterbedrag;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Stored eliminations are read as Budget only for BUDGET files; every other type reads
            // Actuals.
            var scenario = Scenario.Actuals;
            if (BestandsType == BestandType.BUDGET)
            {
                scenario = Scenario.Budget;
            }
            // Stored eliminations for this consolidation, scenario and period overwrite the debit
            // and credit of the matching container. The flat-list indexer throws when a stored
            // rubric has no container in the tree.
            foreach (var eliminatiesql in SbContext.Db_ConsolidatieEliminaties
                .Where(x => x.Consolidatie.ConsolidatieId == consolidatiesql.ConsolidatieId && x.Scenario == scenario && x.Periode.PeriodeId == periodesql.PeriodeId)
                .Include("Consolidatie").Include("Rubriek").Include("Periode").ToList())
            {
                if (eliminatiesql.Rubriek != null)
                {
                    string eliminatieid = DataUtilities.ContainerIdLongToString(eliminatiesql.Rubriek.RubriekId);
                    var eliminatiecontainer = consolidatiebestand.EliminatieContainersAlsPlatteLijst[eliminatieid];
                    eliminatiecontainer.Debet = eliminatiesql.Debet;
                    eliminatiecontainer.Credit = eliminatiesql.Credit;
                }
            }

            // Every subsidiary linked to a rubric gets VolledigeEliminatie[trade name] = true on
            // that container. Each affected container is collected once, by Id, for the
            // recalculation below.
            List<EliminatieContainer> eliminatiecontainerlijst = new List<EliminatieContainer>();
            foreach (DochterEliminatie dochtereliminatiesql in SbContext.Db_DochterEliminaties.Where(x => x.Dochter.Consolidatie.ConsolidatieId == consolidatiesql.ConsolidatieId).Include("Dochter.Consolidatie").Include("Dochter.Administratie").Include("Rubriek").ToList())
            {
                if (dochtereliminatiesql.Rubriek != null)
                {
                    string id = DataUtilities.ContainerIdLongToString(dochtereliminatiesql.Rubriek.RubriekId);
                    var eliminatiecontainer = consolidatiebestand.EliminatieContainersAlsPlatteLijst[id];
                    while (eliminatiecontainer.ChildEliminaties.Count() != 0)
                    {
                        eliminatiecontainer = eliminatiecontainer.ChildEliminaties.First().Value;
                    }
                    string naam = dochtereliminatiesql.Dochter.Administratie.Handelsnaam;
                    eliminatiecontainer = consolidatiebestand.EliminatieContainersAlsPlatteLijst[id];
                    eliminatiecontainer.VolledigeEliminatie.Add(naam, true);

                    if (!eliminatiecontainerlijst.Any(x => x.Id == eliminatiecontainer.Id))
                    {
                        eliminatiecontainerlijst.Add(eliminatiecontainer);
                    }
                }
            }

            //Opnieuw vullen van de debet en credit
            foreach (var pp in eliminatiecontainerlijst)
            {
                // Skips a container, keeping the debit and credit read above, unless it is in the
                // consolidation's links or some fully eliminated subsidiary has a non-zero amount
                // on it.
                if ((this.GekoppeldeContainersConsolidatie == null || !(this.GekoppeldeContainersConsolidatie.GekoppeldeDataContainers.ContainsKey(pp.Id))) && !pp.VolledigeEliminatie.Any(x => x.Value && pp.DochterBedrag.Any(y=>y.Key == x.Key && y.Value != 0)))
                {
                    continue;
                }

                var eliminatieContainer =pp;
                // Rebuilds debit and credit from zero as the sum over fully eliminated
                // subsidiaries. A positive DochterBedrag counts as credit, and zero or negative
                // counts as debit of its absolute value. For example, amounts +200 and -150 give
                // Credit 200 and Debet 150.
                eliminatieContainer.Debet = 0;
                eliminatieContainer.Credit = 0;
                foreach (var dochteradmin in eliminatieContainer.VolledigeEliminatie.Where(x => x.Value).Select(x => x.Key).ToList())
                {
                    if (eliminatieContainer.DochterBedrag.ContainsKey(dochteradmin))
                    {
                        decimal debet = 0;
                        decimal credit = 0;
                        if (eliminatieContainer.DochterBedrag[dochteradmin] > 0)
                        {
                            credit = eliminatieContainer.DochterBedrag[dochteradmin];
                        }
                        else
                        {
                            debet = Math.Abs(eliminatieContainer.DochterBedrag[dochteradmin]);
                        }
                        eliminatieContainer.Debet += debet;
                        eliminatieContainer.Credit += credit;
                    }
                }
            }
            return consolidatiebestand;
        }

        /// <summary>
        /// When ConfigMgr.LanlerixSQL is set or the customer's GekoppeldeContainers path exists,
        /// the links are read; otherwise the result is empty. For each link whose two ends are both
        /// in the consolidation tree, the pair is returned, and both ends take IsDebet from the
        /// source file's container with the same Id. The sign correction in VerwerkDochters_SQL
        /// relies on that IsDebet. The source indexer throws when the source lacks either Id, and
        /// Add throws when two links start at the same container.
        /// </summary>
        public Dictionary<EliminatieContainer, EliminatieContainer> LaadGekoppeldeContainers(Klantrelatie klantrelatie, ConsolidatieBestand consolidatiebestand, IDataBestand bronbestand)
        {
            var wijzigingsLijst = new Dictionary<EliminatieContainer, EliminatieContainer>();

            var path = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie(@"GekoppeldeContainers", klantrelatie);
            if (ConfigMgr.LanlerixSQL || File.Exists(path))
            {
                var betreffendeGekoppeldeContainers = new DatacontainerKoppelingen(path);
                betreffendeGekoppeldeContainers.Inlezen();

                EliminatieContainer dataContainer1;
                EliminatieContainer dataContainer2;
                foreach (var koppeling in betreffendeGekoppeldeContainers.GekoppeldeDataContainers)
                {
                    dataContainer1 = ZoekDataContainer(koppeling.Key, consolidatiebestand);
                    if (dataContainer1 != null)
                    {
                        dataContainer1.IsDebet = bronbestand.DataContainersAlsPlatteLijst[dataContainer1.Id].IsDebet;
                        dataContainer2 = ZoekDataContainer(koppeling.Value, consolidatiebestand);
                        if (dataContainer2 != null)
                        {
                            dataContainer2.IsDebet = bronbestand.DataContainersAlsPlatteLijst[dataContainer2.Id].IsDebet;
                            wijzigingsLijst.Add(dataContainer1, dataContainer2);
                        }
                    }
                }
            }
            return wijzigingsLijst;
        }

        /// <summary>
        /// Depth-first search by Id over the flat list's values and each value's subtree; it
        /// returns the first match or null. The foreach casts every value to EliminatieContainer,
        /// so it throws on a file whose flat list holds other container types.
        /// </summary>
        public EliminatieContainer ZoekDataContainer(string id, IDataBestand consolidatiebestand)
        {
            EliminatieContainer result = null;
            foreach (EliminatieContainer container in consolidatiebestand.DataContainersAlsPlatteLijst.Values)
            {
                if (container.Id.Equals(id))
                {
                    result = container;
                }
                else
                {
                    result = ZoekDataContainer(container, id, consolidatiebestand);
                }
                // result is overwritten on each pass, so the break is what keeps a match once
                // found.
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Recurses through ChildEliminaties. The bronbestand argument is only passed along.
        /// </summary>
        private EliminatieContainer ZoekDataContainer(EliminatieContainer zoekin, string id, IDataBestand bronbestand)
        {
            EliminatieContainer result = null;
            foreach (var container in zoekin.ChildEliminaties.Values)
            {
                if (container.Id.Equals(id))
                {
                    result = container;
                }
                else
                {
                    result = ZoekDataContainer(container, id, bronbestand);
                }
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }


        /// <summary>
        /// Chooses and reads the file that stands for a leaf subsidiary. For ACTUALS this is the
        /// source file for Maand and Jaar, or the file from VolledigPadVanKostenplaatsenbestand
        /// when the administration has a parent company. For any other type it is the budget file
        /// of the default scenario.
        /// </summary>
        public IDataBestand Bronbestand_SQL(Dochter dochtersql)
        {
            var administratie = dochtersql.Administratie;
            Klantrelatie klantrelatie = new Klantrelatie();
            klantrelatie.VullenUitDatabase(administratie);
            //Bepalen van het bestand dat een dochter is. Als bronbestand gebruiken of de kostenplaatsen maken 

            string path = "";
            if (BestandsType == ConsolidatieBestand.BestandType.ACTUALS)
            {
                path = DirectoryMgr.VolledigPadVanBronbestand(klantrelatie.Handelsnaam, this.Maand, this.Jaar);
                if (administratie.Moederbedrijf != null)
                {
                    path = DirectoryMgr.VolledigPadVanKostenplaatsenbestand(klantrelatie, this.Maand, this.Jaar);
                }
                var bronbestandlocal = new Bronbestand(path);
                // ConfigMgr.ValutaResultaatPerPeriode is set on the file before Inlezen, so it
                // applies while the file is read.
                bronbestandlocal.Consolidatie = ConfigMgr.ValutaResultaatPerPeriode;
                bronbestandlocal.Inlezen();
                return bronbestandlocal;
            }
            else
            {
                //budgetbestand ophalen, eerst eens de standaard pakken.
                var klantrelatie_hulp = (Klantrelatie)klantrelatie.Clone();
                // The clone is refilled from the parent company, so scenarios are looked up on the
                // parent. The budget path below still uses the subsidiary's own trade name.
                if (administratie.Moederbedrijf != null)
                {
                    klantrelatie_hulp.VullenUitDatabase(administratie.Moederbedrijf);
                }

                var scenariolijstSQL = DataUtilities.Opvragen_Scenariogegevens(klantrelatie_hulp);
                // No scenario means no budget file, and null is returned. The caller then passes
                // null to BijwerkenEliminaties_SQL, which then adds nothing for this subsidiary.
                if (scenariolijstSQL.Count == 0)
                {
                    return null;
                }
                // When no scenario is marked Standaard, scenarioItem is null and is passed on as
                // null to VolledigPadVanBudgetBestand.
                var scenarioItem = scenariolijstSQL.Where(x => x.Standaard).FirstOrDefault();

                path = DirectoryMgr.VolledigPadVanBudgetBestand(klantrelatie.Handelsnaam, this.Maand, this.Jaar, scenarioItem);
                var budgetbestandlocal = new BudgetBestand(path);
                budgetbestandlocal.Consolidatie = ConfigMgr.ValutaResultaatPerPeriode;
                budgetbestandlocal.Inlezen();
                return budgetbestandlocal;
            }

        }
        /// <summary>
        /// Merges one subsidiary's source file into consolidatiebestand. Each top-level source
        /// container is matched by Id at the root, or created with IsDebet true and no parent when
        /// missing, and its subtree is merged by BijwerkenSubeliminaties_SQL. Returns at once on a
        /// null source.
        /// </summary>
        public void BijwerkenEliminaties_SQL(Dochter dochtersql, List<DochterKoers> dochterkoersensql, IDataBestand bronbestand, ConsolidatieBestand consolidatiebestand)
        {
            EliminatieContainer eliminatie;
            if (bronbestand == null)
            {
                return;
            }
            foreach (var tussencontainer in bronbestand.Containers.Values)
            {
                eliminatie = null;
                if (!consolidatiebestand.Eliminaties.ContainsKey(tussencontainer.Id))
                {
                    eliminatie = new EliminatieContainer()
                    {
                        Id = tussencontainer.Id,
                        Naam = tussencontainer.Naam,
                        HandmatigToegewezenNaam = tussencontainer.ToegewezenNaam,
                        IsDebet = true,
                        MagKoppelen = tussencontainer.MagKoppelen,
                        DochterBedrag = new LDictionary<string, decimal>(),
                        VolledigeEliminatie = new LDictionary<string, bool>(),
                        Parent = null,
                        Consolidatiebestand = consolidatiebestand
                    };
                    consolidatiebestand.Eliminaties.Add(tussencontainer.Id, eliminatie);
                }
                else
                {
                    eliminatie = consolidatiebestand.Eliminaties[tussencontainer.Id];
                }
                // Only the subsidiary named in OmschOvernemenVanDochter overwrites the display
                // names of existing containers. Others keep the name given by the subsidiary that
                // created the container.
                if (consolidatiebestand.omschOvernemenVanDochter == dochtersql.Administratie.Handelsnaam)
                {
                    eliminatie.HandmatigToegewezenNaam = tussencontainer.ToegewezenNaam;
                }
                eliminatie = consolidatiebestand.Eliminaties[tussencontainer.Id];
                BijwerkenSubeliminaties_SQL(dochtersql, dochterkoersensql, tussencontainer, eliminatie, consolidatiebestand);
            }
            consolidatiebestand._plattelijst = null;
            //De onderverdeling van de data in de controlecontainers
            string admin = dochtersql.Administratie.Handelsnaam;
            decimal verschil = 0;
            if (consolidatiebestand.Eliminaties[0].Value.DochterBedrag.ContainsKey(admin))
            {
                verschil -= consolidatiebestand.Eliminaties[0].Value.DochterBedrag[admin];
            }
            if (consolidatiebestand.Eliminaties[1].Value.DochterBedrag.ContainsKey(admin))
            {
                verschil -= consolidatiebestand.Eliminaties[1].Value.DochterBedrag[admin];
            }
            if (verschil != 0)
            {
                var overigeUitgaven = consolidatiebestand.EliminatieContainersAlsPlatteLijst.Values.Where(x => x.Id == "0.1.2.9").First();
                // The walk ends after the root, whose Parent is null.
                while (overigeUitgaven != null)
                {
                    if (overigeUitgaven.DochterBedrag.ContainsKey(admin))
                    {
                        overigeUitgaven.DochterBedrag[admin] += verschil;
                    }
                    else
                    {
                        overigeUitgaven.DochterBedrag.Add(admin, verschil);
                    }
                    overigeUitgaven = overigeUitgaven.Parent;
                }

            }
        }
        /// <summary>
        /// Mirrors the source subtree under ec, creating missing children with Parent set to ec and
        /// copying Maatwerk, Verbergen and Sortering from the source. Containers with children
        /// recurse. Leaves with a non-zero BedragNaCorrectie are converted into this subsidiary's
        /// amount and added to the leaf and to every ancestor. A leaf with a zero amount creates no
        /// entry for the subsidiary.
        /// </summary>
        public void BijwerkenSubeliminaties_SQL(Dochter dochtersql, List<DochterKoers> dochterkoersensql, IDataContainer dc, EliminatieContainer ec, ConsolidatieBestand consolidatiebestand)
        {
            EliminatieContainer eliminatiecontainer;
            foreach (var subcontainer in dc.SubContainers.Values)
            {
                eliminatiecontainer = null;
                if (!ec.ChildEliminaties.ContainsKey(subcontainer.Id))
                {
                    eliminatiecontainer = new EliminatieContainer()
                    {
                        Id = subcontainer.Id,
                        Naam = subcontainer.Naam,
                        HandmatigToegewezenNaam = subcontainer.ToegewezenNaam,
                        IsDebet = true,
                        MagKoppelen = subcontainer.MagKoppelen,
                        DochterBedrag = new LDictionary<string, decimal>(),
                        VolledigeEliminatie = new LDictionary<string, bool>(),
                        Parent = ec,
                        Consolidatiebestand = consolidatiebestand,
                        Maatwerk = subcontainer.Maatwerk,
                        Verbergen = subcontainer.Verbergen,
                        Sortering = subcontainer.Sortering
                    };
                    ec.ChildEliminaties.Add(subcontainer.Id, eliminatiecontainer);
                }
                else
                {
                    eliminatiecontainer = ec.ChildEliminaties[subcontainer.Id];

                }
                if (consolidatiebestand.omschOvernemenVanDochter == dochtersql.Administratie.Handelsnaam)
                {
                    eliminatiecontainer.HandmatigToegewezenNaam = subcontainer.ToegewezenNaam;
                }
                eliminatiecontainer = ec.ChildEliminaties[subcontainer.Id];

                if (subcontainer.SubContainers.Count() != 0)
                {
                    BijwerkenSubeliminaties_SQL(dochtersql, dochterkoersensql, subcontainer, eliminatiecontainer, consolidatiebestand);
                }
                else if (subcontainer.BedragNaCorrectie != 0)
                {
                    var afronden = dochtersql.Administratie.GetallenAfronden;
                    string naam = dochtersql.Administratie.Handelsnaam;
                    decimal percentage = dochtersql.Percentage;
                    decimal balanskoers = 1;
                    decimal bedrag = 0;
                    // Without per-period amounts, the last rate record supplies the balance rate
                    // and percentage, with budget variants for BUDGET files. Ids starting with "2"
                    // use rate 1 and 100 percent instead. When ValutaResultaatPerPeriode is off,
                    // ids starting with "1" use the result rate. Last() needs at least one record.
                    if (subcontainer.BedragNaCorrectiePeriodes == null)
                    {
                        percentage = dochterkoersensql.Last().Percentage;
                        if (BestandsType == BestandType.BUDGET)
                        {
                            percentage = dochterkoersensql.Last().BudgetPercentage;
                        }
                        balanskoers = dochterkoersensql.Last().BalansKoers;
                        if (BestandsType == BestandType.BUDGET)
                        {
                            balanskoers = dochterkoersensql.Last().BudgetBalansKoers;
                        }
                        if (subcontainer.Id.Substring(0, 1) == "2")
                        {
                            balanskoers = 1;
                            percentage = 100;
                        }

                        if (!ConfigMgr.ValutaResultaatPerPeriode)
                        {
                            if (subcontainer.Id.Substring(0, 1) == "1")
                            {
                                balanskoers = dochterkoersensql.Last().ResultaatKoers;
                                if (BestandsType == BestandType.BUDGET)
                                {
                                    balanskoers = dochterkoersensql.Last().BudgetResultaatKoers;
                                }
                            }
                        }
                        // The amount is BedragNaCorrectie × percentage × rate / 100, rounded half
                        // away from zero. It is rounded to whole units when the Id does not start
                        // with "2" and GetallenAfronden is not false, and to 2 decimals otherwise.
                        // For example, 1,234.50 at 60 percent and rate 1.1 gives 814.77, which
                        // rounds to 815.
                        bedrag = decimal.Round((subcontainer.BedragNaCorrectie * percentage) * balanskoers / 100, subcontainer.Id.Substring(0, 1) != "2" && afronden != false ? 0 : 2, MidpointRounding.AwayFromZero);

                    }
                    else
                    {
                        // Per-period amounts are treated as running totals. Each period's increase
                        // (the first value as is, then the difference from the previous value) is
                        // converted with the rate record at the same index, using the result rate,
                        // and the parts are summed before one rounding. For example, 100 then 250
                        // at rates 1.0 and 1.2 with 100 percent give 100 + 150 × 1.2 = 280. There
                        // must be at least as many rate records as periods.
                        int i = 0;
                        foreach (var bedragNaCorrectiePeriode in subcontainer.BedragNaCorrectiePeriodes)
                        {
                            percentage = dochterkoersensql[i].Percentage;
                            if (BestandsType == BestandType.BUDGET)
                            {
                                percentage = dochterkoersensql[i].BudgetPercentage;
                            }
                            balanskoers = dochterkoersensql[i].ResultaatKoers;
                            if (BestandsType == BestandType.BUDGET)
                            {
                                balanskoers = dochterkoersensql[i].BudgetResultaatKoers;
                            }
                            if (subcontainer.Id.Substring(0, 1) == "2")
                            {
                                balanskoers = 1;
                                percentage = 100;
                            }
                            decimal nieuwBedrag = 0;
                            if (i == 0)
                            {
                                nieuwBedrag = bedragNaCorrectiePeriode;
                            }
                            else
                            {
                                nieuwBedrag = bedragNaCorrectiePeriode - subcontainer.BedragNaCorrectiePeriodes[i - 1];
                            }
                            bedrag += (nieuwBedrag * percentage) * balanskoers / 100;
                            i++;
                        }
                        bedrag = decimal.Round(bedrag, subcontainer.Id.Substring(0, 1) != "2" && afronden != false ? 0 : 2, MidpointRounding.AwayFromZero);
                    }

                    // Adds to any existing entry, so repeated merges for the same trade name
                    // accumulate. Each ancestor receives the same converted amount, so a parent's
                    // DochterBedrag includes what its leaves received.
                    if (!eliminatiecontainer.DochterBedrag.ContainsKey(naam))
                    {
                        eliminatiecontainer.DochterBedrag.Add(naam, bedrag);
                    }
                    else
                    {
                        eliminatiecontainer.DochterBedrag[naam] += bedrag;
                    }
                    for (EliminatieContainer parcont = eliminatiecontainer.Parent; parcont != null; parcont = parcont.Parent)
                    {
                        if (!parcont.DochterBedrag.ContainsKey(naam))
                        {
                            parcont.DochterBedrag.Add(naam, bedrag);
                        }
                        else
                        {
                            parcont.DochterBedrag[naam] += bedrag;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds Koersen for this file's period with one entry per subsidiary of
        /// ConsolidatieSql, keyed by trade name. Values come from the subsidiary's rate record for
        /// the period, completed by Vullen_Waardes_Dochterkoersen, with budget values for BUDGET
        /// files. Requires ConsolidatieSql and SbContext to be set.
        /// </summary>
        public void Inlezen_Koersen_SQL()
        {
            koersen = new LDictionary<string, Koers>();
            var periodesql = DataUtilities.BepaalPeriode(SbContext, this.ConsolidatieSql.Administratie, this.Jaar, this.Maand);
            foreach (var dochtersql in this.SbContext.Db_Dochters.Where(x => x.Consolidatie.ConsolidatieId == this.ConsolidatieSql.ConsolidatieId).Include("Administratie").Include("Administratie.Moederbedrijf").Include("Administratie.Consolidaties").Include("Administratie.Consolidaties.Dochters.Administratie").ToList())
            {
                DochterKoers dochterkoerssql = this.SbContext.Db_DochterKoersen.Where(x => x.Dochter.DochterId == dochtersql.DochterId && x.Periode.PeriodeId == periodesql.PeriodeId).Include("Dochter").Include("Periode").FirstOrDefault();
                string admin = dochtersql.Administratie.Handelsnaam;
                //Kijken welke koersen de consolidatie-vrager in zijn bezit heeft, indien niet valideren we met de instellingen van de dochteradministratie.
                dochterkoerssql = Vullen_Waardes_Dochterkoersen(dochtersql, dochterkoerssql);
                decimal balanskoers = dochterkoerssql.BalansKoers;
                decimal resultaatkoers = dochterkoerssql.ResultaatKoers;
                decimal percentage = dochterkoerssql.Percentage;
                if (this.BestandsType == BestandType.BUDGET)
                {
                    balanskoers = dochterkoerssql.BudgetBalansKoers;
                    resultaatkoers = dochterkoerssql.BudgetResultaatKoers;
                    percentage = dochterkoerssql.BudgetPercentage;
                }

                // Each value is formatted with at least two and at most fifteen decimals and
                // parsed back with the same current culture. For example, 1.5 becomes 1.50, and
                // longer fractions are rounded at the fifteenth decimal.
                Koers koers = new Koers()
                {
                    Balanskoers = decimal.Parse(balanskoers.ToString("0.00#############")),
                    Resultaatkoers = decimal.Parse(resultaatkoers.ToString("0.00#############")),
                    Percentage = decimal.Parse(percentage.ToString("0.00#############")),
                };
                this.Koersen.Add(admin, koers);
            }
        }
        #endregion
        #region Xmlinlezen
        /// <summary>
        /// Reads the file through the base class, deserializes a second instance from Inhoud, and
        /// copies its tree, name, period, name source and rates onto this object. Each root
        /// container is pointed back to this file, and Parent links are set over the whole tree.
        /// Keys are rewritten to ids when the first root key is not an integer.
        /// </summary>
        public void Inlezen_XML()
        {
            base.Inlezen();
            var deserializedeBestand = ObjectSerializer.DeserializeObject<ConsolidatieBestand>(this.Inhoud.ToString());
            Eliminaties.Clear();
            foreach (var item in deserializedeBestand.Eliminaties)
            {
                item.Value.Consolidatiebestand = this;
                Eliminaties.Add(item);
            }
            this.Naam = deserializedeBestand.Naam;
            this.Maand = deserializedeBestand.Maand;
            this.Jaar = deserializedeBestand.Jaar;
            this.OmschOvernemenVanDochter = deserializedeBestand.OmschOvernemenVanDochter;
            this.Koersen = deserializedeBestand.Koersen;

            ZetParentEliminaties(null, Eliminaties.Values);
            int i;
            if (!int.TryParse(Eliminaties.Keys[0], out i))
            {
                ResetKeyToId(Eliminaties);
            }
            //Ophalen van percentages uit consolidatietabel, verwijderen tijdelijk wijzigen koersen.bin bestand is wel meest correct..
            if (Consolidatie != null)
            {
                // Each rate whose key is a subsidiary's trade name takes that subsidiary's
                // percentage from Consolidatie.Dochters. Single throws when two subsidiaries share
                // a trade name.
                foreach (var koers in Koersen)
                {
                    if (Consolidatie.Dochters.Any(x => x.Key.Handelsnaam == koers.Key))
                    {
                        koers.Value.Percentage = Consolidatie.Dochters.Single(x => x.Key.Handelsnaam == koers.Key).Value;
                    }
                }
            }

        }
        #endregion
        /// <summary>
        /// Only the XML route runs AutomatischElimineren before writing.
        /// </summary>
        public override void Opslaan()
        {
            if (ConfigMgr.LanlerixSQL)
            {
                Opslaan_SQL();
            }
            else
            {
                Opslaan_XML();
            }
        }
        #region SQLWegschrijven
        /// <summary>
        /// Writes the rates first, then replaces this consolidation's eliminations for the scenario
        /// and period, and each subsidiary's full-elimination rows. The DELETE statements run
        /// immediately through ExecuteSqlCommand. The new rows are only added to the context and
        /// are stored by the SaveChanges at the end.
        /// </summary>
        public void Opslaan_SQL()
        {
            if (this.ConsolidatieSql == null)
            {
                return;
            }
            this.Opslaan_Koersen_SQL();

            var scenario = Scenario.Actuals;
            if (BestandsType == BestandType.BUDGET)
            {
                scenario = Scenario.Budget;
            }
            var periodesql = DataUtilities.BepaalPeriode(SbContext, this.ConsolidatieSql.Administratie, this.Jaar, this.Maand);
            // ExecuteSqlCommand sends the {0}-style placeholders as parameters; scenario is passed
            // as its int value.
            string query = "DELETE consolidatieeliminaties WHERE consolidatie_consolidatieid = {0} AND scenario = {1} AND periode_periodeid = {2}";
            SbContext.Database.ExecuteSqlCommand(query, this.ConsolidatieSql.ConsolidatieId, (int)scenario, periodesql.PeriodeId);

            // Flat-list entries on which any subsidiary is marked true for full elimination, keyed
            // like the flat list.
            var volledigeEliminaties = this.EliminatieContainersAlsPlatteLijst.Where(x => x.Value.VolledigeEliminatie.Any(y => y.Value)).ToDictionary(x => x.Key, y => y.Value);
            foreach (var dochtersql in this.SbContext.Db_Dochters.Where(x => x.Consolidatie.ConsolidatieId == this.ConsolidatieSql.ConsolidatieId).Include("Administratie").Include("Administratie.Moederbedrijf").ToList())
            {
                Administratie adminsql = dochtersql.Administratie;
                if (adminsql.Moederbedrijf != null)
                {
                    adminsql = adminsql.Moederbedrijf;
                }

                //Bijwerken van het VolledigeEliminatie stuk van de nu verwijderde eliminaties
                List<string> eliminatieidlijst = new List<string>();
                foreach (var dochtereliminatiesql in this.SbContext.Db_DochterEliminaties.Where(x => x.Dochter.DochterId == dochtersql.DochterId).Include("Rubriek").ToList())
                {
                    if (dochtereliminatiesql.Rubriek != null)
                    {
                        string id = DataUtilities.ContainerIdLongToString(dochtereliminatiesql.Rubriek.RubriekId);
                        eliminatieidlijst.Add(id);
                    }
                }
                // These are ids stored for this subsidiary that are no longer marked anywhere in
                // the tree. Those where this subsidiary still has a non-zero amount are dropped
                // from eliminatieidlijst and so are not written back. Those with zero or no amount
                // are written back. The flat-list indexer throws on an id that is not in the tree.
                List<string> teVerwijderenidlijst = eliminatieidlijst.Except(volledigeEliminaties.Keys).ToList();

                foreach (var teBehoudenId in teVerwijderenidlijst)
                {
                    var teBehoudenContainer = EliminatieContainersAlsPlatteLijst[teBehoudenId];
                    if (teBehoudenContainer.DochterBedrag.ContainsKey(dochtersql.Administratie.Handelsnaam) && teBehoudenContainer.DochterBedrag[dochtersql.Administratie.Handelsnaam] != 0.0M)
                    {
                        eliminatieidlijst.Remove(teBehoudenId);
                    }
                }
                // On marked containers that hold an amount for this subsidiary, a non-zero amount
                // without an entry for this subsidiary drops the id. An entry for this subsidiary
                // adds the id when it is not yet listed.
                foreach (var eliminatie in volledigeEliminaties.Where(x => x.Value.DochterBedrag.ContainsKey(dochtersql.Administratie.Handelsnaam)).ToList())
                {
                    if (eliminatie.Value.DochterBedrag.ContainsKey(dochtersql.Administratie.Handelsnaam) && !eliminatie.Value.VolledigeEliminatie.ContainsKey(dochtersql.Administratie.Handelsnaam) && eliminatie.Value.DochterBedrag[dochtersql.Administratie.Handelsnaam] != 0)
                    {
                        eliminatieidlijst.Remove(eliminatie.Value.Id);
                    }
                    if (eliminatie.Value.VolledigeEliminatie.ContainsKey(dochtersql.Administratie.Handelsnaam) && !eliminatieidlijst.Contains(eliminatie.Value.Id))
                    {
                        eliminatieidlijst.Add(eliminatie.Key);
                    }
                }

                // Deletes all of this subsidiary's rows at once, then re-adds the final list. A
                // rubric id without a matching row gives a DochterEliminatie whose Rubriek is
                // null.
                query = "DELETE dochtereliminaties  WHERE dochter_dochterid = {0}  ";
                SbContext.Database.ExecuteSqlCommand(query, dochtersql.DochterId);

                foreach (string eliminatieid in eliminatieidlijst)
                {
                    long id = DataUtilities.ContainerIdStringToLong(eliminatieid, false);
                    Rubriek eliminatiesql = SbContext.Db_Rubrieken.Where(x => x.RubriekId == id).FirstOrDefault();
                    DochterEliminatie dochtereliminatiesql = new DochterEliminatie { Dochter = dochtersql, Rubriek = eliminatiesql };
                    SbContext.Db_DochterEliminaties.Add(dochtereliminatiesql);
                }
            }

            // Stores only containers whose Debet + Credit is non-zero, one row each for the
            // current scenario and period. A container at Debet 0 and Credit 0 is therefore left
            // with no stored row after the DELETE above.
            foreach (var teOpslaanEliminatie in EliminatieContainersAlsPlatteLijst.Where(x=>x.Value.Debet + x.Value.Credit != 0))
            {
                long rubriekid = DataUtilities.ContainerIdStringToLong(teOpslaanEliminatie.Value.Id, false);
                var rubriek = this.SbContext.Db_Rubrieken.Where(x => x.RubriekId == rubriekid).FirstOrDefault();
                var eliminatiesql = new ConsolidatieEliminatie
                {
                    Consolidatie = this.ConsolidatieSql,
                    Scenario = scenario,
                    Periode = periodesql,
                    Rubriek = rubriek,
                    Debet = teOpslaanEliminatie.Value.Debet,
                    Credit = teOpslaanEliminatie.Value.Credit
                };
                this.SbContext.Db_ConsolidatieEliminaties.Add(eliminatiesql);
            }
            SbContext.SaveChanges();
        }
        /// <summary>
        /// For each rate entry whose key matches a subsidiary of this consolidation, writes the
        /// values to the period's rate record, creating the record if absent. It also writes them
        /// to the administration's and the subsidiary's current values. ACTUALS files fill the
        /// actual fields and BUDGET files the budget fields. Entries without a matching subsidiary
        /// are ignored, and the changes are saved here.
        /// </summary>
        public void Opslaan_Koersen_SQL()
        {
            var periodesql = DataUtilities.BepaalPeriode(SbContext, this.ConsolidatieSql.Administratie, this.Jaar, this.Maand);
            //Verloop is hetzelfde zoals inlezen_koersen, de DochterKoers.Database zetten.
            foreach (var koers in this.Koersen)
            {
                var dochtersql = this.SbContext.Db_Dochters.Where(x => x.Consolidatie.ConsolidatieId == this.ConsolidatieSql.ConsolidatieId && x.Administratie.Handelsnaam == koers.Key).FirstOrDefault();
                if (dochtersql != null)
                {
                    var dochterkoerssql = this.SbContext.Db_DochterKoersen.Where(x => x.Dochter.DochterId == dochtersql.DochterId && x.Periode.PeriodeId == periodesql.PeriodeId).Include("Dochter").Include("Periode").FirstOrDefault();
                    if (dochterkoerssql == null)
                    {
                        dochterkoerssql = new DochterKoers { Dochter = dochtersql, Periode = periodesql };
                        SbContext.Db_DochterKoersen.Add(dochterkoerssql);
                    }
                    if (this.BestandsType == BestandType.ACTUALS)
                    {
                        dochtersql.Administratie.BalansKoers = koers.Value.Balanskoers;
                        dochtersql.Administratie.ResultaatKoers = koers.Value.Resultaatkoers;
                        dochtersql.Percentage = koers.Value.Percentage;
                        dochterkoerssql.BalansKoers = koers.Value.Balanskoers;
                        dochterkoerssql.ResultaatKoers = koers.Value.Resultaatkoers;
                        dochterkoerssql.Percentage = koers.Value.Percentage;
                        
                    }
                    if (this.BestandsType == BestandType.BUDGET)
                    {
                        dochtersql.Administratie.BudgetBalansKoers = koers.Value.Balanskoers;
                        dochtersql.Administratie.BudgetResultaatKoers = koers.Value.Resultaatkoers;
                        dochtersql.BudgetPercentage = koers.Value.Percentage;
                        dochterkoerssql.BudgetBalansKoers = koers.Value.Balanskoers;
                        dochterkoerssql.BudgetResultaatKoers = koers.Value.Resultaatkoers;
                        dochterkoerssql.BudgetPercentage = koers.Value.Percentage;
                    }
                }
            }
            SbContext.SaveChanges();
        }
        #endregion
        #region XmlWegschrijven
        /// <summary>
        /// Runs AutomatischElimineren so linked containers are current, then serializes this object
        /// into documentInhoud for the base class to write.
        /// </summary>
        public void Opslaan_XML()
        {
            AutomatischElimineren();
            documentInhoud = XDocument.Parse(ObjectSerializer.SerializeObject(this));
            base.Opslaan();
        }
        #endregion

        /// <summary>
        /// Rewrites each entry's Key in place to its container's Id, depth-first through the whole
        /// tree.
        /// </summary>
        private void ResetKeyToId(LDictionary<string, EliminatieContainer> Eliminaties)
        {
            foreach (var c in Eliminaties)
            {
                c.Key = c.Value.Id;
                ResetKeyToId(c.Value.ChildEliminaties);
            }
        }
        /// <summary>
        /// Sets Parent over the whole tree: the given containers get parent (null when called from
        /// Inlezen_XML), and their children get their own container. Ancestor walks such as those
        /// in BijwerkenSubeliminaties_SQL need these links.
        /// </summary>
        public void ZetParentEliminaties(EliminatieContainer parent, List<EliminatieContainer> eliminatieContainers)
        {
            foreach (EliminatieContainer ec in eliminatieContainers)
            {
                ec.Parent = parent;
                if (ec.ChildEliminaties.Count > 0)
                {
                    ZetParentEliminaties(ec, ec.ChildEliminaties.Values);
                }
            }
        }

        /// <summary>
        /// Serializes the whole object on every call and compares the result with the earlier
        /// string using the current culture; any difference counts as a change.
        /// </summary>
        public bool InhoudIsGewijzigd(string oudeInhoudAlsXMLString)
        {
            return !InhoudAlsXMLString.Equals(oudeInhoudAlsXMLString, StringComparison.CurrentCulture);
        }
        [XmlIgnore]
        public string InhoudAlsXMLString
        {
            get
            {
                return ObjectSerializer.SerializeObject(this);
            }
        }
        /// <summary>
        /// Used by the object initializer in VerwerkDochters_SQL. Unlike the path constructor, it
        /// leaves bestanden and eliminaties null unless the initializer sets them.
        /// </summary>
        protected ConsolidatieBestand()
            : base()
        {
        }
        /// <summary>
        /// Starts with empty source and elimination collections, then derives the consolidation,
        /// the file type and, on the SQL route, the period and database handles from the path.
        /// </summary>
        public ConsolidatieBestand(string volledigPad)
            : base(volledigPad, null)
        {
            this.bestanden = new LDictionary<string, IDataBestand>();
            this.eliminaties = new LDictionary<string, EliminatieContainer>();
            this.omschOvernemenVanDochter = null;
            this.VullenVanuitVolledigpad();
        }

        #region OmzeteningenBrugstaatConsolidatie

        /// <summary>
        /// Static, so it is shared by every instance. Inlezen_Brugstaat_SQL replaces it, and the
        /// other two bridge methods add to whatever it currently holds.
        /// </summary>
        private static BrugstaatVerzameling brugstaatcons;
        /// <summary>
        /// Collects source-file amounts per ledger account and container over all leaf
        /// subsidiaries, including those of nested consolidations. Customers are then sorted by
        /// report name, and rows by ledger number and then container id.
        /// </summary>
        public BrugstaatVerzameling Inlezen_Brugstaat_SQL()
        {
            brugstaatcons = new BrugstaatVerzameling();
            VerwerkDochters_Brugstaat_SQL(this.ConsolidatieSql);
            
             brugstaatcons.Klantrelatie = brugstaatcons.Klantrelatie.OrderBy(x => x.Handelsnaam_Rapportage).ToList();
             brugstaatcons.Brugstaat = brugstaatcons.Brugstaat.OrderBy(x => x.GrootboekNr).ThenBy(x=>x.DatacontainerId).ToList();
            return brugstaatcons;
        }

        /// <summary>
        /// Recurses into the first consolidation of any subsidiary that has consolidations of its
        /// own. Only subsidiaries without them are read from a source file.
        /// </summary>
        public void VerwerkDochters_Brugstaat_SQL(ConsolidatieSQL consolidatiesql)
        {
            foreach (var dochtersql in this.SbContext.Db_Dochters.Where(x => x.Consolidatie.ConsolidatieId == consolidatiesql.ConsolidatieId)
                .Include("Administratie")
                .Include("Administratie.Moederbedrijf")
                .Include("Administratie.Moederbedrijf.Consolidaties")
                .Include("Administratie.Consolidaties")
                .Include("Administratie.Consolidaties.Dochters.Administratie").ToList())
            {
                if (dochtersql.Administratie.Consolidaties.Count() == 0)
                {
                    Bronbestand_Brugstaat_SQL(dochtersql);
                }
                else
                {
                    //bepaal juiste overzichtsoort?
                    this.VerwerkDochters_Brugstaat_SQL(dochtersql.Administratie.Consolidaties.First());
                }
            }
        }

        /// <summary>
        /// Subsidiaries with a parent company are skipped. Each rubric entry of each source
        /// container finds or creates the row for its ledger number and container Id, refreshes the
        /// row's descriptive fields, and adds Debet - Credit to this subsidiary's column. For
        /// example, two entries with the same ledger number in one container, 100 - 0 and 0 - 40,
        /// give 60.
        /// </summary>
        public void Bronbestand_Brugstaat_SQL(Dochter dochtersql)
        {
            var administratie = dochtersql.Administratie;
            if (administratie.Moederbedrijf != null)
            {
                return;
            }
            Klantrelatie klantrelatie = new Klantrelatie();
            klantrelatie.VullenUitDatabase(administratie);
            //Bepalen van het bestand dat een dochter is. Als bronbestand gebruiken of de kostenplaatsen maken 

            string path = DirectoryMgr.VolledigPadVanBronbestand(klantrelatie.Handelsnaam, this.Maand, this.Jaar);
            var bronbestandlocal = new Bronbestand(path);
            bronbestandlocal.Inlezen();

            foreach (var datacontainer in bronbestandlocal.DataContainersAlsPlatteLijst.Values)
            {
                foreach (var ir in datacontainer.Rubricering.Values)
                {
                    // The customer is added inside the inner loop, so a subsidiary whose
                    // containers have no rubric entries is not listed.
                    if (!brugstaatcons.Klantrelatie.Any(x => x.Handelsnaam == klantrelatie.Handelsnaam))
                    {
                        brugstaatcons.Klantrelatie.Add(klantrelatie);
                    }
                    var item = brugstaatcons.Brugstaat.Where(x => x.GrootboekNr == ir.GrootboekNr && x.DatacontainerId == datacontainer.Id).FirstOrDefault();
                    if (item == null)
                    {
                        item = new BrugstaatItem();
                        brugstaatcons.Brugstaat.Add(item);
                    }
                    item.GrootboekNr = ir.GrootboekNr;
                    item.Omschrijving = ir.Omschrijving;
                    item.DatacontainerId = datacontainer.Id;
                    item.DatacontainerNaam = datacontainer.WeergaveNaam;
                    if (item.Klantrelaties.ContainsKey(dochtersql.Administratie.Handelsnaam))
                    {
                        item.Klantrelaties[dochtersql.Administratie.Handelsnaam] += ir.Debet - ir.Credit;
                    }
                    else
                    {
                        item.Klantrelaties.Add(dochtersql.Administratie.Handelsnaam, ir.Debet - ir.Credit);
                    }
                }
            }

        }
        #endregion


        /// <summary>
        /// Completes a rate record so that both the actual and the budget sets are filled, turning
        /// null into a new record. If both actual rates are zero, they come from the budget set
        /// when that is filled, or else from the administration's and subsidiary's defaults. Then,
        /// if both budget rates are zero, they are copied from the actual set, or taken from the
        /// budget defaults when the actual set is still zero. For example, a new record with
        /// default rates 1.1 and 1.2 gets the same values in both sets.
        /// </summary>
        public DochterKoers Vullen_Waardes_Dochterkoersen(Dochter dochtersql, DochterKoers dochterkoerssql)
        {
            DochterKoers dochterkoerssql_local = dochterkoerssql;
            if (dochterkoerssql_local == null)
            {
                dochterkoerssql_local = new DochterKoers();
            }
            if (dochterkoerssql_local.BalansKoers == 0 && dochterkoerssql_local.ResultaatKoers == 0)
            {
                if (dochterkoerssql_local.BudgetBalansKoers == 0 && dochterkoerssql_local.BudgetResultaatKoers == 0)
                {
                    //als het hoogste niveau een bedrag heeft anders naar onderliggende doorsturen.
                    dochterkoerssql_local.BalansKoers = dochtersql.Administratie.BalansKoers;
                    dochterkoerssql_local.ResultaatKoers = dochtersql.Administratie.ResultaatKoers;
                    dochterkoerssql_local.Percentage = dochtersql.Percentage;
                }
                else
                {
                    dochterkoerssql_local.BalansKoers = dochterkoerssql_local.BudgetBalansKoers;
                    dochterkoerssql_local.ResultaatKoers = dochterkoerssql_local.BudgetResultaatKoers;
                    dochterkoerssql_local.Percentage = dochterkoerssql_local.BudgetPercentage;
                }
            }
            if (dochterkoerssql_local.BudgetBalansKoers == 0 && dochterkoerssql_local.BudgetResultaatKoers == 0)
            {
                if (dochterkoerssql_local.BalansKoers == 0 && dochterkoerssql_local.ResultaatKoers == 0)
                {
                    dochterkoerssql_local.BudgetBalansKoers = dochtersql.Administratie.BudgetBalansKoers;
                    dochterkoerssql_local.BudgetResultaatKoers = dochtersql.Administratie.BudgetResultaatKoers;
                    dochterkoerssql_local.BudgetPercentage = dochtersql.BudgetPercentage;
                }
                else
                {
                    dochterkoerssql_local.BudgetBalansKoers = dochterkoerssql_local.BalansKoers;
                    dochterkoerssql_local.BudgetResultaatKoers = dochterkoerssql_local.ResultaatKoers;
                    dochterkoerssql_local.BudgetPercentage = dochterkoerssql_local.Percentage;
                }
            }

            return dochterkoerssql_local;
        }



        /// <summary>
        /// Applies the consolidation's container links. First every target's debit and credit are
        /// cleared. Then each link puts the source's net amount (debit minus credit) minus the
        /// target's current net onto the target: as credit when the result is positive, and as
        /// debit when it is zero or negative. Because targets start at zero, one target fed by
        /// sources with nets 300 and 200 ends at Credit 300 after the first link and Credit 500
        /// after the second.
        /// </summary>
        public void AutomatischElimineren() // voert eliminaties door die nog verwerkt zijn in Vertaaltabel Eliminatiekoppelingen.
        {
            var paden = DirectoryMgr.VolledigPadAdministratietabelConsolidatie(@"GekoppeldeContainersConsolidatie", Consolidatie);
            var consolidatieEliminatie = new DatacontainerKoppelingen(paden);
            // The links are read only on the SQL route or when the consolidation's
            // GekoppeldeContainersConsolidatie path exists.
            if (ConfigMgr.LanlerixSQL || File.Exists(paden))
            {
                consolidatieEliminatie.Inlezen();
            }
            EliminatieContainer eliminatieContainer;

            foreach (var koppeling in consolidatieEliminatie.GekoppeldeDataContainers)
            {
                eliminatieContainer = null;
                if (ConfigMgr.LanlerixSQL)
                {
                    // On the SQL route the indexer throws for an id missing from the flat list;
                    // the other route searches by Id and skips a link that has no match.
                    eliminatieContainer = EliminatieContainersAlsPlatteLijst[koppeling.Value];
                }
                else
                {
                    eliminatieContainer = EliminatieContainersAlsPlatteLijst.Values.FirstOrDefault(x => x.Id == koppeling.Value);
                }
                if (eliminatieContainer == null)
                {
                    continue;
                }
                eliminatieContainer.Debet = 0;
                eliminatieContainer.Credit = 0;
            }

            EliminatieContainer eliminatieContainerVan;
            EliminatieContainer eliminatieContainerNaar;
            foreach (var koppeling in consolidatieEliminatie.GekoppeldeDataContainers)
            {
                eliminatieContainerVan = null;
                if (ConfigMgr.LanlerixSQL)
                {
                    eliminatieContainerVan = EliminatieContainersAlsPlatteLijst[koppeling.Key];
                }
                else
                {
                    eliminatieContainerVan = EliminatieContainersAlsPlatteLijst.Values.FirstOrDefault(x => x.Id == koppeling.Key);
                }
                if (eliminatieContainerVan == null)
                {
                    continue;
                }
                decimal nieuwBedrag = 0;


                eliminatieContainerNaar = null;

                if (ConfigMgr.LanlerixSQL)
                {
                    eliminatieContainerNaar = EliminatieContainersAlsPlatteLijst[koppeling.Value];
                    // For example, a source at Debet 400 and Credit 100 with a cleared target
                    // gives 300, which becomes Credit 300.
                    nieuwBedrag = eliminatieContainerVan.Debet - eliminatieContainerVan.Credit - eliminatieContainerNaar.Debet + eliminatieContainerNaar.Credit;

                }
                else
                {
                    // Off the SQL route, a source with subsidiaries marked for full elimination
                    // contributes minus the sum of those subsidiaries' amounts instead of its own
                    // net. For example, amounts +200 and -50 give -150.
                    if (eliminatieContainerVan.VolledigeEliminatie.Any(x => x.Value))
                    {
                        foreach (var dochteradmin in eliminatieContainerVan.VolledigeEliminatie.Where(x => x.Value))
                        {
                            if (eliminatieContainerVan.DochterBedrag.ContainsKey(dochteradmin.Key))
                            {
                                nieuwBedrag -= eliminatieContainerVan.DochterBedrag[dochteradmin.Key];
                            }
                        }
                    }
                    else
                    {
                        nieuwBedrag = eliminatieContainerVan.Debet - eliminatieContainerVan.Credit;
                    }
                    eliminatieContainerNaar = EliminatieContainersAlsPlatteLijst.Values.FirstOrDefault(x => x.Id == koppeling.Value);
                    if (eliminatieContainerNaar == null)
                    {
                        continue;
                    }
                    nieuwBedrag = nieuwBedrag - eliminatieContainerNaar.Debet + eliminatieContainerNaar.Credit;
                }

                // A positive result goes to credit. Zero or a negative result goes to debit as a
                // non-negative value, so a result of 0 gives Debet 0 and Credit 0.
                if (nieuwBedrag > 0)
                {
                    eliminatieContainerNaar.Debet = 0;
                    eliminatieContainerNaar.Credit = nieuwBedrag;
                }
                else
                {
                    eliminatieContainerNaar.Debet = nieuwBedrag * -1;
                    eliminatieContainerNaar.Credit = 0;
                }
            }




        }


        /// <summary>
        /// Takes the path below the administration folder and splits it at "\consolidaties\". The
        /// first part names the consolidation, which is matched case-insensitively against
        /// Consolidatielijst after both names are stripped of characters invalid in file names
        /// (slashes kept) and normalised through DirectoryInfo. Index 1 is read, so a path without
        /// that part throws.
        /// </summary>
        private void VullenVanuitVolledigpad()
        {
            var geopendePlaatsString = DirectoryMgr.PadOnderAdministratie(this.VolledigPad);

            var geopendePlaatsArray = geopendePlaatsString.Split(new string[] { "\\consolidaties\\" }, StringSplitOptions.None);
            var illegal = Path.GetInvalidFileNameChars().Except(new List<char>() { '/', '\\' }).ToArray();
            string vergelijk = new DirectoryInfo(@"c:\" + string.Join("", geopendePlaatsArray[0].Split(illegal))).FullName.ToLower();
            this.Consolidatie = DataUtilities.Consolidatielijst.Where(x => new DirectoryInfo(@"c:\" + string.Join("", x.ConsolidatieNaam.Split(illegal))).FullName.ToLower() == vergelijk).FirstOrDefault();

            this.BestandsType = ConsolidatieBestand.BestandType.ACTUALS;
            string bestandsnaam = geopendePlaatsArray[1].Replace(@".xml", "");
            // A file name under "budgetbestanden\" marks a BUDGET file, and that folder prefix is
            // removed from the name.
            if (bestandsnaam.StartsWith(@"budgetbestanden\"))
            {
                this.BestandsType = ConsolidatieBestand.BestandType.BUDGET;
                geopendePlaatsArray = bestandsnaam.Split(new string[] { "budgetbestanden\\" }, StringSplitOptions.None);
                bestandsnaam = geopendePlaatsArray[1];
            }

            // On the SQL route, a new database context is opened and the consolidation record is
            // found by name, which requires Consolidatie to have been matched. Jaar and Maand come
            // from the second and third underscore-separated parts of the file name. For example,
            // "cons_19_7" gives Jaar 19 and Maand 7, and int.Parse throws on other shapes.
            if (ConfigMgr.LanlerixSQL)
            {
                SbContext = new AdministrationDataContext();
                ConsolidatieSql = DataUtilities.ZoekConsolidatie(SbContext, Consolidatie.ConsolidatieNaam);
                string[] haaltjaarmaandelocatie = bestandsnaam.Split('_');

                this.Jaar = int.Parse(haaltjaarmaandelocatie[1]);
                this.Maand = int.Parse(haaltjaarmaandelocatie[2]);
            }
        }

        /// <summary>
        /// Clears the given list and refills it with this consolidation's stored elimination data
        /// for Jaar and Maand, then overlays the current tree on it.
        /// </summary>
        public void VulLijstMetDataContainersMetEliminaties(List<Eliminatiegegeven> eliminaties)
        {
            List<Eliminatiegegeven> eliminatieLijst = DataUtilities.Opvragen_Eliminatiegegevens(this.Consolidatie);
            if (eliminaties == null)
                eliminaties = new List<Eliminatiegegeven>();
            else
                eliminaties.Clear();
            eliminaties.AddRange(eliminatieLijst.Where(x => x.Jaar == this.Jaar && x.Periode == this.Maand));

            BijwerkenLijstMetDataContainersMetEliminaties(eliminaties);
        }

        /// <summary>
        /// For every leaf in the flat list, finds or adds the entry with the same period and Id and
        /// copies the container's amounts into it. The entry is marked editable only when the
        /// container has no full-elimination entries at all, true or false. Entries handled here
        /// whose Debet equals Credit are removed after the loop; entries without a matching leaf
        /// are left untouched.
        /// </summary>
        public void BijwerkenLijstMetDataContainersMetEliminaties(List<Eliminatiegegeven> eliminaties)
        {
            var teVerwijderenEliminaties = new List<Eliminatiegegeven>();
            foreach (var eliminatieContainer in this.EliminatieContainersAlsPlatteLijst)
            {
                if (eliminatieContainer.Value.ChildEliminaties.Count == 0)
                {
                    var ii = eliminaties.Where(x => x.Jaar == this.Jaar && x.Periode == this.maand && x.Id == eliminatieContainer.Value.Id).FirstOrDefault();
                    if (ii == null)
                    {
                        ii = new Eliminatiegegeven { Jaar = this.Jaar, Periode = this.Maand, Id = eliminatieContainer.Value.Id };
                        eliminaties.Add(ii);
                    }
                    ii.BedragVoorEliminatie = eliminatieContainer.Value.BedragVoorEliminatie;
                    ii.Debet = eliminatieContainer.Value.Debet;
                    ii.Credit = eliminatieContainer.Value.Credit;
                    ii.Wijzigbaar = eliminatieContainer.Value.VolledigeEliminatie.Count == 0; 
                    if (ii.Debet - ii.Credit == 0)
                    {
                        teVerwijderenEliminaties.Add(ii);
                    }

                }
            }
            foreach (var te in teVerwijderenEliminaties)
            {
                eliminaties.Remove(te);
            }
        }

    }

}
