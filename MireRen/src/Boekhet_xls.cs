/*
 * Prepares an Excel 97-2003 export so the ACE OLE DB provider can read it. ConverteerExportBestand
 * checks the given path, puts the temporary import.xls path into the connection string and then
 * calls Converteer. Converteer drives a hidden Excel instance that opens the export, renames its
 * first sheet and saves a copy. Sql then reads that copy with hdr=No, so columns are named F1 to
 * F4, and rows without an account number in F1 are left out.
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
    /// Opens the workbook in Excel, renames the first sheet to LANLERIX and saves it as import.xls,
    /// so the ACE provider can read it as [LANLERIX$].
    /// </summary>
    public class Boekhet_xls : PreConverter
    {
        #region Properties

        /// <summary>
        /// ConverteerExportBestand replaces the @@ placeholder. Excel 8.0 matches the
        /// xlWorkbookNormal format that Converteer saves in. hdr=No makes the provider name the
        /// columns F1, F2 and so on, and IMEX=1 reads mixed-type columns as text.
        /// </summary>
        private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        public override string ConnectionString
        {
            get { return connectionString; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Boekhet (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Boekhet_xls"; }
        }

        public override string Schema
        {
            get
            {
                return string.Empty;
            }
        }

        public override string Sql
        {
            get
            {
                // Takes F1 as the account number, F2 as the description, F3 as debit and F4 as
                // credit, all trimmed. A row whose F1 is empty is skipped, and the rest are sorted
                // by F1.
                return @"(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , Trim( B.F3 ) AS Debet , Trim( B.F4 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)";
            }
        }
        #endregion Properties


        #region Methods
        private void Converteer ( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand )
            {
            Microsoft.Office.Interop.Excel.Application xlApp = null ;
            Microsoft.Office.Interop.Excel.Workbooks workbooks = null ;
            Microsoft.Office.Interop.Excel.Workbook workbook = null ;

            string strFilePad = string.Empty ;
            // The caller's culture is saved here and restored in the finally block, so the en-US
            // switch never outlives this method, even when Excel throws.
            CultureInfo huidigCultureInfo = Thread.CurrentThread.CurrentCulture ;
            try
                {
		        Microsoft.Office.Interop.Excel.Worksheet worksheet = null;

		        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlApp = new Microsoft.Office.Interop.Excel.Application ();
	 	        xlApp.Visible = false;
		        xlApp.ScreenUpdating = false;
		        // With alerts off, Excel does not ask before SaveAs overwrites an existing
		        // import.xls in the temporary directory.
		        xlApp.DisplayAlerts = false;
		        workbooks = xlApp.Workbooks;
		        workbook = workbooks.Open(volledigpadTeConvBestand);
		        // Excel's sheet collection is one-based, so index 1 is the first sheet, whatever
		        // its name.
		        worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
		        worksheet.Name = "LANLERIX";

		        workbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal,
			        null, null, null, null, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, null, null, null, null, null);
                }
            catch ( Exception ex )
                {
                throw ex ;
                }
            finally
                {
                // Closing with false discards changes to the opened export, so only the copy
                // written by SaveAs carries the renamed sheet. Each object is checked for null
                // because any step in the try block can fail before that object is assigned.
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
            if ( false == Path.GetExtension ( volledigPadExportbestand ).Equals ( ".xls" , StringComparison.CurrentCultureIgnoreCase ) )
                {
                throw new Exception ( "Bestand is niet van het correcte type" ) ;
                }

            var volledigPadTijdelijkBestand = Path.Combine ( tijdelijkeDirectory , "import.xls" ) ;

            // The filled-in string is stored back into the field, so ConnectionString returns the
            // import.xls path once this has run.
            connectionString = connectionString.Replace ( "@@" , volledigPadTijdelijkBestand ) ;

            Converteer ( volledigPadExportbestand , volledigPadTijdelijkBestand ) ;
            }

        #endregion Methods

        public Boekhet_xls ()
            {
            KolommenOverTeSlaan = new List< string > () ;
            }
        }
    }
