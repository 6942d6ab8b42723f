/*
 * Turns a Navision report saved as .htm into a semicolon-separated import.txt with a schema.ini,
 * so the Jet text driver can read balances with the query in Sql. ConverteerExportBestand checks
 * the path and extension. Converteer lets a hidden Excel open the HTML page and save it as
 * tab-delimited text, then rewrites that text with ';' between cells. The schema is written last
 * into the same temporary directory.
 */
using System;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    public class Navision_htm : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTALKAR_GROOTBOEKNR = 5;

        #region Properties

        #region ConnectionString

        public override string ConnectionString
        {
            // Data Source keeps its '@@' placeholder here; with Extended Properties=TEXT the Jet
            // provider treats the data source as a folder whose text files are tables.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        #endregion

        #region ExportbestandIsDataSource

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }
        #endregion

        #region FinancieelPakketEnType

        public override string FinancieelPakketEnType
        {
            get { return "Navision (.htm)"; }
        }

        #endregion

        #region IdFinancieelPakket

        public override string IdFinancieelPakket
        {
            get { return "Navision_htm"; }
        }

        #endregion

        #region Schema

        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=Delimited(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // The schema alternates named and niks columns, so GrootboekNr, Omschrijving and
                // the four balance amounts are taken from positions 1, 3, 5, 7, 9 and 11 of each
                // line.
                sb.AppendLine("Col1=GrootboekNr Text");
                sb.AppendLine("Col2=niks1 Text");
                sb.AppendLine("Col3=Omschrijving Text");
                sb.AppendLine("Col4=niks2 Text");
                sb.AppendLine("Col5=BeginBalansDebet Text");
                sb.AppendLine("Col6=niks3 Text");
                sb.AppendLine("Col7=BeginBalansCredit Text");
                sb.AppendLine("Col8=niks4 Text");
                sb.AppendLine("Col9=EindbalansDebet Text");
                sb.AppendLine("Col10=niks6 Text");
                sb.AppendLine("Col11=EindbalansCredit Text");
                return sb.ToString();
            }
        }

        #endregion

        #region Sql

        public override string Sql
        {
            get
            {
                // Only the end balance columns 9 and 11 are returned, as Debet and Credit; the
                // opening balances in columns 5 and 7 are defined but not selected, and rows with
                // an empty first cell are skipped.
                return "SELECT " +
                   "Trim( GrootboekNr ) As GrootboekNr , " +
                   "Trim( Omschrijving ) As Omschrijving , " +
                   "Trim( EindbalansDebet ) AS Debet , " +
                   "Trim( EindbalansCredit ) AS Credit " +
                   "FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }

        #endregion

        #endregion Properties

        #region Private Methodes

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application excelApp = null;
            Excel.Workbook excelWorkBook = null;
            string tekst = string.Empty;
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;

            try
            {
                // The previous culture is restored in finally, so the en-US switch covers only the
                // Excel calls, including when Open or SaveAs throws.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                excelApp = new Excel.Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;

                excelWorkBook = excelApp.Workbooks.Open(volledigpadTeConvBestand);

                // Excel reads the .htm page and writes it as tab-delimited text to import.txt,
                // which the code below reads back after Excel has closed.
                excelWorkBook.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlCurrentPlatformText, AccessMode: Excel.XlSaveAsAccessMode.xlExclusive);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close(false) drops the workbook without a save prompt and Quit ends the hidden
                // Excel; both run on success and on failure.
                if (excelWorkBook != null)
                {
                    excelWorkBook.Close(false);
                }

                excelWorkBook = null;

                if (excelApp != null)
                {
                    excelApp.Quit();
                }

                excelApp = null;
                Thread.CurrentThread.CurrentCulture = cultureInfo;
            }

            StringBuilder tekstuiobestand = new StringBuilder();
            // Reading and writing with code page 1252 keeps the file in the ANSI code page that
            // CharacterSet=1252 in schema.ini expects.
            string[] arrLine = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));

            foreach (string str in arrLine)
            {
                // Trim after the tab replacement only removes surrounding whitespace; empty cells
                // at the end of a line stay as trailing separators. A cell that already holds a
                // ';' is put in quotes so it stays one column.
                string[] kolommen = str.Split('\t');
                // Example: 1000<tab><tab>Kas; bank<tab> becomes 1000;;"Kas; bank"; because the
                // third cell holds a ';' and does not start with a quote.
                for (int i = 0; i < kolommen.Length; i++)
                    if (kolommen[i].Contains(KOLOM_SCHEIDER) && !kolommen[i].StartsWith("\""))
                        kolommen[i] = "\"" + kolommen[i] + "\"";
                tekstuiobestand.AppendLine(string.Join(KOLOM_SCHEIDER, kolommen).Trim());
            }

            // The file is overwritten in place, so import.txt ends up holding the semicolon
            // version that Sql reads.
            File.WriteAllText(volledigPadTijdelijkBestand, tekstuiobestand.ToString(), Encoding.GetEncoding(1252));
        }
        #endregion

        #region Public Methodes

        public Navision_htm()
        {
            // KolommenOverTeSlaan, declared by the base type, is set to an empty list for this
            // format.
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand)) throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            // Only .htm is accepted, compared without regard to case; a .html file fails this
            // check.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".htm", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string tijdelijkeExportbestandPad = Path.Combine(tijdelijkeDirectory, "import.txt");

            this.Converteer(volledigPadExportbestand, tijdelijkeExportbestandPad);

            // schema.ini must be in the same folder as import.txt for the driver to use these
            // columns.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema );

        }
        #endregion
    }
}
