/*
 * Prepares a Caseware .xls trial balance for the ACE provider. ConverteerExportBestand validates
 * the file, writes the target path import.xls into the connection string and has Converteer save a
 * copy through hidden Excel, with the first sheet renamed. Most of the work is in Sql, which
 * builds the description from F4 and F9 and splits the single signed amount in F13 into Debet and
 * Credit. Schema is empty because no schema.ini is written.
 */
using System;
using System.IO;
using System.Collections.Generic;
using OleDb = System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;


namespace MireRen
{
    /// <summary>
    /// Opens the .xls export in Excel, renames its first sheet to LANLERIX and saves a copy that the
    /// ACE provider queries directly.
    /// </summary>
    public class Caseware_xls : PreConverter
    {
        /// <summary>
        /// hdr=No names the columns F1, F2 and so on and keeps the first row as data.
        /// ConverteerExportBestand fills the @@ placeholder once, on its first call.
        /// </summary>
        private String connectieString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";

        public override string ConnectionString
        {
            get { return connectieString; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Caseware (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Caseware_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            get
            {
                // The description joins F4 and F9 with a colon, so "Cash" and "Main" give
                // "Cash:Main". When the trimmed F13 contains a '-', Debet is 0 and Credit is the
                // text after the first '-', so "-250.00" gives Credit "250.00". Otherwise Debet is
                // F13 and Credit is 0, so "250.00" gives Debet "250.00".
                return "("+
                            "SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F4 &':'& B.F9 ) As Omschrijving , IIF( Instr( UCASE( Trim( B.F13 ) ), '-' ) > 0, 0, Trim( B.F13 ) ) AS Debet , IIF( Instr( UCASE( Trim( B.F13 ) ), '-' ) > 0, MID( Trim( B.F13 ), INSTR( Trim( B.F13 ), '-' ) + 1, LEN( Trim( B.F13 ) )), 0 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1" +
                        ") ";
            }
        }

        private void Converteer(String volledigpadTeConvBestand, String volledigPadTijdelijkBestand)
        {
            Excel.Application excelApp = null;
            Excel.Workbook worKBookExcel = null;
            Excel.Worksheet werkboekSheet = null;

            object geenWaarde = string.Empty;
            
            // Restored in finally, so the caller's culture comes back even when Excel fails.
            System.Globalization.CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;

            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                excelApp = new Excel.Application();
                
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                // With alerts off, SaveAs replaces an existing import.xls without prompting.
                excelApp.DisplayAlerts = false;
                
                worKBookExcel = excelApp.Workbooks.Open(volledigpadTeConvBestand);
                // Worksheets is 1-based, so this is the first sheet.
                werkboekSheet = (Excel.Worksheet)worKBookExcel.Worksheets[1];
                // The sheet is renamed so the [LANLERIX$] table in Sql finds it, whatever the first
                // sheet was called.
                werkboekSheet.Name = "LANLERIX";
                // xlWorkbookNormal writes the .xls format that the Excel 8.0 connection reads.
                worKBookExcel.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlWorkbookNormal);
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                if (worKBookExcel != null)
                {
                    // With false, the workbook closes without saving again, after SaveAs has
                    // already written the copy.
                    worKBookExcel.Close(false, geenWaarde, geenWaarde);
                }
                worKBookExcel = null;

                if (excelApp != null)
                {
                    // Called in finally, so Excel is told to exit after a failure too.
                    excelApp.Quit();
                }
                excelApp = null;
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
            }
        }



        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {

            if (String.IsNullOrEmpty(volledigPadExportbestand) == true)
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (File.Exists(volledigPadExportbestand) == false)
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) == false)
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The extension is copied from the input, so an input ending in .XLS gives import.XLS.
            String volledigPadGewijzigdDocument = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // Set before Converteer runs, so the connection string names the copy even if the
            // conversion throws.
            connectieString = connectieString.Replace("@@", volledigPadGewijzigdDocument);

            Converteer(volledigPadExportbestand, volledigPadGewijzigdDocument);
        }



        public Caseware_xls()
        {
            // Starts empty: this converter skips no columns.
            KolommenOverTeSlaan = new List<string>();
         }
    }
}
