/*
 * Copies an .xlsx export into a temporary workbook for an ACE OLE DB query and builds that query.
 * ConverteerExportBestand validates the file and fills the temporary path into the connection
 * string. Converteer then renames the first sheet in a hidden Excel instance, records the used
 * column count in laatsteKolom and saves the copy. Sql reads the amount from the last used column,
 * so it must be read after the conversion.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;

namespace MireRen
{
    public class Freshng_xlsx : PreConverter
    {
        /// <summary>
        /// hdr=No makes the provider name columns F1, F2 and so on; IMEX=1 reads mixed columns as
        /// text.
        /// </summary>
        private string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
        /// <summary>
        /// Used column count of the first sheet; 0 until Converteer runs.
        /// </summary>
        private int laatsteKolom;

        public override string ConnectionString
        {
            get
            {
                return this.connectionString;
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return true;
            }
        }

        public override string FinancieelPakketEnType
        {
            get
            {
                return "Freshng (.xlsx)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Freshng_xlsx";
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
                // The last used column holds the amount: 9 used columns give B.F9, while an unset
                // laatsteKolom gives B.F0.
                string kolom = string.Format("B.F{0}", this.laatsteKolom);
                // A minus marks credit: "250.00-" gives Debet 0 and Credit 250.00, the text before
                // the minus, while "250.00" gives Debet 250.00 and Credit 0. Rows with an empty F6
                // are skipped.
                return "(SELECT   Trim( B.F6 ) AS GrootboekNr , Trim( B.F7 ) As Omschrijving , IIF( Instr( UCASE( " + kolom + " ), '-' ) > 0, 0, " + kolom + " ) AS Debet , IIF( INSTR( UCASE( Trim(" + kolom + " ) ), '-' ) > 0, MID( Trim( " + kolom + " ),1,  INSTR( Trim(" + kolom + " ), '-' )-1), 0 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F6 IS NULL ORDER BY B.F6) ";
            }
        }

        public Freshng_xlsx()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application excelApplicatie = null;
            Excel.Workbook workbook = null;
            Excel.Worksheet excelWorksheet = null;
            // The thread culture is set to en-US only for the Excel calls and is restored in
            // finally, even after an exception.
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
                    // The sheet name must match [LANLERIX$] in the query.
                    excelWorksheet.Name = "LANLERIX";
                    this.laatsteKolom = excelWorksheet.UsedRange.Columns.Count;
                    // Open XML format matches "Excel 12.0 Xml" in the connection string; the
                    // export itself is closed unsaved.
                    workbook.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            finally
            {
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
            // Only an existing, non-empty path ending in .xlsx, in any letter case, gets past
            // these checks.
            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");
            // E.g. C:\Temp with a.XLSX gives C:\Temp\import.XLSX, because the extension keeps its
            // case.
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + System.IO.Path.DirectorySeparatorChar.ToString() + "import" + System.IO.Path.GetExtension(volledigPadExportbestand);
            // Only the first call finds @@; later calls on this instance keep the first temporary
            // path.
            this.connectionString = this.connectionString.Replace("@@", volledigPadTijdelijkBestand);
            this.Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
