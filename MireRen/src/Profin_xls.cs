/*
 * Copies an .xls export into a temporary Excel 97-2003 workbook whose first sheet is renamed, and
 * supplies the ACE OLE DB connection string and query for that copy. ConverteerExportBestand
 * validates the file, fills the temporary path into connectieString and then calls Converteer,
 * which makes the copy in a hidden Excel instance. The query reads fixed columns, so no state from
 * the conversion is needed.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;

namespace MireRen
{
    public class Profin_xls : PreConverter
    {
        /// <summary>
        /// "Excel 8.0" makes the provider read the binary .xls format; hdr=No names columns F1, F2
        /// and so on, and IMEX=1 reads mixed columns as text.
        /// </summary>
        private string connectieString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";

        public override string ConnectionString
        {
            get
            {
                return this.connectieString;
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
                return "Profin (.xls)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Profin_xls";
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
                // Columns are fixed: F1 is GrootboekNr, F4 the description, F8 Debet and F9
                // Credit, taken as they are with no sign handling; rows with an empty F1 are
                // skipped.
                return "(SELECT B.F1 AS GrootboekNr , Trim ( B.F4 ) As Omschrijving , Trim ( B.F8 ) AS Debet , Trim ( B.F9 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)";
            }
        }

        public Profin_xls()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application excelApplicatie = null;
            Excel.Workbook workbook = null;
            Excel.Worksheet excelWorksheet = null;
            // Kept so the finally block can restore it after the Excel calls run under en-US, even
            // if one of them throws.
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
                    workbook = excelApplicatie.Workbooks.Open(volledigpadTeConvBestand);
                    excelWorksheet = (Excel.Worksheet)workbook.Worksheets[1];
                    // The renamed sheet is what [LANLERIX$] in the query refers to.
                    excelWorksheet.Name = "LANLERIX";
                    // xlWorkbookNormal writes the .xls format that "Excel 8.0" in connectieString
                    // expects; the export itself is closed without saving and keeps its sheet
                    // name.
                    workbook.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            finally
            {
                // Runs on success and failure alike: the workbook closes unsaved and Excel is
                // asked to quit.
                if (workbook != null)
                    workbook.Close(false);
                workbook = null;
                if (excelApplicatie != null)
                    excelApplicatie.Quit();
                excelApplicatie = null;
                System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }

        public override void ConverteerExportBestand(
          string volledigPadExportbestand,
          string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!System.IO.File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            // Only .xls in any letter case passes; an .xlsx export is rejected here.
            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");
            // E.g. C:\Temp gives C:\Temp\import.xls, the file the connection string then names.
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + System.IO.Path.DirectorySeparatorChar.ToString() + "import" + System.IO.Path.GetExtension(volledigPadExportbestand);
            // Only the first call finds @@; later calls on this instance keep the first temporary
            // path.
            this.connectieString = this.connectieString.Replace("@@", volledigPadTijdelijkBestand);
            this.Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
