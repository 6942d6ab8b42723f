/*
 * Models one node of a budget tree that is saved as XML and exposed to generic code through
 * IDataContainer. Each node holds either one amount or a set of per-cost-centre amounts, plus
 * child nodes keyed by string and a parent back-reference marked XmlIgnore. Id and Niveau are both
 * worked out by walking that parent chain. Display names come from the translation module, looked
 * up by a sanitised form of Naam. The interface members map the tree onto IDataContainer and turn
 * each childless node into a single import record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using BelvaRix;

namespace ValbeVel
{
  public class BudgetContainer : IDataContainer
  {
    [XmlIgnore]
    private BudgetContainer parent;
    [XmlIgnore]
    public BudgetContainer Parent
    {
      get
      {
        return parent;
      }
      set
      {
        parent = value;
      }
    }

    /// <summary>
    /// Children keyed by string. Id and the IDataContainer copy rely on Keys and Values being
    /// index-aligned lists.
    /// </summary>
    public LDictionary<string, BudgetContainer> SubContainers { get; set; }

    private string id;
    public string Id { 
      get
      {
        // The Id is built on first read and then cached, and an Id that was set or deserialized is
        // used as it is. A root takes its index among Budgetbestand.Budgetten values. A child
        // appends its index among the parent's children to the parent's Id, so the third child of
        // root "1" gets "1.2". Because the value is cached, moving a node later leaves its Id
        // unchanged.
        if (string.IsNullOrEmpty(id))
        {
          int ix;
          int i;
          if (Parent != null)
          { ix = Parent.SubContainers.Values.IndexOf(this);
          id = string.Format("{0}.{1}", Parent.Id, ix);
          }
          else
          { i = Budgetbestand.Budgetten.Values.IndexOf(this);
          id = i.ToString();
          }
        }
        return id;
      } set { id = value; } }
    public string Naam { get; set; }

    public string HandmatigToegewezenNaam { get; set; }
    public decimal TotaalBedrag
    {
      get
      {
        // With any cost-centre entries the total is their sum and Bedrag is ignored; for example,
        // entries 100 and 50 give 150. With a null or empty dictionary the total is Bedrag.
        if (KostenplaatsBudget == null || KostenplaatsBudget.Count == 0)
        {
          return _bedrag;
        }
        return KostenplaatsBudget.Sum(kpb => kpb.Value);
      }

    }

    private decimal _bedrag;
    public decimal Bedrag { get { return _bedrag; } set { _bedrag = value; } }

    public LDictionary<string, decimal> KostenplaatsBudget { get; set; }

    [XmlIgnore]
    private string naamVertaald;
    [XmlIgnore]
    public string NaamVertaald
    {
      get
      {
        // The lookup tries the association key "VerenigingContainer" and then the runtime type
        // name in association editions, or "DataContainer" otherwise. An empty result or any
        // exception falls back to Naam. A null Naam makes VervangNietXMLChars throw, which is
        // caught here, so null is returned.
        try
        {
          if (ConfigMgr.VerenigingsVersie || ConfigMgr.MelsalixVerenigingsversie)
          {
            naamVertaald = Taalmodule.GetInstance().Tekst("VerenigingContainer", VervangNietXMLChars(Naam));
            if (string.IsNullOrEmpty(naamVertaald))
            {
              naamVertaald = Taalmodule.GetInstance().Tekst(GetType().Name, VervangNietXMLChars(Naam));
            }
          }
          else
          {
            naamVertaald = Taalmodule.GetInstance().Tekst("DataContainer", VervangNietXMLChars(Naam));
          }
          if (string.IsNullOrEmpty(naamVertaald))
          {
            naamVertaald = Naam;
          }
        }
        catch (Exception)
        {
          naamVertaald = Naam;
        }
        return naamVertaald;
      }
    }


    [XmlIgnore]
    public string WeergaveNaam
    {
      get
      {
        string weergaveNaam = NaamVertaald;

        // A non-empty manual name always wins over the translated name.
        if (!string.IsNullOrEmpty(HandmatigToegewezenNaam))
        {
          weergaveNaam = HandmatigToegewezenNaam;
        }

        return weergaveNaam;
      }
    }


    [XmlIgnore]
    public int Niveau
    {
      get
      {
        // A root counts as level 1 and each ancestor adds one, so a grandchild of a root is level
        // 3.
        int niveau = 1;
        BudgetContainer omlaag = parent;
        while (omlaag != null)
        {
          niveau++;
          omlaag = omlaag.Parent;
        }
        return niveau;
      }
    }


    public bool IsDebet { get { return _IsDebet; } set { _IsDebet = value; } }
    /// <summary>
    /// New containers default to debit.
    /// </summary>
    private bool _IsDebet = true;


    [XmlIgnore]
    private bool maatwerk;
    [XmlIgnore]
    public bool Maatwerk
    {
      get
      {
        return maatwerk;
      }
      set
      {
        maatwerk = value;
      }
    }

    [XmlIgnore]
    private bool verbergen;
    [XmlIgnore]
    public bool Verbergen
    {
      get
      {
        return verbergen;
      }
      set
      {
        verbergen = value;
      }
    }

    [XmlIgnore]
    private long sortering;
    [XmlIgnore]
    public long Sortering
    {
      get
      {
        return sortering;
      }
      set
      {
        sortering = value;
      }
    }

    [XmlIgnore]
    private bool maakstandaard;
    [XmlIgnore]
    public bool MaakStandaard
    {
      get
      {
        return maakstandaard;
      }
      set
      {
        maakstandaard = value;
      }
    }


    private BudgetBestand budgetbestand;
    [XmlIgnore]
    public BudgetBestand Budgetbestand
    {
      get
      {
        return budgetbestand;
      }
      set
      {
        budgetbestand = value;
      }
    }

    [XmlIgnore]
    private List<decimal> bedragnajournaliseringperiodes;
    [XmlIgnore]
    public List<decimal> BedragNaJournaliseringPeriodes
    {
      get
      {
        return bedragnajournaliseringperiodes;
      }
      set
      {
        bedragnajournaliseringperiodes = value;
      }
    }

    #region IDataContainer
    IDataContainer IDataContainer.Parent
    {
      get
      {
        return Parent;
      }
    }

    LDictionary<string, IDataContainer> IDataContainer.SubContainers
    {
      get
      {
        // A fresh dictionary is built on every read, so adding to it does not change
        // SubContainers, although the child objects are the same instances.
        LDictionary<string, IDataContainer> subcontainers = new LDictionary<string, IDataContainer>();
        for (int i = 0; i < SubContainers.Count; ++i)
        {
          subcontainers.Add(SubContainers.Keys[i], SubContainers.Values[i]);
        }
        return subcontainers;
      }
    }

    string IDataContainer.ToegewezenNaam
    {
      get
      {
        return HandmatigToegewezenNaam;
      }
    }

    decimal IDataContainer.BedragNaCorrectie
    {
      get
      {
        // Exposes the total, which comes from the cost-centre sum when one exists.
        return TotaalBedrag;
      }
    }

    bool IDataContainer.MagKoppelen
    {
      get
      {
        // Budget containers can always be linked.
        return true;
      }
    }

    LDictionary<string, ImportRecord> IDataContainer.Rubricering
    {
      get
      {
        // Rubrieken maken werkt niet goed met containers. Hier maken we een tijdelijk 'budgetlid' aan waar we de
        // rubriek aan toekennen.
        if (SubContainers.Count == 0)
        { // een container die geen leden (subcontainers) bevat, betekent dat hij als record moet worden gezien en dus
          // dant ze rubrieken toegekend krijgt (niet de subcontainers, deze zijn namelijk leeg)

          return new LDictionary<string, ImportRecord> { { "BUDG_" + this.Id, new ImportRecord { GrootboekNr = "BUDG_" + this.Id, Omschrijving = "Budget " + this.Id, Debet = this.TotaalBedrag, Credit = 0 } } };
        }
        // Nodes with children give no records, so only leaves contribute a "BUDG_" record, debited
        // with their total.
        return new LDictionary<string, ImportRecord>();
      }
    }

    List<decimal> IDataContainer.BedragNaCorrectiePeriodes
    {
      get { return BedragNaJournaliseringPeriodes; }
    }
    #endregion

    /// <summary>
    /// Turns a name into a translation key. For example, "Huur &amp; Pacht (13e)" becomes
    /// "Huur_en_Pacht_dertiende": spaces become underscores, "&amp;" becomes "en", the parentheses
    /// are removed, and "13e" is replaced last.
    /// </summary>
    private string VervangNietXMLChars(string str)
    {
      str = str.Replace(" ", "_");
      str = str.Replace("&", "en");
      str = str.Replace("(", "");
      str = str.Replace(")", "");
      str = str.Replace("'", "");
      str = str.Replace("/", "of");
      str = str.Replace("%", "");
      str = str.Replace("13e", "dertiende");
      return str;
    }
  }
}
