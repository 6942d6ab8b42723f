/*
 * Prepares an Exact Globe interactive balance workbook for querying through the ACE provider.
 * ConverteerExportBestand validates the export, writes the path of import.xlsx in the temporary
 * directory into the connection string, and calls Converteer. Converteer uses a hidden Excel
 * instance to save that copy with its first sheet renamed. Sql then reads the copy directly, so
 * Schema stays empty and no schema.ini is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.OleDb;
using Microsoft.Office.Interop.Excel;
using System.Globalization;
using System.Threading;

namespace MireRen
{
    /// <summary>
    /// Reads the first worksheet of an Exact Globe interactive balance export through ACE OLE DB,
    /// after Excel has copied it to a temporary workbook whose first sheet is named LANLERIX.
    /// </summary>
    public class Exactglobe_InteractieveBalans_v2_xls : PreConverter
    {
        /// <summary>
        /// hdr=No makes the provider name the columns F1, F2 and so on, which is how Sql addresses
        /// F4 to F7. IMEX=1 reads columns of mixed type as text.
        /// </summary>
        private string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

        public Exactglobe_InteractieveBalans_v2_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return connectionString; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Exactglobe Interactieve Balans v2 (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Exactglobe_InteractieveBalans_v2_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            // F4 holds the account, and everything up to and including its first apostrophe is cut
            // off, so '1000 becomes 1000. Rows with an empty F4 are skipped. F5 to F7 pass through
            // trimmed as description, Debet and Credit.
            get { return @"(SELECT   Trim( IIF( Instr( UCASE( B.F4 ), '''' ) > 0, MID( B.F4, INSTR( B.F4, '''' ) + 1, LEN( B.F4 )), B.F4 ) ) AS GrootboekNr , Trim( B.F5 ) As Omschrijving , Trim( B.F6 ) AS Debet , Trim( B.F7 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F4 IS NULL ORDER BY B.F4) "; }
        }

        private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
        {
            Application excelApp = null;
            Workbook wrkWorkbook = null;
            Worksheet wrkWorksheet = null;
            string resultMessage = string.Empty;
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;

            try
            {
                // Excel runs under en-US here, and the finally block restores the caller's
                // culture.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                excelApp = new Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;

                wrkWorkbook = excelApp.Workbooks.Open(volledigpadTeConvBestand);
                wrkWorksheet = (Worksheet)wrkWorkbook.Worksheets[1];
                // The sheet is renamed so the query can address it as [LANLERIX$] whatever the
                // sheet was called in the export.
                wrkWorksheet.Name = "LANLERIX";
                // xlOpenXMLWorkbook produces an .xlsx file, matching the Excel 12.0 Xml setting in
                // the connection string.
                wrkWorkbook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlOpenXMLWorkbook, ReadOnlyRecommended: false, CreateBackup: false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The workbook is closed without another save, and Excel is quit even when Open or
                // SaveAs failed.
                if (wrkWorkbook != null)
                    wrkWorkbook.Close(false);

                wrkWorkbook = null;

                if (excelApp != null)
                    excelApp.Quit();

                excelApp = null;
                Thread.CurrentThread.CurrentCulture = oldCI;
            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) && !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string tijdelijkbestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import.xlsx";
            // Replacing @@ with the temporary path makes ConnectionString point at the copy that
            // Converteer is about to write.
            connectionString = connectionString.Replace("@@", tijdelijkbestand);
            this.Converteer(volledigPadExportbestand, tijdelijkbestand);
        }
    }
}
