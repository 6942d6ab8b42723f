/*
 * Saves an .xlsb export as import.xlsb in the temporary directory with its first sheet renamed,
 * and supplies the ACE OLE DB connection string and query for that copy. All Excel work happens
 * inline in ConverteerExportBestand, inside a hidden Excel instance under the en-US culture, which
 * is restored afterwards. The query reads fixed columns, so no state carries over from the
 * conversion.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;

namespace MireRen
{
    public class SpeedBalance_xlsb : PreConverter
    {
        public override string ConnectionString
        {
            get
            {
                // Path.Combine yields @@\import.xlsb on Windows, the same file name
                // ConverteerExportBestand saves. "Excel 12.0" without Xml is the setting the
                // provider uses for the binary .xlsb format, and hdr=No names columns F1, F2 and
                // so on.
                return string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0;hdr=No;\";Persist Security Info=False", System.IO.Path.Combine("@@", "import.xlsb"));
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }

        public override string FinancieelPakketEnType
        {
            get
            {
                return "SpeedBalance (.xlsb)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "SpeedBalance_xlsb";
            }
        }

        public override string Schema
        {
            get
            {
                return string.Empty;
            }
        }

        public override string Sql
        {
            get
            {
                // F10 is GrootboekNr, F11 the description and F23 the balance, where a leading
                // minus marks credit: "-300.00" gives Debet 0 and Credit 300.00, the text after
                // the minus, while "300.00" gives Debet 300.00 and Credit 0. Rows with an empty
                // F10 are skipped.
                return "(SELECT   Trim( B.F10 ) AS GrootboekNr , Trim( B.F11 ) As Omschrijving , IIF( Instr( UCASE( B.F23 ), '-' ) > 0, 0, B.F23 ) AS Debet , IIF( Instr( UCASE( B.F23 ), '-' ) > 0, MID( B.F23, INSTR( B.F23, '-' ) + 1, LEN( B.F23 )), 0 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F10 IS NULL ORDER BY B.F10)";
            }
        }

        public SpeedBalance_xlsb()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        public override void ConverteerExportBestand(
          string volledigPadExportbestand,
          string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!System.IO.File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            // Only an existing file ending in .xlsb, in any letter case, passes.
            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".xlsb", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");
            // Starts as import.txt and is given the .xlsb extension before saving.
            string path = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");
            Excel.Application excelApplicatie = null;
            Excel.Workbook workbook = null;
            Excel.Worksheet excelWorksheet = null;
            System.Globalization.CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                try
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    excelApplicatie = new Excel.Application();
                    excelApplicatie.Visible = false;
                    excelApplicatie.ScreenUpdating = false;
                    excelApplicatie.DisplayAlerts = false;
                    // Hidden and with alerts off, so no window or prompt appears while the copy is
                    // made.
                    workbook = excelApplicatie.Workbooks.Open(volledigPadExportbestand);
                    excelWorksheet = (Excel.Worksheet)workbook.Worksheets[1];
                    // The sheet name must match [LANLERIX$] in the query.
                    excelWorksheet.Name = "LANLERIX";
                    path = System.IO.Path.ChangeExtension(path, "xlsb");
                    // xlExcel12 writes the binary .xlsb format the connection string reads; the
                    // export itself is closed unsaved.
                    workbook.SaveAs(path, Excel.XlFileFormat.xlExcel12, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            finally
            {
                // Runs even when opening or saving throws, so Excel is told to quit and the
                // culture is restored.
                if (workbook != null)
                    workbook.Close(false);
                workbook = null;
                if (excelApplicatie != null)
                    excelApplicatie.Quit();
                excelApplicatie = null;
                System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }
    }
}
