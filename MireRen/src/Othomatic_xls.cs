/*
 * Copies an Excel trial-balance export into the temporary directory with its first sheet renamed
 * to LANLERIX, so Sql can read it through the ACE OLE DB provider. ConverteerExportBestand checks
 * the path, puts the copy's path into the connection string in place of @@ and calls Converteer,
 * which drives a hidden Excel instance. The sheet's content is saved as it is. In the finally
 * block the workbook, the Workbooks collection and the application are closed and then released
 * through ReleaseObject.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Threading;
using Microsoft.CSharp;
using Microsoft.Office.Interop.Excel;


namespace MireRen
{
    public class Othomatic_xls : PreConverter
    {
        public Othomatic_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// hdr=No names the columns F1, F2, ... by position, so Sql can refer to F11 and F12
        /// whatever the first row holds.
        /// </summary>
        private string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";
        public override string ConnectionString
        {
            get { return connectieString; }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return true ;
            }
        }

        public override string FinancieelPakketEnType
        {
            get
            {
                return "Othomatic (.xls)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Othomatic_xls";
            }
        }

        public override string Schema
        {
            get
            {
                return String.Empty;
            }
        }

        public override string Sql
        {
            get
            {
                // Rows with an empty F2 are skipped, and the rows are sorted on F2 rather than on
                // F1.
                return "(SELECT " +
                    "  Trim( B.F1 ) AS GrootboekNr " +
                    ", Trim( B.F2 ) As Omschrijving " +
                    ", Trim( B.F11 ) AS Debet " +
                    ", Trim ( B.F12 ) AS Credit " +
                    "FROM [LANLERIX$] B " +
                    "WHERE NOT B.F2 IS NULL " +
                    "ORDER BY B.F2) " ;
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = null;

            Microsoft.Office.Interop.Excel.Workbook xlWorkbook = null;
            Microsoft.Office.Interop.Excel.Workbooks xlWorkbookPool = null;
            Microsoft.Office.Interop.Excel.Worksheet xlWorksheet = null;

            string bladNaam = String.Empty;

            CultureInfo anderCulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                xlApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(typeof(Microsoft.Office.Interop.Excel.Application));
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                xlApp.DisplayAlerts = false;

                // The Workbooks collection is kept in its own variable so that the finally block
                // can close and release it separately.
                xlWorkbookPool = xlApp.Workbooks;
                xlWorkbook = xlWorkbookPool.Open(volledigpadTeConvBestand, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                xlWorksheet = xlWorkbook.Worksheets[1];

                // If this name changes, [LANLERIX$] in Sql must change with it.
                xlWorksheet.Name = "LANLERIX"; // bladnaam moet overeenkomsten met table [LANLERIX$] in Sql

                // Saves in the Excel 97-2003 format that Excel 8.0 in the connection string
                // expects. The export file stays as it was because Close(false) below does not
                // save it.
                xlWorkbook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Release runs from the workbook to the Workbooks collection to the application,
                // so each object is freed before the object it came from.
                if (xlWorkbook != null)
                    xlWorkbook.Close(false, Type.Missing, Type.Missing);

                ReleaseObject(xlWorkbook);

                if (xlWorkbookPool != null)
                    xlWorkbookPool.Close();
                ReleaseObject(xlWorkbookPool);

                if (xlApp != null)
                    xlApp.Quit();
                ReleaseObject(xlApp);

                Thread.CurrentThread.CurrentCulture = anderCulture;
            }
        }

        /// <summary>
        /// Drives the COM reference count of a wrapper to zero. Marshal.ReleaseComObject returns
        /// the count left, so the loop repeats until that count reaches 0. An object that is not a
        /// COM object gives 0 at once and ends the loop. GC.Collect then runs a collection so
        /// released wrappers are cleaned up.
        /// </summary>
        private void ReleaseObject(Object obj)      // voorkom unknown Excel.exe
        {
            try
            {
                if (obj == null)
                    return;

                int refcount = 0;
                do
                {
                    refcount = Marshal.IsComObject(obj) ? Marshal.ReleaseComObject(obj) : 0;
                } while (refcount > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // For example, D:\Tmp with file.xls gives D:\Tmp\import.xls. Converteer creates that
            // file, and the connection string points to it.
            string tijdelijkbestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            connectieString = connectieString.Replace ( "@@" , tijdelijkbestand ) ;
            Converteer(volledigPadExportbestand, tijdelijkbestand);
        }
    }
}
