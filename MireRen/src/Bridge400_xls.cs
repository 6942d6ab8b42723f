/*
 * Lets a Bridge 400 Excel export be queried through ACE OLEDB from a converted copy.
 * ConverteerExportBestand checks the export path and extension, writes the temporary import.xls
 * path into the connection string, and then calls Converteer. Converteer opens the export in a
 * hidden Excel instance, renames its first sheet to LANLERIX and saves the copy under that path,
 * where Sql reads it. ConverteerExportBestand has to run before ConnectionString is used, because
 * until then the connection string still holds "@@".
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Reflection;

namespace MireRen
{
    public class Bridge400_xls : PreConverter 
    {
        public override string ConnectionString
        {
            // Returns the instance field, which ConverteerExportBestand rewrites.
            get { return connectieString; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Bridge 400 (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Bridge400_xls"; }
        }

        public override string Schema
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Example: a trimmed F8 of "-1200" gives Debet 0 and Credit "1200", and "1200" gives Debet
        /// "1200" and Credit 0. Rows with an empty F3 are dropped, and rows are ordered by F3.
        /// </summary>
        public override string Sql
        {
            get
            {
                // F8 holds the balance. A hyphen anywhere marks credit, and the text after it is
                // the amount; otherwise the balance is debit.
                return "(SELECT   Trim( B.F3 ) AS GrootboekNr , Trim( B.F4 ) As Omschrijving , IIF( Instr( UCASE( Trim( B.F8 ) ), '-' ) > 0, 0, Trim( B.F8 ) ) AS Debet , IIF( Instr( UCASE( Trim( B.F8 ) ), '-' ) > 0, MID( Trim( B.F8 ), INSTR( Trim( B.F8 ), '-' ) + 1, LEN( Trim( B.F8 ) )), 0 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F3 IS NULL ORDER BY B.F3) ";
            }
        }

        /// <summary>
        /// With hdr=No the columns are named F1, F2 and so on, which is how Sql refers to them, and
        /// IMEX=1 reads mixed columns as text.
        /// </summary>
        private String connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        public Bridge400_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Same flow as BaseNet_xls: hidden Excel, first sheet renamed to LANLERIX, saved as
        /// import.xls.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application oExcel = null;
            Workbook oBook = null;
            Worksheet oSheet = null;
            String sheetNaam = String.Empty;
            // The caller's culture is captured before anything changes, so finally can restore it.
            CultureInfo oCInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                OverwriteSeperator();
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                //Start Excel. 
                oExcel = (Application)Activator.CreateInstance(typeof(Microsoft.Office.Interop.Excel.Application));
                //Show Excel; for debugging set to True. 
                oExcel.Visible = false;
                oExcel.ScreenUpdating = false;
                oExcel.DisplayAlerts = false;

                //open file
                oBook = oExcel.Workbooks.Open(volledigpadTeConvBestand);

                //Get a reference to worksheet. 
                oSheet = (Worksheet)oBook.Worksheets[1];

                // The query's FROM [LANLERIX$] depends on this name, and only the first sheet is
                // renamed, so data on other sheets is not read.
                oSheet.Name = "LANLERIX";

                //save it as Excel workbook
                oBook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false,
                    XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oBook != null)
                {
                    // Passing false discards changes, so the opened export itself is not modified.
                    oBook.Close(false, Type.Missing, Type.Missing); //Make sure Excel is closed
                }
                oBook = null;
                if (oExcel != null)
                {
                    // Quit runs in finally, so the Excel instance is asked to exit even when
                    // opening or saving throws.
                    oExcel.Quit();
                }
                oExcel = null;

                System.Threading.Thread.CurrentThread.CurrentCulture = oCInfo;
            }
        }
        public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw (new Exception("volledigPadExportbestand niet gezet."));
            }
            if (!System.IO.File.Exists(volledigPadExportbestand))
            {
                throw (new Exception("Bestand " + volledigPadExportbestand + " bestaat niet."));
            }
            // The comparison ignores case, so ".XLS" is accepted as well.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw (new Exception("Bestand is niet van het correcte type"));
            }
            String extensie = Path.GetExtension(volledigPadExportbestand);
            // Example: a temporary directory "temp" gives "temp\import.xls", because the extension
            // is already known to be .xls.
            String volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + extensie;
            // The placeholder is replaced only on the first call on this instance.
            connectieString = connectieString.Replace("@@",volledigPadTijdelijkBestand);
            // Converteer runs after the substitution, so the connection string already points at
            // the file it writes.
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
