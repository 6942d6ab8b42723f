/*
 * Turns an iProfit MKB .xls export into a temporary .xls copy that the ACE OLE DB provider can
 * query. ConverteerExportBestand checks the path and extension, writes the temporary path into
 * connectieString, and then lets Converteer have Excel rename the first sheet to LANLERIX and save
 * the copy. Sql then reads that sheet as columns F1, F2 and so on. It strips an apostrophe prefix
 * from the account number and splits the signed balance in F17 into debit and credit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace MireRen
{
    public class IProfit_MKB_xls : PreConverter
    {
        /// <summary>
        /// "Excel 8.0" is the binary .xls format, the same one Converteer writes with
        /// xlWorkbookNormal. "@@" stays in place until ConverteerExportBestand fills in the path.
        /// </summary>
        private string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        public IProfit_MKB_xls()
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
            get { return "iProfit MKB (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "IProfit_MKB_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            // If F1 contains an apostrophe, the account is the text after the first one, so
            // "'8000" becomes "8000". F17 is split on a minus sign. For "-250.00", Debet is 0 and
            // Credit is "250.00", the text after the minus. For "75", Debet is "75" and Credit is
            // 0. Only the Debet branch trims F17. Rows without an F1 are skipped.
            get { return @"(SELECT   IIF( Instr( UCASE( B.F1 ), '''' ) > 0, MID( B.F1, INSTR( B.F1, '''' ) + 1, LEN( B.F1 )), B.F1 ) AS GrootboekNr "
                + @", Trim( B.F2 ) As Omschrijving "
                + @", IIF( Instr( UCASE( Trim( B.F17 ) ), '-' ) > 0, 0, Trim( B.F17 ) ) AS Debet "
                + @", IIF( Instr( UCASE( B.F17 ), '-' ) > 0, MID( B.F17, INSTR( B.F17, '-' ) + 1, LEN( B.F17 )), 0 ) AS Credit "
                + @"FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1) ";
            }
        }

        /// <summary>
        /// Re-saves the first sheet of the export under the name LANLERIX, because the query is
        /// written against that sheet name.
        /// </summary>
        private void Converteer( String volledigpadTeConvBestand, String volledigPadTijdelijkBestand )
        {
            Excel.Application xlApp = null;
            Excel.Workbook wbExcel = null;
            Excel.Worksheet wsExcel = null;
            // Saved so the finally block can restore the caller's culture after the Excel calls
            // run under en-US.
            CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlApp = new Excel.Application();
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                // No dialogs appear, so SaveAs silently overwrites an existing import.xls in the
                // temporary directory.
                xlApp.DisplayAlerts = false;
                wbExcel = xlApp.Workbooks.Open( volledigpadTeConvBestand );

                wsExcel = wbExcel.Worksheets[1];
                // Changing this name means changing [LANLERIX$] in Sql as well.
                wsExcel.Name = "LANLERIX";

                // xlWorkbookNormal writes the binary .xls format expected by the "Excel 8.0"
                // connection string. The two false arguments turn off the read-only recommendation
                // and the backup copy.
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
                    // Closing with false discards the rename in the source workbook, so the export
                    // on disk is left as it was.
                    wbExcel.Close( false, Type.Missing, Type.Missing );
                }

                wbExcel = null;
                if (xlApp != null)
                {
                    // Stops the hidden Excel process whether or not Open or SaveAs succeeded.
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

            // Only ".xls" passes, in any case. An .xlsx file is rejected even though Excel could
            // open it.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // For tijdelijkeDirectory "C:\tmp" this yields "C:\tmp\import.xls".
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // The path is filled in before Converteer runs, so connectieString already points at
            // the copy even if the conversion then throws.
            connectieString = connectieString.Replace("@@", volledigPadTijdelijkBestand);

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
