/*
 * Turns an Excel export into a workbook that the ACE OLE DB provider can query.
 * ConverteerExportBestand checks the path and extension, builds the path of import.xlsx in the
 * temporary directory, writes that path into the connection string, and then calls Converteer.
 * Converteer opens the export in a hidden Excel instance, renames its first sheet and saves a copy
 * in the Open XML format. The Sql query then reads that copy without a header row. The
 * connectionString field is the state shared between the steps, so ConnectionString holds a real
 * path only after ConverteerExportBestand has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    public class AGP_Installware_985a_xls : PreConverter
    {
        /// <summary>
        /// Template whose @@ placeholder is replaced by the temporary file path; with hdr=No the
        /// provider names the columns F1, F2 and so on, and IMEX=1 reads mixed-type columns as
        /// text.
        /// </summary>
        private string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

        public override string ConnectionString
        {
            get { return this.connectionString; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "AGP Installware 9.85a (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "AGP_Installware_985a_xls"; }
        }

        /// <summary>
        /// Empty because this converter writes no schema.ini; the data is read through the Excel
        /// provider and not the text driver.
        /// </summary>
        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            get
            {
                // GrootboekNr is F3 cut off before its first comma: for "8000,01" Instr gives 5
                // and MID takes 4 characters, "8000"; a value without a comma is only trimmed.
                // Rows with an empty F4 are left out.
                return "(SELECT IIF( Instr( UCASE( B.F3), ',' ) > 0, MID( Trim( B.F3 ),1,  INSTR( Trim(B.F3 ), ',' )-1), Trim(B.F3 ) ) AS GrootboekNr " +
                                    ", Trim( B.F4 ) As Omschrijving " +
                                    ", Trim( B.F11 ) AS Debet " +
                                    ", Trim( B.F12) AS Credit " +
                        "FROM [LANLERIX$] B " +
                        "WHERE NOT B.F4 IS NULL )";
            }
        }

        public AGP_Installware_985a_xls()
        {
            // Set here so the list is never null; this converter adds no entries.
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Drives Excel through COM; each object is opened in the try and closed and released in
        /// the finally, so an Excel instance is not left running after a failure.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application xla = null;
            Excel.Workbook wb = null;
            Excel.Workbooks wbks = null;
            Excel.Worksheet ws = null;

            // Kept so the finally block can restore the caller's culture whether or not the
            // conversion succeeds.
            System.Globalization.CultureInfo backupCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

            try
            {
                // The thread runs under en-US only for the duration of the Excel calls.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                xla = new Excel.Application();

                xla.Visible = false;

                xla.ScreenUpdating = false;

                // With alerts off, SaveAs over an existing import.xlsx and the Close calls do not
                // wait on a dialog.
                xla.DisplayAlerts = false;

                wbks = xla.Workbooks;

                wb = wbks.Open(volledigpadTeConvBestand, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                // Worksheets is 1-based, so index 1 is the first sheet.
                ws = (Excel.Worksheet)wb.Worksheets[1];
                // The sheet is renamed so the fixed [LANLERIX$] table name in Sql resolves
                // whatever the export called it.
                ws.Name = "LANLERIX";


                // The copy is saved in the Open XML workbook format; the ACE connection string
                // reads it as Excel 12.0 Xml.
                wb.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlOpenXMLWorkbook, System.Reflection.Missing.Value, System.Reflection.Missing.Value, false, false, Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

            }
            finally
            {
                // Close the workbook object.
                if (wb != null)
                    wb.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                //Kill late-bound object.
                ReleaseObject(wb);

                //Close all workbooks
                if (wbks != null)
                    wbks.Close();

                //kill late-bound object.
                ReleaseObject(wbks);

                // Call the quit method.
                if (xla != null)
                    xla.Quit();

                // The workbook is released first, then the Workbooks collection and then the
                // application, each one after it has been closed or quit. Close(false) discards
                // changes, so the original export keeps its sheet name and only the saved copy
                // carries LANLERIX.
                ReleaseObject(xla);

                System.Threading.Thread.CurrentThread.CurrentCulture = backupCulture;
            }
        }

        /// <summary>
        /// Calls ReleaseComObject until the reference count reaches 0. For example, a count of 2
        /// takes two passes, 1 and then 0. A non-COM object yields 0 at once, and null skips the
        /// loop.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                int i = 0;

                if (obj != null)
                {
                    do
                    {
                        i = System.Runtime.InteropServices.Marshal.IsComObject(obj) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) : 0;
                    }
                    while (i > 0);
                }
            }
            finally
            {
                obj = null;

                // Forces a collection on every call, including calls with null.
                GC.Collect();
            }
        }

        //Methode die het te Converteren bestand omzet naar een met een voor LanleRix geschikt formaat
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!System.IO.File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            // The extension is compared without regard to case, so both .XLS and .xlsx pass;
            // either is opened by Excel and saved as .xlsx.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) &&  !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");


            // The temporary file gets the .xlsx extension to match the format it is saved in.
            String tijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + ".xlsx";

            // Replace only acts while @@ is still present, so the path set on the first call stays
            // for any later call on the same instance.
            this.connectionString = this.connectionString.Replace("@@", tijdelijkBestand);
            // The connection string already holds the path if Converteer throws.
            this.Converteer(volledigPadExportbestand, tijdelijkBestand);
        }
    }
}
