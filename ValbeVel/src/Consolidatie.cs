/*
 * Describes a consolidation: a name plus a dictionary mapping daughter client relations to decimal
 * values. The start period and period count are derived by matching those daughters by Handelsnaam
 * against a client-relation list, which is loaded from DataUtilities into the public klantrelaties
 * field when the cached list matches none of them. Equality ignores the case of the name and
 * compares the daughter sets and their values. Change detection compares the serialized XML.
 */
using System;
using System.Xml.Serialization;
using System.Linq;
using BelvaRix;

namespace ValbeVel
{
  [Serializable]
  public class Consolidatie: ICloneable
  {
    private string naam;
    [XmlIgnore]
    public KlantrelatieLijst klantrelaties;
    private string klantrelatie_id;

    private LDictionary<Klantrelatie, decimal> dochters;
    private string overnemenOmschrVanKlant;

    [XmlIgnore]
    private string gebruikersrechten = "";

    public bool Verwijderd;

    #region Constructors / initialisatie

    /// <summary>
    /// Starts with an empty name and an empty daughter dictionary, so the Count-based members never
    /// see null.
    /// </summary>
    public Consolidatie()
    {
      naam = string.Empty;
      dochters = new LDictionary<Klantrelatie, decimal>();
    }

    public Consolidatie(string consolidatienaam, LDictionary<Klantrelatie, decimal> dochters)
      : this()
    {
      this.Initialiseren(consolidatienaam, dochters);
    }

    /// <summary>
    /// The new object shares the source's Dochters dictionary instance rather than copying it.
    /// </summary>
    public Consolidatie(Consolidatie consolidatie)
    {
      if (consolidatie == null)
      {
        throw new ArgumentNullException("consolidatie");
      }

      this.Initialiseren(consolidatie.ConsolidatieNaam, consolidatie.Dochters);
    }

    private void Initialiseren(string consolidatienaam, LDictionary<Klantrelatie, decimal> dochters)
    {
      this.naam = consolidatienaam;
      // The caller's dictionary is stored by reference, not copied.
      this.dochters = dochters;
    }

    #endregion Constructors / initialisatie

    #region Properties

    public string ConsolidatieNaam
    {
      get { return this.naam; }
      set { this.naam = value; }
    }

    public string Klantrelatie_Id
    {
      get { return this.klantrelatie_id; }
      set { this.klantrelatie_id = value; }
    }

    public LDictionary<Klantrelatie, decimal> Dochters
    {
      get { return this.dochters; }
      set { this.dochters = value; }
    }

    public string OvernemenOmschrVanKlant
    {
      get { return overnemenOmschrVanKlant; }
      set { this.overnemenOmschrVanKlant = value; }
    }
    #endregion Properties

    [XmlIgnore]
    public string InhoudAlsXMLString
    {
      get
      {
        return ObjectSerializer.SerializeObject(this);
      }
    }
    [XmlIgnore]
    public int StartPeriode
    {
      get
      {
        int startPeriode = 0;
        // With no daughters the start period is 0.
        if (Dochters.Count() > 0)
        {
          // The cached list is kept only if it resolves at least one daughter by name; otherwise
          // it is reloaded on each read.
          if (klantrelaties != null && Dochters.Keys.Any(d => klantrelaties.ZoekKlantrelatieOpNaam(d.Handelsnaam) != null))
          {
            // nu bestaan deze koppelingen al, zo niet, gewoon nog een keer ophalen
          }
          else
          {
            klantrelaties = DataUtilities.Klantrelatielijst;
          }
          // Takes the first list entry whose Handelsnaam matches a daughter, in Dochters order. If
          // there is no match, the daughter object itself supplies the start period.
          Klantrelatie kr = Dochters.Keys.Join(klantrelaties, d => d.Handelsnaam, k => k.Handelsnaam, (d, k) => k).FirstOrDefault();
          
          if(kr == null)
            kr = Dochters.Keys.First();

          startPeriode = kr.StartPeriode;
        }
        return startPeriode;
      }
    }
    [XmlIgnore]
    public int AantalPeriodes
    {
      get
      {
        // The default of 12 applies only when there are no daughters.
        int aantalPeriodes = 12;
        if (Dochters.Count() > 0)
        {
          if (klantrelaties != null && Dochters.Keys.Any(d => klantrelaties.ZoekKlantrelatieOpNaam(d.Handelsnaam) != null))
          {
            // nu bestaan deze koppelingen al, zo niet, gewoon nog een keer ophalen
          }
          else
          {
            klantrelaties = DataUtilities.Klantrelatielijst;
          }
          var aantalPeriodesKrs = Dochters.Keys.Join(klantrelaties, d => d.Handelsnaam, k => k.Handelsnaam, (d, k) => k);
          if (aantalPeriodesKrs.Count() > 0)
          {
            // The largest period count among the matched entries wins; for example, entries with
            // 12 and 13 give 13. If none match, the daughters' own counts are used.
            aantalPeriodes = aantalPeriodesKrs.Select(d => d.AantalPeriodes.Key).Max();
          }
          else
          {
            aantalPeriodes = Dochters.Keys.Select(d => d.AantalPeriodes.Key).Max();
          }
        }
        return aantalPeriodes;
      }
    }
    [XmlIgnore]
    public string Gebruikersrechten
    {
      get { return gebruikersrechten; }
      set { gebruikersrechten = value; }
    }
    public bool SamenstellingIsGewijzigd(string oudeInhoudAlsXMLString)
    {
      // Any difference in the serialized text, compared culture-sensitively, counts as a change.
      return (!this.InhoudAlsXMLString.Equals(oudeInhoudAlsXMLString, StringComparison.CurrentCulture));
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (!(obj is Consolidatie))
      {
        return false;
      }

      Consolidatie consolidatie2 = obj as Consolidatie;

      return Consolidatie.ConsolidatieGegevensGelijk(this, consolidatie2);
    }
    public override string ToString()
    {
      return this.ConsolidatieNaam;
    }

    public bool Equals(Consolidatie consolidatie)
    {
      if (consolidatie == null)
      {
        return false;
      }

      return Consolidatie.ConsolidatieGegevensGelijk(this, consolidatie);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public static bool operator ==(Consolidatie consolidatie1, Consolidatie consolidatie2)
    {
      // Two null references are equal, and a single null makes the result false before any fields
      // are read.
      if (object.ReferenceEquals(consolidatie1, consolidatie2))
      {
        return true;
      }

      if ((object)consolidatie1 == null || (object)consolidatie2 == null)
      {
        return false;
      }

      return Consolidatie.ConsolidatieGegevensGelijk(consolidatie1, consolidatie2);
    }

    public static bool operator !=(Consolidatie consolidatie1, Consolidatie consolidatie2)
    {
      return !(consolidatie1 == consolidatie2);
    }

    #region ICloneable Members

    public object Clone()
    {
      // This is a shallow copy, so the clone shares the Dochters dictionary and the klantrelaties
      // list.
      return this.MemberwiseClone();
    }

    #endregion

    /// <summary>
    /// Checks run from cheapest to costliest: daughter count, then name ignoring case, then each
    /// daughter's presence and value. For example, "Groep" {A:60, B:40} equals "groep" {A:60,
    /// B:40}, but not "groep" {A:60, B:41}.
    /// </summary>
    private static bool ConsolidatieGegevensGelijk(Consolidatie consolidatie1, Consolidatie consolidatie2)
    {
      int aantalDochtersConsolidatie1 = consolidatie1.Dochters.Count;
      if (aantalDochtersConsolidatie1 != consolidatie2.Dochters.Count)
      {
        return false;
      }

      if (!consolidatie1.ConsolidatieNaam.Equals(consolidatie2.ConsolidatieNaam, StringComparison.CurrentCultureIgnoreCase))
      {
        return false;
      }

      foreach (Klantrelatie dochter in consolidatie1.dochters.Keys)
      {
        if (!consolidatie2.Dochters.Keys.Contains(dochter))
        {
          return false;
        }

        if (consolidatie1.Dochters[dochter] != consolidatie2.Dochters[dochter])
        {
          return false;
        }
      }

      return true;
    }
  }
}
