/*
 * Keeps an in-memory list of Klantrelatie entries and loads or saves it either through a database
 * context or as an XML document, with ConfigMgr.LanlerixSQL choosing the route on each Inlezen and
 * Opslaan call. Every typed and untyped list operation is forwarded to the private klantrelaties
 * list, which the constructor creates empty and the XML load replaces. Both loads sort by
 * Handelsnaam_Rapportage and set Ingelezen. The database save writes entries flagged Gewijzigd,
 * then links parents by name. When Definitief is set, it also purges rows marked Verwijderd with
 * raw SQL deletes, dependents first.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using BelvaRix;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;

using Newtonsoft.Json;

namespace ValbeVel
{
  public class KlantrelatieLijst : XMLBestand, IList<Klantrelatie>, System.Collections.IList
  {

    /// <summary>
    /// Kept out of the serialized XML. When true, Opslaan_SQL hard-deletes rows. It is cleared
    /// inside the delete loop, so it stays true when no row qualifies.
    /// </summary>
    [XmlIgnore]
    public Boolean Definitief;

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

    public void Inlezen_SQL()
    {
      var dc = new Lanlerix.SQLData.AdministrationDataContext();

      // Clearing first makes a reload replace the entries instead of appending to them.
      this.Clear();

            var LstAdministraties = dc.Db_Administraties.Include("Consolidaties").ToList();

      Klantrelatie klantrelatie;
      foreach (var administratie in LstAdministraties)
      {
        klantrelatie = new Klantrelatie();
        klantrelatie.VullenUitDatabase(administratie);
        // The value is passed through a format string with two to fifteen decimals and parsed
        // back; for example 1.5 becomes "1.50" and then the decimal 1.50. Both steps use the
        // current culture.
        klantrelatie.BalansKoers = decimal.Parse(administratie.BalansKoers.ToString("0.00#############"));
        klantrelatie.ResultaatKoers = decimal.Parse(administratie.ResultaatKoers.ToString("0.00#############"));

        // A freshly loaded entry counts as unchanged, except an "_Cons" administration without
        // consolidations, which is flagged Verwijderd and Gewijzigd so the next Opslaan_SQL
        // includes it in its write pass.
        klantrelatie.Gewijzigd = false;
        if (administratie.Handelsnaam.EndsWith("_Cons") && administratie.Consolidaties.Count == 0)
        {
          klantrelatie.Verwijderd = true;
          klantrelatie.Gewijzigd = true;
        }
        this.Add(klantrelatie);
      }

      // Handelsnaam_Rapportage is compared with the culture-aware string CompareTo; a null name on
      // the left-hand entry throws.
      klantrelaties.Sort(delegate(Klantrelatie x, Klantrelatie y)
      {
          return x.Handelsnaam_Rapportage.CompareTo(y.Handelsnaam_Rapportage);
      });

      this.Ingelezen = true;
    }

    public void Inlezen_XML()
    {
      base.Inlezen();

      // documentInhoud, read after base.Inlezen, is turned into UTF-8 bytes and deserialized as a
      // whole list.
      MemoryStream stream = new MemoryStream(ObjectSerializer.StringToUTF8ByteArray(this.documentInhoud.ToString()));
      // The serializer type comes from the current list, which the constructor creates as a
      // List<Klantrelatie>; the cast below depends on that.
      XmlSerializer xmlSerializer = new XmlSerializer(this.klantrelaties.GetType());

      // The list reference is replaced rather than refilled, so code still holding the old list or
      // its enumerator sees the old entries.
      this.klantrelaties = (List<Klantrelatie>)xmlSerializer.Deserialize(stream);

      klantrelaties.Sort(delegate(Klantrelatie x, Klantrelatie y)
      {
          return x.Handelsnaam_Rapportage.CompareTo(y.Handelsnaam_Rapportage);
      }); 
      
      this.Ingelezen = true;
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

      // klantrelatiesGebundeld opschonen
      DataUtilities.KlantrelatiesGebruikerBasis = null;
    }

        public void Opslaan_SQL()
        {
            var dc = new Lanlerix.SQLData.AdministrationDataContext();

            var LstAdministraties = dc.Db_Administraties.Include("Consolidaties").Include("Kostenplaatsen").ToList();
            // Keys are Guid.ToString() output, lowercase with hyphens, and are compared ordinally
            // with km.Id. An Id written in another form finds no row, and a new administration is
            // created.
            var LkAdministraties = LstAdministraties.ToLookup(x => x.OfflineId.ToString());
            Lanlerix.SQLData.Models.Administratie Administratie;
            foreach (Klantrelatie km in this.Where(x => x.Gewijzigd))
            {
                Administratie = LkAdministraties.Where(x => x.Key == km.Id).SelectMany(x => x).FirstOrDefault();

                if (Administratie == null)
                {
                    // A new row is added to the local list as well as the context, so the rebuilt
                    // lookup in the linking pass finds it.
                    Administratie = new Lanlerix.SQLData.Models.Administratie();
                    LstAdministraties.Add(Administratie);
                    dc.Db_Administraties.Add(Administratie);
                }

                Administratie.Omschrijving = km.Handelsnaam_Rapportage;
                Administratie.Straat = km.Adres;
                Administratie.Plaats = km.Woonplaats;
                // new Guid throws a FormatException when km.Id is not a Guid string.
                Administratie.OfflineId = new Guid(km.Id);
                DataUtilities.Copy(km, Administratie);
                // Stored as key and value joined by "|@|"; for example, key 12 and value 4 give
                // "12|@|4".
                Administratie.AantalPeriodes = km.AantalPeriodes.Key.ToString() + "|@|" + km.AantalPeriodes.Value;
                Administratie.Omschr_Vrije_Tekst = string.Join("|@|", km.Omschr_Vrije_Tekst);
                // The texts are joined with "|@|", and the four settings follow, each after "|^|".
                // Texts a and b with values w, x, y and z give "a|@|b|^|w|^|x|^|y|^|z".
                Administratie.Vrije_Tekst = string.Join("|@|", km.Vrije_Tekst) + "|^|" + km.TaalRubricering + "|^|" + km.DashboardVerversen.ToString() + "|^|" + km.DataVerversen.ToString() + "|^|" + km.DataVerversenPeriodes;
                Administratie.Mutatiedatum = DateTime.Now;

                // The flag is cleared in memory here; the database write happens afterwards in the
                // single SaveChanges call.
                km.Gewijzigd = false;
            }
            dc.SaveChanges();

            // *** Koppelingen leggen ***

            LkAdministraties = LstAdministraties.ToLookup(x => x.OfflineId.ToString());
            // The OfflineId lookup is rebuilt above to include rows added in the first pass.
            // Parents are found by Handelsnaam, so Moederbedrijf_ID holds a trade name. If several
            // rows share that name, FirstOrDefault takes the first in load order.
            var LkAdministratiesAdministratieId = LstAdministraties.ToLookup(x => x.Handelsnaam);
            // Every entry with a parent name is relinked on each save, not only the changed ones.
            foreach (Klantrelatie km in this.Where(x => !string.IsNullOrEmpty(x.Moederbedrijf_ID)))
            {
                Administratie = LkAdministraties.Where(x => x.Key == km.Id).SelectMany(x => x).FirstOrDefault();
                var administratie_moederbedrijf = LkAdministratiesAdministratieId.Where(x => x.Key == km.Moederbedrijf_ID).SelectMany(x => x).FirstOrDefault();
                // If no row has that name, the parent link and the kostenplaats are left as they are.
                if (administratie_moederbedrijf == null)
                {
                    continue;
                }
                // The comparison is by entity reference.
                if (Administratie.Moederbedrijf != administratie_moederbedrijf)
                {
                    Administratie.Moederbedrijf = administratie_moederbedrijf;
                }

                // Omschrijving kostenplaats updaten
                var km_kostenplaats = administratie_moederbedrijf.Kostenplaatsen.FirstOrDefault(x => x.Code == km.Kostenplaatscode);
                // Only the description of a cost entry with a matching code on the parent is
                // updated; without a match, nothing changes.
                if (km_kostenplaats != null)
                {
                    km_kostenplaats.Omschrijving = km.Kostenplaatsomschrijving;
                }
            }
            dc.SaveChanges();

            // De verwijderde moeten nog verwijderd worden uit onze database
            // Dit is vervelend omdat Entity bij verwijderen van administratie ook verwijderd uit consolidaties, maar
            // dat vindt CSOffice helemaal niet leuk!
            if (Definitief)
            {
                // Only rows marked Verwijderd that have no consolidations are purged. Sorting by
                // Moederbedrijf_Id descending puts rows with a parent id before rows whose parent
                // id is null.
                var toBeDeleted = dc.Db_Administraties.Include("Consolidaties")
                      .Where(x => x.Verwijderd && x.Consolidaties.Count() == 0)
                      .OrderByDescending(x => x.Moederbedrijf_Id)
                      .ToList();
                foreach (var deleteAdministratie in toBeDeleted)
                {
                    // eliminaties
                    var strExe = "DELETE dochtereliminaties FROM dochtereliminaties t1 JOIN dochters t2 ON t2.dochterid = t1.dochter_dochterid WHERE t2.administratie_administratieid = {0}";
                    // ExecuteSqlCommand passes {0} as a SQL parameter rather than splicing it into
                    // the text.
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);
                   
                    // koersen
                    strExe = "DELETE dochterkoersen FROM dochterkoersen t1 JOIN dochters t2 ON t2.dochterid = t1.dochter_dochterid WHERE t2.administratie_administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);

                    // The dochters rows go after the eliminations and rates above, which join to
                    // them.
                    strExe = "DELETE dochters WHERE administratie_administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);                   

                    // periode saldi
                    strExe = "DELETE periodesaldi FROM periodesaldi t1 JOIN periodes t2 ON t2.periodeid = t1.periode_periodeid WHERE t2.administratie_administratieid = {0}";
                    // Period balances and source files hang off periodes, which are deleted only
                    // after the budget tables.
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);

                    // bronbestanden
                    strExe = "DELETE bronbestanden FROM bronbestanden t1 JOIN periodes t2 ON t2.periodeid = t1.periode_periodeid WHERE t2.administratie_administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);

                    strExe = "DELETE rubriceringen WHERE administratie_administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);                  


                    strExe = "DELETE datacontainerkoppelingen WHERE administratie_administratieid = {0} ";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);

                    strExe = "DELETE grootboekrekeningen WHERE administratie_administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);


                    strExe = "DELETE rubriekomschrijvingen WHERE administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);

                    strExe = "DELETE kostenplaatsen WHERE administratie_administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);


                    strExe = "DELETE dochtereliminaties FROM dochtereliminaties t1 JOIN dochters t2 ON t2.dochterid = t1.dochter_dochterid WHERE t2.administratie_administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);

                    strExe = "DELETE dochterkoersen FROM dochterkoersen t1 JOIN dochters t2 ON t2.dochterid = t1.dochter_dochterid WHERE t2.administratie_administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);

                    strExe = "DELETE dochters WHERE administratie_administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);

                    strExe =
                      "DELETE budgetscenarioopbouw FROM budgetscenarioopbouw t1 JOIN budgetscenarios t2 ON t2.budgetscenarioid = t1.budgetscenario_budgetscenarioid WHERE t2.administratie_administratieid = {0}";
                    // Scenario build-up rows are removed before their budgetscenarios.
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);

                    strExe =
                      "DELETE budgetscenarios WHERE administratie_administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);

                    strExe =
                      "DELETE periodes WHERE administratie_administratieid = {0}";
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);

                    strExe =
                      "DELETE administraties WHERE administratieid = {0}";
                    // The administration row itself goes last, once the tables above no longer
                    // point to it.
                    dc.Database.ExecuteSqlCommand(strExe, deleteAdministratie.AdministratieId);
                    
                    Definitief = false; // gedaan! :-)
                }
            }
        }

    public void Opslaan_XML()
    {
      String xmlVertegenwoordigers = BelvaRix.ObjectSerializer.SerializeObject<List<Klantrelatie>>(klantrelaties);
      // documentInhoud is replaced with the freshly serialized list before base.Opslaan runs.
      this.documentInhoud = XDocument.Parse(xmlVertegenwoordigers);

      byte[] encodedString = ObjectSerializer.StringToUTF8ByteArray(xmlVertegenwoordigers);
      MemoryStream stream = new MemoryStream(encodedString);

      base.Opslaan();
    }

    /// <summary>
    /// Matches Handelsnaam, not Handelsnaam_Rapportage, case-insensitively in the current culture.
    /// Returns the first match in list order, or null when there is none.
    /// </summary>
    public Klantrelatie ZoekKlantrelatieOpNaam(string bedrijfsnaam)
    {
      IEnumerable<Klantrelatie> bedrijfsNaamIndex;

      bedrijfsNaamIndex = from klantrelatie in klantrelaties
                    where klantrelatie.Handelsnaam.Equals(bedrijfsnaam, StringComparison.CurrentCultureIgnoreCase)
                    select klantrelatie;

      return bedrijfsNaamIndex.FirstOrDefault();
    }

    /// <summary>
    /// Names come in list order; duplicates and nulls are kept.
    /// </summary>
    public List<string> GeefBedrijfsnamen()
    {
        List<string> FoundHandelsnamen = new List<string>();
        foreach (Klantrelatie k in klantrelaties)
        {
            FoundHandelsnamen.Add(k.Handelsnaam);
        }
        return FoundHandelsnamen;
    }

    /// <summary>
    /// The caller's list becomes the backing store without copying or sorting, so later changes
    /// made through either reference are shared. Ingelezen is left as it is.
    /// </summary>
    public void UpdateKlantRelatieLijst(List<Klantrelatie> KlantRelatieLijst)
    {
        klantrelaties = KlantRelatieLijst;
    }

    #region IList<Klantrelatie> Members

    private List<Klantrelatie> klantrelaties;

    public int IndexOf(Klantrelatie item)
    {
      return klantrelaties.IndexOf(item);
    }

    public void Insert(int index, Klantrelatie item)
    {
      klantrelaties.Insert(index, item);
    }

    public void RemoveAt(int index)
    {
      klantrelaties.RemoveAt(index);
    }

    public Klantrelatie this[int index]
    {
      get
      {
        return klantrelaties[index];
      }
      set
      {
        klantrelaties[index] = value;
      }
    }

    public void Add(Klantrelatie item)
    {
      klantrelaties.Add(item);
    }

    public void Clear()
    {
      klantrelaties.Clear();
    }

    public bool Contains(Klantrelatie item)
    {
      return klantrelaties.Contains(item);
    }

    public void CopyTo(Klantrelatie[] array, int arrayIndex)
    {
      klantrelaties.CopyTo(array, arrayIndex);
    }

    public int Count
    {
      get { return klantrelaties.Count(); }
    }

    public bool IsReadOnly
    {
      get { return false; }
    }

    public bool Remove(Klantrelatie item)
    {
      return klantrelaties.Remove(item);
    }

    public IEnumerator<Klantrelatie> GetEnumerator()
    {
      return klantrelaties.GetEnumerator();
    }

    /// <summary>
    /// The path goes to the base class. The list starts empty and counts as not yet read.
    /// </summary>
    public KlantrelatieLijst(string volledigPad)
      : base(volledigPad)
    {
      klantrelaties = new List<Klantrelatie>();

      this.Ingelezen = false;
    }

    #endregion

    #region IEnumerable Members

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return klantrelaties.GetEnumerator();
    }

    #endregion

    #region IList Members

    /// <summary>
    /// A null or non-Klantrelatie value throws. The returned index is the first occurrence, so
    /// adding the same instance twice to an empty list returns 0 both times.
    /// </summary>
    public int Add(object value)
    {
        Klantrelatie item = value as Klantrelatie;
        if (item == null)
        {
            throw new InvalidCastException("object must be of type " + typeof(Klantrelatie).FullName);
        }

        this.Add(item);
        return IndexOf(item);
    }

    /// <summary>
    /// A null value throws here too, instead of returning false.
    /// </summary>
    public bool Contains(object value)
    {
        Klantrelatie item = value as Klantrelatie;
        if (item == null)
        {
            throw new InvalidCastException("object must be of type " + typeof(Klantrelatie).FullName);
        }

        return this.Contains(item);
    }

    public int IndexOf(object value)
    {
        Klantrelatie item = value as Klantrelatie;
        if (item == null)
        {
            throw new InvalidCastException("object must be of type " + typeof(Klantrelatie).FullName);
        }

        return this.IndexOf(item);
    }

    public void Insert(int index, object value)
    {
        Klantrelatie item = value as Klantrelatie;
        if (item == null)
        {
            throw new InvalidCastException("object must be of type " + typeof(Klantrelatie).FullName);
        }

        this.Insert(index, item);
    }

    public bool IsFixedSize
    {
      get { return false; }
    }

    public void Remove(object value)
    {
        Klantrelatie item = value as Klantrelatie;
        if (item == null)
        {
            throw new InvalidCastException("object must be of type " + typeof(Klantrelatie).FullName);
        }

        this.Remove(item);
    }

    object System.Collections.IList.this[int index]
    {
        get { return klantrelaties[index]; }
        set
        {
            Klantrelatie item = value as Klantrelatie;
            // Null is accepted and stored as a null entry; any other type is rejected.
            if (item == null && value != null)
            {
                throw new InvalidCastException("object must be of type " + typeof(Klantrelatie).FullName);
            }

            this.klantrelaties[index] = item;
        }
    }
    #endregion

    #region ICollection Members

    /// <summary>
    /// Elements are written one by one with SetValue. An array that is too short throws partway
    /// through, after the earlier elements are written.
    /// </summary>
    public void CopyTo(Array array, int index)
    {
      for (int i = 0; i < this.klantrelaties.Count; i++)
      {
        array.SetValue(this.klantrelaties[i], index + i);
      }
    }

    public bool IsSynchronized
    {
      get
      {
        // List<T> reports false here, so callers must lock SyncRoot themselves.
        return ((System.Collections.ICollection)this.klantrelaties).IsSynchronized;
      }
    }

    public Object SyncRoot
    {
      get
      {
        // The root belongs to the current backing list, so it changes when Inlezen_XML or
        // UpdateKlantRelatieLijst replaces that list.
        return ((System.Collections.ICollection)this.klantrelaties).SyncRoot;
      }
    }

    /// <summary>
    /// Set to false by the constructor and to true at the end of either load.
    /// </summary>
    public bool Ingelezen { get; set; }

    #endregion
  }
}
