/*
 * Converts a fixed-width text report into a semicolon-delimited import.txt with a schema.ini
 * beside it, for the Jet text driver to read through Sql. Converteer passes every line longer than
 * 80 characters to HaalRij. HaalRij reads the ledger number, the description and one signed
 * amount, and runs the number through GrootboekMapper. It then puts the amount in the debit or the
 * credit column according to its minus sign. ConverteerExportBestand checks the path and extension
 * before converting and writes Schema last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace MireRen
{
    public class syntess_txt : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private int RowCounter = 99900;

        public syntess_txt()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false ;
            }
        }

        public override string FinancieelPakketEnType
        {
            get
            {
                return "Syntess Prisma 5.2 (.txt)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Syntess_txt";
            }
        }

        public override string Schema
        {
            get
            {
                StringBuilder buffer = new StringBuilder();
                buffer.AppendLine("[IMPORT.TXT]");
                buffer.AppendLine("ColNameHeader=True");
                buffer.AppendLine("CharacterSet=1252");
                buffer.AppendLine("DecimalSymbol=,");
                buffer.AppendLine("Format=DELIMITED(;)");
                buffer.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                buffer.AppendLine("Col1=GrootboekNr TEXT");
                buffer.AppendLine("Col2=Omschrijving TEXT");
                buffer.AppendLine("Col3=Debet TEXT");
                buffer.AppendLine("Col4=Credit TEXT");
                buffer.AppendLine("Col5=ResultRekCredit TEXT");
                buffer.AppendLine("Col6=EindBalansDebet TEXT");
                buffer.AppendLine("Col7=EindBalansCredit TEXT");
                return buffer.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                return @"SELECT " +
                    "  Trim( GrootboekNr ) As GrootboekNr " +
                    ", Trim( Omschrijving ) As Omschrijving " +
                    ", Trim( Debet ) AS Debet " +
                    ", Trim( Credit ) AS Credit " +
                    "FROM [IMPORT#TXT] " +
                    "WHERE NOT GrootboekNr IS NULL " +
                    "ORDER BY GrootboekNr";
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] txtRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            StringBuilder nieuweInhoud = new StringBuilder();
            nieuweInhoud.AppendLine("GrootboekNummer;Omschrijving;Debet;Credit");

            string regel = String.Empty;
            string orgGrootboekNr = String.Empty;
            foreach (string Regel in txtRegels)
            {
                // More than 80 characters guarantees that the 12-character amount field at index
                // 69 is in range; shorter lines are skipped.
                if (Regel.Length > 80)
                    HaalRij(Regel, nieuweInhoud);
            }

            File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoud.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Returns the amount unchanged when it has no minus sign, and an empty string otherwise.
        /// For any amount, at most one of GetDebetAmount and GetCreditAmount returns a non-empty
        /// value.
        /// </summary>
        private string GetDebetAmount(string bedrag)
        {
            string debet = "";

            if (!bedrag.Contains("-"))
            {
                debet = bedrag;          // Dit is dus een debet. Maak geen beslissing of het is, < 10000, 10000-19999 etc
            }

            return debet;
        }

        private string GetCreditAmount(string bedrag)
        {
            string credit = "";

            // Substring(1) drops the first character as the sign: "-1234,56" becomes "1234,56".
            if (bedrag.Contains("-"))
            {
                credit = bedrag.Substring(1);
            }

            return credit;
        }

        private void HaalRij(string regel, StringBuilder nieuweInhoud)
        {
            int grootboek;
            // GrootboekMapper decides which non-numeric numbers are kept (komtVoor) and what each
            // number is written as (Vertaal).
            GrootboekMapper grootboekMapper = new GrootboekMapper();

            string orgGrootboekNr = regel.Substring(0, 7).Trim();
            // A number that does not parse is kept only when komtVoor returns true for its trimmed
            // text. Numeric numbers skip this check.
            if (!int.TryParse(regel.Substring(0, 7), out grootboek))            // BalansSubTotaal Grootboeknr heeft geen getal
            {
                if (!grootboekMapper.komtVoor(orgGrootboekNr))
                    return;
            }

            // Every kept row, numeric or not, is written with the number that Vertaal returns
            // instead of the original.
            string grootboekNr = grootboekMapper.Vertaal(orgGrootboekNr);

            string omschrijving = regel.Substring(7, 30).Trim();
            // Both columns read the same 12 characters from index 69, and the sign decides which
            // one gets the value. For example, "500,00" gives Debet "500,00" and an empty Credit.
            string Debet        = GetDebetAmount(regel.Substring(69, 12).Trim());
            string Credit       = GetCreditAmount(regel.Substring(69, 12).Trim());

            // Quoting the description and doubling its quotes keeps a ';' inside it from starting
            // a new column.
            string nieuweRegel = grootboekNr + ";\"" + omschrijving.Replace("\"", "\"\"") + "\";" + Debet + ";" + Credit + ";";
            nieuweInhoud.AppendLine(nieuweRegel);
        }
        
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string tijdelijkbestand = Path.Combine(tijdelijkeDirectory, "import.txt") ;
            Converteer(volledigPadExportbestand, tijdelijkbestand);
            // schema.ini beside import.txt gives the text driver the column layout and the code
            // page 1252 used when writing.
            File.WriteAllText (Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
