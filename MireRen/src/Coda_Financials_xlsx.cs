/*
 * Prepares an Excel export for the ACE OLE DB provider by having a hidden Excel instance save a
 * copy with a known sheet name. ConverteerExportBestand accepts .xls or .xlsx, deletes any earlier
 * import.xlsx, puts that path into the connection string and calls Converteer. Converteer renames
 * the first sheet and saves the copy. Sql reads the account, the description and one signed amount
 * column, and splits the amount into debit and credit by its minus sign.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using BelvaRix;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

namespace MireRen
{
    /// <summary>
    /// ExportbestandIsDataSource is true here, yet the first sheet is still renamed to LANLERIX and
    /// saved as import.xlsx, and the connection string points at that copy.
    /// </summary>
    public class Coda_Financials_xlsx : PreConverter
    {
        #region Properties

        /// <summary>
        /// Excel 12.0 Xml matches the xlOpenXMLWorkbook copy. hdr=No gives the F1, F2 column names,
        /// and IMEX=1 reads mixed columns as text. The @@ placeholder is replaced with the
        /// import.xlsx path.
        /// </summary>
        private string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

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
            get { return "Coda Financials (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Coda_Financials_xlsx"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            get
            {
                // F3 is the account, F4 the description, and F11 one amount whose minus sign
                // decides the side. Without a minus, the amount is Debet and Credit is 0. With a
                // minus, Debet is 0 and Credit is F11 with the minus cut out by the two MID calls.
                // Example: for '1.234,00-' the minus is at position 9, so MID(1,8) gives
                // '1.234,00' and MID(10,0) adds nothing. For '-50', '' is joined with '50'.
                return @"(SELECT   Trim( B.F3 ) AS GrootboekNr , Trim( B.F4 ) As Omschrijving , IIF( Instr( UCASE( Trim( B.F11 ) ), '-' ) > 0, 0, Trim( B.F11 ) ) AS Debet , IIF( Instr( UCASE( Trim( B.F11 ) ), '-' ) > 0, MID(B.F11, 1, Instr( UCASE( B.F11 ), '-' )-1 ) + MID(B.F11, Instr( UCASE( B.F11 ), '-') + 1, LEN(B.F11) - Instr( UCASE( B.F11 ), '-' )  ), 0) AS Credit FROM [LANLERIX$] B WHERE NOT B.F3 IS NULL ORDER BY B.F3) ";
            }
        }

        #endregion Properties


        #region Methods
        private void Converteer ( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand )
            {
            Microsoft.Office.Interop.Excel.Application xlApp = null ;
            Microsoft.Office.Interop.Excel.Workbooks workbooks = null ;
            Microsoft.Office.Interop.Excel.Workbook workbook = null ;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
            string strFilePad = string.Empty ;
            // Saved so the finally block can restore the caller's culture after the en-US switch,
            // whether or not Excel fails.
            CultureInfo huidigCultureInfo = Thread.CurrentThread.CurrentCulture ;
            
            try
                {
		        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlApp = new Microsoft.Office.Interop.Excel.Application ();
	 	        xlApp.Visible = false;
		        xlApp.ScreenUpdating = false;
		        // With alerts off, the hidden instance shows no dialogs during Open and SaveAs.
		        xlApp.DisplayAlerts = false;
		        workbooks = xlApp.Workbooks;
                workbook = workbooks.Open(volledigpadTeConvBestand);
                worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
		        worksheet.Name = "LANLERIX";

                // The file is always saved in xlOpenXMLWorkbook format, matching the .xlsx name
                // of the temporary file and the Xml connection string.
                workbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook,
			        null, null, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);
                }
            finally
                {
                // There is no catch block, so an Excel error reaches the caller after this
                // cleanup. The export itself is closed without saving, so only the copy holds the
                // renamed sheet.
                if ( workbook != null )
                    {
                    workbook.Close ( false , Missing.Value , Missing.Value ) ;
                    }
                workbook = null ;

                if ( workbooks != null )
                    {
                    workbooks.Close () ;
                    }
                workbooks = null ;

                if ( xlApp != null )
                    xlApp.Quit () ;
                xlApp = null ;

                Thread.CurrentThread.CurrentCulture = huidigCultureInfo ;
                }
            }

        public override void ConverteerExportBestand ( string volledigPadExportbestand , string tijdelijkeDirectory )
            {
            if ( string.IsNullOrEmpty ( volledigPadExportbestand ) )
                {
                throw new Exception ( "volledigPadExportbestand niet gezet." ) ;
                }
            if ( false == File.Exists ( volledigPadExportbestand ) )
                {
                throw new Exception ( "Bestand " + volledigPadExportbestand + " bestaat niet." ) ;
                }
            if ( false == Path.GetExtension ( volledigPadExportbestand ).Equals ( ".xls" , StringComparison.CurrentCultureIgnoreCase ) && 
                false == Path.GetExtension ( volledigPadExportbestand ).Equals ( ".xlsx" , StringComparison.CurrentCultureIgnoreCase ))
                {
                throw new Exception ( "Bestand is niet van het correcte type" ) ;
                }

            // The temporary file is always named import.xlsx.
            var volledigPadTijdelijkBestand = tijdelijkeDirectory + System.IO.Path.DirectorySeparatorChar +  
                                         "import" + ".xlsx" ;
            // Any earlier import.xlsx is deleted before Excel saves the new copy under the same
            // name.
            if ( File.Exists ( volledigPadTijdelijkBestand ) )
                {
                File.Delete ( volledigPadTijdelijkBestand ) ;
                }
            // The replacement is stored in the field before Converteer runs, so from here on
            // ConnectionString returns the import.xlsx path.
            connectieString = connectieString.Replace ( "@@" , volledigPadTijdelijkBestand ) ;
            Converteer ( volledigPadExportbestand , volledigPadTijdelijkBestand ) ;
            }
        #endregion Methods
        public Coda_Financials_xlsx ()
            {
            KolommenOverTeSlaan = new List< string > () ;
            }
        }
    }
