/*
 * Shared static session state for the client-relation screens, plus a lookup of a postal address
 * from a remote API and XML persistence for per-client currency tables, exchange rates and layout
 * settings. Bereken_MW_koers reads both tables through Opvragen_MW_Valutas and Opvragen_MW_Koersen
 * and turns the stored rates into a month-end or monthly-average inverse rate. The Opslaan methods
 * must have written a table before the calculation can use it, because a missing file reads as an
 * empty list and makes it return the caller's rate. Layout settings are stored in a single file
 * and fall back to defaults when that file is missing or unreadable.
 */
using Newtonsoft.Json;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ValbeVel
{
  public static partial class DataUtilities
  {
    /// <summary>
    /// Selects which form a client-relation selection belongs to; Geen (0) is the default held in
    /// KlantrelatieSelecterenForm.
    /// </summary>
    public enum KlantrelatieForm
    {
      Geen = 0,
      Rubricering = 1,
      Journaalposten = 2,
      Budget = 3,
    }

    public static string SchermVerlatenMelding = "";
    private static string conversie = "";
    private static string conversiedetail = "";

    /// <summary>
    /// Maps one culture name to another with the same region code, e.g. "en-NL" to "nl-NL"; keys
    /// and values are plain culture-name strings.
    /// </summary>
    public static Dictionary<string, string> CultureVertaling = new Dictionary<string, string>()
    {
      { "en-AT", "de-AT" },
      { "en-BI", "fr-BI" },
      { "en-CY", "el-CY" },
      { "en-DK", "da-DK" },
      { "en-FI", "fi-FI" },
      { "en-DE", "de-DE" },
      { "en-IL", "he-IL" },
      { "en-NL", "nl-NL" },
      { "en-SI", "sl-SI" },
      { "en-SE", "sv-SE" },
      { "en-CH", "fr-CH" },
      { "de-BE", "fr-BE" }
    };

    public static string OAuthInstellingenEncryptie = "YOUR_OAUTH_SETTINGS_ENCRYPTION_KEY";

    private static KlantrelatieLijst klantrelatielijst = null;
    private static List<Klantrelatie> klantrelatiesgebruikerbasis = null;
    private static ConsolidatieLijst consolidatielijst = null;
    private static List<Consolidatie> consolidatiesgebruiker = null;

    public static bool ToonKostenplaatsen = false;
    public static bool KlantrelatiesConsolidatie = false;
    public static KlantrelatieForm KlantrelatieSelecterenForm = KlantrelatieForm.Geen;
    public static int ExpandDataContainer = 0;
    public static string RGS_Handelsnaam = "RGS!@!RGS";

    private static Dictionary<string, string> rgsMapping = null;
    private static List<string> rgsMappingKeyList = null;
    private static List<string> rgsMappingValueList = null;

    /// <summary>
    /// The key and both base URLs are chosen once, at type initialisation, from ConfigMgr.Test, so
    /// switching that flag later has no effect on them.
    /// </summary>
    private static string apiKey = ConfigMgr.Test ? "YOUR_KVK_TEST_API_KEY" : "YOUR_KVK_API_KEY";
    private static string baseUrl = ConfigMgr.Test ? "https://developers.kvk.nl/test/api/v1/" : "https://api.kvk.nl/api/v1/";
    private static string baseUrlv2 = ConfigMgr.Test ? "https://api.kvk.nl/test/api/v2/" : "https://api.kvk.nl/api/v2/";

    /// <summary>
    /// Returns an empty KVKAdres, never null, when the number is null or empty, when the request
    /// throws, or when the reply has no addresses.
    /// </summary>
    public static KVKAdres KVKGetAddress(string vestigingsnummer)
    {
      KVKAdres kvkadres = new KVKAdres();
      if(string.IsNullOrEmpty(vestigingsnummer))
        return kvkadres;

      string url = String.Format("{0}vestigingsprofielen/{1}", baseUrl, vestigingsnummer);
      KVKBranche kvkbranche = new KVKBranche();

      try
      {
        // Any exception from the request, the response or JSON parsing is swallowed by the empty
        // catch, leaving kvkbranche as the empty instance created above.
        System.Net.HttpWebRequest webReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
        webReq.Method = "GET";
        webReq.Headers.Add("apikey", apiKey);

        using(System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)webReq.GetResponse())
        {
          if(resp.StatusCode == System.Net.HttpStatusCode.OK)
          {
            System.IO.Stream stream = resp.GetResponseStream();
            using(System.IO.StreamReader reader = new System.IO.StreamReader(stream))
            {
              kvkbranche = JsonConvert.DeserializeObject<KVKBranche>(reader.ReadToEnd());
            }
          }
        }
      }
      catch { }

      // The null check also covers a body that deserializes to null.
      if(kvkbranche != null && kvkbranche.Adressen != null && kvkbranche.Adressen.Count > 0)
      {
        // Prefers the address of type "bezoekadres"; otherwise the first listed address is used.
        KVKAdres adres = kvkbranche.Adressen.FirstOrDefault(x => x.Type == "bezoekadres");
        if(adres == null)
          adres = kvkbranche.Adressen.First();
        // The combined street-and-number and postcode-and-place fields win over the separate ones
        // whenever they are non-null.
        kvkadres = new KVKAdres()
        {
          Straatnaam = adres.StraatHuisnummer != null ? adres.StraatHuisnummer : adres.Straatnaam,
          Huisnummer = adres.Huisnummer,
          Postcode = adres.Postcode,
          Plaats = adres.PostcodeWoonplaats != null ? adres.PostcodeWoonplaats : adres.Plaats,
          Land = adres.Land
        };
      }

      return kvkadres;
    }

    /// <summary>
    /// A missing file yields an empty list; a malformed file is not caught, so the deserializer's
    /// exception reaches the caller.
    /// </summary>
    public static List<MW_Valuta> Opvragen_MW_Valutas(Klantrelatie klantrelatie)
    {
      List<MW_Valuta> valutas = new List<MW_Valuta>();

      XmlSerializer serializer = null;
      if(File.Exists(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Valuta", klantrelatie)))
      {
        serializer = new XmlSerializer(typeof(List<MW_Valuta>));
        using(StreamReader reader = new StreamReader(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Valuta", klantrelatie)))
          valutas = (List<MW_Valuta>)serializer.Deserialize(reader);
      }

      return valutas;
    }

    public static void Opslaan_MW_Valutas(Klantrelatie klantrelatie, List<MW_Valuta> valutas)
    {
      // Creates a folder named after the client's Handelsnaam under the administration directory
      // before writing.
      if(!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam)))
        Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam));

      XmlSerializer serializer = new XmlSerializer(typeof(List<MW_Valuta>));
      // StreamWriter replaces any existing file, so the passed list becomes the whole stored
      // table.
      using(StreamWriter writer = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Valuta", klantrelatie)))
        serializer.Serialize(writer, valutas);
    }

    public static List<MW_Koers> Opvragen_MW_Koersen(Klantrelatie klantrelatie)
    {
      List<MW_Koers> koersen = new List<MW_Koers>();

      XmlSerializer serializer = null;
      if(File.Exists(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Koers", klantrelatie)))
      {
        serializer = new XmlSerializer(typeof(List<MW_Koers>));
        using(StreamReader reader = new StreamReader(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Koers", klantrelatie)))
          koersen = (List<MW_Koers>)serializer.Deserialize(reader);
      }

      return koersen;
    }

    public static void Opslaan_MW_Koersen(Klantrelatie klantrelatie, List<MW_Koers> koersen)
    {
      if(!Directory.Exists(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam)))
        Directory.CreateDirectory(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetAdministratiebestanden(), klantrelatie.Handelsnaam));

      XmlSerializer serializer = new XmlSerializer(typeof(List<MW_Koers>));
      using(StreamWriter writer = new StreamWriter(DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Koers", klantrelatie)))
        serializer.Serialize(writer, koersen);
    }

    /// <summary>
    /// Throws if CultuurInformatie is not a name RegionInfo accepts; the region's ISO currency code
    /// filters both tables.
    /// </summary>
    public static decimal Bereken_MW_koers(Klantrelatie klantrelatie, int jaar, int maand, decimal koers, bool eindkoers)
    {
      RegionInfo ri = new RegionInfo(klantrelatie.CultuurInformatie);
      string code = ri.ISOCurrencySymbol;
      List<MW_Valuta> valutas = Opvragen_MW_Valutas(klantrelatie).Where(x => x.Code == code).ToList();
      List<MW_Koers> koersen = Opvragen_MW_Koersen(klantrelatie).Where(x => x.Code == code).OrderBy(x => x.Datum).ToList();

      MW_Valuta mw_valuta = valutas.FirstOrDefault(x => x.Code == code);
      // Falls back to the caller's koers when the currency has no entry or no rates are stored.
      if(mw_valuta == null || valutas.Count == 0 || koersen.Count == 0)
        return koers;
      // Cut-off is the month's last second shifted by the currency's Dagen; e.g. a 30-day month
      // with Dagen 2 gives the second day of the next month at 23:59:59.
      DateTime tm30 = new DateTime(jaar, maand, DateTime.DaysInMonth(jaar, maand), 23, 59, 59).AddDays(mw_valuta.Dagen);
      if(eindkoers)
      {
        // Because koersen is sorted by Datum, LastOrDefault picks the latest rate on or before the
        // cut-off; a rate of 0 is rejected to avoid dividing by zero.
        MW_Koers mw_koers = koersen.LastOrDefault(x => x.Code == code && x.Datum <= tm30);
        if(mw_koers == null || mw_koers.Koers == 0)
          return koers;
        // The stored rate is inverted and rounded to five decimals with Math.Round's default
        // banker's rounding; a stored 0.8 gives 1.25.
        return Math.Round(1 / mw_koers.Koers, 5);
      }
      decimal totaalkoers = 0;
      // Average mode: for each day, take the latest rate on or before that day plus Dagen and sum
      // them.
      for(int d = 1; d <= DateTime.DaysInMonth(jaar, maand); d++)
      {
        tm30 = new DateTime(jaar, maand, d, 23, 59, 59).AddDays(mw_valuta.Dagen);
        MW_Koers mw_koers = koersen.LastOrDefault(x => x.Code == code && x.Datum <= tm30);
        // If any day has no earlier rate, the sum is reset to 0 so that the fallback below returns
        // the caller's koers instead of a partial average.
        if(mw_koers == null)
        {
          totaalkoers = 0;
          break;
        }
        totaalkoers += mw_koers.Koers;
      }
      if(totaalkoers == 0)
        return koers;
      // E.g. 30 days each at 0.8 sum to 24; 24/30 = 0.8, inverted gives 1.25.
      return Math.Round(1 / (totaalkoers / DateTime.DaysInMonth(jaar, maand)), 5);
    }

    /// <summary>
    /// A missing, unreadable or null-deserializing file all yield a default Layoutgegevens, so
    /// callers always get an instance.
    /// </summary>
    public static Layoutgegevens Opvragen_Layoutgegevens()
    {
      Layoutgegevens layoutgegevens = new Layoutgegevens();
      if(!File.Exists(DirectoryMgr.VolledigPadLayoutgegevens()))
        return layoutgegevens;
      try
      {
        XmlSerializer serializer = new XmlSerializer(typeof(Layoutgegevens));
        using(StreamReader reader = new StreamReader(DirectoryMgr.VolledigPadLayoutgegevens()))
          layoutgegevens = (Layoutgegevens)serializer.Deserialize(reader);
      }
      catch { /* IGNORED */ }
      if(layoutgegevens == null)
        layoutgegevens = new Layoutgegevens();
      return layoutgegevens;
    }

    public static void Opslaan_Layoutgegevens(Layoutgegevens layoutgegevens)
    {
      XmlSerializer serializer = new XmlSerializer(typeof(Layoutgegevens));
      // Creates the parent directory first; serialization errors are not caught here.
      if(!Directory.Exists(Path.GetDirectoryName(DirectoryMgr.VolledigPadLayoutgegevens())))
        Directory.CreateDirectory(Path.GetDirectoryName(DirectoryMgr.VolledigPadLayoutgegevens()));
      using(StreamWriter writer = new StreamWriter(DirectoryMgr.VolledigPadLayoutgegevens()))
        serializer.Serialize(writer, layoutgegevens);
    }
  }
}
