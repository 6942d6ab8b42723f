/*
 * Prepares an AGP Installware .xls export so it can be read through the ACE OLEDB provider with
 * the query in Sql. ConverteerExportBestand checks the path and the extension. It then points the
 * connection string's "@@" placeholder at a temporary copy named "import" plus the export's
 * extension, and calls Converteer. Converteer opens the export in a hidden Excel instance, renames
 * its first worksheet to LANLERIX and saves the workbook to that temporary path, so the sheet the
 * query reads exists. ConverteerExportBestand must run before ConnectionString is used, because
 * only then does the string hold a file path.
 */
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.OleDb;
using System.Reflection;
using System.Globalization;
using Microsoft.Office.Interop.Excel;
using System.Threading;

namespace MireRen
{
    public class AGP_Installware_98_xls : PreConverter
    {
        /// <summary>
        /// hdr=No makes the provider treat the first row as data and name the columns F1, F2 and so
        /// on, which the query relies on. IMEX=1 reads mixed columns as text. The "@@" placeholder
        /// is replaced in ConverteerExportBestand.
        /// </summary>
        string connectionString = (@"Provider=Microsoft.ACE.OLEDB.12.0;" +
            "Data Source=@@;" +
            "Extended Properties=\"Excel 8.0;" +
            "hdr=No;" +
            "IMEX=1\";" +
            "Persist Security Info=False");
        /// <summary>
        /// Returns the mutable field, so before ConverteerExportBestand has run it still contains
        /// "@@".
        /// </summary>
        override public string ConnectionString
        {
            get
            {
                return connectionString;
            }
        }

        override public bool ExportbestandIsDataSource
        {
            get
            {
                return true;
            }
        }

        override public string FinancieelPakketEnType
        {
            get
            {
                return @"AGP Installware 9.8 (.xls)";
            }
        }

        override public string IdFinancieelPakket
        {
            get
            {
                return @"AGP_Installware_98_xls";
            }
        }

        /// <summary>
        /// Schema van het te converteren bestand
        /// </summary>
        public override string Schema
        {
            get
            {
                // Empty because no schema.ini is needed for an Excel source, and
                // ConverteerExportBestand writes none.
                return string.Empty;
            }
        }

        public override string Sql
        {
            get
            {
                // GrootboekNr is the trimmed F1 up to its first comma, or '' when F1 has no comma.
                // For example "  4000,Huur" trims to "4000,Huur", INSTR gives 5 and MID(...,1,4)
                // gives "4000". Rows with an empty F1 are dropped. [LANLERIX$] only exists because
                // Converteer renames the first sheet.
                string res = @"(SELECT " +
                          @"IIF( Instr( UCASE( B.F1), ',' ) > 0, MID( Trim( B.F1 ),1,  INSTR( Trim(B.F1 ), ',' )-1), '' ) AS GrootboekNr " +
                            @" , Trim( B.F2 ) As Omschrijving " +
                            @", Trim( B.F9 ) AS Debet " +
                            @", Trim( B.F10) AS Credit " +
                            @"FROM [LANLERIX$] B " +
                            @"WHERE NOT B.F1 IS NULL )";

                return res;
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Kept null until created, so the finally block can tell what needs closing.
            Application appExcel = null;
            Workbook workBook = null;
            Worksheet workSheet = null;

            // Saved so the finally block can restore the caller's culture whatever happens.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;

            try
            {

                // The Excel calls run under en-US, and the finally block switches back afterwards.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                // DisplayAlerts = false suppresses Excel dialogs, such as the overwrite prompt
                // when SaveAs targets an existing file.
                appExcel = new Application
                {
                    Visible = false,
                    ScreenUpdating = false,
                    DisplayAlerts = false
                };

                workBook = appExcel.Workbooks.Open(volledigpadTeConvBestand);
                // Excel sheet indexes start at 1, so this is the first sheet, whatever its
                // original name.
                workSheet = (Worksheet)workBook.Worksheets[1];
                workSheet.Name = "LANLERIX";
                // The renamed workbook goes to the temporary path in the normal workbook format,
                // matching the Excel 8.0 setting in the connection string.
                workBook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (workBook != null)
                {
                    // Closing without saving discards the rename in the export file itself; only
                    // the temporary copy carries it.
                    workBook.Close(false, Missing.Value, Missing.Value);
                }
                workBook = null;
                if (appExcel != null)
                {
                    appExcel.Quit();
                };
                appExcel = null;
                // Restored last, after Excel has been closed.
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }

        override public void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Each failed check throws a plain Exception, before any file or connection string is
            // touched.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception(@"Bestand " + volledigPadExportbestand + @" bestaat niet.");
            }

            // The extension comparison ignores case, so ".XLS" passes too.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The extension is copied from the export, so "C:\tmp" with "Data.XLS" gives
            // "C:\tmp\import.XLS".
            string volLedigPadTeConverterenbestand = tijdelijkeDirectory + Path.DirectorySeparatorChar  + "import" + Path.GetExtension(volledigPadExportbestand);
            // After the first call no "@@" remains, so a second call leaves the first temporary
            // path in the string.
            connectionString = connectionString.Replace("@@", volLedigPadTeConverterenbestand);
            Converteer(volledigPadExportbestand, volLedigPadTeConverterenbestand);
        }

        public AGP_Installware_98_xls()
        {
            // This format skips no columns.
            KolommenOverTeSlaan = new List<string>();
        }
    }
}
