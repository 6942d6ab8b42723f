/*
 * Prepares an .xls export for an ACE query. Converteer opens it in Excel, renames its first sheet
 * and saves a copy named import plus the original extension in the temporary directory, and
 * ConverteerExportBestand points connectionString at that copy. ConnectionString must therefore be
 * read only after ConverteerExportBestand has run. Sql reads the renamed sheet with hdr=No, so its
 * columns are F1, F2 and so on.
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
    public class BaseNet_xls : PreConverter 
    {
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
            get { return "BaseNet (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "BaseNet_xls"; }
        }

        public override string Schema
        {
            get { return String.Empty; }
        }

        public override string Sql
        {
            // F2 holds a number, a space and a description, and the WHERE keeps rows whose first
            // space is at position 4 or 5. For "8000 Omzet" INSTR gives 5, so GrootboekNr is
            // "8000" and Omschrijving is "Omzet". Debet and Credit come from F8 and F9 untrimmed.
            get{ return
            "( SELECT    TRIM (LEFT ( B.F2 , INSTR ( B.F2 , ' ' ) ) )  AS GrootboekNr" +
                	"  , TRIM (MID ( B.F2 , INSTR ( B.F2 , ' ' ) ) ) As Omschrijving" +
                	"  , B.F8 AS Debet" +
                	"  , B.F9 AS Credit" +
                	"  FROM [LANLERIX$] B" +
                	"  WHERE INSTR ( B.F2, ' ') = 4 OR INSTR ( B.F2, ' ') = 5 )"; }
        }

        /// <summary>
        /// ConverteerExportBestand replaces @@ in this field. After the first call no @@ is left,
        /// so later calls keep the first path.
        /// </summary>
        private String connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        public BaseNet_xls()
        {
            // Starts with an empty KolommenOverTeSlaan list.
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Opens the export in a hidden Excel instance, renames the first sheet to LANLERIX so the
        /// query's [LANLERIX$] finds it, and saves the workbook under the temporary path.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application oExcel = null;
            Workbook oBook = null;
            Worksheet oSheet = null;
            String sheetNaam = String.Empty;
            // The thread's culture is saved here and restored in finally, even when an Excel call
            // fails.
            CultureInfo oCInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                OverwriteSeperator();
                // The Excel calls below run under en-US. The switch happens after
                // OverwriteSeperator has been called.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                //Start Excel. 
                oExcel = (Application)Activator.CreateInstance(typeof(Microsoft.Office.Interop.Excel.Application));
                //Show Excel; for debugging set to True. 
                oExcel.Visible = false;
                oExcel.ScreenUpdating = false;
                // With alerts off, SaveAs overwrites an existing import file without stopping at a
                // prompt.
                oExcel.DisplayAlerts = false;

                //open file
                oBook = oExcel.Workbooks.Open(volledigpadTeConvBestand);

                //Get a reference to worksheet. 
                oSheet = (Worksheet)oBook.Worksheets[1];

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
                    // Passing false closes the workbook without saving, so the rename is never
                    // written back to the original export; the saved copy already has it.
                    oBook.Close(false, Type.Missing, Type.Missing); //Make sure Excel is closed
                }
                oBook = null;
                if (oExcel != null)
                {
                    // Quit ends the hidden Excel instance started above. It runs whenever
                    // CreateInstance succeeded, even if Open or SaveAs failed.
                    oExcel.Quit();
                }
                oExcel = null;
                System.Threading.Thread.CurrentThread.CurrentCulture = oCInfo;
            }
        }
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // These checks run before any file is touched or connectionString is changed.
            if (String.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw (new Exception("volledigPadExportbestand niet gezet."));
            }
            if (!System.IO.File.Exists(volledigPadExportbestand))
            {
                throw (new Exception("Bestand " + volledigPadExportbestand + " bestaat niet."));
            }
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw (new Exception("Bestand is niet van het correcte type"));
            }
            // The extension keeps its case: for "C:\exp\data.XLS" and the temporary directory
            // "C:\tmp", the copy is "C:\tmp\import.XLS".
            String extensie = Path.GetExtension(volledigPadExportbestand);
            String volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + extensie;
            // The path goes into connectionString before Converteer runs, so it is set even if the
            // Excel step throws.
            connectionString = connectionString.Replace("@@", volledigPadTijdelijkBestand);
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
