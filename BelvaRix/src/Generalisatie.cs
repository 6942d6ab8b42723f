using System;
using System.Globalization;
using System.Collections.ObjectModel;
using System.Linq;

namespace BelvaRix
{
    /// <summary>
    /// Generalisatieassistenten voor opvragen van cultuurinformatie
    /// 
    /// <u>Records previous revision history</u>
    /// <p>
    /// revision 20080923: Aanmaak van de klasse
    /// </p>
    /// </summary>
    public static class Generalisatie
    {
        #region Private member variables
        // cache cultuurinfo op betreffende computer
        static CultureInfo[] cultures;
        #endregion // private fields

        #region Properties

        /// <summary>
        /// Collection met alle namen van de landen
        /// </summary>
        public static Collection<string> AlleNamenVanLanden
        {
            // A new collection is built on every get. The cultures array is cached in a static
            // field on first use by any member of this class. Several cultures can share one
            // region, for example two languages in one country, so duplicate names are skipped.
            get
            {
                Collection<string> retLanden = new Collection<string>();

                // initialiseren
                if (cultures == null)
                    cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);

                // alle landen in de collectie opnemen
                foreach (CultureInfo c in cultures)
                {
                    RegionInfo ri = new RegionInfo(c.Name);

                    if (!retLanden.Contains(ri.DisplayName))
                        retLanden.Add(ri.DisplayName);
                }

                return retLanden;

            }
        }

        #endregion // properties

        #region Methods

        /// <summary>
        /// Opvragen van de beschrijving van een land
        /// </summary>
        /// <param name="cultureInfo">Land waarover informatie gevraagd wordt</param>
        /// <exception cref="ArgumentNullException">Indien het argument null is</exception>
        /// <returns>beschrijving van land</returns>
        public static string BepaalNaamVanLand(CultureInfo cultureInfo)
        {
            if (cultureInfo == null)
                throw new ArgumentNullException("cultureInfo");

            RegionInfo regionInfo = new RegionInfo(cultureInfo.Name);

            return regionInfo.DisplayName;
        }

        /// <summary>
        /// Opvragen van de beschrijving van een land
        /// </summary>
        /// <param name="cultureInfoId">Id van het land waarover informatie gevraagd wordt</param>
        /// <exception cref="ArgumentNullException">Indien het argument null is</exception>
        /// <returns>beschrijving van land</returns>
        public static string BepaalNaamVanLand(string cultureInfoId)
        {
            // An empty id also throws ArgumentNullException. An unknown id throws
            // CultureNotFoundException from the CultureInfo constructor.
            if (string.IsNullOrEmpty(cultureInfoId)) 
                throw new ArgumentNullException("cultureInfoId");

            return BepaalNaamVanLand(new CultureInfo(cultureInfoId));
        }
        
        /// <summary>
        /// Opvragen van de valuta notatie die in een land gebruikt wordt
        /// </summary>
        /// <param name="cultureInfo">Land waarover informatie gevraagd wordt</param>
        /// <exception cref="ArgumentNullException">Indien het argument null is</exception>
        /// <returns>Valuta notatie als string</returns>
        public static string BepaalMunteenheidVanLand(CultureInfo cultureInfo)
        {
            if (cultureInfo == null)
                throw new ArgumentNullException("cultureInfo");

            // This is the display symbol, for example "€" for nl-NL, not an ISO currency code.
            return cultureInfo.NumberFormat.CurrencySymbol;
        }

        /// <summary>
        /// Opvragen van de valuta notatie die in een land gebruikt wordt
        /// </summary>
        /// <param name="cultureInfoId">Id van het land waarover informatie gevraagd wordt</param>
        /// <exception cref="ArgumentNullException">Indien het argument null is</exception>
        /// <returns>Munteenheidsnotatie als string</returns>
        public static string BepaalMunteenheidVanLand(string cultureInfoId)
        {
            if (string.IsNullOrEmpty(cultureInfoId)) 
                throw new ArgumentNullException("cultureInfoId");

            return BepaalMunteenheidVanLand(new CultureInfo(cultureInfoId));
        }

        /// <summary>
        /// Opvragen van alle munteenheden van een land
        /// </summary>
        /// <param name="land">Opvragen van alle munteenheden die binnen een bepaald land gebruiken</param>
        /// <returns>Collection met munteenheidseenheden</returns>
        public static Collection<string> BepaalAlleMunteenhedenVoorLand(string land)
        {
            Collection<string> retMunteenheden = new Collection<string>();
            // An empty or null country gives an empty collection, not an exception.
            if (string.IsNullOrEmpty(land)) 
                return retMunteenheden;

            // initialiseren
            if (cultures == null)
                cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);

            // alle munteenheden van het land in de collectie opnemen
            foreach (CultureInfo c in cultures)
            {
                RegionInfo ri = new RegionInfo(c.Name);

                // The match is against the localized region display name, ignoring case under the
                // current culture. The input must therefore use the same names as
                // AlleNamenVanLanden. One country can yield several symbols.
                if (ri.DisplayName.Equals(land, StringComparison.CurrentCultureIgnoreCase) 
                    && !retMunteenheden.Contains(c.NumberFormat.CurrencySymbol))
                    retMunteenheden.Add(c.NumberFormat.CurrencySymbol);
            }

            return retMunteenheden;
        }

        /// <summary>
        /// Bepalen van de juiste plaatselijke instelling aan de hand van de legitieme munteenheidsafkoorting
        /// </summary>
        /// <param name="land">land</param>
        /// <param name="munteenheid">de soort munteenheid</param>
        /// <returns>de lokale instelling met bijbehorende munteenheid</returns>
        public static CultureInfo BepaalLokaleInstellingen(string land, string munteenheid)
        {
            // With an empty argument the current culture is returned instead of searching.
            if (string.IsNullOrEmpty(land) || string.IsNullOrEmpty(munteenheid)) 
                return CultureInfo.CurrentCulture;

            // initialiseren
            if (cultures == null)
                cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            
            CultureInfo retInfo = null;
            // The loop stops at the first culture matching both country and symbol. When several
            // match, the order of GetCultures decides which one is returned.
            for (int i = 0; retInfo == null && i < cultures.Count(); i++)
            {
                RegionInfo ri = new RegionInfo(cultures[i].Name);
                if (ri.DisplayName.Equals(land, StringComparison.CurrentCultureIgnoreCase)
                    && cultures[i].NumberFormat.CurrencySymbol.Equals(munteenheid, StringComparison.CurrentCultureIgnoreCase))
                    retInfo = cultures[i];
            }
            // Null when no culture matches.
            return retInfo;
        }
        #endregion // methods
    }    
}
