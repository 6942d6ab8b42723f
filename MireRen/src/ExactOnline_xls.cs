/*
 * Turns an Exact Online export workbook into a semicolon-separated import.txt plus a schema.ini,
 * so the Jet text driver can run the query in Sql against the temporary directory.
 * ConverteerExportBestand checks the path and extension. Converteer then has a hidden Excel save
 * the workbook as tab-delimited text and rewrites that text line by line in code page 1252. The
 * schema is written last, and its [IMPORT.TXT] section and the [IMPORT#TXT] table in Sql both
 * refer to that import.txt file.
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
    public class ExactOnline_xls : PreConverter
    {
        /// <summary>
        /// Separator for the rewritten import.txt and for the Format line of schema.ini; any ';'
        /// already in a cell is removed so it cannot create an extra column.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// The minimum number of columns: a short line is filled with separators up to 7 fields.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 7;

        #region Properties

        #region ConnectionString

        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        #endregion

        #region ExportbestandIsDataSource

        public override bool ExportbestandIsDataSource
        {
            // False: the query does not run on the export itself but on the import.txt written by
            // ConverteerExportBestand.
            get { return false; }
        }
        #endregion

        #region FinancieelPakketEnType

        public override string FinancieelPakketEnType
        {
            get { return "Exact Online (.xls)"; }
        }

        #endregion

        #region IdFinancieelPakket

        public override string IdFinancieelPakket
        {
            get { return "ExactOnline_xls"; }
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
                sb.AppendLine("Format=DELIMITED(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Columns are positional because ColNameHeader=False: a line's first field becomes
                // GrootboekNr and the second Omschrijving, in the order Converteer produces after
                // splitting on ' - '.
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=EindsaldoDebet TEXT");
                sb.AppendLine("Col4=EindsaldoCredit TEXT");
                sb.AppendLine("Col5=niks2 Text");
                sb.AppendLine("Col6=niks3 Text");
                return sb.ToString();
            }
        }

        #endregion

        #region Sql

        public override string Sql
        {
            get
            {
                // Reads the first four columns, trims them and renames the saldo columns to Debet
                // and Credit; since all columns are TEXT, the ORDER BY sorts GrootboekNr as text,
                // so '10' comes before '9'.
                return "SELECT " +
                   "   Trim( GrootboekNr ) As GrootboekNr , " +
                   "   Trim( Omschrijving ) As Omschrijving , " +
                   "   Trim( EindsaldoDebet ) AS Debet , " +
                   "   Trim( EindsaldoCredit ) AS Credit " +
                   "FROM [IMPORT#TXT] AS T1 ORDER BY GrootboekNr";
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
            // The thread culture is saved here and restored in finally, so the switch to en-US
            // covers only the Excel calls, even when Open or SaveAs throws.
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                excelApp = new Excel.Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;

                excelWorkBook = excelApp.Workbooks.Open(volledigpadTeConvBestand);
                // xlCurrentPlatformText writes tab-delimited text into the temporary import.txt,
                // which is read back below once Excel has closed the workbook.
                excelWorkBook.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlCurrentPlatformText, AccessMode: Excel.XlSaveAsAccessMode.xlExclusive);
            }
            finally
            {
                // Close(false) discards changes without a save prompt and Quit ends the hidden
                // Excel instance; both run whether or not the conversion succeeded.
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
            string strLine = string.Empty;
            string[] arrLine = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));

            foreach (string str in arrLine)
            {
                // Eerst de kolomscheider weghalen uit de string en de tabs vervangen door de kolomscheider
                // Dan positie ' - ' ophalen
                // als de positie groter is als nul dan wordt ' - ' vervangen door de kolomscheider
                strLine = str.Replace(KOLOM_SCHEIDER,"");
                strLine = strLine.Replace('\t', KOLOM_SCHEIDER[0]);
                // Example: "1000 - Kas"<tab>123,45<tab> becomes "1000;Kas";123,45; after the tab
                // replacement and this split, then 1000;Kas;123,45; once the quotes are trimmed,
                // and padding makes it 1000;Kas;123,45;;;;.
                int posPunt = strLine.IndexOf(" - ");
                // Only the first ' - ' is split, and only when it is not at the very start of the
                // line, so a description that itself holds ' - ' keeps the rest as one field.
                if (posPunt > 0)
                {
                    strLine = strLine.Substring(0, posPunt) + ";" + strLine.Substring(posPunt + 3);
                }

                // Nu een array maken van de regel en de aanhalingstekens verwijderen
                string[] arrColumn = strLine.Split(new string[] { KOLOM_SCHEIDER }, StringSplitOptions.None);
                for (int i = 0; i < arrColumn.Length; i++)
                {
                    // Trim('"') strips quotes only at the ends of each field; quotes inside a
                    // field stay.
                    arrColumn[i] = arrColumn[i].Trim('"');
                }

                if (arrColumn.Length > 0)
                {
                    // De kolommen weer samenvoegen tot 1 string met KOLOM_SCHEIDER
                    strLine = string.Join(KOLOM_SCHEIDER, arrColumn);
                    if (arrColumn.Length < AANTAL_KOLOMMEN)
                    {
                        // Example: "1000;Kas" (2 fields) gets five semicolons added, while an
                        // empty line becomes ";;;;;;".
                        strLine = strLine.Trim() + new string(KOLOM_SCHEIDER[0], AANTAL_KOLOMMEN - arrColumn.Length);
                    }

                    tekstuiobestand.AppendLine(strLine.Trim());
                }
            }

            File.WriteAllText(volledigPadTijdelijkBestand, tekstuiobestand.ToString(), Encoding.GetEncoding(1252));
        }
        #endregion

        #region Public Methodes

        public ExactOnline_xls()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand)) throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            // Both .xls and .xlsx are accepted, compared without regard to case, since Excel opens
            // either.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) &&
                  !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string tijdelijkeExportbestandPad = Path.Combine(tijdelijkeDirectory, "import.txt");

            this.Converteer(volledigPadExportbestand, tijdelijkeExportbestandPad);

            // schema.ini sits in the same directory as import.txt so the text driver applies its
            // column definitions to that file.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);

        }
        #endregion
    }
}
