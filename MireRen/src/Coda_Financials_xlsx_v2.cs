/*
 * Converts a Coda Financials .xls or .xlsx export by opening it in Excel through COM interop,
 * renaming its first sheet to LANLERIX and saving it as import.xlsx in the temporary directory.
 * ConverteerExportBestand puts that path into the connection string, so the ACE driver and the Sql
 * query read the saved copy. The Sql query then splits column D into debet and credit, depending
 * on whether it contains a minus sign.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using BelvaRix;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    public class Coda_Financials_xlsx_v2 : PreConverter
    {
        /// <summary>
        /// Holds the @@ placeholder until ConverteerExportBestand replaces it, so ConnectionString
        /// gives a usable path only after that call.
        /// </summary>
        private string connectieString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

        public Coda_Financials_xlsx_v2()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return connectieString; }
        }

        public override bool ExportbestandIsDataSource
        {
            // True: the query runs directly on the saved workbook, with no text file or
            // schema.ini.
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Coda Financials (.xlsx) v2"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Coda_Financials_xlsx_v2"; }
        }

        public override string Schema
        {
            // Empty because an Excel source needs no schema.ini.
            get { return string.Empty; }
        }

        public override string Sql
        {
            // A value in F4 without '-' becomes Debet and Credit is 0. With '-', Debet is 0 and
            // Credit is F4 with its first '-' removed, so "-50" gives "50" and "1234,56-" gives
            // "1234,56". Rows with an empty F2 are dropped.
            get
            {
                // The sheet is renamed to LANLERIX at line 339 so that [LANLERIX$] resolves. F2 to
                // F4 are the driver's names for columns B to D.
                return "(SELECT " +
                        "   Trim( B.F2 ) AS GrootboekNr , " +

                        "   Trim( B.F3 ) As Omschrijving , " +

                        "   IIF( Instr( UCASE( Trim( B.F4 ) ), '-' ) > 0, " +
                        "   0, " +
                        "   Trim( B.F4 ) ) AS Debet , " +

                        "   IIF( Instr( UCASE( Trim( B.F4 ) ), '-' ) > 0, " +
                        "   MID(B.F4, 1, Instr( UCASE( B.F4 ), '-' )-1 ) + MID(B.F4, Instr( UCASE( B.F4 ), '-') + 1, LEN(B.F4) - Instr( UCASE( B.F4 ), '-' )  ), 0) AS Credit " +
                    "FROM [LANLERIX$] B WHERE NOT B.F2 IS NULL ORDER BY B.F2) ";

            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application _excelApplicatie = null;
            Excel.Workbooks _workbooks = null;
            Excel.Workbook _bron = null;
            Excel.Worksheet _wb = null;

            // Kept so the finally block can restore the caller's culture.
            System.Globalization.CultureInfo _oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Excel calls run under en-US for the duration of the conversion.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                _excelApplicatie = new Excel.Application();
                // Hidden, with no screen updates and no dialogs, so SaveAs does not stop for a
                // prompt.
                _excelApplicatie.Visible = false;
                _excelApplicatie.ScreenUpdating = false;
                _excelApplicatie.DisplayAlerts = false;

                #region Converteren
                _workbooks = _excelApplicatie.Workbooks;

                _bron = _workbooks.Open(volledigpadTeConvBestand);
                // Worksheets is 1-based, so this is the first sheet.
                _wb = (Excel.Worksheet)_bron.Worksheets[1];
                _wb.Name = "LANLERIX";

                // The workbook is saved to the temp path, import.xlsx, as an XML workbook, as the
                // Xml connection string expects.
                _bron.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false);
                #endregion

            }
            finally
            {
                // Runs even when Open or SaveAs throws. It closes the source without saving,
                // closes the workbooks and quits Excel, so no Excel process is left running.
                if (_bron != null)
                {
                    _bron.Close(false);
                }
                _bron = null;
                if (_workbooks != null)
                {
                    _workbooks.Close();
                }

                _workbooks = null;
                if (_excelApplicatie != null)
                {
                    _excelApplicatie.Quit();
                }
                _excelApplicatie = null;

                // Restores the culture captured before the try.
                Thread.CurrentThread.CurrentCulture = _oldCulture;
            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // Accepts both .xls and .xlsx. Converteer always saves in the xlsx format.
            if (!(Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase)) && !(Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase)))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string _folderTmp = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + ".xlsx";
            // An earlier import.xlsx is removed before SaveAs writes the new one.
            if (File.Exists(_folderTmp))
            {
                File.Delete(_folderTmp);
            }

            // Must happen before the query uses ConnectionString.
            connectieString = connectieString.Replace("@@", _folderTmp);

            Converteer(volledigPadExportbestand, _folderTmp);
        }
    }
}
