/*
 * Turns an HTML trial-balance export into a semicolon-delimited import.txt with a matching
 * schema.ini in a temporary directory, so the Jet text driver can read it through Sql.
 * ConverteerExportBestand checks the path and extension, then calls Converteer. Converteer cuts
 * the body into div blocks and each block into span cells, and keeps the blocks whose second cell
 * is an integer ledger number. Schema and the header row that Converteer writes name the same four
 * columns, and [IMPORT#TXT] in Sql is the Jet table name for import.txt.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace MireRen
{
    public class Fidura_htm : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 10;

        public Fidura_htm()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            // With the Jet text provider the data source is a directory. The table name in Sql
            // picks import.txt inside it, and the [IMPORT.TXT] section of schema.ini there gives
            // its layout.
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
                return "Fidura (.htm)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Fidura_htm";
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
                // Comma is the decimal mark, which is why Converteer strips dots from the amounts:
                // "1.234,56" becomes "1234,56".
                buffer.AppendLine("DecimalSymbol=,");
                buffer.AppendLine("Format=Delimited(;)");
                buffer.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                buffer.AppendLine("Col1=GrootboekNr TEXT");
                buffer.AppendLine("Col2=Omschrijving TEXT");
                buffer.AppendLine("Col3=Debet TEXT");
                buffer.AppendLine("Col4=Credit TEXT");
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
            string inhoud = System.IO.File.ReadAllText(volledigpadTeConvBestand);
            // The pattern has one capture group, so Regex.Split returns the text before <body>,
            // the captured body content and the text after </body>. (?:.|\n) lets the match cross
            // line breaks, which '.' alone does not.
            string[] eenheden = System.Text.RegularExpressions.Regex.Split(inhoud, "<body(?:.|\n)*?>((?:.|\n)*)</body>");

            StringBuilder nieuweInhoud = new StringBuilder();
            nieuweInhoud.AppendLine("GrootboekNr;Omschrijving;Debet;Credit;");

            // Three parts means the body pattern matched once. Otherwise no data rows are added
            // and only the header line is written.
            if (eenheden.Length == 3)
            {
                // Line breaks are dropped first, so each div block becomes one string however it
                // was laid out in the file.
                string presample = System.Text.RegularExpressions.Regex.Replace(eenheden[1], "\r\n", "");
                string[] sample = System.Text.RegularExpressions.Regex.Split(presample, "<div(?:.|\n)*?>");
                string sample1;
                foreach (string deReg in sample)
                {
                    sample1 = deReg.Replace("</div>", "");
                    sample1 = sample1.Replace("</span>", "");
                    // The closing tags are already removed, so splitting on opening span tags
                    // leaves match[0] as the text before the first span and match[1], match[2],
                    // ... as the cell texts in order.
                    string[] match = System.Text.RegularExpressions.Regex.Split(sample1, "<span(?:.|\n)*?>");
                    // More than eight parts guarantees that index 8 exists for the amount lookups
                    // below.
                    if (match.Length > 8)
                    {
                        int grootboekNr = 0;
                        if (int.TryParse(match[2], out grootboekNr))
                        {
                            string omschrijving = match[1];
                            string debet = "";
                            string credit = "";
                            // Ledger numbers below 4000 take their amounts from cells 7 and 8, the
                            // others from cells 5 and 6. For example, number 1200 uses match[7]
                            // and match[8], and number 8000 uses match[5] and match[6].
                            if (grootboekNr < 4000)
                            {
                                debet = match[7].Replace(".", "");
                                credit = match[8].Replace(".", "");
                            }
                            else
                            {
                                debet = match[5].Replace(".", "");
                                credit = match[6].Replace(".", "");
                            }
                            string sAsNum = match[2];
                            // The description is quoted, so a ';' in it (also the one of an HTML
                            // entity such as &amp;) does not start a new column.
                            nieuweInhoud.AppendLine(sAsNum + ";\"" + omschrijving.Replace("\"", "\"\"") + "\";" + debet + ";" + credit + ";");
                        }
                    }
                }
            }

            // Code page 1252 matches CharacterSet=1252 in Schema.
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoud.ToString(), Encoding.GetEncoding(1252));
        }
        
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            // Only .htm passes, in any letter case; .html is rejected.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".htm", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");
            
            string tijdelijkbestand = Path.Combine (tijdelijkeDirectory, "import.txt") ;
            Converteer(volledigPadExportbestand, tijdelijkbestand);
            // schema.ini has to sit next to import.txt for the text driver to apply its column
            // layout.
            File.WriteAllText (Path.Combine (tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
