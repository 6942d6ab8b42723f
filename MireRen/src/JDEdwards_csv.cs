/*
 * Reduces a semicolon-separated JD Edwards export to three columns: account number, description
 * and amount. ConverteerExportBestand checks the path and the .csv extension. Converteer then
 * writes the reduced lines to import.txt, and schema.ini is written afterwards to name those
 * columns. Account numbers lose their dots and spaces, and ConvertLettersToNumbers turns their
 * letters into two-digit numbers. Sql splits the amount on a minus sign into Debet and Credit.
 */
using System.Collections.Generic;
using BelvaRix;
using System.IO;
using System;
using System.Text;

namespace MireRen
{
    /// <summary>
    /// Class voor het converteren van financieel pakket JD Edwards naar Lanlerix Balanspakket
    /// </summary>
    public class JDEdwards_csv : PreConverter
    {
        /// <summary>
        /// Kolomscheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Het aantal kolommen 
        /// </summary>
        private const int AANTAL_KOLOMMEN = 19;

        /// <summary>
        /// Connectionstring
        /// </summary>
        public override string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        /// <summary>
        /// Geeft aan of het bestand voor de conversie als data source kan worden gebruikt
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        /// <summary>
        /// Naam van het financieelpakket incl type
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "JD Edwards (.csv)";
            }
        }

        /// <summary>
        /// Identitier
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "JDEdwards_csv"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder strSchema = new StringBuilder();
                strSchema.AppendLine("[IMPORT.TXT]");
                strSchema.AppendLine("ColNameHeader=False");
                strSchema.AppendLine("CharacterSet=1252");
                strSchema.AppendLine("DecimalSymbol=.");
                strSchema.AppendLine("Format=Delimited(;)");
                strSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                strSchema.AppendLine("Col1=GrootboekNr TEXT");
                strSchema.AppendLine("Col2=Omschrijving TEXT");
                strSchema.AppendLine("Col3=DebetCredit TEXT");
                return strSchema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // A '-' anywhere in DebetCredit marks the row as credit: Debet becomes 0 and
                // Credit is the text after the first '-'. So '-125.50' gives Debet 0 and Credit
                // '125.50', while '80.00' gives Debet '80.00' and Credit 0. Rows without an
                // account or a description are left out.
                return "SELECT " +
                        "  Trim( GrootboekNr ) As GrootboekNr " +
                      ", Trim( Omschrijving ) As Omschrijving " +
                      ", IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, 0, DebetCredit ) AS Debet " +
                      ", IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, MID( DebetCredit, INSTR( DebetCredit, '-' ) + 1, LEN( DebetCredit )), 0 ) AS Credit " +
                      "FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL AND NOT Omschrijving IS NULL " +
                      "ORDER BY GrootboekNr";
            }
        }

        /// <summary>
        /// Het te converteren csv bestand omzetten naar een txt waarvan het scheidingsteken ; is.
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het te converteren csv bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het tijdelijke txt bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] alleRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            StringBuilder sb = new StringBuilder();
            string nieuweRegel = string.Empty;

            foreach (string regel in alleRegels)
            {
                nieuweRegel = string.Empty;
                // Empty fields are kept (StringSplitOptions.None), so column positions stay fixed.
                string[] velden = regel.Split(new string[] { ";" }, StringSplitOptions.None);
                // Only lines with at least 19 fields are used: field 1 is the account, field 3 the
                // description and field 19 the amount. Any fields after the 19th are ignored.
                if (velden.Length >= AANTAL_KOLOMMEN)
                {
                    // Dots and spaces are removed before letters are converted, so 'A.10 2' first
                    // becomes 'A102' and then '00102'.
                    string rekeningnummer = ConvertLettersToNumbers(velden[0].Replace(".", "").Replace(" ", ""));
                    string rekeningomschrijving = velden[2];
                    string rekeningBedrag = velden[18];

                    // The separator follows each value, so account '1001', description 'Kas' and
                    // amount '250.00' become '1001;Kas;250.00;'.
                    nieuweRegel = string.Format("{1}{0}{2}{0}{3}{0}", KOLOM_SCHEIDER, rekeningnummer, rekeningomschrijving, rekeningBedrag);
                }
                else
                {
                    // Shorter lines are still written, as ';;;;'. Their empty fields let the IS
                    // NULL conditions in Sql drop them.
                    nieuweRegel = "".PadLeft(4, KOLOM_SCHEIDER.ToCharArray()[0]);
                }
                sb.AppendLine(nieuweRegel);
            }

            // Written with code page 1252, matching CharacterSet=1252 in the schema.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Maps each letter A to Z to its zero-based place in the alphabet, padded to two digits,
        /// and copies every other character unchanged. So 'AB12' gives '000112' and 'Z9' gives
        /// '259'.
        /// </summary>
        private string ConvertLettersToNumbers(string str)
        {
            StringBuilder sb = new StringBuilder();
            // Uppercasing first makes lowercase letters map the same way; 'b' is treated as 'B'.
            string strLetters = str.ToUpper();
            for (int i = 0; i < strLetters.Length; i++)
            {
                char ch = strLetters[i];
                if (ch >= 'A' && ch <= 'Z')
                {
                    // 65 is the character code of 'A', so 'A' gives 0 and 'Z' gives 25.
                    int number = ch - 65;
                    sb.Append(number.ToString().PadLeft(2, '0'));
                }
                else
                {
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Het te converteren csv bestand omzetten naar een txt waarvan het scheidingsteken ;
        /// </summary>
        /// <param name="volledigPadExportbestand"></param>
        /// <param name="tijdelijkeDirectory"></param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }
            // Only .csv passes, in any letter case.
            if(!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

            // The data file is written first and schema.ini after it, so an exception in
            // Converteer means this call writes no schema.ini.
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            //Schema file maken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public JDEdwards_csv()
        {
            // Initializes the inherited KolommenOverTeSlaan to an empty list.
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
