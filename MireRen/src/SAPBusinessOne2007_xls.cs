/*
 * Converts a SAP Business One 2007 .xls export into a temporary .xls copy for the ACE OLE DB
 * provider. ConverteerExportBestand checks the input, fills the temporary path into
 * connectieString and calls Converteer. Converteer has Excel rename the first sheet to LANLERIX
 * and save the copy. Sql reads that sheet without a header row. It splits F1, which holds account
 * number and description joined by a minus sign, and turns the signed amount in F5 into debit and
 * credit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace MireRen
{
    public class SAPBusinessOne2007_xls : PreConverter
    {
        /// <summary>
        /// "Excel 8.0" matches the xlWorkbookNormal format that Converteer saves in. hdr=No yields
        /// the F1, F2 names that Sql uses.
        /// </summary>
        private string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        public SAPBusinessOne2007_xls()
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
            get { return "SAP Business One 2007 (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "SAPBusinessOne2007_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            // F1 is split at its first minus sign. "1000 - Kas" gives GrootboekNr "1000" and
            // Omschrijving "Kas". Without a minus sign both columns take the whole of F1. F5
            // "-40.00" gives Debet 0 and Credit "40.00", and F5 "40.00" gives Debet "40.00" and
            // Credit 0.
            get { return @"(SELECT   IIF( Instr( UCASE( B.F1 ), '-' ) > 0, TRIM(MID( B.F1, 1, INSTR( B.F1, '-' )-1)), B.F1 ) AS GrootboekNr "
                + @", TRIM( IIF( Instr( UCASE( B.F1 ), '-' ) > 0, MID( B.F1, INSTR( B.F1, '-' ) + 1, LEN( B.F1 )), B.F1 ) ) As Omschrijving "
                + @", IIF( Instr( UCASE( Trim( B.F5 ) ), '-' ) > 0, 0, Trim( B.F5 ) ) AS Debet "
                + @", IIF( Instr( UCASE( B.F5 ), '-' ) > 0, MID( B.F5, INSTR( B.F5, '-' ) + 1, LEN( B.F5 )), 0 ) AS Credit "
                + @"FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1) ";
            }
        }

        /// <summary>
        /// Opens the export in a hidden Excel instance, renames its first sheet and saves the
        /// workbook to the temporary path. In its finally block it closes the workbook, quits Excel
        /// and restores the caller's culture.
        /// </summary>
        private void Converteer( String volledigpadTeConvBestand, String volledigPadTijdelijkBestand )
        {
            Excel.Application xlApp = null;
            Excel.Workbook wbExcel = null;
            Excel.Worksheet wsExcel = null;
            // Saved here so the finally block can set the culture back after the Excel calls run
            // under en-US.
            CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlApp = new Excel.Application();
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                // No alerts means SaveAs overwrites an existing import.xls without asking.
                xlApp.DisplayAlerts = false;
                wbExcel = xlApp.Workbooks.Open( volledigpadTeConvBestand );

                wsExcel = wbExcel.Worksheets[1];
                // The query reads [LANLERIX$], so this name and the FROM clause have to stay the
                // same.
                wsExcel.Name = "LANLERIX";

                // xlWorkbookNormal produces the binary .xls format. The two false arguments switch
                // off the read-only recommendation and the backup file.
                wbExcel.SaveAs(
                    volledigPadTijdelijkBestand,
                    Excel.XlFileFormat.xlWorkbookNormal,
                    Type.Missing,
                    Type.Missing,
                    false,
                    false,
                    Excel.XlSaveAsAccessMode.xlNoChange,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing );
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (wbExcel != null)
                {
                    // The source is closed without saving, so the rename lives only in the
                    // temporary copy.
                    wbExcel.Close( false, Type.Missing, Type.Missing );
                }

                wbExcel = null;
                if (xlApp != null)
                {
                    // Shuts down the hidden Excel instance even when opening or saving threw.
                    xlApp.Quit( );
                }
                xlApp = null;

                Thread.CurrentThread.CurrentCulture = originalCulture;
            }
        }

        public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // Only ".xls" is accepted, compared without regard to case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // With tijdelijkeDirectory "C:\tmp" this becomes "C:\tmp\import.xls".
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // Once filled in, the field has no "@@" left, so later calls on the same instance keep
            // the first path.
            connectieString = connectieString.Replace("@@", volledigPadTijdelijkBestand);

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
