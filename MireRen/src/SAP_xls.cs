/*
 * Turns an SAP spreadsheet export into a workbook that the ACE OLE DB provider can query.
 * ConverteerExportBestand checks the path, writes the temporary import.xlsx path into the @@
 * placeholder of connectieString and calls Converteer. Converteer opens the export in a hidden
 * Excel instance, renames the first sheet and saves a copy as an Open XML workbook. Sql then
 * splits the number and description out of one column and debit or credit out of another, reading
 * the sheet only after this conversion.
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
    /// Copies the first sheet of an SAP export through Excel into a temporary workbook, so the OLE
    /// DB query can read it as sheet LANLERIX.
    /// </summary>
    public class SAP_xls : PreConverter {

        /// <summary>
        /// @@ is replaced by ConverteerExportBestand. hdr=No gives the F1, F2 and onward column
        /// names used in Sql, and IMEX=1 reads mixed-type columns as text. Excel 12.0 Xml matches
        /// the .xlsx copy.
        /// </summary>
        private string connectieString =
           @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;" +
           "Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";" +
           "Persist Security Info=False";

        public SAP_xls () {
            this.KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString {
            get { return connectieString; }
        }


        public override bool ExportbestandIsDataSource {
            get { return true; }
        }

        public override string FinancieelPakketEnType {
            get { return @"SAP (.xlsx)"; }
        }

        public override string IdFinancieelPakket {
            get { return @"SAP_xls"; }
        }

        public override string Schema {
            get { return string.Empty; }
        }

        public override string Sql {
            // F2 is split at its first space: '8000 Omzet' gives GrootboekNr '8000' and
            // Omschrijving 'Omzet', while text without a space fills both with the whole of F2. F3
            // with a minus gives Debet 0 and Credit as the text after the first minus, so
            // '-1234.50' gives '1234.50'. Without a minus, Debet is the trimmed F3 and Credit is
            // 0. Rows are ordered by the whole of F2.
            get { return @"(SELECT   IIF( Instr( UCASE( B.F2 ), ' ' ) > 0, TRIM(MID( B.F2, 1, INSTR( B.F2, ' ' )-1)), B.F2 ) AS GrootboekNr , TRIM( IIF( Instr( UCASE( B.F2 ), ' ' ) > 0, MID( B.F2, INSTR( B.F2, ' ' ) + 1, LEN( B.F2 )), B.F2 ) ) As Omschrijving , IIF( Instr( UCASE( Trim( B.F3 ) ), '-' ) > 0, 0, Trim( B.F3 ) ) AS Debet , IIF( Instr( UCASE( B.F3 ), '-' ) > 0, MID( B.F3, INSTR( B.F3, '-' ) + 1, LEN( B.F3 )), 0 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F2 IS NULL ORDER BY B.F2) "; }
        }

        private void Converteer ( string volledigpadTeConvBestand,
          string volledigPadTijdelijkBestand ) {

            Excel.Application excelApplication = null;
            Excel.Workbook excelWorkbook = null;
            Excel.Worksheet sourceExcel = null;

            CultureInfo origCulture = Thread.CurrentThread.CurrentCulture;
            // Excel calls run under en-US whatever the thread's culture is, and finally puts the
            // saved culture back even when Excel throws.
            Thread.CurrentThread.CurrentCulture = new CultureInfo( "en-US" );
            try {

                excelApplication = new Excel.Application();
                excelApplication.Visible = false;
                excelApplication.ScreenUpdating = false;
                excelApplication.DisplayAlerts = false;

                excelWorkbook = excelApplication.Workbooks.Open( volledigpadTeConvBestand,
                 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value );

                sourceExcel = ( Excel.Worksheet )excelWorkbook.Worksheets[1];
                // The name must match [LANLERIX$] in Sql, or the query finds no table.
                sourceExcel.Name = "LANLERIX";

                // The copy is written in the Open XML format that the connection expects. With
                // DisplayAlerts off, an existing import.xlsx is overwritten without a prompt.
                excelWorkbook.SaveAs( volledigPadTijdelijkBestand, Excel.XlFileFormat.xlOpenXMLWorkbook,
                 System.Type.Missing, System.Type.Missing,
                 false, false,
                 Excel.XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing,
                 System.Type.Missing, System.Type.Missing, System.Type.Missing );

            } catch ( Exception ex ) {
                throw ex;
            } finally {
                // Cleanup runs even after a failure. The workbook closes without saving, so the
                // original export keeps its sheet name, and Excel is then asked to quit.
                if ( excelWorkbook != null ) {
                    excelWorkbook.Close( false, Missing.Value, Missing.Value );
                }
                excelWorkbook = null;

                if ( excelApplication != null ) {
                    excelApplication.Quit();
                }
                excelApplication = null;

                Thread.CurrentThread.CurrentCulture = origCulture;
            }
        }

        public override void ConverteerExportBestand ( string volledigPadExportbestand,
          string tijdelijkeDirectory ) {
            if ( string.IsNullOrEmpty( volledigPadExportbestand ) ) {
                throw new Exception( @"volledigPadExportbestand niet gezet." );
            }

            // A missing file is reported first. Then .xls and .xlsx pass in any letter case, even
            // though FinancieelPakketEnType shows only .xlsx.
            if ( !System.IO.File.Exists( volledigPadExportbestand ) ) {
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
            } else if ( !Path.GetExtension( volledigPadExportbestand ).Equals( ".xls",
              StringComparison.CurrentCultureIgnoreCase ) &&
              !Path.GetExtension( volledigPadExportbestand ).Equals( ".xlsx",
              StringComparison.CurrentCultureIgnoreCase ) ) {
                throw new Exception( @"Bestand is niet van het correcte type" );
            }

            string tijdelijkExportbestand = tijdelijkeDirectory + Path.DirectorySeparatorChar +
              @"import.xlsx";
            // Replace acts on the field itself, so only the first call fills @@, and a later call
            // keeps that first path.
            connectieString = connectieString.Replace( "@@", tijdelijkExportbestand );

            Converteer( volledigPadExportbestand, tijdelijkExportbestand );
        }
    }
}
