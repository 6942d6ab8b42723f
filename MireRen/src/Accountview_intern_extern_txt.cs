/*
 * Rewrites an Accountview comma-separated .txt export into a three-column ';'-separated
 * import.txt, then writes the schema.ini that the Jet text provider needs to read it with the
 * query in Sql. Converteer skips the first line and blank lines. It turns every comma outside
 * double quotes into ';' and requires seven fields per line. From those fields it builds an
 * account number, a description and a signed amount. The Sql query then splits that amount into
 * Debet or Credit by the presence of a '-'. ConverteerExportBestand validates the export and calls
 * Converteer before writing schema.ini into the same directory.
 */
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;

namespace MireRen
{
    public class Accountview_intern_extern_txt : PreConverter
    {
        /// <summary>
        /// Used both to split the rewritten source line and to separate the output fields, and it
        /// matches Format=DELIMITED(;) in Schema.
        /// </summary>
        const string KOLOM_SCHEIDER = ";";

        override public string ConnectionString
        {
            get 
            {
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        override public bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }

        override public string FinancieelPakketEnType
        {
            get
            {
                return @"Accountview intern/extern (.txt)";
            }
        }

        override public string IdFinancieelPakket
        {
            get
            {
                return @"Accountview_intern_extern_txt";
            }
        }

        /// <summary>
        /// Schema van het te converteren bestand
        /// </summary>
        public override string Schema
        {
            get
            {
                // The [IMPORT.TXT] section applies to the import.txt file that
                // ConverteerExportBestand writes. There is no header row, the decimal symbol is a
                // comma, and the three columns match the three fields each output line carries.
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=DebetCredit TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Any '-' moves the value to Credit, taking everything after the '-'. For example
                // "-125,50" gives Debet 0 and Credit "125,50", while "125,50" gives Debet "125,50"
                // and Credit 0.
                string res = @"SELECT " +
                          @"  Trim( GrootboekNr ) As GrootboekNr " +
                          @" , Trim( Omschrijving ) As Omschrijving " +
                          @", IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, 0, DebetCredit ) AS Debet " +
                          @", IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, MID( DebetCredit, INSTR( DebetCredit, '-' ) + 1, LEN( DebetCredit )), 0 ) AS Credit " +
                          @"FROM [IMPORT#TXT]  " +
                          @"WHERE NOT GrootboekNr IS NULL " +
                          @"ORDER BY GrootboekNr";

                return res;
            }
        }

        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < startIndex + kolomBreedte) 
            {
                // Het veld is zo kort dat het huidige veld verkeerd wordt ingelezen
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            }
            else 
            { 
                nieuweRegel = nieuweRegel 
                    + regel.Substring(startIndex, kolomBreedte).Trim() 
                    + KOLOM_SCHEIDER; 
                startIndex = startIndex + kolomBreedte;
            }
            return startIndex;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Code page 1252 is used both here and for writing, which matches CharacterSet=1252 in
            // Schema.
            string[] alleRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            StringBuilder sb = new StringBuilder();

            // Starting at 1 means the first line is never converted.
            for (int i = 1; i < alleRegels.Length; i++)
            {
                string regel = alleRegels[i];
                // A blank line, such as an empty last line, holds no account and is skipped.
                if (regel.Trim().Length == 0)
                {
                    continue;
                }

                string nieuweregel = string.Empty;
                int idx = 0;

                #region vervang kommas die tussen aanhalingstekens staan

                // Each match is one double-quoted run, copied unchanged. Only the text between
                // runs has its commas turned into ';'. For example 1000,"Kas, klein",A,12,34,x,y
                // becomes 1000;"Kas, klein";A;12;34;x;y.
                foreach (Match match in Regex.Matches(regel, @"\""[^\""]*\""" ))
                {
                    if (match.Index > idx)
                    {
                        nieuweregel += regel.Substring(idx, match.Index - idx).Replace(",", ";");
                    }
                    nieuweregel += match.Value;
                    idx = match.Index + match.Length;
                }
                // The tail after the last quoted run, or the whole line when there are no quotes.
                nieuweregel += regel.Substring(idx, regel.Length - idx).Replace(",", ";");

                #endregion
  
                // Semicolons already in the source also act as separators here, because the split
                // runs after the substitution.
                string[] kolommen = nieuweregel.Split(new string[] { KOLOM_SCHEIDER }, StringSplitOptions.None);

                // Every other line must have exactly seven fields; one that has not stops the
                // whole conversion with this exception.
                if (kolommen.Length != 7)
                {
                    throw new Exception(string.Format("Ongeldig aantal kolommen. Verwacht: {0}, Gevonden:{1}\r\nTekstregel: {2}", 7, kolommen.Length, regel));
                }

                string nieuweKolom1 = string.Empty;
                string nieuweKolom2 = string.Empty;
                // Quotes are stripped from field 2 and from the account number, so the empty check
                // below sees the bare text.
                kolommen[2] = kolommen[2].Replace("\"", "");
                nieuweKolom1 = kolommen[0].Replace("\"", "");

                if (!string.IsNullOrEmpty(kolommen[2]))
                {
               
                    // Each character of field 2, uppercased, becomes its code minus 65, padded to
                    // two digits. 'A' gives "00" and 'B' gives "01", so "1000" with "ab" gives
                    // "10000001". Characters below 'A' give negative numbers such as "-16".
                    nieuweKolom1 = nieuweKolom1 +
                        string.Join("", kolommen[2].ToUpper().Select(ch => (ch - 65).ToString().PadLeft(2, '0')).ToArray()); 
                    
                    // The description is prefixed with the original field 2 in brackets, for
                    // example "[ab] Kas".
                    nieuweKolom2 = nieuweKolom2 + string.Format("[{0}] ", kolommen[2]);

                }
                nieuweKolom2 = nieuweKolom2 + kolommen[1].Replace("\"", "");
                
                // The amount joins field 3, the current culture's currency decimal separator and
                // the first two characters of field 4. "125" and "50" give "125,50" under a comma
                // culture. A field 4 shorter than two characters throws here. Schema declares a
                // comma as the decimal symbol.
                string nieuweDebCred = string.Format("{0}{1}{2}", kolommen[3], CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator, kolommen[4].Substring(0, 2));

                // Every field ends with the separator, for example "10000001;[ab] Kas;125,50;".
                sb.AppendLine(string.Format("{1}{0}{2}{0}{3}{0}", KOLOM_SCHEIDER, nieuweKolom1, nieuweKolom2, nieuweDebCred));

            }

            // Schrijf nieuwe tekst in nieuw te converteren bestand.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        override public void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception(@"Bestand " + volledigPadExportbestand + @" bestaat niet.");
            }

            // Only a .txt extension is accepted, in any letter case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The name must stay import.txt, because Schema's [IMPORT.TXT] section and the query's
            // [IMPORT#TXT] both refer to it.
            string volLedigPadTeConverterenbestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volLedigPadTeConverterenbestand);
            // schema.ini goes into the same directory as import.txt, where the Jet text driver
            // looks for it.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        public Accountview_intern_extern_txt()
        {
            // This format skips no columns.
            KolommenOverTeSlaan = new List<string>();
        }
    }
}
