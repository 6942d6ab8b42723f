/*
 * Turns a Melissa .xls export into a workbook that the ACE OLE DB provider can query.
 * ConverteerExportBestand checks the path, puts the temporary import.xls path into the connection
 * string's @@ placeholder and calls Converteer. Converteer opens the export in a hidden Excel
 * instance, renames the first sheet to LANLERIX and saves a copy in the binary .xls format. Sql
 * then reads that sheet by column position, so the connection string is usable only after
 * ConverteerExportBestand has run.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using BelvaRix;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Threading;
using System.Globalization;

namespace MireRen {
    /// <summary>
    /// Copies the first sheet of a Melissa export into a temporary workbook under the sheet name
    /// LANLERIX for the OLE DB query.
    /// </summary>
    public class Melissa_xls : PreConverter {

        /// <summary>
        /// Excel 8.0 selects the binary .xls format that Converteer saves as xlWorkbookNormal.
        /// hdr=No names the columns F1, F2 and onward for Sql, and IMEX=1 reads mixed-type columns
        /// as text.
        /// </summary>
        private string connectionString =
           @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;" +
           "Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";" +
           "Persist Security Info=False";

        public Melissa_xls () {
            this.KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString {
            get { return connectionString; }
        }


        public override bool ExportbestandIsDataSource {
            get { return false; }
        }

        public override string FinancieelPakketEnType {
            get { return @"Melissa (.xls)"; }
        }

        public override string IdFinancieelPakket {
            get { return @"Melissa_xls"; }
        }

        public override string Schema {
            get { return string.Empty; }
        }

        public override string Sql {
            get {
                // F1 becomes GrootboekNr, F2 Omschrijving, F6 Debet and F7 Credit, each trimmed.
                // Rows with an empty F1 are dropped, and the rest are ordered by F1.
                return @"(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , Trim( B.F6 ) AS Debet , Trim( B.F7 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)";
            }
        }

        private void Converteer (string volledigpadTeConvBestand,
          string volledigPadTijdelijkBestand) {

            Excel.Application excelApplication = null;
            Excel.Workbooks excelWorkbooks = null;
            Excel.Workbook excelWorkbook = null;

            CultureInfo origCulture = Thread.CurrentThread.CurrentCulture;
            // Excel calls run under en-US whatever the thread's culture is, and finally restores
            // the saved culture even when Excel throws.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try {

                Excel.Worksheet sourceExcel = null;

                excelApplication = new Excel.Application();
                excelApplication.Visible = false;
                excelApplication.ScreenUpdating = false;
                excelApplication.DisplayAlerts = false;

                // The Workbooks collection is held in its own variable so that finally can close
                // it as well as the workbook.
                excelWorkbooks = excelApplication.Workbooks;
                excelWorkbook = excelWorkbooks.Open(volledigpadTeConvBestand,
                 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value);

                sourceExcel = ( Excel.Worksheet )excelWorkbook.Worksheets[1];
                // Must match [LANLERIX$] in Sql.
                sourceExcel.Name = "LANLERIX";

                // xlWorkbookNormal writes the binary .xls format to import.xls. With DisplayAlerts
                // off, an import.xls from an earlier run is overwritten without a prompt.
                excelWorkbook.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlWorkbookNormal,
                System.Type.Missing, System.Type.Missing,
                 System.Type.Missing, System.Type.Missing,
                 Excel.XlSaveAsAccessMode.xlExclusive, System.Type.Missing,
                 System.Type.Missing, System.Type.Missing, System.Type.Missing,
                 System.Type.Missing);

            } catch ( Exception ex ) {
                throw ex;
            } finally {

                // Cleanup runs even when Open or SaveAs throws. The workbook closes without
                // saving, so the rename never reaches the original export. The Workbooks
                // collection is then closed and Excel is asked to quit.
                if ( excelWorkbook != null) {
                    excelWorkbook.Close( false, Missing.Value, Missing.Value );
                }
                excelWorkbook = null;

                if ( excelWorkbooks != null) {
                    excelWorkbooks.Close();
                }
                excelWorkbooks = null;

                if ( excelApplication != null) {
                    excelApplication.Quit();
                }
                excelApplication = null;

                Thread.CurrentThread.CurrentCulture = origCulture;
            }
        }

        public override void ConverteerExportBestand ( string volledigPadExportbestand,
          string tijdelijkeDirectory) {
            if ( string.IsNullOrEmpty( volledigPadExportbestand)) {
                throw new Exception(@"volledigPadExportbestand niet gezet.");
            }

            // Only .xls passes, in any letter case, whereas Finass_xls and SAP_xls also accept
            // .xlsx.
            if ( !System.IO.File.Exists(volledigPadExportbestand)) {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            } else if ( !Path.GetExtension(volledigPadExportbestand).Equals(".xls",
              StringComparison.CurrentCultureIgnoreCase)) {
                throw new Exception(@"Bestand is niet van het correcte type");
            }

            string tijdelijkExportbestand = Path.Combine( tijdelijkeDirectory, "import.xls");
            // Replace changes the field itself, so only the first call finds @@. Later calls on
            // the same instance keep the first path.
            connectionString = connectionString.Replace( "@@", tijdelijkExportbestand);

            Converteer( volledigPadExportbestand, tijdelijkExportbestand);
        }
    }
}
