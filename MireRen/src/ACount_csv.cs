/*
 * Turns a comma-separated export into a semicolon-separated import.txt and a matching schema.ini
 * in a temporary folder, so the Jet text driver can query it with Sql. ConverteerExportBestand
 * checks the input path and has Converteer rewrite the separators outside quotes. It then writes
 * Schema beside the result. Sql reads the account, the name and the eighth column, DebetCredit,
 * and splits that one signed amount into a Debet and a Credit column.
 */
using System;
using System.IO;
using System.Text;

namespace MireRen
{

    public class ACount_csv : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";

        public override string ConnectionString { get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }
        public override bool ExportbestandIsDataSource { get { return false; } }
        public override string FinancieelPakketEnType { get { return "A-Count (.csv)"; } }
        public override string IdFinancieelPakket { get { return "ACount_csv"; } }
        /// <summary>
        /// The section name [IMPORT.TXT] must match the import.txt written by
        /// ConverteerExportBestand, because Jet looks up a file's settings in the schema.ini of the
        /// same folder. All eight columns are read as TEXT, and there is no header row.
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
                sb.AppendLine("Col1=Rekening TEXT");
                sb.AppendLine("Col2=Naam TEXT");
                sb.AppendLine("Col3=Type TEXT");
                sb.AppendLine("Col4=Bedrag1 TEXT");
                sb.AppendLine("Col5=Bedrag2 TEXT");
                sb.AppendLine("Col6=Bedrag3 TEXT");
                sb.AppendLine("Col7=Bedrag4 TEXT");
                sb.AppendLine("Col8=DebetCredit TEXT");
                return sb.ToString();
            }
        }

        public override string Sql
        {
            // Jet exposes the file import.txt as the table [IMPORT#TXT]. If DebetCredit holds a
            // '-', Debet becomes 0 and Credit gets the text after the '-', so "-12.50" yields
            // Credit "12.50". Otherwise a value such as "100.00" goes to Debet and Credit becomes
            // 0. Rows without an account are dropped, and the rest are sorted by account.
            get { return @"SELECT   Trim( Rekening ) As GrootboekNr , Trim( Naam ) As Omschrijving , IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, 0, DebetCredit ) AS Debet , IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, MID( DebetCredit, INSTR( DebetCredit, '-' ) + 1, LEN( DebetCredit )), 0 ) AS Credit FROM [IMPORT#TXT] WHERE NOT Rekening IS NULL ORDER BY Rekening"; }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            var lines = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            var sb = new StringBuilder();

            foreach (var line in lines)
            {
                string newLine = string.Empty;
                // Splitting on quotes makes even-indexed parts lie outside quotes, so only those
                // get their commas replaced; the quoted parts keep their quotes, so a ';' in them
                // stays in one field, e.g. a,"1,5",b becomes a;"1,5";b.
                string[] parts = line.Split(new string[] {"\""}, StringSplitOptions.None);

                // If a line has an odd number of quotes, the last part is still wrapped, so a
                // closing quote is added: a,"b,c becomes a;"b,c".
                for (int i = 0; i < parts.Length; i++)
                {
                    if (i % 2 == 0)
                    {
                        newLine += parts[i].Replace(",", ";");
                    }
                    else
                    {
                        newLine += "\"" + parts[i] + "\"";
                    }
                }

                sb.AppendLine(newLine);
            }

            // Written with code page 1252 to match the CharacterSet declared in schema.ini.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// The checks run in this order: empty path, missing file, then an extension other than
        /// .csv in any letter case. Each one throws before anything is written. Any existing
        /// import.txt and schema.ini in tijdelijkeDirectory are overwritten.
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
        /// With an empty skip list, KolomOverslaan returns false for every name. The list must not
        /// be null, because KolomOverslaan queries it.
        /// </summary>
        public ACount_csv()
        {
            this.KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }
    }
}
