/*
 * Turns a Finass spreadsheet export into a workbook that the ACE OLE DB provider can query.
 * ConverteerExportBestand checks the given path, writes the temporary import.xlsx path into the
 * connection string's @@ placeholder and then calls Converteer. Converteer opens the export in a
 * hidden Excel instance, renames its first sheet to LANLERIX and saves a copy as an Open XML
 * workbook. Sql then reads that sheet by column position, so ConnectionString points at a real
 * file only after ConverteerExportBestand has run.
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
    /// Copies the first sheet of a Finass export into a temporary workbook renamed to LANLERIX for
    /// the OLE DB query.
    /// </summary>
    public class Finass_xls : PreConverter {

        /// <summary>
        /// Data Source=@@ is a placeholder that ConverteerExportBestand fills in. hdr=No makes the
        /// provider name the columns F1, F2 and onward, which Sql relies on, and IMEX=1 reads
        /// mixed-type columns as text. Excel 12.0 Xml matches the format that Converteer saves.
        /// </summary>
        private string connectionString =
           @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;" +
           "Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";" +
           "Persist Security Info=False";

        public Finass_xls () {
            this.KolommenOverTeSlaan = new List<string>();
        }


        public override string ConnectionString {
            get { return connectionString; }
        }


        public override bool ExportbestandIsDataSource {
            get { return true; }
        }

        public override string FinancieelPakketEnType {
            get { return @"Finass (.xls)"; }
        }

        public override string IdFinancieelPakket {
            get { return @"Finass_xls"; }
        }

        public override string Schema {
            get { return string.Empty; }
        }

        public override string Sql {
            get {
                // When F8 contains a minus, Debet is 0 and Credit is the text left of the first
                // minus, so '125.50-' gives Credit '125.50'. Without a minus, '125.50' gives Debet
                // '125.50' and Credit 0. A leading minus, as in '-125.50', leaves an empty Credit.
                // Rows with an empty F1 or F8 are left out.
                return @"(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , IIF( Instr( UCASE( B.F8 ), '-' ) > 0, 0, B.F8 ) AS Debet , IIF( Instr( UCASE( B.F8 ), '-' ) > 0, LEFT(B.F8, INSTR( B.F8, '-' )-1 ), 0 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL    AND NOT B.F8 IS NULL ORDER BY B.F1)";
            }
        }

        private void Converteer ( string volledigpadTeConvBestand,
          string volledigPadTijdelijkBestand) {

            Excel.Application excelApplication = null;
            Excel.Workbook excelWorkbook = null;
            Excel.Worksheet sourceExcel = null;

            // Excel calls run under en-US whatever the thread's culture is, and finally restores
            // the saved culture even when Excel throws.
            CultureInfo origCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try {

                excelApplication = new Excel.Application();
                excelApplication.Visible = false;
                excelApplication.ScreenUpdating = false;
                // With alerts off, SaveAs overwrites an import.xlsx left by an earlier run without
                // a prompt.
                excelApplication.DisplayAlerts = false;

                excelWorkbook = excelApplication.Workbooks.Open( volledigpadTeConvBestand,
                 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value);

                sourceExcel = ( Excel.Worksheet )excelWorkbook.Worksheets[1];
                // Must match [LANLERIX$] in Sql.
                sourceExcel.Name = "LANLERIX";

                // xlOpenXMLWorkbook writes the .xlsx format that the Excel 12.0 Xml connection
                // expects. The rename only affects this saved copy.
                excelWorkbook.SaveAs( volledigPadTijdelijkBestand, Excel.XlFileFormat.xlOpenXMLWorkbook,
                 System.Type.Missing, System.Type.Missing,
                 false, false,
                 Excel.XlSaveAsAccessMode.xlNoChange, System.Type.Missing,
                 System.Type.Missing, System.Type.Missing, System.Type.Missing,
                 System.Type.Missing);

            } catch ( Exception ex ) {
                throw ex;
            } finally {
                // Cleanup runs even when Open or SaveAs throws. Close(false) discards unsaved
                // changes, so the sheet rename never reaches the original export, and the hidden
                // Excel instance is then asked to quit.
                if ( excelWorkbook != null) {
                    excelWorkbook.Close( false, Missing.Value, Missing.Value );
                }
                excelWorkbook = null;

                if ( excelApplication != null) {
                    excelApplication.Quit();
                }
                excelApplication = null;

                Thread.CurrentThread.CurrentCulture = origCulture;
            }
        }

        public override void ConverteerExportBestand ( string volledigPadExportbestand,
          string tijdelijkeDirectory) {
            // The checks run in order: empty path, missing file, then an extension other than .xls
            // or .xlsx. The extension is compared ignoring case, so 'EXPORT.XLS' passes.
            if ( string.IsNullOrEmpty(volledigPadExportbestand)) {
                throw new Exception(@"volledigPadExportbestand niet gezet.");
            }

            if ( !System.IO.File.Exists(volledigPadExportbestand)) {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            } else if ( !Path.GetExtension(volledigPadExportbestand).Equals(".xls",
              StringComparison.CurrentCultureIgnoreCase) &&
              !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx",
              StringComparison.CurrentCultureIgnoreCase) ) {
                throw new Exception(@"Bestand is niet van het correcte type");
            }

            // The temporary file is always import.xlsx, in the XML format the connection reads.
            string tijdelijkExportbestand = tijdelijkeDirectory + Path.DirectorySeparatorChar +
              @"import.xlsx";
            // Replace changes the field itself, so only the first call finds @@. A later call on
            // the same instance keeps the path set by the first call.
            connectionString = connectionString.Replace("@@", tijdelijkExportbestand);

            Converteer(volledigPadExportbestand, tijdelijkExportbestand);
        }
    }
}
