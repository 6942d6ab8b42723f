/*
 * Turns a fixed-width Asperion text export into a semicolon-delimited import.txt and a matching
 * schema.ini, so that the Jet text driver can run Sql over it. ConverteerExportBestand checks the
 * path and extension and then calls Converteer. Converteer reads the export in code page 1252 and
 * hands each long line to HaalRij. HaalRij cuts fixed character positions and appends one row to a
 * shared StringBuilder. The header and all collected rows are written in one go, and schema.ini is
 * written last into the same directory.
 */
using Microsoft.Office.Interop.Excel;
using BelvaRix;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MireRen
{
    public class Asperion_txt : PreConverter
    {
        /// <summary>
        /// Must stay the same as the delimiter in Format=DELIMITED(;) in Schema, or Jet splits the
        /// rows that HaalRij writes into the wrong columns.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// With Extended Properties=TEXT the data source is a directory and each file in it is a
        /// table; this class returns the @@ unchanged.
        /// </summary>
        public override string ConnectionString
        {
            //configuratie:CONVERSIECONFIGURATIES_DATAKOLOMMEN_LOOKUP
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
                      //PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA SOURCE=C:\...;Extended Properties="TEXT;IMEX=1;HDR=No"
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; ; }
        }

        public override string FinancieelPakketEnType
        {
            //configuratie:FINANCIEEL_PAKKETTEN
            get { return "Asperion (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            //configuratie:FINANCIEEL_PAKKETTEN
            get { return "Asperion_txt"; }
        }

        /// <summary>
        /// The section name [IMPORT.TXT] names the file import.txt that ConverteerExportBestand
        /// writes, and Jet applies these settings only to a file of that name. Col1 is DOUBLE, so
        /// account numbers are read as numbers and not as text.
        /// </summary>
        public override string Schema
        {
            get {
                var sb = new StringBuilder();

                sb.AppendLine(@"[IMPORT.TXT]");
                sb.AppendLine(@"ColNameHeader=True");
                sb.AppendLine(@"CharacterSet=1252");
                sb.AppendLine(@"DecimalSymbol=,");
                sb.AppendLine(@"Format=DELIMITED(;)");
                sb.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine(@"Col1=GrootboekNr DOUBLE");
                sb.AppendLine(@"Col2=Omschrijving TEXT");
                sb.AppendLine(@"Col3=Debet TEXT");
                sb.AppendLine(@"Col4=Credit TEXT");
                sb.AppendLine(@"Col5=ResultRekCredit TEXT");
                sb.AppendLine(@"Col6=EindBalansDebet TEXT");
                sb.AppendLine(@"Col7=EindBalansCredit TEXT");

                return sb.ToString();
            }
        }

        /// <summary>
        /// [IMPORT#TXT] is the Jet name for import.txt. Only the first four schema columns are
        /// selected, and rows without an account number are dropped.
        /// </summary>
        public override string Sql
        {
            get {
                    return @"SELECT   Trim( GrootboekNr ) As GrootboekNr
                ,        Trim( Omschrijving ) As Omschrijving
                ,        Trim( Debet ) AS Debet
                ,        Trim( Credit ) AS Credit
                FROM     [IMPORT#TXT]
                WHERE    NOT GrootboekNr IS NULL
                ORDER BY GrootboekNr";
            }
        }
        private int RowCounter = 99900;

        public Asperion_txt()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] bestandInRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            var nieuweInhoud = new StringBuilder();
            // Schema says ColNameHeader=True, so Jet takes this first line as the header and not
            // as data.
            nieuweInhoud.AppendLine("GrootboekNummer;Omschrijving;Debet;Credit");
            var regel = string.Empty;
            string grootboekLengte = string.Empty;

            foreach (string r in bestandInRegels)
            {
                // Lines of 100 characters or less are skipped as headers, totals or blank lines.
                // HaalRij reads up to position 125, so shorter lines are padded with blanks
                // first.
                if (r.Length > 100)
                    HaalRij(r.PadRight(125), nieuweInhoud);
            }

            // Overwrites any earlier import.txt in the target directory.
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoud.ToString(), Encoding.GetEncoding(1252));
        }
        /// <summary>
        /// Fixed layout: characters 0-11 hold the account number, 15-64 the description, 65-94 the
        /// debit amount and 95-124 the credit amount; characters 12-14 are never read.
        /// </summary>
        private void HaalRij(string regel, StringBuilder nieuweInhoud)
        {
            string nieuweRegel = "";
            string grootboekNr = "";
            string omschrijving = "";
            string debet = "";
            string credit = "";
            int testRegelnr = 0;

            omschrijving = regel.Substring(15, 50).Trim();
            // Only a line whose first 12 characters parse as an Int32 becomes a row. TryParse
            // accepts surrounding spaces, so "   1200     " gives 1200, while a text heading or a
            // number above 2147483647 drops the line.
            if (Int32.TryParse(regel.Substring(0, 12), out testRegelnr))
            {
                grootboekNr = regel.Substring(0, 12).Trim();
                debet = regel.Substring(65, 30).Trim();
                credit = regel.Substring(95, 30).Trim();
                // Amounts are copied as text unchanged; DecimalSymbol in the schema tells Jet how
                // to read them. The description is quoted, so a ';' in it does not start a new
                // column.
                nieuweRegel = grootboekNr + KOLOM_SCHEIDER + "\"" + omschrijving.Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER + debet + KOLOM_SCHEIDER + credit + KOLOM_SCHEIDER;
                nieuweInhoud.AppendLine(nieuweRegel);
            }
        }
        /// <summary>
        /// Het programma converteert het te importeren bestand en schrijft de inhoud wederom naar een tijdelijk bestand
        /// </summary>
        /// <param name="volledigPadExportbestand">het volledige pad van het export bestand</param>
        /// <param name="tijdelijkeDirectory">de directory waar het tijdelijk te importeren bestand in wordt gelegd</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // The checks run in order and each failure throws a plain Exception; the extension
            // test ignores case, so .TXT also passes. The fixed name import.txt has to match both
            // the schema section and the FROM clause in Sql.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception(@"volledigPadExportbestand niet gezet.");
            }
            else
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception(@"Bestand " + volledigPadExportbestand + " bestaat niet.");
            }
            else
            if (!Path.GetExtension(volledigPadExportbestand).Equals(@".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception(@"Bestand is niet van het correcte type");
            }

            string tijdelijkBestand = Path.Combine(tijdelijkeDirectory, @"import.txt");
            Converteer(volledigPadExportbestand, tijdelijkBestand);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, @"schema.ini"), this.Schema);
        }
    }
}
