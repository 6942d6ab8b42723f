using System;
using System.Collections.Generic;
using System.Globalization;

namespace TalleTec
{
   /// <summary>
   /// Class DataConverter
   /// </summary>
   public sealed class DataConverter
   {
      /// <summary>
      /// Conversietype
      /// </summary>
      private enum ConversionType
      {
         ctParse,
         ctTryParse,
         ctConvert
      }

      /// <summary>
      /// Standaard cultuurinstellingen
      /// </summary>
      private const string DEFAULT_CULTURE_SETTINGS = "nl-NL";
      /// <summary>
      /// Standaard formaat datum
      /// </summary>
      private const string DEFAULT_DAYTIME_PATTERN = "d-M-yyyy";
      /// <summary>
      /// Standaard separatieteken
      /// </summary>
      private const char DEFAULT_SEP_CHAR = '-';
      /// <summary>
      /// Standaard conversie
      /// </summary>
      private const NumberStyles DEFAULT_NUMBERSTYLES = NumberStyles.Any;

      /// <summary>
      /// Voorkom aanmaken instanties
      /// </summary>
      private DataConverter()
      {
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="conversionType">Conversietype.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      private static object ParseToShort(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
      {
         Int16 result = 0;
         switch (conversionType) {
            case ConversionType.ctTryParse:
               if (!Int16.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out result))
                  return false;
               break;
            case ConversionType.ctParse:
               result = Int16.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
               break;
            case ConversionType.ctConvert:
               result = Convert.ToInt16(toConvert, provider);
               break;
            default:
               throw new ArgumentException("Conversietype wordt niet ondersteund.");
         }

         return result;
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="conversionType">Conversietype.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      private static object ParseToInt(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
      {
         int result = 0;
         switch (conversionType) {
            case ConversionType.ctTryParse:
               if (!Int32.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out result))
                  return false;
               break;
            case ConversionType.ctParse:
               result = int.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
               break;
            case ConversionType.ctConvert:
               result = Convert.ToInt32(toConvert, provider);
               break;
            default:
               throw new ArgumentException("Conversietype wordt niet ondersteund.");
         }
         return result;
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="conversionType">Conversietype.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      private static object ParseToLong(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
      {
         long result = 0;
         switch (conversionType) {
            case ConversionType.ctTryParse:
               if (!Int64.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out result))
                  return false;
               break;
            case ConversionType.ctParse:
               result = Int64.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
               break;
            case ConversionType.ctConvert:
               result = Convert.ToInt64(toConvert, provider);
               break;
            default:
               throw new ArgumentException("Conversietype wordt niet ondersteund.");
         }

         return result;
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="conversionType">Conversietype.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      private static object ParseToDecimal(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
      {
         decimal result = 0;
         switch (conversionType) {
            case ConversionType.ctTryParse:
               if (!Decimal.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out result))
                  return false;
               break;
            case ConversionType.ctParse:
               result = Decimal.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
               break;
            case ConversionType.ctConvert:
               result = Convert.ToDecimal(toConvert, provider);
               break;
            default:
               throw new ArgumentException("Conversietype wordt niet ondersteund.");
         }

         return result;
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="conversionType">Conversietype.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      private static object ParseToFloat(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
      {
         float result = 0;
         switch (conversionType) {
            case ConversionType.ctTryParse:
               if (!Single.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out result))
                  return false;
               break;
            case ConversionType.ctParse:
               result = Single.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
               break;
            case ConversionType.ctConvert:
               result = Convert.ToSingle(Convert.ToDouble(toConvert, provider));
               break;
            default:
               throw new ArgumentException("Conversietype wordt niet ondersteund.");
         }

         return result;
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="conversionType">Conversietype.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      private static object ParseToDouble(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
      {
         double result = 0;
         switch (conversionType) {
            case ConversionType.ctTryParse:
               if (!Double.TryParse(Convert.ToString(toConvert, provider), numberStyles, provider, out result))
                  return false;
               break;
            case ConversionType.ctParse:
               result = Double.Parse(Convert.ToString(toConvert, provider), numberStyles, provider);
               break;
            case ConversionType.ctConvert:
               result = Convert.ToDouble(toConvert, provider);
               break;
            default:
               throw new ArgumentException("Conversietype wordt niet ondersteund.");
         }

         return result;
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="conversionType">Type conversie.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      private static object ParseToBool(object toConvert, ConversionType conversionType, IFormatProvider provider)
      {
         bool result = false;
         switch (conversionType) {
            case ConversionType.ctTryParse:
               if (!Boolean.TryParse(Convert.ToString(toConvert, provider), out result))
                  return false;
               break;
            case ConversionType.ctParse:
               result = Boolean.Parse(Convert.ToString(toConvert, provider));
               break;
            case ConversionType.ctConvert:
               result = Convert.ToBoolean(toConvert, provider);
               break;
            default:
               throw new ArgumentException("Conversietype wordt niet ondersteund.");
         }

         return result;
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="conversionType">Type conversie.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      private static object ParseToDateTime(object toConvert, ConversionType conversionType, IFormatProvider provider)
      {
         DateTime result = new DateTime();
         switch (conversionType) {
            case ConversionType.ctTryParse:
               if (!DateTime.TryParse(Convert.ToString(toConvert, provider), provider, DateTimeStyles.None, out result))
                  return false;
               break;
            case ConversionType.ctParse:
               result = DateTime.Parse(Convert.ToString(toConvert, provider), provider, DateTimeStyles.None);
               break;
            case ConversionType.ctConvert:
               result = Convert.ToDateTime(toConvert, provider);
               break;
            default:
               throw new ArgumentException("Conversietype wordt niet ondersteund.");
         }

         return result;
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="conversionType">Type conversie.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      private static object ParseToChar(object toConvert, ConversionType conversionType, IFormatProvider provider)
      {
         char result = '\0';
         switch (conversionType) {
            case ConversionType.ctTryParse:
               if (!Char.TryParse(Convert.ToString(toConvert, provider), out result))
                  return false;
               break;
            case ConversionType.ctParse:
               result = char.Parse(Convert.ToString(toConvert, provider));
               break;
            case ConversionType.ctConvert:
               result = Convert.ToChar(toConvert, provider);
               break;
            default:
               throw new ArgumentException("Conversietype wordt niet ondersteund.");
         }

         return result;
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      private static object ParseToString(object toConvert, IFormatProvider provider)
      {
         return Convert.ToString(toConvert, provider);
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="conversionType">Type conversie.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      private static T ParseToDatatype<T>(object toConvert, ConversionType conversionType, NumberStyles numberStyles, IFormatProvider provider)
         where T : IConvertible
      {
         T result = default(T);

         if (result is Int16)
            result = (T)ParseToShort(toConvert, conversionType, numberStyles, provider);
         else if (result is Int32)
            result = (T)ParseToInt(toConvert, conversionType, numberStyles, provider);
         else if (result is Int64)
            result = (T)ParseToLong(toConvert, conversionType, numberStyles, provider);
         else if (result is Decimal)
            result = (T)ParseToDecimal(toConvert, conversionType, numberStyles, provider);
         else if (result is float)
            result = (T)ParseToFloat(toConvert, conversionType, numberStyles, provider);
         else if (result is double)
            result = (T)ParseToDouble(toConvert, conversionType, numberStyles, provider);
         else if (result is DateTime)
            result = (T)ParseToDateTime(toConvert, conversionType, provider);
         else if (result is bool)
            result = (T)ParseToBool(toConvert, conversionType, provider);
         else if (result is char)
            result = (T)ParseToChar(toConvert, conversionType, provider);
         else if (result == null)
            result = (T)ParseToString(toConvert, provider);

         return result;
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      public static T ParseTo<T>(object toConvert, NumberStyles numberStyles, IFormatProvider provider)
         where T : IConvertible
      {
         return ParseToDatatype<T>(toConvert, DataConverter.ConversionType.ctParse, numberStyles, provider);
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      public static T ParseTo<T>(object toConvert, IFormatProvider provider)
         where T : IConvertible
      {
         return ParseToDatatype<T>(toConvert, DataConverter.ConversionType.ctParse, DEFAULT_NUMBERSTYLES, provider);
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype met de standaard cultureinfo.
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <returns>Geconverteerde object.</returns>
      public static T ParseTo<T>(object toConvert, NumberStyles numberStyles)
         where T : IConvertible
      {
         return ParseToDatatype<T>(toConvert, DataConverter.ConversionType.ctParse, numberStyles, CultureSettings);
      }

      /// <summary>
      /// Standaard cultureinfo
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>      
      /// <returns>Geconverteerde object.</returns>
      public static T ParseTo<T>(object toConvert)
         where T : IConvertible
      {
         return ParseTo<T>(toConvert, DEFAULT_NUMBERSTYLES, CultureSettings);
      }

      /// <summary>
      /// Converteert het object naar het opgegeven datatype (zonder foutafhandeling).
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>      
      /// <param name="provider">Format provider.</param>
      /// <returns>Geconverteerde object.</returns>
      public static T ConvertTo<T>(object toConvert, IFormatProvider provider)
         where T : IConvertible
      {
         return ParseToDatatype<T>(toConvert, DataConverter.ConversionType.ctConvert, DEFAULT_NUMBERSTYLES, provider);
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype (zonder foutafhandeling).
      /// Standaard cultureinfo.
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>      
      /// <returns>Geconverteerde object.</returns>
      public static T ConvertTo<T>(object toConvert)
         where T : IConvertible
      {
         return ConvertTo<T>(toConvert, CultureSettings);
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <param name="provider">Format provider.</param>
      /// <param name="result">Geconverteerde waarde.</param>
      /// <returns>True als uitvoering geslaagd is, false als uitvoering mislukt is.</returns>
      private static bool TryParseToDatatype<T>(object toConvert, NumberStyles numberStyles, IFormatProvider provider, out T result)
         where T : IConvertible
      {
         object tempParseRes = null;
         result = default(T);
         
         if (result is Int16)
            tempParseRes = ParseToShort(toConvert, ConversionType.ctTryParse, numberStyles, provider);
         else if (result is Int32)
            tempParseRes = ParseToInt(toConvert, ConversionType.ctTryParse, numberStyles, provider);
         else if (result is Int64)
            tempParseRes = ParseToLong(toConvert, ConversionType.ctTryParse, numberStyles, provider);
         else if (result is Decimal)
            tempParseRes = ParseToDecimal(toConvert, ConversionType.ctTryParse, numberStyles, provider);
         else if (result is float)
            tempParseRes = ParseToFloat(toConvert, ConversionType.ctTryParse, numberStyles, provider);
         else if (result is double)
            tempParseRes = ParseToDouble(toConvert, ConversionType.ctTryParse, numberStyles, provider);
         else if (result is DateTime)
            tempParseRes = ParseToDateTime(toConvert, ConversionType.ctTryParse, provider);
         else if (result is bool) {
            bool boolRes;
            if (!Boolean.TryParse(Convert.ToString(toConvert, provider), out boolRes))
               return false;
            result = (T)(object)boolRes;
            return true;
         }
         else if (result is char)
            tempParseRes = ParseToChar(toConvert, ConversionType.ctTryParse, provider);
         else if (result == null)
            tempParseRes = ParseToString(toConvert, provider);

         if (tempParseRes is bool)
            return Boolean.Parse(tempParseRes.ToString());

         result = (T)tempParseRes;
         return true;
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="result">Geconverteerde waarde.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <param name="provider">Format provider.</param>
      /// <returns>True als uitvoering geslaagd is, false als uitvoering mislukt is.</returns>
      public static bool TryParseTo<T>(object toConvert, out T result, NumberStyles numberStyles, IFormatProvider provider)
         where T : IConvertible
      {
         return TryParseToDatatype<T>(toConvert, numberStyles, provider, out result);
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="provider">Format provider.</param>
      /// <param name="result">Geconverteerde waarde.</param>
      /// <returns>True als uitvoering geslaagd is, false als uitvoering mislukt is.</returns>
      public static bool TryParseTo<T>(object toConvert, out T result, IFormatProvider provider)
         where T : IConvertible
      {
         return TryParseTo<T>(toConvert, out result, DEFAULT_NUMBERSTYLES, provider);
      }

      /// <summary>
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>      
      /// <param name="result">Geconverteerde waarde.</param>
      /// <param name="numberStyles">Conversiemogelijkheden.</param>
      /// <returns>True als uitvoering geslaagd is, false als uitvoering mislukt is.</returns>
      public static bool TryParseTo<T>(object toConvert, out T result, NumberStyles numberStyles)
         where T : IConvertible
      {
         return TryParseTo<T>(toConvert, out result, numberStyles, CultureSettings);
      }

      /// <summary>
      /// Standaard cultureinfo
      /// Converteert de variabele naar het opgegeven datatype.
      /// </summary>
      /// <typeparam name="T">Return type.</typeparam>
      /// <param name="toConvert">Te converteren object.</param>
      /// <param name="result">Geconverteerde waarde.</param>
      /// <returns>True als uitvoering geslaagd is, false als uitvoering mislukt is.</returns>
      public static bool TryParseTo<T>(object toConvert, out T result)
         where T : IConvertible
      {
         return TryParseTo<T>(toConvert, out result, DEFAULT_NUMBERSTYLES, CultureSettings);
      }
           
      /// <summary>
      /// Geeft cultureinfo voor applicatie terug.
      /// </summary>
      /// <returns>De cultureinfo voor de applicatie.</returns>
      public static CultureInfo CultureSettings
      {
         get
         {
            CultureInfo ci = null;

            System.Web.Configuration.GlobalizationSection globalizationSection = (System.Web.Configuration.GlobalizationSection)System.Configuration.ConfigurationManager.GetSection("system.web/globalization");
            if (string.IsNullOrEmpty(globalizationSection.Culture))
            {
               // Gebruik nederlands regionale instellingen
               ci = new CultureInfo(DEFAULT_CULTURE_SETTINGS);
               ci.DateTimeFormat.ShortDatePattern = DEFAULT_DAYTIME_PATTERN;
            }
            else
            {
               ci = new CultureInfo(globalizationSection.Culture);
            }

            return ci;
         }
      }
      
      /// <summary>
      /// Maakt filter waarbij elke id met het opgegeven separatieteken gescheiden is.
      /// </summary>
      /// <param name="idList">Lijst met id's.</param>
      /// <param name="sepChar">Separatieteken.</param>
      /// <returns>Filter lijst met id's.</returns>
      public static string CreateFilterFromIDList(List<int> idList, string sepChar)
      {
         if (idList == null)
            throw new ArgumentNullException("idList");
         if (string.IsNullOrEmpty(sepChar))
            throw new ArgumentNullException("sepChar");

         string newFilter = null;
         foreach (int id in idList) {
            newFilter += string.IsNullOrEmpty(newFilter) ? ConvertTo<string>(id) : sepChar + ConvertTo<string>(id);
         }

         return newFilter;
      }

      /// <summary>
      /// Converteert de datum die als tekst onstaat naar 'Nederlands' formaat.
      /// </summary>
      /// <param name="dateAsText">Datum die bij conversie als tekst onstaat.</param>
      /// <param name="sepCharacter">Separator character.</param>
      /// <returns>Datum</returns>
      public static DateTime ConvertTextToNlDateFormat(string dateAsText, char sepCharacter)
      {
         if (string.IsNullOrEmpty(dateAsText))
            throw new ArgumentNullException("dateAsText");

         dateAsText = dateAsText.Replace(sepCharacter, DEFAULT_SEP_CHAR);

         DateTimeFormatInfo dateInfoProvider = new DateTimeFormatInfo();
         dateInfoProvider.ShortDatePattern = DEFAULT_DAYTIME_PATTERN;

         return DateTime.ParseExact(dateAsText, "d", dateInfoProvider);
      }

      /// <summary>
      /// Converteert <see cref="DateTime"/> naar 'Nederlands' <see cref="DateTime"/> formaat tekst.
      /// </summary>
      /// <param name="date"><see cref="DateTime"/>.</param>
      /// <returns>Datum als tekst.</returns>
      public static string ConvertDateToNlDateFormatText(DateTime date)
      {
         return string.Format(CultureSettings, "{0:" + DEFAULT_DAYTIME_PATTERN + "}", date);
      }

      /// <summary>
      /// Converteert bedrag dat als tekst onstaat naar <see cref="decimal"/>.
      /// </summary>
      /// <param name="amountAsText">Bedrag dat als text onstaat.</param>
      /// <returns>De <see cref="decimal"/> waarde van de string.</returns>
      public static decimal ConvertTextToAmount(string amountAsText)
      {
         if (string.IsNullOrEmpty(amountAsText))
            throw new ArgumentNullException("amountAsText");

         decimal newBedrag = 0;
         amountAsText = amountAsText.Trim('\'', '"', ' ');

         int posPunt = amountAsText.IndexOf('.');
         int posKomma = amountAsText.IndexOf(',');
         if (posPunt > 0) {
            if (posKomma > 0) {
               if (posKomma < posPunt) {
                  amountAsText = amountAsText.Replace(",", string.Empty);
                  amountAsText = amountAsText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
               }
               else {
                  amountAsText = amountAsText.Replace(".", string.Empty);
                  amountAsText = amountAsText.Replace(",", CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
               }
            }
            else {
               amountAsText = amountAsText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            }
         }
         else if (posKomma > 0) {
            amountAsText = amountAsText.Replace(",", CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
         }

         if (!decimal.TryParse(amountAsText, NumberStyles.Currency, CultureInfo.CurrentCulture, out newBedrag))
            newBedrag = decimal.MinValue;

         return newBedrag;
      }

      /// <summary>
      /// Converteert bedrag als <see cref="decimal"/> naar string.
      /// </summary>
      /// <param name="amount">Bedrag dat geconverteerd moet worden naar een string.</param>
      /// <param name="localizationInfo">Localizatiegegevens.</param>
      /// <returns>String met het bedrag.</returns>
      public static string ConvertAmountToText(decimal amount, string localizationInfo)
      {
         // Gebruik cultureinfo van het terminal
         string amountAsText = string.Empty;
         if (string.IsNullOrEmpty(localizationInfo))
            amountAsText = string.Format(CultureInfo.CurrentCulture, "{0:c}", amount);
         else
            amountAsText = string.Format(new CultureInfo(localizationInfo), "{0:c}", amount);

         return amountAsText;
      }
   }
}
