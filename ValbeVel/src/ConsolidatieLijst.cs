using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Data.Entity;
using BelvaRix;
using Lanlerix.SQLData;
using Lanlerix.SQLData.Models;

namespace ValbeVel
{
  /// <summary>
  /// De lijst met consolidaties (Consolidaties.xml, of de tabel Consolidaties), tegenhanger van KlantrelatieLijst.
  /// </summary>
  public class ConsolidatieLijst : XMLBestand, IList<Consolidatie>
  {
    private List<Consolidatie> consolidaties = new List<Consolidatie>();

    public ConsolidatieLijst(string volledigPad)
      : base(volledigPad)
    {
    }

    public override void Inlezen()
    {
      if (ConfigMgr.LanlerixSQL)
      {
        Inlezen_SQL();
      }
      else
      {
        Inlezen_XML();
      }
    }

    /// <summary>
    /// Zonder bestand zijn er nog geen consolidaties; het bestand ontstaat bij het eerste Opslaan.
    /// </summary>
    public void Inlezen_XML()
    {
      if (!File.Exists(VolledigPad))
      {
        consolidaties = new List<Consolidatie>();
        return;
      }
      base.Inlezen();
      XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<Consolidatie>));
      using (MemoryStream stream = new MemoryStream(ObjectSerializer.StringToUTF8ByteArray(this.documentInhoud.ToString())))
      {
        consolidaties = (List<Consolidatie>)xmlSerializer.Deserialize(stream);
      }
    }

    public void Inlezen_SQL()
    {
      consolidaties = new List<Consolidatie>();
      using (AdministrationDataContext dc = new AdministrationDataContext())
      {
        foreach (ConsolidatieSQL consolidatiesql in dc.Db_Consolidaties.Include("Administratie").Include("Dochters").Include("Dochters.Administratie").ToList())
        {
          Consolidatie consolidatie = new Consolidatie(consolidatiesql.ConsolidatieNaam, new LDictionary<Klantrelatie, decimal>());
          consolidatie.OvernemenOmschrVanKlant = consolidatiesql.OvernemenOmschrVanKlant;
          consolidatie.Verwijderd = consolidatiesql.Verwijderd;
          consolidatie.Klantrelatie_Id = consolidatiesql.Administratie == null ? null : consolidatiesql.Administratie.Handelsnaam;
          foreach (Dochter dochter in consolidatiesql.Dochters.OrderBy(x => x.Volgorde))
          {
            Klantrelatie klantrelatie = new Klantrelatie();
            klantrelatie.VullenUitDatabase(dochter.Administratie);
            klantrelatie.Gewijzigd = false;
            consolidatie.Dochters.Add(klantrelatie, dochter.Percentage);
          }
          consolidaties.Add(consolidatie);
        }
      }
    }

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
      DataUtilities.ConsolidatiesGebruiker = null;
    }

    public void Opslaan_XML()
    {
      this.documentInhoud = XDocument.Parse(ObjectSerializer.SerializeObject<List<Consolidatie>>(consolidaties));
      base.Opslaan();
    }

    /// <summary>
    /// Schrijft de consolidaties en hun dochters (op volgorde, met percentage) naar de database. De administraties van de
    /// dochters en van de consolidatie zelf worden gezocht op handelsnaam; een consolidatie zonder administratie krijgt er een.
    /// </summary>
    public void Opslaan_SQL()
    {
      using (AdministrationDataContext dc = new AdministrationDataContext())
      {
        List<Administratie> administraties = dc.Db_Administraties.ToList();
        foreach (Consolidatie consolidatie in consolidaties)
        {
          ConsolidatieSQL consolidatiesql = dc.Db_Consolidaties.Include("Administratie").Include("Dochters").Include("Dochters.Administratie")
            .FirstOrDefault(x => x.ConsolidatieNaam == consolidatie.ConsolidatieNaam);
          if (consolidatiesql == null)
          {
            consolidatiesql = new ConsolidatieSQL() { ConsolidatieNaam = consolidatie.ConsolidatieNaam };
            dc.Db_Consolidaties.Add(consolidatiesql);
          }
          if (consolidatiesql.Administratie == null)
          {
            consolidatiesql.Administratie = administraties.FirstOrDefault(x => x.Handelsnaam == consolidatie.Klantrelatie_Id);
          }
          if (consolidatiesql.Administratie == null)
          {
            // Periods and culture come from the first subsidiary, as ConsolidatieKopie takes them from the copied consolidation.
            Administratie eerste = consolidatie.Dochters.Select(d => administraties.FirstOrDefault(x => x.Handelsnaam == d.Key.Handelsnaam)).FirstOrDefault(x => x != null);
            consolidatiesql.Administratie = new Administratie() { Handelsnaam = consolidatie.ConsolidatieNaam + "_Cons", Omschrijving = consolidatie.ConsolidatieNaam, Ondernemingsvorm = "Consolidatie", OfflineId = Guid.NewGuid(), Mutatiedatum = DateTime.Now,
              AantalPeriodes = eerste?.AantalPeriodes, CultuurInformatie = eerste?.CultuurInformatie };
            dc.Db_Administraties.Add(consolidatiesql.Administratie);
          }
          consolidatiesql.OvernemenOmschrVanKlant = consolidatie.OvernemenOmschrVanKlant;
          consolidatiesql.Verwijderd = consolidatie.Verwijderd;
          consolidatiesql.Administratie.Mutatiedatum = DateTime.Now;

          List<Dochter> behouden = new List<Dochter>();
          int volgorde = 0;
          foreach (KeyValueComb<Klantrelatie, decimal> dochter in consolidatie.Dochters)
          {
            Administratie administratie = administraties.FirstOrDefault(x => x.Handelsnaam == dochter.Key.Handelsnaam);
            if (administratie == null)
            {
              continue;
            }
            Dochter dochtersql = consolidatiesql.Dochters.FirstOrDefault(x => x.Administratie == administratie);
            if (dochtersql == null)
            {
              dochtersql = new Dochter() { Administratie = administratie, Consolidatie = consolidatiesql };
              consolidatiesql.Dochters.Add(dochtersql);
            }
            dochtersql.Percentage = dochter.Value;
            dochtersql.Volgorde = volgorde++;
            behouden.Add(dochtersql);
          }
          foreach (Dochter dochtersql in consolidatiesql.Dochters.Except(behouden).ToList())
          {
            dc.Db_Dochters.Remove(dochtersql);
          }
        }
        dc.SaveChanges();
      }
    }

    /// <summary>
    /// Geeft in de database de consolidatie met de oude naam de nieuwe naam.
    /// </summary>
    public void Wijzigen_Consolidatienaam_SQL(string oudeNaam, string nieuweNaam)
    {
      using (AdministrationDataContext dc = new AdministrationDataContext())
      {
        ConsolidatieSQL consolidatiesql = DataUtilities.ZoekConsolidatie(dc, oudeNaam);
        if (consolidatiesql == null)
        {
          return;
        }
        consolidatiesql.ConsolidatieNaam = nieuweNaam;
        if (consolidatiesql.Administratie != null)
        {
          consolidatiesql.Administratie.Omschrijving = nieuweNaam;
          consolidatiesql.Administratie.Mutatiedatum = DateTime.Now;
        }
        dc.SaveChanges();
      }
      Consolidatie consolidatie = ZoekConsolidatieOpNaam(oudeNaam);
      if (consolidatie != null)
      {
        consolidatie.ConsolidatieNaam = nieuweNaam;
      }
    }

    /// <summary>
    /// De eerste consolidatie met deze naam, hoofdletters niet meegeteld; null als er geen is.
    /// </summary>
    public Consolidatie ZoekConsolidatieOpNaam(string naam)
    {
      return consolidaties.FirstOrDefault(x => x.ConsolidatieNaam.Equals(naam, StringComparison.CurrentCultureIgnoreCase));
    }

    #region IList<Consolidatie> Members

    public Consolidatie this[int index] { get { return consolidaties[index]; } set { consolidaties[index] = value; } }
    public int Count { get { return consolidaties.Count; } }
    public bool IsReadOnly { get { return false; } }
    public int IndexOf(Consolidatie item) { return consolidaties.IndexOf(item); }
    public void Insert(int index, Consolidatie item) { consolidaties.Insert(index, item); }
    public void RemoveAt(int index) { consolidaties.RemoveAt(index); }
    public void Add(Consolidatie item) { consolidaties.Add(item); }
    public void Clear() { consolidaties.Clear(); }
    public bool Contains(Consolidatie item) { return consolidaties.Contains(item); }
    public void CopyTo(Consolidatie[] array, int arrayIndex) { consolidaties.CopyTo(array, arrayIndex); }
    public bool Remove(Consolidatie item) { return consolidaties.Remove(item); }
    public IEnumerator<Consolidatie> GetEnumerator() { return consolidaties.GetEnumerator(); }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return consolidaties.GetEnumerator(); }

    #endregion
  }
}
