/*
 * Extracts account rows from a SpreadsheetML .xml export into a semicolon-separated import.txt for
 * the Jet text driver, plus a schema.ini describing its four columns. ConverteerExportBestand
 * validates the path, calls Converteer, and then writes Schema into the same temporary directory.
 * Converteer keeps each Row with more than four cells and takes cells 1, 2, 4 and 5 as account,
 * description, debit and credit. It rounds amounts that parse to two decimals in the current
 * culture, and writes a header line followed by one line per row. Sql then trims each column and
 * sorts on the account.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace MireRen
{
    public class MicrosoftDynamicsEntrepreneurSolution_xml : PreConverter
    {
        const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// A row needs more than this many cells, so at least five, because the query reads the
        /// cell at index 4.
        /// </summary>
        const int AANTAL_KOLOMMEN = 4;

        #region Properties
        public override string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Microsoft Dynamics Entrepreneur Solution (.xml)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "MicrosoftDynamicsEntrepreneurSolution_xml"; }
        }

        /// <summary>
        /// Col1 to Col4 name the columns that Sql reads. All are TEXT, so the amounts pass through
        /// as Converteer wrote them.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder schema = new StringBuilder();
                schema.AppendLine("[IMPORT.TXT]");
                schema.AppendLine("ColNameHeader=True");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=DELIMITED(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=GrootboekNr TEXT");
                schema.AppendLine("Col2=Omschrijving TEXT");
                schema.AppendLine("Col3=Debet TEXT");
                schema.AppendLine("Col4=Credit TEXT");
                return schema.ToString();
            }
        }

        /// <summary>
        /// Rows with an empty account cell come through as null and are dropped. Because
        /// GrootboekNr is TEXT, the sort is by text, so 1000 comes before 200.
        /// </summary>
        public override string Sql
        {
            get
            {
                return "(SELECT   Trim( GrootboekNr ) AS GrootboekNr "
                               + ", Trim( Omschrijving ) As Omschrijving "
                               + ", Trim( Debet ) AS Debet "
                               + ", Trim( Credit ) AS Credit "
                               + "FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr)";
            }
        }
        #endregion Properties

        public MicrosoftDynamicsEntrepreneurSolution_xml()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            XDocument document = XDocument.Load(volledigpadTeConvBestand);
            // Elements() counts every child of the Row, which are its cells; the third cell (index
            // 2) is never read.
            var regels = from regel in document.Descendants("{urn:schemas-microsoft-com:office:spreadsheet}Row") where regel.Elements().Count() > AANTAL_KOLOMMEN
                         select new {
                             // A cell without a Data child gives null here, and the loop then
                             // reads it as empty text.
                             GrootboekNr = regel.Elements().ElementAt(0).Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),
                             Omschrijving = regel.Elements().ElementAt(1).Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),
                             Debet = regel.Elements().ElementAt(3).Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),
                             Credit = regel.Elements().ElementAt(4).Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),
                         };
            StringBuilder tijdelijkeInhoud = new StringBuilder();
            string value = string.Empty;
            // With ColNameHeader=True in Schema, the driver takes this first line as column names,
            // not data.
            tijdelijkeInhoud.AppendLine("GrootboekNr;Omschrijving;Saldo");
            string converteDebet;
            string converteCredit;
            foreach (var regel in regels)
            {
                converteDebet = (string)regel.Debet ?? string.Empty;
                converteCredit = (string)regel.Credit ?? string.Empty;
                // The export writes '.' as the decimal point. Swapping it for the current
                // culture's separator lets TryParse read it correctly. In a culture such as nl-NL,
                // where '.' groups thousands, 1234.56 would otherwise parse as 123456.
                converteDebet = converteDebet.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                converteCredit = converteCredit.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                decimal debetDecimal = 0;
                // Math.Round to two decimals rounds half to even, so 2.345 becomes 2.34 and
                // 1234.567 becomes 1234.57, and ToString writes the result with the current
                // culture's separator. Text that does not parse, including an empty cell, is
                // written unchanged apart from the '.' swap.
                if (decimal.TryParse(converteDebet, out debetDecimal))
                {
                    decimal converted = Math.Round(debetDecimal, 2);
                    converteDebet = converted.ToString();
                }
                
                decimal creditDecimal = 0;
                if (decimal.TryParse(converteCredit, out creditDecimal))
                {
                    decimal converted = Math.Round(creditDecimal, 2);
                    converteCredit = converted.ToString();
                }

                // The description is quoted, so a ';' in it does not start a new column.
                value = (string)regel.GrootboekNr + KOLOM_SCHEIDER + "\"" + ((string)regel.Omschrijving ?? string.Empty).Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER + converteDebet + KOLOM_SCHEIDER + converteCredit;
                tijdelijkeInhoud.AppendLine(value);
            }

            // Written in code page 1252, matching CharacterSet=1252 in the schema.
            File.WriteAllText(volledigPadTijdelijkBestand, tijdelijkeInhoud.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xml", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The driver ties this file to the [IMPORT.TXT] section of the schema.ini written
            // next, so the two names must stay in step.
            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
