/*
 * Turns an .xlsx export into a temporary workbook that an ACE OLE DB query can read, and builds
 * that query. ConverteerExportBestand validates the file and writes the temporary path into the
 * connection string. It then calls Converteer, which opens the export in a hidden Excel instance,
 * renames its first sheet, stores its used column count in laatsteKolom and saves the copy. Sql
 * depends on laatsteKolom, so it only gives the intended column after the conversion.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;

namespace MireRen
{
    public class Exactglobe_Kostenplaatsen_xlsx : PreConverter
    {
        /// <summary>
        /// With hdr=No the provider names columns F1, F2 and so on, and IMEX=1 reads mixed columns
        /// as text; ConverteerExportBestand swaps @@ for the temporary path.
        /// </summary>
        private string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
        /// <summary>
        /// Set only by Converteer; it stays 0 before a conversion has run.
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
                return "Exactglobe Kostenplaatsen (.xlsx)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Exactglobe_Kostenplaatsen_xlsx";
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
                // The amount sits one column before the last used one: with 12 used columns kolom
                // is B.F11, and with laatsteKolom still 0 it is B.F-1.
                string kolom = string.Format("B.F{0}", this.laatsteKolom - 1);
                // The amount text ends in a D or C marker: for "125.50 D" the text before the D,
                // trimmed, gives Debet 125.50 and Credit 0, and a value with neither letter gives
                // 0 in both. Rows with an empty F4 are skipped.
                return "(SELECT   Trim( B.F4 ) AS GrootboekNr , Trim( B.F5 ) As Omschrijving , Trim( IIF( Instr( UCASE( " + kolom + " ), 'D' ) > 0, MID( Trim( " + kolom + " ),1,  INSTR( Trim(" + kolom + " ), 'D' )-1), 0 )) AS Debet , Trim( IIF( INSTR( UCASE( Trim(" + kolom + " ) ), 'C' ) > 0, MID( Trim( " + kolom + " ),1,  INSTR( Trim(" + kolom + " ), 'C' )-1), 0 )) AS Credit FROM [LANLERIX$] B WHERE NOT B.F4 IS NULL ORDER BY B.F4) ";
            }
        }

        public Exactglobe_Kostenplaatsen_xlsx()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application excelApplicatie = null;
            Excel.Workbook workbook = null;
            Excel.Worksheet excelWorksheet = null;
            System.Globalization.CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                try
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    // Hidden, with screen updating and alerts off, so Excel shows no window and no
                    // prompt blocks SaveAs.
                    excelApplicatie = new Excel.Application();
                    excelApplicatie.Visible = false;
                    excelApplicatie.ScreenUpdating = false;
                    excelApplicatie.DisplayAlerts = false;
                    workbook = excelApplicatie.Workbooks.Open(volledigpadTeConvBestand);
                    excelWorksheet = (Excel.Worksheet)workbook.Worksheets[1];
                    // The first sheet is renamed so the query's [LANLERIX$] finds it whatever
                    // the export called it.
                    excelWorksheet.Name = "LANLERIX";
                    this.laatsteKolom = excelWorksheet.UsedRange.Columns.Count;
                    // Saved in Open XML format to match "Excel 12.0 Xml" in the connection string;
                    // the export itself is never saved, so it keeps its sheet name.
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
            // Empty paths, missing files and extensions other than .xlsx, in any letter case,
            // throw before Excel is started.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!System.IO.File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + System.IO.Path.DirectorySeparatorChar.ToString() + "import" + System.IO.Path.GetExtension(volledigPadExportbestand);
            // Only the first call finds @@; later calls on the same instance leave the connection
            // string on the first temporary path.
            this.connectionString = this.connectionString.Replace("@@", volledigPadTijdelijkBestand);
            this.Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
