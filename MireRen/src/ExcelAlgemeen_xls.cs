/*
 * Converts a general Excel trial balance into a semicolon text file that the Jet text driver can
 * query. ConverteerExportBestand checks the export path, then Converteer has a hidden Excel
 * instance save the workbook as tab-separated text in import.txt. The thread runs under en-US
 * culture while Excel works, and every COM object is released before the text is read back. Each
 * line is then rewritten with semicolons and padded, and the file is overwritten in code page
 * 1252. Finally schema.ini is written beside it, so that Sql can read [IMPORT#TXT] with the five
 * columns Schema declares.
 */
using System;
using BelvaRix;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using System.Globalization;
using System.Text;
using System.IO;
using System.Data.OleDb;
using System.Threading;

namespace MireRen
{
    /// <summary>
    /// General Excel layout: account, description, debit, credit and a reporting code. Excel saves
    /// the sheet as tab text, which is rewritten with semicolons for the Jet text driver.
    /// </summary>
    public class ExcelAlgemeen_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// This is the minimum field count of a rewritten line. Seven fields means six semicolons,
        /// while the schema names only the first five columns.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 7;

        public ExcelAlgemeen_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            // The @@ placeholder for the data source is returned unfilled by this class.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            // False, because the query reads the converted import.txt and not the export file
            // itself.
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeen_xls"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The section name must match the file name import.txt used in
                // ConverteerExportBestand.
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=Rekening Text");
                sb.AppendLine("Col2=Omschrijving TEXT");
                // Amounts are declared TEXT, so the query receives them as strings and trims them
                // itself.
                sb.AppendLine("Col3=ProefDebet TEXT");
                sb.AppendLine("Col4=ProefCredit TEXT");
                // The fifth column feeds RGSCode, which is why RGS_Beschikbaar returns true.
                sb.AppendLine("Col5=RGSCode TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            // RGSCode is only trimmed and passed through. [IMPORT#TXT] is the Jet name for
            // import.txt, with the dot written as #.
            get
            {
                // When credit is empty, a minus in debit moves the amount to Credit without the
                // sign, for example -12,5 and 12,5- give Debet 0 and Credit 12,5.
                return @"SELECT    Trim( Rekening ) As GrootboekNr ,  Trim( Omschrijving ) As Omschrijving ,  Trim( RGSCode ) As RGSCode ,  IIF( ProefCredit IS NULL,      IIF( Instr( UCASE( ProefDebet ), '-' ) > 0, 0, Trim(ProefDebet) ),      Trim(ProefDebet) ) AS Debet ,  IIF( ProefCredit IS NULL AND Instr( UCASE( ProefDebet ), '-' ) > 0, LEFT( ProefDebet, INSTR( ProefDebet, '-' ) - 1 ) & MID( ProefDebet, INSTR( ProefDebet, '-' ) + 1, LEN( ProefDebet )), Trim(ProefCredit) ) AS Credit FROM [IMPORT#TXT] ORDER BY Rekening";
            }
        }

        public override BronSoort BronSoort
        {
            get { return BronSoort.Financieel; }
        }

        public override bool RGS_Beschikbaar
        {
            get { return true; }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application excelApp = null;
            Workbook wrkWorkbook = null;
            Workbooks wrkWorkbooks = null;
            string resultMessage = string.Empty;
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;

            try
            {
                // en-US stays in effect until Excel is gone, and the finally block restores the
                // old culture.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                excelApp = new Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;

                wrkWorkbooks = excelApp.Workbooks;
                wrkWorkbook = wrkWorkbooks.Open(volledigpadTeConvBestand);
                // SaveAs writes the sheet as tab-separated text to the temporary path. With
                // DisplayAlerts off, an existing file is replaced without a prompt.
                wrkWorkbook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlCurrentPlatformText, AccessMode: XlSaveAsAccessMode.xlExclusive);

            }
            finally
            {
                // Close(false) discards changes, so the source export is never saved back.
                if (wrkWorkbook != null)
                    wrkWorkbook.Close(false);
                // Each COM object is released in order so the Excel process can end after Quit.
                ReleaseObject(wrkWorkbook);

                if (wrkWorkbooks != null)
                    wrkWorkbooks.Close();
                ReleaseObject(wrkWorkbooks);

                if (excelApp != null)
                    excelApp.Quit();
                ReleaseObject(excelApp);

                Thread.CurrentThread.CurrentCulture = oldCI;
            }

            StringBuilder sb = new StringBuilder();
            string newLine = string.Empty;
            // The lines are read as code page 1252, the same code page used for the rewrite and
            // declared in schema.ini.
            string[] teconverterenLines = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));

            foreach (string teconverterenLine in teconverterenLines)
            {
                // Tabs become semicolons. A cell that already holds a semicolon is put in quotes,
                // so it stays one column.
                string [] cols = teconverterenLine.Split('\t');
                // A cell such as a;b becomes "a;b". A cell that already starts with a quote is
                // left as it is.
                for (int i = 0; i < cols.Length; i++)
                    if (cols[i].Contains(KOLOM_SCHEIDER) && !cols[i].StartsWith("\""))
                        cols[i] = "\"" + cols[i] + "\"";
                newLine = string.Join(KOLOM_SCHEIDER, cols);
                // Short lines are padded with semicolons up to 7 columns. For example, "1000;Kas"
                // gets five semicolons added.
                if (cols.Length < AANTAL_KOLOMMEN)
                    newLine = newLine.Trim() + new string(KOLOM_SCHEIDER[0], AANTAL_KOLOMMEN - cols.Length);
                // Every line is kept, including empty ones. An empty line splits into one empty
                // field and becomes six semicolons. Lines with more than seven fields are written
                // without padding.
                sb.AppendLine(newLine.Trim());
            }
            // The rewrite overwrites the same temporary file that Excel produced.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Releases a COM wrapper fully and then forces a garbage collection. A null argument
        /// returns at once.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            if (obj == null)
                return;
            try
            {
                int i = 0;
                do
                {
                    // ReleaseComObject returns the remaining count, so the loop stops at zero. A
                    // non-COM object yields 0 and ends the loop after one pass.
                    i = System.Runtime.InteropServices.Marshal.IsComObject(obj) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) : 0;
                }
                while (i > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // The checks run in order: a non-empty path, then an existing file, then the
            // extension. Each failure throws a plain Exception.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            // The extension is compared ignoring case, so BALANS.XLSX passes.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) && !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The fixed name import.txt means a file of that name already in the directory is
            // overwritten.
            string tijdelijkbestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, tijdelijkbestand);

            // schema.ini is written next to import.txt so the text driver uses these column
            // definitions.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
