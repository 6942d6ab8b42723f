using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Configuration;
using System.Globalization;
using System.Data;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Web.Configuration;

namespace BelvaRix
{
    /// <summary>
    /// <u>Beschrijving</u>
    /// <p>Uitvoeren van conversies tussen datatypes door middel van het gebruik van methoden van de klasse Convert, Parse en TryParse</p>
    /// <p>Deze klasse implementeert conversies ongeacht de gestelde cultureinfo instelling(en) in de config-file van de applicatie</p>
    /// 
    /// <u>Records previous revision history</u>
    /// <p>
    /// revision 20070924: Aanmaak van de klasse
    /// </p>
    /// </summary>
    /// <remarks>
    /// Het defaut cultureinfo record dat gebruikt wordt indien de cultureinfo instelling ontbreekt in de config-file,  NL-nl cultuurinstelling
    /// </remarks>
    public sealed class DataConverter
    {
        #region Declaration
        const string                DEFAULT_CULTURE_SETTINGS = "nl-NL";
        const string                DEFAULT_DAYTIME_PATTERN = "d-M-yyyy";
        const char                  DEFAULT_SEP_CHAR = '-';
        const NumberStyles          DEFAULT_NUMBERSTYLES = NumberStyles.Any;

        /// <summary>
        /// Bepaalt welke conversietechniek gehanteerd moet worden 
        /// ctParse   : class Parse
        /// ctTryParse: class TryParse
        /// ctConvert : class Convert
        /// </summary>
        /// <remarks>
        /// Het aantal mogelijkheden is momenteel nog beperkt, maar lijkt me meer is op dit moment onnodig
        /// De conversie DateTime kent slechts twee technieken bij conversie, de technieken van het enumtype ontbreekt hier dan ook
        /// </remarks>
        enum ConversionType              { ctParse, ctTryParse, ctConvert };
        #endregion

       #region Constructors
       private DataConverter()
       {
           //Niks doen - anders wordt er altijd een object geinstantieerd
       }
       #endregion


        #region Methods
       #region Private methods
        private static object ParseToShort(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
        {
            short returnVal = 0;
            switch (conversionType)
            {
                case ConversionType.ctTryParse:
                    if (!short.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out returnVal)) return false;
                    break;

                case ConversionType.ctParse:
                    returnVal = short.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
                    break;

                case ConversionType.ctConvert:
                    returnVal = Convert.ToInt16(toConvert, provider);
                    break;

                default:
                    throw new ArgumentException("Conversietype wordt niet ondersteund.");
            }
            return returnVal;
        }

        private static object ParseToInt(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
        {
            int returnVal = 0;
            switch (conversionType)
            {
                case ConversionType.ctTryParse:
                    if (!Int32.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out returnVal)) return false;
                    break;

                case ConversionType.ctParse:
                    returnVal = Int32.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
                    break;

                case ConversionType.ctConvert:
                    returnVal = Convert.ToInt32(toConvert, provider);
                    break;

                default:
                    throw new ArgumentException("Conversietype wordt niet ondersteund.");
            }
            return returnVal;
        }

        private static object ParseToLong(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
        {
            long returnVal = 0;
            switch (conversionType)
            {
                case ConversionType.ctTryParse:
                    if (!Int64.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out returnVal)) return false;
                    break;

                case ConversionType.ctParse:
                    returnVal = Int64.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
                    break;

                case ConversionType.ctConvert:
                    returnVal = Convert.ToInt64(toConvert, provider);
                    break;

                default:
                    throw new ArgumentException("Conversietype wordt niet ondersteund.");
            }
            return returnVal;
        }

        private static object ParseToDecimal(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
        {
            decimal returnVal = 0;
            switch (conversionType)
            {
                case ConversionType.ctTryParse:
                    if (!Decimal.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out returnVal)) return false;
                    break;

                case ConversionType.ctParse:
                    returnVal = Decimal.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
                    break;

                case ConversionType.ctConvert:
                    returnVal = Convert.ToDecimal(toConvert, provider);
                    break;

                default:
                    throw new ArgumentException("Conversietype wordt niet ondersteund.");
            }
            return returnVal;
        }

        private static object ParseToFloat(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
        {
            float returnVal = 0;
            switch (conversionType)
            {
                case ConversionType.ctTryParse:
                    if (!float.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out returnVal)) return false;
                    break;

                case ConversionType.ctParse:
                    returnVal = float.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
                    break;

                case ConversionType.ctConvert:
                    returnVal = (float)Convert.ToDouble(toConvert, provider);
                    break;

                default:
                    throw new ArgumentException("Conversietype wordt niet ondersteund.");
            }
            return returnVal;
        }

        private static object ParseToDouble(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
        {
            double returnVal = 0;
            switch (conversionType)
            {
                case ConversionType.ctTryParse:
                    if (!Double.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out returnVal)) return false;
                    break;

                case ConversionType.ctParse:
                    returnVal = Double.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
                    break;

                case ConversionType.ctConvert:
                    returnVal = Convert.ToDouble(toConvert, provider);
                    break;

                default:
                    throw new ArgumentException("Conversietype wordt niet ondersteund.");
            }
            return returnVal;
        }

        private static object ParseToBool(object toConvert, ConversionType conversionType, IFormatProvider provider)
        {
            bool returnVal = false;
            switch (conversionType)
            {
                case ConversionType.ctTryParse:
                    if (!bool.TryParse(Convert.ToString(toConvert, provider), out returnVal)) return false;
                    break;

                case ConversionType.ctParse:
                    returnVal = bool.Parse(Convert.ToString(toConvert, provider));
                    break;

                case ConversionType.ctConvert:
                    returnVal = Convert.ToBoolean(toConvert, provider);
                    break;

                default:
                    throw new ArgumentException("Conversietype wordt niet ondersteund.");
            }
            return returnVal;
        }

        private static object ParseToDateTime(object toConvert, ConversionType conversionType, IFormatProvider provider)
        {
            DateTime returnVal = new DateTime();
            switch (conversionType)
            {
                case ConversionType.ctTryParse:
                    if (!DateTime.TryParse(Convert.ToString(toConvert, provider), provider, System.Globalization.DateTimeStyles.None, out returnVal)) return false;
                    break;

                case ConversionType.ctParse:
                    returnVal = DateTime.Parse(Convert.ToString(toConvert, provider), provider, System.Globalization.DateTimeStyles.None);
                    break;

                case ConversionType.ctConvert:
                    returnVal = Convert.ToDateTime(toConvert, provider);
                    break;

                default:
                    throw new ArgumentException("Conversietype wordt niet ondersteund.");
            }
            return returnVal;
        }

        private static object ParseToChar(object toConvert, ConversionType conversionType, IFormatProvider provider)
        {
            Char returnVal = '\0';
            switch (conversionType)
            {
                case ConversionType.ctTryParse:
                    if (!Char.TryParse(Convert.ToString(toConvert, provider), out returnVal)) return false;
                    break;

                case ConversionType.ctParse:
                    returnVal = Char.Parse(Convert.ToString(toConvert, provider));
                    break;

                case ConversionType.ctConvert:
                    returnVal = Convert.ToChar(toConvert, provider);
                    break;

                default:
                    throw new ArgumentException("Conversietype wordt niet ondersteund.");
            }
            return returnVal;
        }

        private static object ParseToString(object toConvert, IFormatProvider provider)
        {
            return Convert.ToString(toConvert, provider);
        }

        private static T ParseToDatatype<T>(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider) where T : IConvertible
        {
            T returnVal = default(T);

            if (returnVal is Int16)
            {
                returnVal = (T)ParseToShort(toConvert, conversionType, numberStyles, provider);
            }
            else if (returnVal is Int32)
            {
                returnVal = (T)ParseToInt(toConvert, conversionType, numberStyles, provider);
            }
            else if (returnVal is Int64)
            {
                returnVal = (T)ParseToLong(toConvert, conversionType, numberStyles, provider);
            }
            else if (returnVal is Decimal)
            {
                returnVal = (T)ParseToDecimal(toConvert, conversionType, numberStyles, provider);
            }
            else if (returnVal is Single)
            {
                returnVal = (T)ParseToFloat(toConvert, conversionType, numberStyles, provider);
            }
            else if (returnVal is Double)
            {
                returnVal = (T)ParseToDouble(toConvert, conversionType, numberStyles, provider);
            }
            else if (returnVal is System.DateTime)
            {
                returnVal = (T)ParseToDateTime(toConvert, conversionType, provider);
            }
            else if (returnVal is Boolean)
            {
                returnVal = (T)ParseToBool(toConvert, conversionType, provider);
            }
            else if (returnVal is Char)
            {
                returnVal = (T)ParseToChar(toConvert, conversionType, provider);
            }
            else if (returnVal == null)
            {
                returnVal = (T)ParseToString(toConvert, provider);
            }

            return returnVal;
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Conversie van object naar een gewenste type waarbij er gebruik gemaakt wordt van een eventuele aanwezigte config-file ivm cultureinfo instelling
        /// Indien de conversie ongelukt zal er een Systemexeption opgeworpen worden (bv. input string was not in a correct format)
        /// 
        /// <u>Records previous revision history</u>
        /// <p>
        /// revision 20070924: Aanmaak van de methode
        /// </p>
        /// </summary>
        /// <param name="toConvert">Object dat geconverteerd dient te worden</param>
        /// <param name="numberStyles">De typen getal notatie toegestaan in de string om te converteren (alleen van toepassing op alle vormen van decimalen/floats/doubles</param>
        /// <remarks>
        /// <p>Deze methode implementeert de conversietechniek gebaseerd op de Class.Parse methodiek</p>
        /// 
        /// <p>Deze methode bepaalt zelf onder welke cultureinfo instelling geconverteerd dient te worden, bekeken wordt of er wel/niet in de config-file een instelling is opgegeven, anders cultureinfo NL-nl</p>
        /// 
        /// <p>De methode geeft voor datumconversie alleen aan te melden wat betreft de representatie naar de databasenotatie, deze functie implementeert niet het Setting-principe zoals van toepassing is bij het berekenen van datumperiodes etc</p>
        /// <p>Indien een van de velden voor de notatie van de hexnotatie/currencynotatie in de string toegestaan is, dient bij de conversie de cultureinfo instelling naar EN-US (bv. Int64.Parse("0x1EA240", NumberStyles.AllowHexSpecifier, en) of double.Parse("£10,000.00", NumberStyles.Currency, en))</p>
        /// <p>Indien er sprake is van een decimale representatie gebaseerd op US-standaard, dan is het NIET nodig om voor de conversie een andere cultureinfo in te stellen dan de huidge cultureinfo (bv. -&gt; double.Parse("123,1234567890123456789", NumberStyles.Number, en);)</p>
        /// </remarks>
        /// <returns>Geconverteerde waarde van het opgegeven type, inlcusief boeleanwaarde met resultaat van conversie.</returns>
        public static T ParseTo<T>(object toConvert, NumberStyles numberStyles, IFormatProvider provider) where T : IConvertible
        {
            return ParseToDatatype<T>(toConvert, ConversionType.ctParse, numberStyles, provider);
        }

        /// <summary>
        /// Conversie van object naar een gewenste type waarbij er gebruik gemaakt wordt van een eventuele aanwezigte config-file ivm cultureinfo instelling
        /// Indien de conversie ongelukt zal er een Systemexeption opgeworpen worden (bv. input string was not in a correct format)
        /// 
        /// <u>Records previous revision history</u>
        /// <p>
        /// revision 20070924: Aanmaak van de methode
        /// </p>
        /// </summary>
        /// <param name="toConvert">Object dat geconverteerd dient te worden</param>
        /// <remarks>
        /// <p>Deze methode implementeert de conversietechniek gebaseerd op de Class.Parse methodiek</p>
        /// 
        /// <p>Deze methode bepaalt zelf onder welke cultureinfo instelling geconverteerd dient te worden, bekeken wordt of er wel/niet in de config-file een instelling is opgegeven, anders cultureinfo NL-nl</p>
        /// 
        /// <p>De methode geeft voor datumconversie alleen aan te melden wat betreft de representatie naar de databasenotatie, deze functie implementeert niet het Setting-principe zoals van toepassing is bij het berekenen van datumperiodes etc</p>
        /// <p>Indien een van de velden voor de notatie van de hexnotatie/currencynotatie in de string toegestaan is, dient bij de conversie de cultureinfo instelling naar EN-US (bv. Int64.Parse("0x1EA240", NumberStyles.AllowHexSpecifier, en) of double.Parse("£10,000.00", NumberStyles.Currency, en))</p>
        /// <p>Indien er sprake is van een decimale representatie gebaseerd op US-standaard, dan is het NIET nodig om voor de conversie een andere cultureinfo in te stellen dan de huidge cultureinfo (bv. -&gt; double.Parse("123,1234567890123456789", NumberStyles.Number, en);)</p>
        /// </remarks>
        /// <returns>Geconverteerde waarde van het opgegeven type, inlcusief boeleanwaarde met resultaat van conversie.</returns>
        public static T ParseTo<T>(object toConvert, IFormatProvider provider) where T : IConvertible
        {
            return ParseToDatatype<T>(toConvert, ConversionType.ctParse, NumberStyles.Any, provider);
        }

        /// <summary>
        /// Conversie van object naar een gewenste type waarbij er gebruik gemaakt wordt van een eventuele aanwezigte config-file ivm cultureinfo instelling
        /// Indien de conversie ongelukt zal er een Systemexeption opgeworpen worden (bv. input string was not in a correct format)
        /// 
        /// <u>Records previous revision history</u>
        /// <p>
        /// revision 20070924: Aanmaak van de methode
        /// </p>
        /// </summary>
        /// <param name="toConvert">Object dat geconverteerd dient te worden</param>
        /// <param name="numberStyles">De typen getal notatie toegestaan in de string om te converteren (alleen van toepassing op alle vormen van decimalen/floats/doubles</param>
        /// <remarks>
        /// <p>Deze methode implementeert de conversietechniek gebaseerd op de Class.Parse methodiek</p>
        /// 
        /// <p>Deze methode bepaalt zelf onder welke cultureinfo instelling geconverteerd dient te worden, bekeken wordt of er wel/niet in de config-file een instelling is opgegeven, anders cultureinfo NL-nl</p>
        /// 
        /// <p>De methode geeft voor datumconversie alleen aan te melden wat betreft de representatie naar de databasenotatie, deze functie implementeert niet het Setting-principe zoals van toepassing is bij het berekenen van datumperiodes etc</p>
        /// <p>Indien een van de velden voor de notatie van de hexnotatie/currencynotatie in de string toegestaan is, dient bij de conversie de cultureinfo instelling naar EN-US (bv. Int64.Parse("0x1EA240", NumberStyles.AllowHexSpecifier, en) of double.Parse("£10,000.00", NumberStyles.Currency, en))</p>
        /// <p>Indien er sprake is van een decimale representatie gebaseerd op US-standaard, dan is het NIET nodig om voor de conversie een andere cultureinfo in te stellen dan de huidge cultureinfo (bv. -&gt; double.Parse("123,1234567890123456789", NumberStyles.Number, en);)</p>
        /// </remarks>
        /// <returns>Geconverteerde waarde van het opgegeven type, inlcusief boeleanwaarde met resultaat van conversie.</returns>
        public static T ParseTo<T>(object toConvert, NumberStyles numberStyles) where T : IConvertible
        {
            return ParseToDatatype<T>(toConvert, ConversionType.ctParse, numberStyles, CultureSettings);
        }

        /// <summary>
        /// Conversie van object naar een gewenste type waarbij er gebruik gemaakt wordt van een eventuele aanwezigte config-file ivm cultureinfo instelling
        /// Indien de conversie ongelukt zal er een Systemexeption opgeworpen worden (bv. input string was not in a correct format)
        /// 
        /// <u>Records previous revision history</u>
        /// <p>
        /// revision 20070924: Aanmaak van de methode
        /// </p>
        /// </summary>
        /// <param name="toConvert">Object dat geconverteerd dient te worden</param>
        /// <remarks>
        /// <p>Deze methode implementeert de conversietechniek gebaseerd op de Class.Parse methodiek</p>
        /// 
        /// <p>Deze methode bepaalt zelf onder welke cultureinfo instelling geconverteerd dient te worden, bekeken wordt of er wel/niet in de config-file een instelling is opgegeven, anders cultureinfo NL-nl</p>
        /// 
        /// <p>De methode geeft voor datumconversie alleen aan te melden wat betreft de representatie naar de databasenotatie, deze functie implementeert niet het Setting-principe zoals van toepassing is bij het berekenen van datumperiodes etc</p>
        /// <p>Indien een van de velden voor de notatie van de hexnotatie/currencynotatie in de string toegestaan is, dient bij de conversie de cultureinfo instelling naar EN-US (bv. Int64.Parse("0x1EA240", NumberStyles.AllowHexSpecifier, en) of double.Parse("£10,000.00", NumberStyles.Currency, en))</p>
        /// <p>Indien er sprake is van een decimale representatie gebaseerd op US-standaard, dan is het NIET nodig om voor de conversie een andere cultureinfo in te stellen dan de huidge cultureinfo (bv. -&gt; double.Parse("123,1234567890123456789", NumberStyles.Number, en);)</p>
        /// </remarks>
        /// <returns>Geconverteerde waarde van het opgegeven type, inlcusief boeleanwaarde met resultaat van conversie.</returns>
        public static T ParseTo<T>(object toConvert) where T : IConvertible
        {
            return ParseTo<T>(toConvert, NumberStyles.Any, CultureSettings);
        }

        /// <summary>
        /// Conversie van object naar een gewenste type waarbij er gebruik gemaakt wordt van een eventuele aanwezigte config-file ivm cultureinfo instelling
        /// Indien de conversie ongelukt zal er een Systemexeption opgeworpen worden (bv. input string was not in a correct format)
        /// 
        /// <u>Records previous revision history</u>
        /// <p>
        /// revision 20070924: Aanmaak van de methode
        /// </p>
        /// </summary>
        /// <param name="toConvert">Object dat geconverteerd dient te worden</param>
        /// <remarks>
        /// <p>Deze methode implementeert de conversietechniek gebaseerd op de Class.Convert methodiek</p>
        /// 
        /// <p>De methode geeft voor datumconversie alleen aan te melden wat betreft de representatie naar de databasenotatie, deze functie implementeert niet het Setting-principe zoals van toepassing is bij het berekenen van datumperiodes etc</p>
        /// </remarks>
        /// <returns>Geconverteerde waarde van het opgegeven type.</returns>
        public static T ConvertTo<T>(object toConvert, IFormatProvider provider) where T : IConvertible
        {
            return ParseToDatatype<T>(toConvert, ConversionType.ctConvert, NumberStyles.Any, provider);
        }


        /// <summary>
        /// Conversie van object naar een gewenste type waarbij er gebruik gemaakt wordt van een eventuele aanwezigte config-file ivm cultureinfo instelling
        /// Indien de conversie ongelukt zal er een Systemexeption opgeworpen worden (bv. input string was not in a correct format)
        /// 
        /// <u>Records previous revision history</u>
        /// <p>
        /// revision 20070924: Aanmaak van de methode
        /// </p>
        /// </summary>
        /// <param name="toConvert">Object dat geconverteerd dient te worden</param>
        /// <remarks>
        /// <p>Deze methode implementeert de conversietechniek gebaseerd op de Class.Convert methodiek</p>
        /// 
        /// <p>Deze methode bepaalt zelf onder welke cultureinfo instelling geconverteerd dient te worden, bekeken wordt of er wel/niet in de config-file een instelling is opgegeven, anders cultureinfo NL-nl</p>
        /// </remarks>
        /// <returns>Geconverteerde waarde van het opgegeven type.</returns>
        public static T ConvertTo<T>(object toConvert) where T : IConvertible
        {
            return ConvertTo<T>(toConvert, CultureSettings);
        }

        private static bool TryParseToDatatype<T>(object toConvert, NumberStyles numberStyles, IFormatProvider provider, out T result) where T : IConvertible
        {
            object returnVal = null;
            result = default(T);

            if (result is Int16)
            {
                returnVal = ParseToShort(toConvert, ConversionType.ctTryParse, numberStyles, provider);
            }
            else if (result is Int32)
            {
                returnVal = ParseToInt(toConvert, ConversionType.ctTryParse, numberStyles, provider);
            }
            else if (result is Int64)
            {
                returnVal = ParseToLong(toConvert, ConversionType.ctTryParse, numberStyles, provider);
            }
            else if (result is Decimal)
            {
                returnVal = ParseToDecimal(toConvert, ConversionType.ctTryParse, numberStyles, provider);
            }
            else if (result is Single)
            {
                returnVal = ParseToFloat(toConvert, ConversionType.ctTryParse, numberStyles, provider);
            }
            else if (result is Double)
            {
                returnVal = ParseToDouble(toConvert, ConversionType.ctTryParse, numberStyles, provider);
            }
            else if (result is System.DateTime)
            {
                returnVal = ParseToDateTime(toConvert, ConversionType.ctTryParse, provider);
            }
            else if (result is Boolean)
            {
                bool boolRes;
                if (!bool.TryParse(Convert.ToString(toConvert, provider), out boolRes)) return false;
                result = (T)(object)boolRes;
                return true;
            }
            else if (result is Char)
            {
                returnVal = ParseToChar(toConvert, ConversionType.ctTryParse, provider);
            }
            else if (result == null)
            {
                returnVal = ParseToString(toConvert, provider);
            }

            if (returnVal is Boolean)
            {
                return Boolean.Parse(returnVal.ToString());
            }

            result = (T)returnVal;
            return true;
        }

        public static bool TryParseTo<T>(object toConvert, out T result, NumberStyles numberStyles, IFormatProvider provider) where T : IConvertible
        {
            return TryParseToDatatype<T>(toConvert, numberStyles, provider, out result);
        }

        public static bool TryParseTo<T>(object toConvert, out T result, IFormatProvider provider) where T : IConvertible
        {
            return TryParseTo<T>(toConvert, out result, NumberStyles.Any, provider);
        }

        public static bool TryParseTo<T>(object toConvert, out T result, NumberStyles numberStyles) where T : IConvertible
        {
            return TryParseTo<T>(toConvert, out result, numberStyles, CultureSettings);
        }

        public static bool TryParseTo<T>(object toConvert, out T result) where T : IConvertible
        {
            return TryParseTo<T>(toConvert, out result, NumberStyles.Any, CultureSettings);
        }

       /// <summary>
       /// Bepalen van welke CultureInfo instelling geldig dient te zijn
       /// Deze methode bekijkt of een default/standaard NL-nl option in de webconfig file aanwezig is, 
       /// zo niet zal deze methode DEFAULT_CULTURE_SETTINGS en DEFAULT_DAYTIME_PATTERN gebruiken om de juiste CultureInfo terug te geven
       /// 
       /// <u>Records previous revision history</u>
       /// <p>
       /// revision 20070924: Aanmaak van de methode
       /// </p>
       /// </summary>
       /// <remarks>
       /// Dit is bedoeld voor toepassing in een ASP.NET omgeving
       /// </remarks>
       /// <returns>De in te stellen CultureInfo waarde</returns>
        public static CultureInfo CultureSettings
        {
            get
            {
                CultureInfo culture = null;

                GlobalizationSection section = (GlobalizationSection)System.Configuration.ConfigurationManager.GetSection("system.web/globalization");
                if (string.IsNullOrEmpty(section.Culture))
                {
                    culture = new CultureInfo(DEFAULT_CULTURE_SETTINGS);
                    culture.DateTimeFormat.ShortDatePattern = DEFAULT_DAYTIME_PATTERN;
                }
                else
                {
                    culture = new System.Globalization.CultureInfo(section.Culture);
                }
                return culture;
            }
        }

        /// <summary>
        /// Omzetten van de een lijst met ids naar een filter van het type string
        /// </summary>
        /// <remarks>
        /// Deze helpermethode maakt van een lijst met ids een standaard 
        /// filter aan met de ids gescheiden door bijvoorbeeld een komma of streepje
        /// </remarks>
        /// <returns>string met de id's van de geselecteerde items uit de lijst</returns>
        public static string CreateFilterFromIDList(List<int> idList, string sepChar)
        {
            if (idList == null) 
                throw new ArgumentNullException("idList");

            if (string.IsNullOrEmpty(sepChar)) 
                throw new ArgumentNullException("sepChar");

            string retIDFilter = null;
            foreach (int id in idList)
            {
                retIDFilter += (string.IsNullOrEmpty(retIDFilter) ? DataConverter.ConvertTo<string>(id) : sepChar + DataConverter.ConvertTo<string>(id));
            }
            return retIDFilter;
        }

        #region Datum functies

        /// <summary>
        /// Converteer tekst naar een datum volgens de NL-notatie  
        /// </summary>
        /// <param name="dateAsText">Datum in de notatie als tekst</param>
        /// <param name="sepCharacter">Het te gebruiken separatieteken tussen de diverse datumfracties</param>
        /// <returns>De gevraagde datum in het juiste formaat</returns>
        public static DateTime ConvertTextToNlDateFormat(string dateAsText, char sepCharacter)
        {
            if (string.IsNullOrEmpty(dateAsText))
            {
                throw new ArgumentNullException("dateAsText");
            }
            dateAsText = dateAsText.Replace(sepCharacter, DEFAULT_SEP_CHAR);
            DateTimeFormatInfo culture = new DateTimeFormatInfo();
            culture.ShortDatePattern = "d-M-yyyy";
            return DateTime.ParseExact(dateAsText, "d", culture);
        }

        /// <summary>
        /// Datum converteren naar de NL-notatie 
        /// </summary>
        /// <param name="date">De te converteren datum</param>
        /// <returns>Tekst representatie van de datum volgens de NL-notatie; dag-maand-jaar</returns>
        public static string ConvertDateToNlDateFormatText(DateTime date)
        {
            return string.Format(CultureSettings, "{0:d-M-yyyy}", date);
        }
        #endregion

        #region Munteenhedenfuncties
            /// <summary>
        /// Omzetten van een string met een munteenheid naar een bedrag
        /// </summary>
        /// <param name="amountAsText">bedrag in de vorm van een string</param>
        /// <returns>zuiver bedrag zonder munteenheidsaanduiding</returns>
        public static decimal ConvertTextToAmount(string amountAsText)
        {
            if (string.IsNullOrWhiteSpace(amountAsText.Trim()))
                return 0;

            decimal zuiverBedrag = 0;

            amountAsText = amountAsText.Trim('\'', '"', ' ');
            int posDot = amountAsText.IndexOf('.');
            int posColon = amountAsText.IndexOf(',');
            if (posDot >= 0)
            {
                if (posColon >= 0)
                {
                    if (posColon < posDot)
                    {
                        amountAsText = amountAsText.Replace(",", "");
                        amountAsText = amountAsText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
                    }
                    else
                    {
                        amountAsText = amountAsText.Replace(".", "");
                        amountAsText = amountAsText.Replace(",", CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
                    }
                }
                else
                    amountAsText = amountAsText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);

            }
            else if (posColon >= 0)
            {
                amountAsText = amountAsText.Replace(",", CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            }


            if (!decimal.TryParse(amountAsText, System.Globalization.NumberStyles.Currency, CultureInfo.CurrentCulture, out zuiverBedrag))
            {
                zuiverBedrag = -1;
            }
            return zuiverBedrag;
        }

        /// <summary>
        /// Omzetten van een bedrag in een string representatie volgens een plaatselijke instelling
        /// </summary>
        /// <param name="amount">bedrag</param>
        /// <param name="localizationInfo">indien leeg de huidige cultuurinstelling de identifier van de plaatselijke instelling welke de soort munteenheid bepaald</param>
        /// <returns>tekst representatie van het bedrag</returns>
        public static string ConvertAmountToText(decimal amount, string localizationInfo = null)
        {
            string retTextAmount = string.Empty;
            if (string.IsNullOrEmpty(localizationInfo))
            {
                retTextAmount = string.Format(CultureInfo.CurrentCulture, "{0:#,##0.00}", amount);
            }
            else
            {
                retTextAmount = string.Format(new CultureInfo(localizationInfo), "{0:#,##0.00}", amount);
            }
            return retTextAmount;
        }
        #endregion


        #region Lijstfuncties
        /// <summary>
        /// Lijst met objecten omzetten naar een datatable
        /// </summary>
        /// <param name="items">de te converteren lijst</param>
        /// <returns>datatable	met de gevraagde data van de lijst</returns>
        public static DataTable ConvertListToDataTable<T>(List<T> items)
        {
            DataTable dataTable = new DataTable(typeof(T).Name);

            //geval 1: type is een value type of van het type string
            if (typeof(T).IsValueType || typeof(T).Equals(typeof(string)))
            {
                //creer maar 1 kolom 
                dataTable.Columns.Add(typeof(T).Name);
                foreach (T item in items)
                {
                    //toevoegen van de elementen - allemaal in de 1 (eerste) kolom
                    dataTable.Rows.Add(item);
                }
                return dataTable;
            }

            //geval 2: type is een complex type
            //Get all the properties
            PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            //Creer kolommen in de datatable volgens de properties in de lijst
            foreach (PropertyInfo property in properties)
            {
                dataTable.Columns.Add(property.Name);
            } 
            
            //herhaal de opvulling van de datatable volgens de elementen in de lijst
            foreach (T item in items)
            {
                //maximaal het aantal elementen in de property lijst die we als array object opslaan
                object[] values = new object[properties.Length];
                for (int i = 0; i < properties.Length; i++)
                {
                    //toevoegen van de elementen volgens de volgorde in de property lijst
                    values[i] = properties[i].GetValue(item, null);
                }
                
                //toevoegen van het rijsobject aan de datatable
                dataTable.Rows.Add(values);
            }
            //retourneren van het resultaat
            return dataTable;
        }

        /// <summary>
        /// Assistentiemethode om een excelblad op het scherm te zetten gebaseerd op de lijst met waardes
        /// </summary>
        /// <typeparam name="T">generieke datatype parameter</typeparam>
        /// <param name="items">lijst met items welke in het excelblad moet</param>
        public static void OpenListInExcel<T>(List<T> items)
        {
            //aanmaken van tijdelijk bestand
            string tempFile = Path.GetTempFileName().Replace("tmp", "csv");
            string txtLine = "";
            StringBuilder sb = new StringBuilder();

            // als de te processen type geen complex type maar een simpel type is, geen attributen o.i.d. dan alles aan elkaar plakken
            if (typeof(T).IsValueType || typeof(T).Equals(typeof(string)))
            {
                //header aanmaken
                sb.AppendLine("\"" + typeof(T).Name + "\";");
                //toevoegen van de elementen
                foreach (T item in items)
                {
                    sb.AppendLine("\"" + item.ToString() + "\";");
                }
            }
            else //bij complexe objecten en niet alleen labels aan elkaar plakken
            {
                //alle public properties van het T type ophalen 
                PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
                //initialiseren van headerregel
                txtLine = "";
                foreach (PropertyInfo property in properties)
                {
                    //zet in een regel de property naam 
                    txtLine += "\"" + property.Name + "\";";
                }
                //toevoegen van de headerregel aan het bestand
                sb.AppendLine(txtLine);
                //loop door de items
                foreach (T item in items)
                {
                    //zet in een regel de propertywaarde
                    txtLine = "";
                    for (int i = 0; i < properties.Length; i++)
                    {
                        txtLine += "\"" + properties[i].GetValue(item, null) + "\";";
                    }
                    //toevoegen van de regel aan het te vullen object
                    sb.AppendLine(txtLine);
                }
            }

            //wegschrijven van de resultaten
            System.IO.File.WriteAllText(tempFile, sb.ToString());
            Process.Start(tempFile);
        }
        #endregion
        #endregion
        #endregion
    }
}
