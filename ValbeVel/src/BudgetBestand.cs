/*
 * Represents a budget file as a tree of BudgetContainer objects keyed by name, loaded and stored
 * either as an XML file or in a SQL database, chosen on each call by ConfigMgr.LanlerixSQL. On the
 * SQL path, VullenVanuitVolledigpad runs first. It derives the administration, budget scenario,
 * cost centre, year and month from the file path and fills the fields that every later query
 * depends on. Reading loads rubrieken grouped by parent id and budget period balances grouped by
 * rubriek id, then builds containers recursively from the root rubrieken, taking amounts from the
 * latest period found. Saving deletes the stored budget balances for the period and writes one
 * generated ledger account, rubricering and balance for each non-zero container in the flattened
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelvaRix;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Lanlerix.SQLData;
using System.Data.Entity;
using Lanlerix.SQLData.Models;
using System.Xml.Linq;

namespace ValbeVel
{
  /// <summary>
  /// XmlSerializer writes this object under the root element BudgetBestandVoorRapportage;
  /// Opslaan_XML, Inlezen_XML and InhoudAlsXMLString all go through that form.
  /// </summary>
  [XmlRoot("BudgetBestandVoorRapportage")]
  [Serializable()]
  public class BudgetBestand : XMLBestand, IDataBestand
  {
    #region Velden

    /// <summary>
    /// De naam van het budgetbestand. Bestaat uit de naam van de administratie, maand en jaar
    /// </summary>
    private string naam;

    /// <summary>
    /// De maand van het budgetbestand           
    /// </summary>
    private int maand;
    
    /// <summary>
    /// Het jaar van het budgetbestand
    /// </summary>
    private int jaar;

    /// <summary>
    /// Only stored here and copied to and from the XML content; no calculation in this class reads
    /// it.
    /// </summary>
    private Boolean _perPeriode = false;

    /// <summary>
    /// Raw stored value; the FinancieelPakket property turns null or empty into "" when read.
    /// </summary>
    private string financieelPakket;

    private string volledigPadExportbestand;

    /// <summary>
    /// Holds the list built by the latest read of BudgetContainersAlsPlatteLijst; each read
    /// replaces it with a freshly built dictionary.
    /// </summary>
    [XmlIgnore]
    Dictionary<string, BudgetContainer> _platteLijst = null;

    /// <summary>
    /// Top-level containers keyed by their Naam; deeper levels live in each container's own
    /// SubContainers.
    /// </summary>
    private LDictionary<string, BudgetContainer> budgetten;

    public const string NIVEAU_SCHEIDING = "##";

    /// <summary>
    /// Used in place of financieelPakket when OperationeleGegevens is true, through
    /// FinancieelPakketBalansOperationeel.
    /// </summary>
    private string financieelPakketOperationeel;

    private string volledigPadExportbestandOperationeel;

    /// <summary>
    /// When true, Inlezen_SQL widens the period range to the consolidation periods and fills
    /// per-period amounts for rubrieken whose id starts with "101".
    /// </summary>
    [XmlIgnore()]
    private bool consolidatie = false;

    /// <summary>
    /// Set by VullenVanuitVolledigpad; every bronbestand, periodesaldo query and DELETE is limited
    /// to this scenario's id.
    /// </summary>
    [XmlIgnore()]
    private Lanlerix.SQLData.Models.BudgetScenario budgetscenario;
    /// <summary>
    /// Copied from the administration found for the path; when true, rows that carry a cost centre
    /// code go into KostenplaatsBudget instead of Bedrag, and Opslaan_SQL may skip rewriting
    /// balances.
    /// </summary>
    [XmlIgnore()]
    private bool kostenplaatsadministratie;
    /// <summary>
    /// Non-null only when the administration has a Moederbedrijf; reading and deleting are then
    /// limited to this cost centre, and new balances are tagged with it.
    /// </summary>
    [XmlIgnore()]
    private Lanlerix.SQLData.Models.Kostenplaats kostenplaats;

    /// <summary>
    /// Rubrieken grouped by parent id, with root rubrieken (no parent) under key 0; filled by
    /// Inlezen_SQL and walked by VerwerkSubContainers_SQL.
    /// </summary>
    [XmlIgnore()]
    private ILookup<long, RubriekM> rubrieken;
    /// <summary>
    /// Budget balance rows in the period range, grouped by the rubriek their ledger account is
    /// assigned to.
    /// </summary>
    [XmlIgnore()]
    private ILookup<long, RubriceringM> rubriceringen;

    
    #endregion

    #region Constructie/initialisatie

    /// <summary>
    /// Leaves Budgetten null until it is assigned, for example by deserialization;
    /// MaakPlatteLijstMetBudgetContainers then yields an empty list.
    /// </summary>
    protected BudgetBestand()
    {
    }
        
    /// <summary>
    /// The path goes to the base class; Budgetten starts empty so reading can add to it directly.
    /// </summary>
    public BudgetBestand(string volledigPad) : base(volledigPad)
    {
      Budgetten = new LDictionary<string, BudgetContainer>();
    }

    
    #endregion

    #region Properties
          
    public string Naam
    {
      get { return naam; }
      set { naam = value; }
    }

          
    public int Maand
    {
      get { return maand; }
      set { maand = value; }
    }

          
    public int Jaar
    {
      get { return jaar; }
      set { jaar = value; }
    }

    public Boolean PerPeriode
    {
      get { return _perPeriode; }
      set { _perPeriode = value; }
    }

    /// <summary>
    /// Never returns null: a null or empty stored value reads as "".
    /// </summary>
    public string FinancieelPakket
    {
      get
      {

        if (!String.IsNullOrEmpty(financieelPakket))
        {
          return financieelPakket;
        }

        return "";
      }
      set
      {
        financieelPakket = value;
      }
    }

    /// <summary>
    /// Like FinancieelPakket, a null or empty path reads as "".
    /// </summary>
    public string VolledigPadExportbestand
    {
      get
      {

        if (!String.IsNullOrEmpty(volledigPadExportbestand))
        {
          return volledigPadExportbestand;
        }

        return "";
      }
      set
      {
        volledigPadExportbestand = value;
      }
    }

    public string Administratienaam { get; set; }

    /// <summary>
    /// Rebuilt on every read by walking the whole tree, so changes to containers show up at once;
    /// Opslaan_SQL and IDataBestand.DataContainersAlsPlatteLijst both depend on it. Keys are
    /// container Ids, not the names used in Budgetten.
    /// </summary>
    [XmlIgnore]
    public Dictionary<string, BudgetContainer> BudgetContainersAlsPlatteLijst
    {
      get
      {
        Dictionary<string, BudgetContainer> platteLijstMetBudgetContainers = new Dictionary<string, BudgetContainer>();
        MaakPlatteLijstMetBudgetContainers(this.budgetten, platteLijstMetBudgetContainers);
        _platteLijst = platteLijstMetBudgetContainers;
        return _platteLijst;
      }
    }

          
    public LDictionary<string, BudgetContainer> Budgetten
    {
      get { return budgetten; }
      set { budgetten = value; }
    }


    /// <summary>
    /// Serializes the whole object each time it is read; InhoudIsGewijzigd compares this string
    /// against an earlier one.
    /// </summary>
    [XmlIgnore()]
    public string InhoudAlsXMLString
    {
      get
      {
        return ObjectSerializer.SerializeObject<BudgetBestand>(this);
      }
    }

    public string FinancieelPakketOperationeel
    {
      get { return financieelPakketOperationeel; }
      set { financieelPakketOperationeel = value; }
    }

    public string VolledigPadExportbestandOperationeel
    {
      get { return volledigPadExportbestandOperationeel; }
      set { volledigPadExportbestandOperationeel = value; }
    }

    /// <summary>
    /// Switches the two BalansOperationeel properties between the plain and the operational pair of
    /// settings; not stored in the XML.
    /// </summary>
    [XmlIgnore()]
    public bool OperationeleGegevens { get; set; }

    /// <summary>
    /// In operational mode the getter falls back to FinancieelPakket only when the operational
    /// value is null; an empty operational value is returned as is. The setter writes to exactly
    /// one of the two fields.
    /// </summary>
    [XmlIgnore()]
    public string FinancieelPakketBalansOperationeel
    {
      get
      {
        if (!OperationeleGegevens)
        {
          return FinancieelPakket;
        }
        else
        {
          return financieelPakketOperationeel ?? FinancieelPakket;
        }
      }
      set
      {
        if (!OperationeleGegevens)
        {
          FinancieelPakket = value;
        }
        else
        {
          FinancieelPakketOperationeel = value;
        }
      }
    }

    /// <summary>
    /// Same routing as FinancieelPakketBalansOperationeel, for the export path: null operational
    /// path falls back to VolledigPadExportbestand.
    /// </summary>
    [XmlIgnore()]
    public string VolledigPadExportbestandBalansOperationeel
    {
      get
      {
        if (!OperationeleGegevens)
        {
          return VolledigPadExportbestand;
        }
        else
        {
          return VolledigPadExportbestandOperationeel ?? VolledigPadExportbestand;
        }
      }
      set
      {
        if (!OperationeleGegevens)
        {
          VolledigPadExportbestand = value;
        }
        else
        {
          VolledigPadExportbestandOperationeel = value;
        }
      }
    }

    [XmlIgnore()]
    public bool Consolidatie
    {
      get { return consolidatie; }
      set { consolidatie = value; }
    }

    #endregion


    /// <summary>
    /// Returns Naam, which is null until it is set or read from XML.
    /// </summary>
    public override string ToString()
    {
      return this.Naam;
    }


    #region XML

    /// <summary>
    /// Leest de inhoud van het budgetbestand in uit het budgetbestand.
    /// </summary>
    public override void Inlezen()
    {
      // Chooses the storage per call, so the same object can be read from SQL or XML depending on
      // configuration at that moment.
      if (ConfigMgr.LanlerixSQL)
        Inlezen_SQL();
      else
        Inlezen_XML();
    }


    /// <summary>
    /// Leest de inhoud van het budgetbestand (detail)
    /// </summary>
    public void Inlezen_SQL()
    {
      var sbcontext = new AdministrationDataContext();
      // This call fills budgetscenario, kostenplaats, kostenplaatsadministratie, Jaar and Maand,
      // all of which the queries below use; a null administration ends reading with nothing
      // loaded.
      var administratie = VullenVanuitVolledigpad(sbcontext);
      if (administratie == null)
        return;

      // The bronbestand record is matched on both period and budget scenario and may be null when
      // none was saved yet.
      var periodeBijBronbestand = DataUtilities.BepaalPeriode(sbcontext, administratie, Jaar, Maand);
      var bronbestand = sbcontext.Db_Bronbestanden.Where(x => x.Periode.PeriodeId == periodeBijBronbestand.PeriodeId
                                                              && x.BudgetScenario.BudgetScenarioId == budgetscenario.BudgetScenarioId)
        .FirstOrDefault();

      DataUtilities.Copy(bronbestand, this);

      // By default the range covers one month, for example Jaar 2016 and Maand 7 give 2016/7 up to
      // and including 2016/7.
      int vanjaar = Jaar;
      int vanperiode = Maand;
      int tmjaar = Jaar;
      int tmperiode = Maand;
      List<PeriodeM> periodes = null;
      // With consolidation only the start moves to the first consolidation period; the end stays
      // at Jaar/Maand. periodes stays null otherwise and is passed on to VerwerkSubContainers_SQL.
      if (Consolidatie)
        {
        periodes = DataUtilities.BepaalPeriodesConsolidatie(administratie, Jaar, Maand);
        vanjaar = periodes.First().Jaar;
        vanperiode = periodes.First().Periode;
      }

      // Alle rubrieken inlezen
      if (kostenplaats == null)
        {
        // Left join with the administration's own rubriek names, so OmschrijvingAdmin is null
        // where the administration has no own name. A null parent id becomes key 0, which marks
        // the roots.
        rubrieken = (from x in sbcontext.Db_Rubrieken
                     join y in sbcontext.Db_Rubrieknamen on new { x1 = administratie.AdministratieId, y1 = x.RubriekId }
                       equals new { x1 = y.AdministratieId, y1 = y.RubriekId } into r
                     from z in r.DefaultIfEmpty()
                     select new RubriekM
                     {
                       RubriekId = x.RubriekId,
                       Omschrijving = x.Omschrijving,
                       OmschrijvingAdmin = z.Omschrijving,
                       Parent_BalansVW_Id = x.Parent_BalansVW_Id,
                       Rubriektype = x.Rubriektype,
                       Maatwerk = x.Maatwerk,
                       Verbergen = x.Verbergen,
                       Sortering = x.Sortering
                     }).ToLookup(x => x.Parent_BalansVW_Id ?? 0);

        // Alle rubriceringen inlezen (welk grootboekreking valt in welke rubriek)
        rubriceringen = (from x in sbcontext.Db_Periodesaldi
                         where x.Scenario == Scenario.Budget
                                 && x.Periode.AdministratieId == administratie.AdministratieId
                                 && (x.Periode.Jaar > vanjaar ||
                                    (
                                      x.Periode.Jaar == vanjaar && x.Periode.Periodenr >= vanperiode
                                      )
                                   )
                                 && (
                                      x.Periode.Jaar < tmjaar ||
                                    (
                                      x.Periode.Jaar == tmjaar && x.Periode.Periodenr <= tmperiode
                                      )
                                   )
                                 && x.BudgetScenario.BudgetScenarioId == budgetscenario.BudgetScenarioId

                         join y in sbcontext.Db_Rubricering on x.Grootboekrekening.GrootboekrekeningId equals y.Grootboekrekening.GrootboekrekeningId
                         into z
                         from r in z

                         select new RubriceringM
                         {
                           // Only budget-scenario rows of this administration and budget scenario
                           // within the range are kept; the inner join drops balances whose ledger
                           // account has no rubricering, and a balance yields one row for each
                           // rubricering of its account.
                           Jaar = x.Periode.Jaar,
                           Periode = x.Periode.Periodenr,
                           RubriekId = r.RubriekId,
                           Rekeningnummer = r.Grootboekrekening.Rekeningnummer,
                           Omschrijving = r.Grootboekrekening.Omschrijving,
                           Kostenplaats = x.Kostenplaats.Code,
                           Debet = x.Debet,
                           Credit = x.Credit
                         }).ToLookup(x => x.RubriekId);
        }
      else
        {
        // Same rubrieken query as the other branch; only the balance query below adds the cost
        // centre filter.
        rubrieken = (from x in sbcontext.Db_Rubrieken
                     join y in sbcontext.Db_Rubrieknamen on new { x1 = administratie.AdministratieId, y1 = x.RubriekId }
                       equals new { x1 = y.AdministratieId, y1 = y.RubriekId } into r
                     from z in r.DefaultIfEmpty()
                     select new RubriekM
                     {
                       RubriekId = x.RubriekId,
                       Omschrijving = x.Omschrijving,
                       OmschrijvingAdmin = z.Omschrijving,
                       Parent_BalansVW_Id = x.Parent_BalansVW_Id,
                       Rubriektype = x.Rubriektype,
                       Maatwerk = x.Maatwerk,
                       Verbergen = x.Verbergen,
                       Sortering = x.Sortering
                     }).ToLookup(x => x.Parent_BalansVW_Id ?? 0);

        // Alle rubriceringen inlezen (welk grootboekreking valt in welke rubriek)
        rubriceringen = (from x in sbcontext.Db_Periodesaldi
                         where x.Scenario == Scenario.Budget
                                 && x.Periode.AdministratieId == administratie.AdministratieId
                                 && (x.Periode.Jaar > vanjaar ||
                                    (
                                      x.Periode.Jaar == vanjaar && x.Periode.Periodenr >= vanperiode
                                      )
                                   )
                                 && (
                                      x.Periode.Jaar < tmjaar ||
                                    (
                                      x.Periode.Jaar == tmjaar && x.Periode.Periodenr <= tmperiode
                                      )
                                   )
                                 && x.BudgetScenario.BudgetScenarioId == budgetscenario.BudgetScenarioId
                                 && x.Kostenplaats.KostenplaatId == kostenplaats.KostenplaatId

                         join y in sbcontext.Db_Rubricering on x.Grootboekrekening.GrootboekrekeningId equals y.Grootboekrekening.GrootboekrekeningId
                         into z
                         from r in z

                         select new RubriceringM
                         {
                           // Besides the common filters, rows here are limited to the cost centre
                           // resolved from the parent company, so only that cost centre's budget
                           // is read.
                           Jaar = x.Periode.Jaar,
                           Periode = x.Periode.Periodenr,
                           RubriekId = r.RubriekId,
                           Rekeningnummer = r.Grootboekrekening.Rekeningnummer,
                           Omschrijving = r.Grootboekrekening.Omschrijving,
                           Kostenplaats = x.Kostenplaats.Code,
                           Debet = x.Debet,
                           Credit = x.Credit
                         }).ToLookup(x => x.RubriekId);
        }

      // Only root rubrieken whose id, written in decimal, starts with "1" become top-level
      // containers; for example 1000 qualifies and 2000 does not, and their whole subtree is
      // skipped too.
      foreach (var rubriek in rubrieken.Where(x => x.Key == 0))
        foreach (var rubriek_item in rubriek)
          {
          if (rubriek_item.RubriekId.ToString().StartsWith("1"))
            {
            // Each container starts with amount 0 and empty dictionaries, so rubrieken without
            // balance rows still appear with amount 0.
            BudgetContainer bc = new BudgetContainer
            {
              Id = DataUtilities.ContainerIdLongToString(rubriek_item.RubriekId),
              Naam = rubriek_item.Omschrijving,
              HandmatigToegewezenNaam = rubriek_item.OmschrijvingAdmin,
              IsDebet = (rubriek_item.Rubriektype == Rubriektype.Debet),
              Parent = null,
              Bedrag = 0,
              Budgetbestand = this,
              Maatwerk = rubriek_item.Maatwerk,
              Verbergen = rubriek_item.Verbergen,
              Sortering = rubriek_item.Sortering,
              KostenplaatsBudget = new LDictionary<string, decimal>(),
              SubContainers = new LDictionary<string, BudgetContainer>()
            };

            // Nu het bedrag van desbetreffende container opzoeken.
            // Daarvoor eerst alle rubriceringen opzoeken die bij deze rubriek behoren
            foreach (var rubriceringitem in from x in rubriceringen
                                            where x.Key == rubriek_item.RubriekId
                                            select x)
              {
              // Latest year in the group, then the latest period within that year; rows 2016/11,
              // 2016/12 and 2017/1 give 2017 and 1.
              int laatstejaar = rubriceringitem.Any() ? rubriceringitem.Max(y => y.Jaar) : 0;
              int laatsteperiode = rubriceringitem.Where(x => x.Jaar == laatstejaar).Any() ? rubriceringitem.Where(x => x.Jaar == laatstejaar).Max(y => y.Periode) : 0;

              // Het bedrag vast stellen op basis van de gevonden periodemutaties
              foreach (var rubricering_item in rubriceringitem.OrderBy(x => x.Jaar).ThenBy(x => x.Periode))
                {
                // For top-level containers every row is applied in chronological order, so Bedrag
                // ends up as the last row's Debet minus Credit. Cost centre amounts are taken from
                // the last period only.
                if (kostenplaatsadministratie && rubricering_item.Kostenplaats != null)
                  {
                  // Cost centre amounts are added once per row of the latest period, keyed by cost
                  // centre code.
                  if (rubricering_item.Jaar == laatstejaar && rubricering_item.Periode == laatsteperiode)
                    bc.KostenplaatsBudget.Add(rubricering_item.Kostenplaats, rubricering_item.Debet - rubricering_item.Credit);
                  }
                else
                  {
                  bc.Bedrag = rubricering_item.Debet - rubricering_item.Credit;
                  }
                }
              }

            // Added before recursing, so the container is already in Budgetten when its children
            // are attached; top-level keys are the display name while the flat list uses Id.
            Budgetten.Add(bc.Naam, bc);
            VerwerkSubContainers_SQL(rubriek_item, bc, periodes);
            }
          }
    }


    /// <summary>
    /// Depth-first and recursive over the rubrieken lookup; it relies on rubrieken and
    /// rubriceringen already being filled by Inlezen_SQL. periodes is null unless Consolidatie is
    /// set.
    /// </summary>
    public void VerwerkSubContainers_SQL(RubriekM rubriek, BudgetContainer bc, List<PeriodeM> periodes)
    {
      foreach (var subrubriek in from x in rubrieken
                                 where x.Key == rubriek.RubriekId
                                 select x)
        {
        foreach (var subrubriek_item in subrubriek)
          {
          // Rubrieken 100000 and 100001 get no container of their own; their children are attached
          // directly to bc, one level up.
          if (subrubriek_item.RubriekId == 100000 || subrubriek_item.RubriekId == 100001)
            {
            VerwerkSubContainers_SQL(subrubriek_item, bc, periodes);
            }
          else
            {
            // Built like a top-level container, but with Parent set to bc so the tree can be
            // walked upward.
            BudgetContainer budgetcontainer = new BudgetContainer
            {
              Id = DataUtilities.ContainerIdLongToString(subrubriek_item.RubriekId),
              Naam = subrubriek_item.Omschrijving,
              HandmatigToegewezenNaam = subrubriek_item.OmschrijvingAdmin,
              IsDebet = (subrubriek_item.Rubriektype == Rubriektype.Debet),
              Parent = bc,
              Bedrag = 0,
              Budgetbestand = this,
              Maatwerk = subrubriek_item.Maatwerk,
              Verbergen = subrubriek_item.Verbergen,
              Sortering = subrubriek_item.Sortering,
              KostenplaatsBudget = new LDictionary<string, decimal>(),
              SubContainers = new LDictionary<string, BudgetContainer>()
            };

            // Nu het bedrag van desbetreffende container opzoeken.
            // Daarvoor eerst alle rubriceringen opzoeken die bij deze rubriek behoren
            foreach (var rubriceringitem in from x in rubriceringen
                                            where x.Key == subrubriek_item.RubriekId
                                            select x)
              {
              // Pak de laatste jaardekkende rubricering (bv. een grootboekrekening die 
                // van 2018 tot heden loopt..)
              // Op chronologische wijze dekt de data dan de vraag.
              int laatstejaar = rubriceringitem.Any() ? rubriceringitem.Max(y => y.Jaar) : 0;
              int laatsteperiode = rubriceringitem.Where(x => x.Jaar == laatstejaar).Any() ? rubriceringitem.Where(x => x.Jaar == laatstejaar).Max(y => y.Periode) : 0;

              #region Consolidatie

              // Per-period amounts exist only for rubrieken starting with "101" under
              // consolidation; the list gets one zero for each consolidation period, so its
              // indexes line up with periodes.
              if (Consolidatie)
                {
                if (subrubriek_item.RubriekId.ToString().StartsWith("101"))
                  {
                  budgetcontainer.BedragNaJournaliseringPeriodes = new List<decimal>();
                  foreach (var periode in periodes)
                    {
                    budgetcontainer.BedragNaJournaliseringPeriodes.Add(0);
                    }
                  }
                }

              #endregion

              // Het bedrag vast stellen op basis van de gevonden periodemutaties
              foreach (var rubricering_item in rubriceringitem.OrderBy(x => x.Jaar).ThenBy(x => x.Periode))
                {
                // Each row whose year and period appear in periodes adds Debet minus Credit at
                // that period's index; rows outside the list are skipped. With periodes 2016/1 to
                // 2016/7, a 2016/3 row with Debet 500 and Credit 200 adds 300 at index 2.
                if (subrubriek_item.RubriekId.ToString().StartsWith("101"))
                  {
                  #region Consolidatie

                  if (Consolidatie)
                    {
                    var periodeVanRegel = periodes.Where(x => x.Jaar == rubricering_item.Jaar && x.Periode == rubricering_item.Periode).FirstOrDefault();
                    if (periodeVanRegel != null)
                      {
                      budgetcontainer.BedragNaJournaliseringPeriodes[periodes.IndexOf(periodeVanRegel)] +=
                        (rubricering_item.Debet - rubricering_item.Credit);
                      }
                    }

                  #endregion
                  }

                // Unlike the top level, only rows of the latest period affect Bedrag here; if that
                // period has several rows without cost centre, the last one in sort order sets
                // Bedrag.
                if (rubricering_item.Jaar == laatstejaar && rubricering_item.Periode == laatsteperiode)
                  {
                  if (kostenplaatsadministratie && rubricering_item.Kostenplaats != null)
                    {
                    budgetcontainer.KostenplaatsBudget.Add(rubricering_item.Kostenplaats, rubricering_item.Debet - rubricering_item.Credit);
                    }
                  else
                    {
                    budgetcontainer.Bedrag = rubricering_item.Debet - rubricering_item.Credit;
                    }
                  }
                }
              }

            // Added to the parent before recursing, so deeper levels hang under an already
            // attached container.
            bc.SubContainers.Add(budgetcontainer.Naam, budgetcontainer);
            VerwerkSubContainers_SQL(subrubriek_item, budgetcontainer, periodes);
            }
          }
        }
    }



    /// <summary>
    /// A missing file returns silently and leaves the current contents as they were.
    /// </summary>
    public void Inlezen_XML()
    {
      if (File.Exists(this.VolledigPad) == false)
      {
        return;
      }

      base.Inlezen();

      // The content loaded by base.Inlezen is deserialized into a separate object and copied field
      // by field, because this instance keeps its own path and base state.
      BudgetBestand inhoudCopy = ObjectSerializer.DeserializeObject<BudgetBestand>(this.Inhoud.ToString());

      this.Budgetten.Clear();
      foreach (var budgetContainer in inhoudCopy.Budgetten)
      {
        // Only top-level containers are pointed back to this instance here; sub-containers keep
        // what deserialization gave them.
        budgetContainer.Value.Budgetbestand = this;
        this.Budgetten.Add(budgetContainer);
      }

      this.Naam = inhoudCopy.Naam;
      // The file name without extension is split on '_', and the last two parts are taken as year
      // and month. For example, "Budget_2016_07.xml" gives Jaar 2016 and Maand 7. Non-digits in
      // those parts make int.Parse throw.
      var jaarperiode = Path.GetFileNameWithoutExtension(this.VolledigPad).Split('_');
      this.Maand = int.Parse(jaarperiode[jaarperiode.Length - 1]);
      this.Jaar = int.Parse(jaarperiode[jaarperiode.Length - 2]);
      this.PerPeriode = inhoudCopy.PerPeriode;
      this.FinancieelPakket = inhoudCopy.FinancieelPakket;
      this.VolledigPadExportbestand = inhoudCopy.volledigPadExportbestand;
      this.Administratienaam = inhoudCopy.Administratienaam;
      this.FinancieelPakketOperationeel = inhoudCopy.FinancieelPakketOperationeel;
      this.VolledigPadExportbestandOperationeel = inhoudCopy.VolledigPadExportbestandOperationeel;

      // Parent links are rebuilt after copying, so every sub-container points at its enclosing
      // container and top-level ones at null.
      this.ZetParents(null, Budgetten.Values);
    }

    #endregion


    /// <summary>
    /// Maakt een platte lijst van de budgetcontainers inclusief alle subcontainers, met het id van de container als key.
    /// Maatwerkcontainers worden, gesorteerd op sortering, achteraan toegevoegd.
    /// </summary>
    /// <param name="budgetContainers">De budgetcontainers waarvan de platte lijst wordt gemaakt</param>
    /// <param name="platteLijstMetBudgetContainers">De resulterende platte lijst van alle (ook geneste) budgetcontainers</param>
    private void MaakPlatteLijstMetBudgetContainers(LDictionary<string, BudgetContainer> budgetContainers, Dictionary<string, BudgetContainer> platteLijstMetBudgetContainers)
    {
      if (platteLijstMetBudgetContainers == null)
      {
        platteLijstMetBudgetContainers = new Dictionary<string, BudgetContainer>();
      }

      // A null tree leaves the list empty.
      if (budgetContainers == null)
        return;

      List<BudgetContainer> maatwerkcontainers = new List<BudgetContainer>();

      // Custom (Maatwerk) containers are collected separately during the walk and added only after
      // all others, in ascending Sortering. This Add is not guarded, so a custom container whose
      // Id is already in the list throws.
      MaakPlatteLijstMetBudgetContainers(budgetContainers, platteLijstMetBudgetContainers, maatwerkcontainers);
      foreach (var maatwerkcontainer in maatwerkcontainers.OrderBy(x => x.Sortering))
        platteLijstMetBudgetContainers.Add(maatwerkcontainer.Id, maatwerkcontainer);
    }


    /// <summary>
    /// Pre-order walk: a container is handled before its subcontainers. A duplicate Id makes
    /// Dictionary.Add throw; that is logged, the container is left out, and its subcontainers are
    /// still walked.
    /// </summary>
    private void MaakPlatteLijstMetBudgetContainers(LDictionary<string, BudgetContainer> budgetContainers, Dictionary<string, BudgetContainer> platteLijstMetBudgetContainers, List<BudgetContainer> maatwerkcontainers)
    {
      foreach (var budgetContainer in budgetContainers)
      {
        try
        {
          if (!budgetContainer.Value.Maatwerk)
          {
            platteLijstMetBudgetContainers.Add(budgetContainer.Value.Id, budgetContainer.Value);
          }
          else
          {
            maatwerkcontainers.Add(budgetContainer.Value);
          }
        }
        catch (Exception e)
        {
          Logger.Write(e.ToString());
        }

        if (budgetContainer.Value.SubContainers != null)
        {
          MaakPlatteLijstMetBudgetContainers(budgetContainer.Value.SubContainers, platteLijstMetBudgetContainers, maatwerkcontainers);
        }
      }
    }


    #region ExcelExport

    #endregion

    #region XML-File

    /// <summary>
    /// Bewaart de bestandsinhoud van het budgetbestand
    /// </summary>
    public override void Opslaan()
    {
      // Chooses the storage per call, like Inlezen.
      if (ConfigMgr.LanlerixSQL)
        Opslaan_SQL();
      else
        Opslaan_XML();
    }

    public void Opslaan_SQL()
    {
      var sbcontext = new AdministrationDataContext();
      // Resolving the path may already save a newly created cost centre before any transaction
      // starts.
      var administratie = VullenVanuitVolledigpad(sbcontext);
      if (administratie == null)
        return;

      // Without a transaction the DELETE below takes effect at once, and a later failure does not
      // undo it.
      DbContextTransaction trans = null;
      if (DataUtilities.TransactiesGebruiken)
        trans = sbcontext.Database.BeginTransaction();
      try
        {

        var periodeBijBronbestand = DataUtilities.BepaalPeriode(sbcontext, administratie, Jaar, Maand);
        var bestand = sbcontext.Db_Bronbestanden.Where(x => x.Periode.PeriodeId == periodeBijBronbestand.PeriodeId
                                                            && x.BudgetScenario.BudgetScenarioId == budgetscenario.BudgetScenarioId)
          .FirstOrDefault();
        // A bronbestand record is created for this period and scenario when none exists yet, and
        // it is saved by the SaveChanges calls below.
        if (bestand == null)
          {
          bestand = new BronbestandSQL
          {
            Periode = periodeBijBronbestand,
            BudgetScenario = budgetscenario
          };
          sbcontext.Db_Bronbestanden.Add(bestand);
          }

        DataUtilities.Copy(this, bestand);

        // Als er kostenplaatsbudgetten zijn, geen updates doen, want die werden anders onterecht bijgewerkt
        if (kostenplaatsadministratie)
          {
          // The first top-level container is never checked. With MelsalixVersie only the second one
          // is checked, so Budgetten must then hold at least two containers.
          var budgetContainers = Budgetten.Values.Skip(1);
          if (ConfigMgr.MelsalixVersie)
            budgetContainers = new List<BudgetContainer> { Budgetten.Values[1] };

          // If any checked container holds cost centre amounts, only the bronbestand changes are
          // saved and committed, and the stored balances stay as they are; otherwise the full
          // rewrite below runs.
          if (budgetContainers
            .Any(veld => veld.KostenplaatsBudget != null
                          && veld.KostenplaatsBudget.Count > 0))
            {
            sbcontext.SaveChanges();
            if (trans != null)
              trans.Commit();
            return;
            }
          }

        // Eerst alle bestaande posten weggooien
        string sql = "";
        object[] sqlParameters;
        // Without a cost centre only rows with no cost centre are deleted; with one, only that
        // cost centre's rows go, so other cost centres' budgets in the same period survive.
        if (kostenplaats == null)
          {
          sql = @"DELETE periodesaldi FROM periodesaldi WHERE periode_periodeid = @p0 AND scenario = @p1 AND budgetscenario_budgetscenarioid = @p2 AND kostenplaats_kostenplaatid is null";
          sqlParameters = new object[] { periodeBijBronbestand.PeriodeId,
                                  (int)Scenario.Budget,
                                  budgetscenario.BudgetScenarioId };
          }
        else
          {
          sql = @"DELETE periodesaldi FROM periodesaldi WHERE periode_periodeid = @p0 AND scenario = @p1 AND budgetscenario_budgetscenarioid = @p2 AND kostenplaats_kostenplaatid = @p3";
          sqlParameters = new object[] { periodeBijBronbestand.PeriodeId,
                                  (int)Scenario.Budget,
                                  budgetscenario.BudgetScenarioId,
                                  kostenplaats.KostenplaatId };
          }
        // Runs immediately against the database, before the new balances are added and saved.
        sbcontext.Database.ExecuteSqlCommand(sql, sqlParameters);

        // Vooraf bepalen welke grootboekrekeningen worden toegevoegd en welke saldi daarvoor moeten worden toegevoegd
        List<GrootboekrekeningM> grootboekrekeningen = new List<GrootboekrekeningM>();
        List<RubriceringM> rubriceringen = new List<RubriceringM>();
        List<PeriodesaldoM> periodesaldi = new List<PeriodesaldoM>();
        // Containers with amount 0 get no account or balance. The flat-list key is the container
        // Id, turned back into a rubriek id and used in the account number "BDG-{Id}".
        foreach (var budgetitem in BudgetContainersAlsPlatteLijst)
          {
          if (budgetitem.Value.Bedrag == 0)
            continue;
          long rubriekid = DataUtilities.ContainerIdStringToLong(budgetitem.Key, false);
          string rekeningnummer = string.Format("BDG-{0}", budgetitem.Key);
          // One query per container; the rubriek's description goes into the generated account
          // description "BDG - {Omschrijving}".
          var rubriek = sbcontext.Db_Rubrieken
            .Where(x => x.RubriekId == rubriekid)
            .FirstOrDefault();
          GrootboekrekeningM grootboekrekening = new GrootboekrekeningM
          {
            Rekeningnummer = rekeningnummer,
            Omschrijving = string.Format("BDG - {0}", rubriek.Omschrijving),
            Rekeningtype = Rekeningtype.Budget
          };
          grootboekrekeningen.Add(grootboekrekening);
          RubriceringM rubricering = new RubriceringM
          {
            Rekeningnummer = grootboekrekening.Rekeningnummer,
            RubriekId = rubriekid
          };
          rubriceringen.Add(rubricering);
          // A positive amount goes to Debet and a negative one to Credit as its absolute value:
          // Bedrag -250 gives Debet 0 and Credit 250, Bedrag 400 gives Debet 400 and Credit 0.
          decimal debet = budgetitem.Value.Bedrag;
          decimal credit = 0;
          if (budgetitem.Value.Bedrag < 0)
            {
            debet = 0;
            credit = Math.Abs(budgetitem.Value.Bedrag);
            }
          PeriodesaldoM periodesaldo = new PeriodesaldoM
          {
            Rekeningnummer = grootboekrekening.Rekeningnummer,
            Debet = debet,
            Credit = credit
          };
          periodesaldi.Add(periodesaldo);
          }

        // Loaded with their ledger, rubricering and balance collections so new items can be added
        // through these tracked objects.
        var administratieTrx = sbcontext.Db_Administraties
          .Include(x => x.Grootboek)
          .Include(x => x.Rubricering)
          .Where(x => x.AdministratieId == administratie.AdministratieId)
          .FirstOrDefault();
        var periodeTrx = sbcontext.Db_Periodes
          .Include(x => x.Periodesaldi)
          .Where(x => x.PeriodeId == periodeBijBronbestand.PeriodeId)
          .FirstOrDefault();

        // Grouped by account number so each generated account finds its own rubricering and
        // balance.
        var rubriceringenLU = rubriceringen.ToLookup(x => x.Rekeningnummer);
        var periodesaldiLU = periodesaldi.ToLookup(x => x.Rekeningnummer);

        foreach (var grootboekrekening in grootboekrekeningen)
          {
          // An existing account with the same number is reused, otherwise a new one is added;
          // description and type are refreshed in both cases.
          var grootboekrekeningsql = administratieTrx.Grootboek.Where(x => x.Rekeningnummer == grootboekrekening.Rekeningnummer).FirstOrDefault();
          if (grootboekrekeningsql == null)
            {
            grootboekrekeningsql = new Grootboekrekening
            {
              Rekeningnummer = grootboekrekening.Rekeningnummer
            };
            administratieTrx.Grootboek.Add(grootboekrekeningsql);
            }
          grootboekrekeningsql.Omschrijving = grootboekrekening.Omschrijving;
          grootboekrekeningsql.Rekeningtype = grootboekrekening.Rekeningtype;

          foreach (var rubriceringitem in from x in rubriceringenLU
                                          where x.Key == grootboekrekening.Rekeningnummer
                                          select x)
            {
            foreach (var rubricering in rubriceringitem)
              {
              // A link between the account and the rubriek is added only when the database has
              // none yet.
              var rubrieksql = sbcontext.Db_Rubricering
                .Include(x => x.Grootboekrekening)
                .Include(x => x.Rubriek)
                .Where(x => x.Grootboekrekening.GrootboekrekeningId == grootboekrekeningsql.GrootboekrekeningId
                            && x.Rubriek.RubriekId == rubricering.RubriekId)
                .FirstOrDefault();
              if (rubrieksql == null)
                {
                rubrieksql = new Rubricering
                {
                  Grootboekrekening = grootboekrekeningsql,
                  RubriekId = rubricering.RubriekId
                };
                administratieTrx.Rubricering.Add(rubrieksql);
                }
              }
            }

          foreach (var periodesaldo in from x in periodesaldiLU
                                        where x.Key == grootboekrekening.Rekeningnummer
                                        select x)
            {
            foreach (var periode in periodesaldo)
              {
              // One balance per account for this period, in the Budget scenario, tagged with the
              // cost centre (null when there is none) and the budget scenario.
              Periodesaldo saldo = new Periodesaldo
              {
                Scenario = Scenario.Budget,
                Periode = periodeBijBronbestand,
                Grootboekrekening = grootboekrekeningsql,
                Kostenplaats = kostenplaats,
                BudgetScenario = budgetscenario,
                Debet = periode.Debet,
                Credit = periode.Credit,
              };
              periodeTrx.Periodesaldi.Add(saldo);
              }
            }
          }

        // All additions are written in a single SaveChanges, then committed when a transaction is
        // used.
        sbcontext.SaveChanges();
        if (trans != null)
          trans.Commit();
        }
      catch (Exception ex)
        {
        // Failures are logged, rolled back when a transaction exists, and shown to the user;
        // nothing is rethrown, so callers cannot tell that saving failed.
        Logger.Write(ex);
        if (trans != null)
          trans.Rollback();
        MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("FrmInlezenAdministratie", "OpslaanTransactieMislukt"), ex.Message),
          string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }


    public void Opslaan_XML()
    {
      // The whole object is serialized into documentInhoud, which base.Opslaan then writes to the
      // file.
      documentInhoud = XDocument.Parse(ObjectSerializer.SerializeObject<BudgetBestand>(this));
      base.Opslaan();
    }

    #endregion

    /// <summary>
    /// Recursive; top-level containers are passed in with parent null, and empty or null
    /// SubContainers end the recursion.
    /// </summary>
    public void ZetParents(BudgetContainer parent, List<BudgetContainer> budgetContainers)
    {
      foreach (BudgetContainer budgetContainer in budgetContainers)
      {
        budgetContainer.Parent = parent;

        if (budgetContainer.SubContainers != null)
        {
          if (budgetContainer.SubContainers.Count > 0)
          {
            ZetParents(budgetContainer, budgetContainer.SubContainers.Values);
          }
        }
      }
    }

    public bool InhoudIsGewijzigd(string oudeInhoudAlsXMLString)
    {
      // Any difference in the serialized text counts as a change, compared with current-culture
      // rules.
      return !(InhoudAlsXMLString.Equals(oudeInhoudAlsXMLString, StringComparison.CurrentCulture));
    }

    #region IDataBestand Members

    /// <summary>
    /// Copies only the top-level containers, with the same keys and in the same index order as
    /// Budgetten.
    /// </summary>
    LDictionary<string, IDataContainer> IDataBestand.Containers
    {
      get
      {
        LDictionary<string, IDataContainer> dataContainers = new LDictionary<string, IDataContainer>();
        for (int i = 0; i < this.Budgetten.Count; i++)
        {
          dataContainers.Add(this.Budgetten.Keys[i], this.Budgetten.Values[i] as IDataContainer);
        }

        return dataContainers;
      }
    }

    /// <summary>
    /// Copies the flat list, so it inherits its rules: keys are Ids and custom containers are added
    /// last.
    /// </summary>
    Dictionary<string, IDataContainer> IDataBestand.DataContainersAlsPlatteLijst
    {
      get
      {
        Dictionary<string, IDataContainer> dataContainersAlsPlatteLijst = new Dictionary<string, IDataContainer>();
        foreach (var budgetitem in BudgetContainersAlsPlatteLijst)
        {
          dataContainersAlsPlatteLijst.Add(budgetitem.Key, budgetitem.Value);
        }

        return dataContainersAlsPlatteLijst;
      }
    }

    #endregion

    #region Private members
    /// <summary>
    /// Example: the path part after the data folder
    /// "a\budgetbestanden\basis\Consolidatie_2016_07.xml" gives administration code "a", scenario
    /// code "basis", year 2016 and month 7. Nested folders such as "x\y\file" give scenario code
    /// "x/y", and a file directly under budgetbestanden gives "".
    /// </summary>
    private Lanlerix.SQLData.Models.Administratie VullenVanuitVolledigpad(AdministrationDataContext sbcontext)
    {
      // Voorbeeld:
      // <datamap>\administratie\<administratiecode>\budgetbestanden\<scenario>\Consolidatie_2016_07.xml
      var elems = DirectoryMgr.PadOnderAdministratie(VolledigPad)
        .Split(new string[] { @"\budgetbestanden\" }, StringSplitOptions.None);

      var administratiecode = elems[0];

      string scenariocode = "";
      var elem2 = elems[1].Replace(".xml", "");
      if (elem2.Contains('\\'))
        {
        var subfolders = elem2.Split('\\');
        for (int i = 0; i < subfolders.Count(); i++)
          {
          if (i == subfolders.Count() - 1)
            elem2 = subfolders[i];
          else
            scenariocode += i == 0 ? subfolders[i] : @"/" + subfolders[i];
          }
        }

      var administratie = DataUtilities.ZoekAdministratie(sbcontext, administratiecode);
      // Taken from the administration the path names, before it may be replaced by its parent
      // company below.
      this.kostenplaatsadministratie = administratie.Kostenplaatsadministratie;

      // Als het een moederbedrijf is, dan wel zoeken naar administratie met de betreffende kostenplaats
      if (administratie.Moederbedrijf != null)
        {
        // For a subsidiary, the cost centre is looked up in the parent company by the subsidiary's
        // Kostenplaatscode and created and saved at once if missing; after that all data is read
        // and written under the parent administration.
        this.kostenplaats = sbcontext.Db_Kostenplaatsen
            .Where(x => x.AdministratieId == administratie.Moederbedrijf.AdministratieId
                        && x.Code == administratie.Kostenplaatscode)
            .FirstOrDefault();
        if (kostenplaats == null)
          {
          kostenplaats = new Lanlerix.SQLData.Models.Kostenplaats
          {
            AdministratieId = administratie.Moederbedrijf.AdministratieId,
            Code = administratie.Kostenplaatscode,
            Omschrijving = administratie.Kostenplaatsomschrijving
          };
          sbcontext.Db_Kostenplaatsen.Add(kostenplaats);
          sbcontext.SaveChanges();
          }

        administratie = administratie.Moederbedrijf;
        }

      Klantrelatie klantrelatiemoeder = new Klantrelatie();
      klantrelatiemoeder.VullenUitDatabase(administratie);

      // The scenario code from the path is compared as is with the lower-cased stored code.
      budgetscenario = sbcontext.Db_BudgetScenarios
        .Where(x => x.AdministratieId == administratie.AdministratieId
                    && x.Code.ToLower() == scenariocode)
          .FirstOrDefault();
      // When the scenario is missing, the scenario data of the customer relation is fetched and
      // saved, then the query is repeated; budgetscenario can still be null afterwards.
      if (budgetscenario == null)
        {
        // Toevoegen als nog niet bestaat
        List<ScenarioItem> sdc = DataUtilities.Opvragen_Scenariogegevens(klantrelatiemoeder);
        DataUtilities.Opslaan_Scenariogegevens(klantrelatiemoeder, sdc);

        budgetscenario = sbcontext.Db_BudgetScenarios
          .Where(x => x.AdministratieId == administratie.AdministratieId
                      && x.Code.ToLower() == scenariocode)
          .FirstOrDefault();
        }

      // Daarna jaar en periode
      var jaarperiode = elem2.Split('_');
      // The name is split on '_' and parts 1 and 2 are used: "Consolidatie_2016_07" gives 2016 and
      // 7. Non-digit parts make int.Parse throw.
      Jaar = int.Parse(jaarperiode[1]);
      Maand = int.Parse(jaarperiode[2]);

      return administratie;
    }
 
    #endregion

  }
}
