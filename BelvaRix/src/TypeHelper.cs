using System.Globalization;
using System.Text.RegularExpressions;
using System;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;


namespace BelvaRix
{
    /// <summary>
    /// Geef wat helpers voor het omzetten van verschillende types.
    /// </summary>
    public class TypeHelper
    {
        /// <summary>
        /// Geeft een booleaanse waarde wanneer de ingegeven tekst tot een nummer is te
        /// converteren.
        /// </summary>
        /// <param name="tekst">De te converteren tekst.</param>
        /// <param name="NumberStyle">De wijze van eventuele conversie.</param>
        /// <returns>Booleaanse waarde die aangeeft of een conversie naar een nummer mogelijk is
        /// of niet.</returns>
        public static bool IsNumeriek(string tekst, NumberStyles NumberStyle)
        {
            var waarde = 0.0;
            return double.TryParse(tekst, NumberStyle, CultureInfo.CurrentCulture, out waarde);
        }


        /// <summary>
        /// Zet een tekst om naar een bedrag. Het resultaat omvat ook het eventuele min-teken.
        /// </summary>
        /// <param name="tekst">De omte zetten tekst.</param>
        /// <param name="bedrag">Het resultaat.</param>
        /// <returns>Een resultaat dat aangeeft of een bedrag vastgesteld kan worden of niet.</returns>
        public static bool TekstNaarBedrag(string tekst, out decimal bedrag)
        {
            bool result = false;
            bedrag = 0;
             string ValutaScheiderMunt = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
             string NumeriekeScheiderMunt = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;

            String NumeriekeScheider =NumeriekeScheiderMunt;
            String ValutaScheider = ValutaScheiderMunt;
            
            // verwijder niet benodgiende specifieke tekens, maar hou wel cijfers, enkele scheidingstekens en min-tekens over.
            tekst = Regex.Replace(tekst, @"[^\d\.,\s\-\+]+", " ").Trim();

            // pas aan het type invoer passende interpuntie toe op de juiste manier.
            if (Regex.IsMatch(tekst, @"^([-+][ \t]*)?((([1-9]\d{0,2})(\.\d{3})*)|([1-9]\d*)|0)(,\d+)?([ \t]*[-+])?$"))
            {
                // Dutch notation matched, e.g. "1.234,56": comma is the decimal mark and dot
                // groups thousands.
                ValutaScheider = ",";
                NumeriekeScheider = ".";
            }
            else if (Regex.IsMatch(tekst, @"^([-+][ \t]*)?((([1-9]\d{0,2})(,\d{3})*)|([1-9]\d*)|0)(\.\d+)?([ \t]*[-+])?$"))
            {
                // English notation matched, e.g. "1,234.56". When neither pattern matches, the
                // current culture's separators stay in force.
                ValutaScheider = ".";
                NumeriekeScheider = ",";
            }

            // verwissel de interpunctie- en plaats-haken-tekens indien nodig.
            tekst = tekst.Replace(ValutaScheider[0], '@');
            // The decimal mark is parked as '@' first so swapping the group mark cannot clash with
            // it; "1.234,56" under an English culture becomes "1,234.56".
            tekst = tekst.Replace(NumeriekeScheider[0], NumeriekeScheiderMunt[0]);
            tekst = tekst.Replace('@', ValutaScheiderMunt[0]);

            // converteer de tekst naar numerieke waarde zo mogelijk.
            if (IsNumeriek(tekst, NumberStyles.Currency))
                result = decimal.TryParse(tekst, NumberStyles.Currency, CultureInfo.CurrentCulture, out bedrag);
            return result;
        }

        /// <summary>
        /// Treats the culture's minus sign or brackets anywhere in the text as negative, e.g.
        /// "(12,50)" gives -12.50. The signs are stripped before parsing, so a doubled sign still
        /// yields one negation. Null text throws here.
        /// </summary>
        public static bool TekstNaarBedragRegio(string tekst, out decimal bedrag)
        {
            string minteken = CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
            bool isNegatief = (tekst.Contains(minteken)) || (tekst.Contains("("));
            string s = tekst.Replace(minteken, "").Replace("(", "").Replace(")", "");
            
            bool result = TekstNaarBedrag(s, out bedrag);

            if (isNegatief)
            {
                bedrag = bedrag * -1;
            }

            return result;
        }
        /// <summary>
        /// Returns 0 both for the text "0" and for text that cannot be read, so callers cannot tell
        /// them apart.
        /// </summary>
        public static decimal TekstNaarBedrag(string tekst)
        {
            decimal result = 0;
            if (!TekstNaarBedrag(tekst, out result))
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Empty or whitespace-only strings and DBNull count as success with amount 0, so blank
        /// database fields read as zero. Any other value goes through its ToString.
        /// </summary>
        public static bool VeldwaardeNaarBedrag(object veldwaarde, out decimal bedrag)
        {
            bedrag = new decimal(0);
            var y = veldwaarde as string;
            if (y != null)
            {
                y = y.Trim();
                if (y.Equals(String.Empty) || y.Equals(""))
                    return true;
            }
            
            
            if (veldwaarde == DBNull.Value)
            {
                    
                    
                    return true;
            }

            return TekstNaarBedrag(veldwaarde.ToString(), out bedrag);

        }
    }
}
