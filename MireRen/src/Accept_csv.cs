/*
 * Prepares a semicolon-separated export for the Jet text driver. Converteer rewrites the third
 * field of each line, replacing letters with two-digit numbers, and saves the lines as import.txt.
 * ConverteerExportBestand then writes Schema as schema.ini beside it. Schema names eight columns,
 * but Sql selects only the third, fourth and eighth, and splits the signed amount in the eighth
 * into Debet and Credit. The constructor puts "SUBTOT" in the skip list.
 */
using System;
using System.IO;
using System.Text;

namespace MireRen
{

    public class Accept_csv : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

        public override string ConnectionString { get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }
        public override bool ExportbestandIsDataSource { get { return false; } }
        public override string FinancieelPakketEnType { get { return "Accept (.csv)"; } }
        public override string IdFinancieelPakket { get { return "Accept_csv"; } }
        /// <summary>
        /// The Niks columns only hold their positions; Sql never selects them.
        /// </summary>
        public override string Schema
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=Niks TEXT");
                sb.AppendLine("Col2=Niks2 TEXT");
                sb.AppendLine("Col3=GrootboekNr TEXT");
                sb.AppendLine("Col4=Omschrijving TEXT");
                sb.AppendLine("Col5=Niks3 TEXT");
                sb.AppendLine("Col6=Niks4 TEXT");
                sb.AppendLine("Col7=Niks5 TEXT");
                sb.AppendLine("Col8=DebetCredit TEXT");
                return sb.ToString();
            }
        }

        public override string Sql
        {
            // For example, DebetCredit "-7.25" gives Debet 0 and Credit "7.25", while "7.25" gives
            // Debet "7.25" and Credit 0. Rows with a null GrootboekNr are dropped, and the rest
            // are sorted by it.
            get { return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, 0, DebetCredit ) AS Debet , IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, MID( DebetCredit, INSTR( DebetCredit, '-' ) + 1, LEN( DebetCredit )), 0 ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            var lines = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            var sb = new StringBuilder();
            
            foreach (var line in lines)
            {
                // StringSplitOptions.None keeps empty fields, so field positions stay aligned and
                // the Join below rebuilds the line with the same number of separators.
                var parts = line.Split(new string[] {KOLOM_SCHEIDER}, StringSplitOptions.None);
                // Lines with fewer than three fields are written back unchanged.
                if (parts.Length >= 3)
                {
                    parts[2] = ConvertLettersToNumbers(parts[2]);
                }

                var newLine = String.Join(";", parts);
                sb.AppendLine(newLine);
            }

            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Upper-cases the text and replaces each letter A to Z with its zero-based alphabet
        /// position as two digits; all other characters are kept. For example, "b12" becomes "B12"
        /// and then "0112", and "K7" becomes "107".
        /// </summary>
        string ConvertLettersToNumbers(string str)
        {
            StringBuilder result = new StringBuilder(); ;
            char c;
            int num;
            string s = str.ToUpper();
        
            for (int i = 0; i < s.Length; i++)
            {
                c = s[i];
                if (c >= 'A' && c <= 'Z')
                {
                    // A gives 0 and Z gives 25, so after PadLeft every letter becomes exactly two
                    // digits.
                    num = c - 'A';
                    result.Append(num.ToString().PadLeft(2, '0'));
                }
                else
                {
                    result.Append(c);
                }
            }
        
            return result.ToString();
        }

        /// <summary>
        /// Uses the same checks and outputs as the A-Count converter: an empty path, a missing file
        /// or a non-.csv extension throws before anything is written.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception(string.Format("Bestand {0} bestaat niet.", volledigPadExportbestand));
            }

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            var volledigPadTeimpoteren = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTeimpoteren);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }

        /// <summary>
        /// KolomOverslaan upper-cases the column name and looks for "SUBTOT" anywhere in it, so a
        /// name such as "Subtotaal" is skipped.
        /// </summary>
        public Accept_csv()
        {
            this.KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
            this.KolommenOverTeSlaan.Add("SUBTOT");
        }
    }
}
