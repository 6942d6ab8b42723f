/*
 * Holds one administration's master data: identity, address, culture, period layout, cost-centre
 * settings, report label formats and data-refresh options. Nearly every property setter passes the
 * old and new value to BepaalGewijzigd, which raises a sticky Gewijzigd flag, but only when
 * ConfigMgr.LanlerixSQL is on. Several getters derive or default their result instead of returning
 * the field as stored. VullenUitDatabase fills an instance from a database Administratie record
 * and unpacks values stored there as delimiter-joined strings. The == operator compares a fixed
 * subset of fields, while Equals also requires the very same instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Lanlerix.SQLData.Models;
using BelvaRix;

namespace ValbeVel {
  /// <summary>
  ///  bevat gegevens van de hoofdadministratie en de losse administraties
  /// </summary>
  [Serializable]
  public class Klantrelatie : ICloneable {
    /// <summary>
    /// Change flag fed by BepaalGewijzigd and kept out of XML serialization. Once set to true,
    /// nothing in this class sets it back to false, and a new instance starts with it set to true.
    /// </summary>
    [XmlIgnore]
    public bool Gewijzigd;
    /// <summary>
    /// Stays empty until Id is first read, and the getter then fills it with a new Guid string.
    /// </summary>
    private string id;
    private bool verwijderd;
    private string handelsnaam;
    private string ondernemingsvorm;
    private string adres;
    private string postcode;
    private string woonplaats;
    private string provincie;
    private string cultuurInformatie;
    private int startperiode;
    private int ondergrensRapportagePeriode;
    private string kvknummer;
    private string btwnummer;
    private bool kostenplaatsadministratie;
    private string kostenplaatscode;
    private string kostenplaatsomschrijving;
    private string moederbedrijf_id;
    private string handelsnaam_rapportage;
    private string administratienummer;
    private string gebruikersrechten;
    /// <summary>
    /// Both lists start empty in the constructor. Their setters track changes by comparing the
    /// joined text, not the list instances.
    /// </summary>
    private List<string> omschr_vrije_tekst;
    private List<string> vrije_tekst;
    private string consolidatie_id;
    private bool getallenafronden;
    private string opmaakrekeningnummer;
    private string opmaakrekeningomschrijving;
    private string opmaakkostenplaatscode;
    private string opmaakkostenplaatsomschrijving;
    private bool sbr;
    private bool inloggegevensonthouden;
    private string taalrubricering;
    private bool dashboardverversen;
    private bool dataverversen;
    private string dataverversenperiodes;

    /// <summary>
    /// Compares only name, legal form, the four address fields, culture, the lower report-period
    /// bound and the period count key; Id, KvK and VAT numbers and the other fields play no part.
    /// Address fields treat null as empty, so an adres of null matches "". Handelsnaam,
    /// ondernemingsvorm and cultuurInformatie are compared without that null guard.
    /// </summary>
    private static bool KlantrelatieGegevensGelijk(Klantrelatie klantrelatie1, Klantrelatie klantrelatie2) {
      if (klantrelatie1.handelsnaam.Equals(klantrelatie2.Handelsnaam, StringComparison.CurrentCulture) &&
          klantrelatie1.ondernemingsvorm.Equals(klantrelatie2.ondernemingsvorm, StringComparison.CurrentCulture) &&
          (klantrelatie1.adres ?? "").Equals(klantrelatie2.adres ?? "", StringComparison.CurrentCulture) &&
          (klantrelatie1.postcode ?? "").Equals(klantrelatie2.postcode ?? "", StringComparison.CurrentCulture) &&
          (klantrelatie1.woonplaats ?? "").Equals(klantrelatie2.woonplaats ?? "", StringComparison.CurrentCulture) &&
          (klantrelatie1.provincie ?? "").Equals(klantrelatie2.provincie ?? "", StringComparison.CurrentCulture) &&
          klantrelatie1.cultuurInformatie.Equals(klantrelatie2.cultuurInformatie, StringComparison.CurrentCulture) &&
          klantrelatie1.ondergrensRapportagePeriode == klantrelatie2.ondergrensRapportagePeriode &&
          klantrelatie1.AantalPeriodes.Key == klantrelatie2.aantalPeriodes.Key)
        return true;
      return false;
    }

    // Bepaalt of de waarde is gewijzigd.
    private void BepaalGewijzigd(object oud, object nieuw) {
      // Without the LanlerixSQL setting no setter ever marks the object as changed.
      if (!ConfigMgr.LanlerixSQL) return;
      // The flag only ever goes from false to true. A null old value never counts as a change, so
      // the first assignment to a field that was null leaves the flag unchanged.
      if (!Gewijzigd)
        Gewijzigd = ((oud != null) && !(oud.Equals(nieuw)));
    }

    /// <summary>
    /// De ID van deze administratie.
    /// </summary>
    public string Id {
      get {
        // Because the constructor sets id to empty, the first read of Id creates a Guid and keeps
        // it. This assignment bypasses BepaalGewijzigd, so generating the id does not mark the
        // object as changed.
        if (String.IsNullOrEmpty(id)) {
          id = Guid.NewGuid().ToString();
        }

        return id;
      }
      set {
        BepaalGewijzigd(id, value);
        id = value;
      }
    }

    /// <summary>
    /// Boolean die aangeeft of administratie is <c>Verwijderd</c> of niet.
    /// </summary>
    /// <value>
    ///   <c>true</c> als administratie verwijderd is; anders <c>false</c>.
    /// </value>
    public bool Verwijderd {
      get { return verwijderd; }
      set {
        BepaalGewijzigd(verwijderd, value);
        verwijderd = value;
      }
    }

    /// <summary>
    /// De handelsnaam (of omschrijving) van de administratie.
    /// </summary>
    public string Handelsnaam {
      get {
        return handelsnaam;
      }

      set {
        BepaalGewijzigd(handelsnaam, value);
        handelsnaam = value;
      }
    }

		/// <summary>
		/// The decimal constructor takes 10 as the low 32 bits with a scale of 1, giving 1.0. The
		/// balance and result rates below start at the same value.
		/// </summary>
		private decimal valutaKoers = new decimal(10, 0, 0, false, 1);

    public decimal ValutaKoers {
      get { return valutaKoers; }
      set {
        BepaalGewijzigd(valutaKoers, value);
        valutaKoers = value;
      }
    }

		private decimal balanskoers = new decimal(10, 0, 0, false, 1);

    public decimal BalansKoers {
      get { return balanskoers; }
      set {
        BepaalGewijzigd(balanskoers, value);
        balanskoers = value;
      }
    }

		private decimal resultaatkoers = new decimal(10, 0, 0, false, 1);

    public decimal ResultaatKoers {
      get { return resultaatkoers; }
      set {
        BepaalGewijzigd(resultaatkoers, value);
        resultaatkoers = value;
      }
    }

    /// <summary>
    /// De ondernemingsvorm van de administratie. Bijvoorbeeld: B.V., eenmanszaak, commanditaire vennootschap.
    /// </summary>
    public string Ondernemingsvorm {
      get {
        return ondernemingsvorm;
      }

      set {
        BepaalGewijzigd(ondernemingsvorm, value);
        ondernemingsvorm = value;
      }
    }

    /// <summary>
    /// Het straatadres van de administratie.
    /// </summary>
    public string Adres {
      get {
        return adres;
      }

      set {
        BepaalGewijzigd(adres, value);
        adres = value;
      }
    }

    /// <summary>
    /// De postcode van het vestigingsplaats van de administratie.
    /// </summary>
    public string Postcode {
      get {
        return postcode;
      }

      set {
        BepaalGewijzigd(postcode, value);
        postcode = value;
      }
    }

    /// <summary>
    /// De plaats van de vestiging van de administratie. Bijvoorbeeld: Zwolle.
    /// </summary>
    public string Woonplaats {
      get {
        return woonplaats;
      }

      set {
        BepaalGewijzigd(woonplaats, value);
        woonplaats = value;
      }
    }

    /// <summary>
    /// De provincie van de administratie. Bijvoorbeeld: Drenthe
    /// </summary>
    public string Provincie {
      get {
        return provincie;
      }

      set {
        BepaalGewijzigd(provincie, value);
        provincie = value;
      }
    }

    public string CultuurInformatie {
      get {
        return cultuurInformatie;
      }

      set {
        // Replaces the given culture with its entry in DataUtilities.CultureVertaling when one
        // exists and is non-empty; otherwise the value is kept as given. The change check compares
        // against the translated value, not the raw input.
        string cult = "";
        if (DataUtilities.CultureVertaling.ContainsKey(value))
          cult = DataUtilities.CultureVertaling[value];

        if (String.IsNullOrEmpty(cult))
          cult = value;

        BepaalGewijzigd(cultuurInformatie, cult);
        cultuurInformatie = cult;
      }
    }

    /// <summary>
    /// Land and Munteenheid are computed on each read from cultuurInformatie and are not stored;
    /// each returns an empty string while the culture is null.
    /// </summary>
    public string Land {
      get {
        if (cultuurInformatie != null)
          return Generalisatie.BepaalNaamVanLand(cultuurInformatie);
        else
          return string.Empty;
      }
    }

    public string Munteenheid {
      get {
        if (cultuurInformatie != null)
          return Generalisatie.BepaalMunteenheidVanLand(cultuurInformatie);
        else
          return string.Empty;
      }
    }

    /// <summary>
    /// De startperiode van het administratiejaar. Bijvoorbeeld: april.
    /// </summary>
    public int StartPeriode {
      get {
        return startperiode;
      }

      set {
        BepaalGewijzigd(startperiode, value);
        startperiode = value;
      }
    }

    /// <summary>
    /// De startperiode van het administratiejaar. Bijvoorbeeld: april.
    /// </summary>
    public string BeginBijPeriode {
      get {
        // Gives a month name only when the period count key is 12 or 4, and an empty string for
        // any other count. StartPeriode is shifted by one before the lookup, so a StartPeriode of
        // 0 asks NaamMaand for 1.
        string Periode = (((aantalPeriodes.Key == 12) || (aantalPeriodes.Key == 4)) ? Taalmodule.GetInstance().NaamMaand(StartPeriode + 1) : String.Empty);
        return Periode;
      }
    }

    /// <summary>
    /// Het aantal perioden van de administratie. Bijvoorbeeld: 12 maanden.
    /// </summary>
		private VertaalbaarKeyValueComb<int, string> aantalPeriodes = new VertaalbaarKeyValueComb<int, string>(12, "12 maanden");

    public VertaalbaarKeyValueComb<int, string> AantalPeriodes {
      get {
        return aantalPeriodes;
      }

      set {
        BepaalGewijzigd(aantalPeriodes, value);
        aantalPeriodes = value;
      }
    }

    /// <summary>
    /// De ondergrensRapportageperiode van de administratie.
    /// </summary>
    public int OndergrensRapportageperiode {
      get {
        return ondergrensRapportagePeriode;
      }

      set {
        BepaalGewijzigd(ondergrensRapportagePeriode, value);
        ondergrensRapportagePeriode = value;
      }
    }

    /// <summary>
    /// Het KVK-nummer van de administratie. 
    /// </summary>
    public string Kvknummer {
      get {
        return kvknummer;
      }

      set {
        BepaalGewijzigd(kvknummer, value);
        kvknummer = value;
      }
    }

    /// <summary>
    /// Het BTW-nummer van de administratie.
    /// </summary>
    public string Btwnummer {
      get {
        return btwnummer;
      }

      set {
        BepaalGewijzigd(btwnummer, value);
        btwnummer = value;
      }
    }

    /// <summary>
    /// Boolean die aangeeft of klantrelatie als <c>Kostenplaatsadministratie</c> wordt gebruikt of niet.
    /// </summary>
    /// <value>
    ///   <c>true</c> als klantrelatie wordt gebruikt als kostenplaatsadministratie; anders <c>false</c>.
    /// </value>
    public bool Kostenplaatsadministratie {
      get {
        // With the cost-centre module switched off the getter always reports false, even though
        // the setter still stores and tracks the value.
        if (!ConfigMgr.KostenplaatsenModule) {
          return false;
        }

        return kostenplaatsadministratie;
      }

      set {
        BepaalGewijzigd(kostenplaatsadministratie, value);
        kostenplaatsadministratie = value;
      }
    }

    /// <summary>
    /// De code van de kostenplaats die de klantrelatie vertegenwoordigt.
    /// </summary>
    public string Kostenplaatscode {
      get {
        return kostenplaatscode;
      }

      set {
        BepaalGewijzigd(kostenplaatscode, value);
        kostenplaatscode = value;
      }
    }

    /// <summary>
    /// De omschrijving van de kostenplaats die de klantrelatie vertegenwoordigt.
    /// </summary>
    public string Kostenplaatsomschrijving {
      get {
        return kostenplaatsomschrijving;
      }

      set {
        BepaalGewijzigd(kostenplaatsomschrijving, value);
        kostenplaatsomschrijving = value;
      }
    }

    /// <summary>
    /// Het moederbedrijf ID van de klantrelatie.
    /// </summary>
    public string Moederbedrijf_ID {      
      get {
        return moederbedrijf_id;
      }

      set {
        BepaalGewijzigd(moederbedrijf_id, value);
        moederbedrijf_id = value;
      }
    }

    /// <summary>
    /// De handelsnaam/omschrijving van de klantrelatie.
    /// </summary>
    public string Handelsnaam_Rapportage {
      get {
        // An empty report name falls back to Handelsnaam and is written into the field. Later
        // changes to Handelsnaam therefore no longer show through, and this write does not raise
        // Gewijzigd.
        if (String.IsNullOrEmpty(handelsnaam_rapportage)) {
          handelsnaam_rapportage = handelsnaam;
        }

        return handelsnaam_rapportage;
      }

      set {
        BepaalGewijzigd(handelsnaam_rapportage, value);
        handelsnaam_rapportage = value;
      }
    }

    /// <summary>
    /// Het administratie-ID van de klantrelatie.
    /// </summary>
    public string Administratienummer {
      get {
        return administratienummer;
      }

      set {
        BepaalGewijzigd(administratienummer, value);
        administratienummer = value;
      }
    }

    /// <summary>
    /// De gebruikersrechten van de klantrelatie.
    /// </summary>
    public string Gebruikersrechten {
      get {
        return gebruikersrechten;
      }

      set {
        BepaalGewijzigd(gebruikersrechten, value);
        gebruikersrechten = value;
      }
    }

    /// <summary>
    /// De rubriceringsomschrijvingen van de vrije tekstvelden.
    /// </summary>
    public List<string> Omschr_Vrije_Tekst {
      get {
        return omschr_vrije_tekst;
      }

      set {
        // Change tracking runs only when the current list is non-empty. Both lists are joined with
        // "|" and compared as text, so replacing ["a","b"] with a new list ["a","b"] gives "a|b"
        // on both sides and counts as unchanged. Setting a list while the current one is empty
        // never marks a change.
        if (ConfigMgr.LanlerixSQL) {
          if (omschr_vrije_tekst != null && omschr_vrije_tekst.Count != 0) {
            string oud = string.Join("|", omschr_vrije_tekst);
            string nieuw = string.Join("|", value);
            BepaalGewijzigd(oud, nieuw);
          }
        }

        omschr_vrije_tekst = value;
      }
    }

    /// <summary>
    /// De vrije tekstvelden van de klantrelatie.
    /// </summary>
    public List<string> Vrije_Tekst {
      get {
        return vrije_tekst;
      }

      set {
        // Uses the same rule as Omschr_Vrije_Tekst: text comparison of the joined lists, and only
        // when the current list has entries.
        if (ConfigMgr.LanlerixSQL) {
          if (vrije_tekst != null && vrije_tekst.Count != 0) {
            string oud = string.Join("|", vrije_tekst);
            string nieuw = string.Join("|", value);
            BepaalGewijzigd(oud, nieuw);
          }
        }

        vrije_tekst = value;
      }
    }

    /// <summary>
    /// De consolidatie-ID van de klantrelatie.
    /// </summary>
    public string Consolidatie_ID {
      get {
        return consolidatie_id;
      }

      set {
        BepaalGewijzigd(consolidatie_id, value);
        consolidatie_id = value;
      }
    }

    /// <summary>
    /// Afronden van rapportage bedragen.
    /// </summary>
    public bool GetallenAfronden {
      get {
        return getallenafronden;
      }

      set {
        BepaalGewijzigd(getallenafronden, value);
        getallenafronden = value;
      }
    }

    /// <summary>
    /// Vertaalde opmaak rekeningnummer van de klantrelatie.
    /// </summary>
    public string OpmaakRekeningnummer {
      get {
        // The four layout getters fall back to the matching LabelMgr label in square brackets when
        // their field is empty. The fallback is not stored, so the field stays empty and follows
        // the current label text.
        string opm = opmaakrekeningnummer;
        if (String.IsNullOrEmpty(opm)) {
          opm = "[" + LabelMgr.Nummer + "]";
        }

        return opm;
      }

      set {
        BepaalGewijzigd(opmaakrekeningnummer, value);
        opmaakrekeningnummer = value;
      }
    }

    /// <summary>
    /// Vertaalde opmaak rekeningomschrijving van de klantrelatie.
    /// </summary>
    public string OpmaakRekeningomschrijving {
      get {
        string opm = opmaakrekeningomschrijving;
        if (String.IsNullOrEmpty(opm)) {
          opm = "[" + LabelMgr.Omschrijving + "]";
        }

        return opm;
      }

      set {
        BepaalGewijzigd(opmaakrekeningomschrijving, value);
        opmaakrekeningomschrijving = value;
      }
    }

    /// <summary>
    /// Vertaalde kostenplaatscode van de klantrelatie.
    /// </summary>
    public string OpmaakKostenplaatscode {
      get {
        string opm = opmaakkostenplaatscode;
        if (String.IsNullOrEmpty(opm)) {
          opm = "[" + LabelMgr.Kostenplaats + "]";
        }

        return opm;
      }

      set {
        BepaalGewijzigd(opmaakkostenplaatscode, value);
        opmaakkostenplaatscode = value;
      }
    }

    /// <summary>
    /// Vertaalde kostenplaatsomschrijving van de klantrelatie.
    /// </summary>
    public string OpmaakKostenplaatsomschrijving {
      get {
        string opm = opmaakkostenplaatsomschrijving;
        if (String.IsNullOrEmpty(opm)) {
          opm = "[" + LabelMgr.KPOmschrijving + "]";
        }

        return opm;
      }

      set {
        BepaalGewijzigd(opmaakkostenplaatsomschrijving, value);
        opmaakkostenplaatsomschrijving = value;
      }
    }

    /// <summary>
    /// Maak dit een SBR klantrelatie
    /// </summary>
    public bool Sbr {
      get {
        return sbr;
      }

      set {
        BepaalGewijzigd(sbr, value);
        sbr = value;
      }
    }
    
    /// <summary>
    /// Boolean die aangeeft of de inloggegevens worden onthouden
    /// </summary>
    public bool InloggegevensOnthouden {
      get {
        return inloggegevensonthouden;
      }

      set {
        BepaalGewijzigd(inloggegevensonthouden, value);
        inloggegevensonthouden = value;
      }
    }
    /// <summary>
    /// De taalrubricering van de administratie
    /// </summary>
    public string TaalRubricering {
      get {
        return taalrubricering;
      }

      set {
        BepaalGewijzigd(taalrubricering, value);
        taalrubricering = value;
      }
    }
    /// <summary>
    /// Boolean die aangeeft of de dashboard gegevens worden ververst
    /// </summary>
    public bool DashboardVerversen {
      get {
        return dashboardverversen;
      }

      set {
        BepaalGewijzigd(dashboardverversen, value);
        dashboardverversen = value;
      }
    }
    /// <summary>
    /// Boolean die aangeeft of de data automatisch worden ververst
    /// </summary>
    public bool DataVerversen {
      get {
        return dataverversen;
      }

      set {
        BepaalGewijzigd(dataverversen, value);
        dataverversen = value;
      }
    }
    /// <summary>
    /// De perioden waarvan data automatisch ververst word
    /// </summary>
    public string DataVerversenPeriodes {
      get {
        return dataverversenperiodes;
      }

      set {
        BepaalGewijzigd(dataverversenperiodes, value);
        dataverversenperiodes = value;
      }
    }

    /// <summary>
    /// base.Equals here is object reference equality, so this returns true only when obj is this
    /// same instance; the field comparison then runs on identical values.
    /// </summary>
    public override bool Equals(object obj) {
      if (obj == null)
        return false;

      if (!(obj is Klantrelatie))
        return false;
      else {
        Klantrelatie k = obj as Klantrelatie;
        return base.Equals(obj) && Klantrelatie.KlantrelatieGegevensGelijk(this, k);
      }
    }

    public override string ToString() {
      return this.Handelsnaam;
    }

    public bool Equals(Klantrelatie klantrelatie) {
      if (klantrelatie == null)
        return false;

      return base.Equals(klantrelatie) && Klantrelatie.KlantrelatieGegevensGelijk(this, klantrelatie);
    }

    /// <summary>
    /// Reference-based, which matches Equals: two distinct instances with equal fields are not
    /// equal under Equals.
    /// </summary>
    public override int GetHashCode() {
      return base.GetHashCode();
    }

    /// <summary>
    /// Compares field values through KlantrelatieGegevensGelijk, so two separate instances with
    /// matching name, address, culture and period data are equal here even though Equals reports
    /// false for them. Two nulls are equal, and one null against an instance is not.
    /// </summary>
    public static bool operator ==(Klantrelatie klantrelatie1, Klantrelatie klantrelatie2) {
      if (Object.ReferenceEquals(klantrelatie1, klantrelatie2))
        return true;

      if (Object.ReferenceEquals(klantrelatie1, null) || Object.ReferenceEquals(klantrelatie2, null))
        return false;

      return Klantrelatie.KlantrelatieGegevensGelijk(klantrelatie1, klantrelatie2);
    }

    public static bool operator !=(Klantrelatie klantrelatie1, Klantrelatie klantrelatie2) {
      return !(klantrelatie1 == klantrelatie2);
    }

    /// <summary>
    /// Fills this instance from a database Administratie record. The first four assignments go
    /// through the setters, so they are subject to change tracking before DataUtilities.Copy runs.
    /// </summary>
    public void VullenUitDatabase(Administratie administratie) {
      this.Handelsnaam_Rapportage = administratie.Omschrijving;
      this.Adres = administratie.Straat;
      this.Woonplaats = administratie.Plaats;
      this.Id = administratie.OfflineId.ToString();
      DataUtilities.Copy(administratie, this);

      // Resets the period count to the default of 12 and then parses a value stored as
      // "key|@|text". For example, "4|@|4 kwartalen" gives key 4 with text "4 kwartalen". Any
      // split other than exactly two parts keeps the default, and a non-numeric key makes
      // int.Parse throw. The field is assigned directly, bypassing change tracking.
      aantalPeriodes = new VertaalbaarKeyValueComb<int, string>(12, "12 maanden");
      if (administratie.AantalPeriodes != null) {
        string[] periodes = administratie.AantalPeriodes.Split(new string[] { "|@|" }, StringSplitOptions.None);
        if (periodes.Count() == 2) {
          aantalPeriodes = new VertaalbaarKeyValueComb<int, string>(int.Parse(periodes[0]), periodes[1]);
        }
      }

      // Velden vrije_tekst en Omschr_Vrije_Tekst
      string vrtxt = administratie.Vrije_Tekst;
      // The stored free text can carry extra settings after "|^|" separators, in the order: free
      // text, language classification, dashboard refresh flag, data refresh flag, refresh periods.
      // Missing trailing parts leave those properties unchanged. bool.Parse throws unless the flag
      // parts read True or False, ignoring case.
      if (!string.IsNullOrEmpty(administratie.Vrije_Tekst) && administratie.Vrije_Tekst.Contains("|^|")) {
        List<string> nieuwVrijeTekst = administratie.Vrije_Tekst.Split(new string[] { "|^|" }, StringSplitOptions.None).ToList();
        vrtxt = nieuwVrijeTekst[0];

        if (nieuwVrijeTekst.Count() > 1)
          this.TaalRubricering = nieuwVrijeTekst[1];
        if (nieuwVrijeTekst.Count() > 2)
          this.DashboardVerversen = bool.Parse(nieuwVrijeTekst[2]);
        if (nieuwVrijeTekst.Count() > 3)
          this.DataVerversen = bool.Parse(nieuwVrijeTekst[3]);
        if (nieuwVrijeTekst.Count() > 4)
          this.DataVerversenPeriodes = nieuwVrijeTekst[4];
      }
  
      // Descriptions are split on "|@|" only when that separator is present, so a single
      // description without it leaves the list unchanged.
      if (!string.IsNullOrEmpty(administratie.Omschr_Vrije_Tekst) && administratie.Omschr_Vrije_Tekst.Contains("|@|")) {
        this.Omschr_Vrije_Tekst = administratie.Omschr_Vrije_Tekst.Split(new string[] { "|@|" }, StringSplitOptions.None).ToList();
      }
      // Splits only the free-text part left over from the "|^|" step. The separator check looks at
      // the raw stored string, so an input of "a|@|b|^|x" yields the list [a, b].
      if (!string.IsNullOrEmpty(vrtxt) && administratie.Vrije_Tekst.Contains("|@|")) {
        this.Vrije_Tekst = vrtxt.Split(new string[] { "|@|" }, StringSplitOptions.None).ToList();
      }

      // Stores the parent administration's Handelsnaam rather than an identifier, and an empty
      // string when there is no parent.
      this.Moederbedrijf_ID = administratie.Moederbedrijf == null ? "" : administratie.Moederbedrijf.Handelsnaam;
      // Only the first consolidation's name is kept; an empty collection gives an empty string.
      this.Consolidatie_ID = administratie.Consolidaties.Count() == 0 ? "" : administratie.Consolidaties.FirstOrDefault().ConsolidatieNaam;
    }

    /// <summary>
    /// MemberwiseClone is shallow, so the clone shares both text lists with the original, and a
    /// change to a list's contents shows in both.
    /// </summary>
    public object Clone() {
      return this.MemberwiseClone();
    }

    /// <summary>
    /// Sets every string field to empty rather than null, which the null-less comparisons in
    /// KlantrelatieGegevensGelijk depend on for a fresh instance. The culture defaults to the
    /// thread's current culture name and bypasses the translation done in the CultuurInformatie
    /// setter.
    /// </summary>
    public Klantrelatie() {
      id = string.Empty;
      verwijderd = false;
      handelsnaam = string.Empty;
      handelsnaam_rapportage = string.Empty;
      adres = string.Empty;
      ondernemingsvorm = string.Empty;
      cultuurInformatie = CultureInfo.CurrentCulture.Name;
      ondergrensRapportagePeriode = 0;
      postcode = string.Empty;
      provincie = string.Empty;
      woonplaats = string.Empty;
      btwnummer = string.Empty;
      kvknummer = string.Empty;
      kostenplaatsadministratie = false;
      kostenplaatscode = string.Empty;
      kostenplaatsomschrijving = string.Empty;
      moederbedrijf_id = string.Empty;
      administratienummer = string.Empty;
      gebruikersrechten = string.Empty;
      getallenafronden = false;
      opmaakrekeningnummer = string.Empty;
      opmaakrekeningomschrijving = string.Empty;
      opmaakkostenplaatscode = string.Empty;
      opmaakkostenplaatsomschrijving = string.Empty;
      sbr = false;
      taalrubricering = string.Empty;
      dataverversenperiodes = string.Empty;

      omschr_vrije_tekst = new List<string>();
      vrije_tekst = new List<string>();

      // A freshly constructed instance counts as changed from the start, independent of the
      // LanlerixSQL setting.
      Gewijzigd = true;
    }
  }
}
