/*
 * Prepares an SAP ECC workbook for querying through the ACE provider. ConverteerExportBestand
 * validates the file, puts the path of the temporary import.xlsx into the connection string and
 * calls Converteer. Converteer uses a hidden Excel instance to save a copy of the workbook with
 * its first sheet renamed for the query. Sql reads that copy directly, so Schema is empty and no
 * schema.ini is written.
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
    public class SAPECC_xls : PreConverter 
    {
        /// <summary>
        /// hdr=No gives the columns the names F1, F2 and so on that Sql relies on, and IMEX=1 reads
        /// columns of mixed type as text.
        /// </summary>
        private string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

        public SAPECC_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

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
            get { return "SAP ECC (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "SAPECC_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            // F4 is the account and F6 the description. The balance in F17 goes to Debet when it
            // has no minus; otherwise Debet is 0 and Credit gets the text after the minus, so
            // -250.00 gives Credit 250.00. Rows with an empty F4 are skipped.
            get { return @"(SELECT   TRIM( B.F4 ) AS GrootboekNr , TRIM( B.F6 ) As Omschrijving , IIF( Instr( UCASE( Trim( B.F17 ) ), '-' ) > 0, 0, Trim( B.F17 ) ) AS Debet , IIF( Instr( UCASE( B.F17 ), '-' ) > 0, MID( B.F17, INSTR( B.F17, '-' ) + 1, LEN( B.F17 )), 0 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F4 IS NULL ORDER BY B.F4) "; }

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
                // Excel runs under en-US, and the finally block restores the caller's culture.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                excelApp = new Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;

                wrkWorkbook = excelApp.Workbooks.Open(volledigpadTeConvBestand);
                wrkWorksheet = (Worksheet)wrkWorkbook.Worksheets[1];
                // The query reads [LANLERIX$], so the first sheet must carry this name.
                wrkWorksheet.Name = "LANLERIX";
                // Saving as xlOpenXMLWorkbook gives the .xlsx format that the Excel 12.0 Xml
                // connection string expects.
                wrkWorkbook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlOpenXMLWorkbook, ReadOnlyRecommended: false, CreateBackup: false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The workbook is closed without saving and Excel is quit, even after a failed
                // Open or SaveAs.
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
            // The temporary path replaces @@, so ConnectionString then targets the copy that
            // Converteer writes.
            connectieString = connectieString.Replace("@@", tijdelijkbestand);
            this.Converteer(volledigPadExportbestand, tijdelijkbestand);
        }
    }
}
