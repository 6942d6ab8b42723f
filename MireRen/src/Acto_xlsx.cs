/*
 * Converts an Acto Excel export into a workbook that the ACE provider can query.
 * ConverteerExportBestand checks the path and extension, puts the path of import.xlsx in the
 * temporary directory into the connectionString field, and then calls Converteer. Converteer opens
 * the export in a hidden Excel instance, renames the first sheet and saves the copy. Sql reads the
 * account from F1, the description from F4 and a signed amount from F11, and splits that amount
 * into debit and credit. After Excel quits, the COM references are only set to null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    /// <summary>
    /// Like the AGP converter, Excel renames the first sheet to LANLERIX and saves a copy that
    /// ACE reads with HDR=No.
    /// </summary>
    public class Acto_xlsx : PreConverter
    {
        /// <summary>
        /// The @@ placeholder is replaced once, in ConverteerExportBestand; with hdr=No the columns
        /// are named F1, F2 and so on.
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
            get { return "Acto (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Acto_xlsx"; }
        }

        public override string Schema
        {
            // Empty because no schema.ini is written; the Excel provider reads the sheet directly.
            get { return string.Empty; }
        }

        public override string Sql
        {
            get
            {
                // A minus in F11 moves the amount to Credit. For example, "-40" gives Debet 0 and
                // Credit "40", and "40" gives Debet "40" and Credit 0. Rows are dropped when F1 is
                // empty or F2 holds '*'. The explicit F2 IS NULL test keeps rows with an empty F2,
                // because NOT (NULL = '*') evaluates to null and would drop them.
                return "(SELECT   Trim( B.F1 ) AS GrootboekNr " +
                              ", Trim( B.F4 ) As Omschrijving " +
                              ", IIF( Instr( UCASE( B.F11 ), '-' ) > 0, 0, B.F11 ) AS Debet " +
                              ", IIF( Instr( UCASE( B.F11 ), '-' ) > 0, MID( B.F11, INSTR( B.F11, '-' ) + 1, LEN( B.F11 )), 0 ) AS Credit " +
                    "FROM [LANLERIX$] B " +
                    "WHERE NOT B.F1 IS NULL AND (B.F2 IS NULL OR NOT B.F2 = '*') " +
                    "ORDER BY B.F1)";
            }
        }

        public Acto_xlsx()
        {
            // Set so the list is not null; no columns are added.
            this.KolommenOverTeSlaan = new List<string>();
        }
        

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application xla = null;
            Excel.Workbook wb = null;
            Excel.Worksheet ws = null;

            // Restored in the finally block, so a failing Excel call does not leave the thread in
            // en-US.
            System.Globalization.CultureInfo backupCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

            try
            {

                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                xla = new Excel.Application();

                xla.Visible = false;

                xla.ScreenUpdating = false;

                // Alerts are off so that SaveAs can overwrite an earlier import.xlsx without a
                // prompt.
                xla.DisplayAlerts = false;

                wb = xla.Workbooks.Open(volledigpadTeConvBestand, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                // Index 1 is the first sheet; only that sheet is renamed.
                ws = (Excel.Worksheet)wb.Worksheets[1];
                ws.Name = "LANLERIX";


                // Saved in the Open XML workbook format that the connection string expects.
                wb.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlOpenXMLWorkbook, System.Reflection.Missing.Value, System.Reflection.Missing.Value, false, false, Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Close the workbook object.
                if (wb != null)
                    wb.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                // Close(false) discards the rename in the source file; only the saved copy has the
                // LANLERIX sheet.
                wb = null;

                // Call the quit method.
                if (xla != null)
                    xla.Quit();
                // References are cleared after Quit; no Marshal release is made for the
                // application, the workbook or the sheet.
                xla = null;

                System.Threading.Thread.CurrentThread.CurrentCulture = backupCulture;
            }
        }

        

        //Methode die het te Converteren bestand omzet naar een met een voor LanleRix geschikt formaat
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!System.IO.File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            // Either extension is accepted, because Excel opens both and the output is always
            // .xlsx.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) && !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");


            // Joined with the separator character, so tijdelijkeDirectory is expected without a
            // trailing separator.
            String tijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import.xlsx";

            // Replace has an effect only while @@ remains, so the first path set stays for later
            // calls on this instance.
            this.connectionString = this.connectionString.Replace("@@", tijdelijkBestand);
            this.Converteer(volledigPadExportbestand, tijdelijkBestand);
        }
    }
}
