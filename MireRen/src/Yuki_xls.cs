/*
 * Re-saves a Yuki .xls export as import.xls in the temporary directory through a hidden Excel
 * instance, so the ACE OLE DB provider can query it. Unlike the other Excel converters it renames
 * no sheet, so Sql depends on the export already having a sheet named FinTrialBalance.
 * ConverteerExportBestand validates the input and puts the temp path into the connection string
 * field before Converteer runs. ConnectionString therefore holds the real path only after that
 * call.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Threading;

namespace MireRen
{
    public class Yuki_xls : PreConverter
    {
        string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        public Yuki_xls()
            :base()
        {
            KolommenOverTeSlaan = new List<string>();
        }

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
            get { return "Yuki (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Yuki_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            // F1 and F2 are account and description, and F7 and F8 are debit and credit. Rows with
            // an empty F1 are skipped. The F-names come from hdr=No in the connection string.
            get { return @"(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , Trim( B.F7 ) AS Debet , Trim( B.F8 ) AS Credit FROM [FinTrialBalance$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)"; }
        }

        private void Converteer( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand )
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Workbook workbook = null;
            string error = string.Empty;

            System.Globalization.CultureInfo huidigeCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Excel interop can fail when the thread culture differs from Excel's language, so
                // en-US is used until finally restores the saved culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( "en-US" );

                excelApp = new Microsoft.Office.Interop.Excel.Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;

                workbook = excelApp.Workbooks.Open( volledigpadTeConvBestand , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing );
                // Saved in the normal workbook format to match Excel 8.0 in the connection string.
                // With alerts off, an existing import.xls is overwritten without a prompt.
                workbook.SaveAs( volledigPadTijdelijkBestand , XlFileFormat.xlWorkbookNormal , Type.Missing , Type.Missing , Type.Missing , Type.Missing , XlSaveAsAccessMode.xlExclusive , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing );
            }
            catch ( Exception ex )
            {
                throw ex;
            }
            finally
            {
                // Closes the workbook without saving and quits Excel whether or not Open or SaveAs
                // threw.
                if ( workbook != null )
                    workbook.Close( false , Type.Missing , Type.Missing );
                workbook = null;

                if ( excelApp != null )
                    excelApp.Quit();
                excelApp = null;

                System.Threading.Thread.CurrentThread.CurrentCulture = huidigeCulture;
            }
        }

        public override void ConverteerExportBestand( string volledigPadExportbestand , string tijdelijkeDirectory )
        {
            if ( string.IsNullOrEmpty( volledigPadExportbestand ) )
                throw new Exception( "volledigPadExportbestand niet gezet." );
            if ( !System.IO.File.Exists( volledigPadExportbestand ) )
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
            if ( !System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".xls" , StringComparison.CurrentCultureIgnoreCase ) )
                throw new Exception( "Bestand is niet van het correcte type" );

            // The same path goes into the connection string and into SaveAs, so the query reads
            // exactly the file that Converteer writes.
            string volledigPadTijdelijkBestand = System.IO.Path.Combine( tijdelijkeDirectory , "import.xls" );
            this.connectionString = this.connectionString.Replace( "@@" , volledigPadTijdelijkBestand );

            Converteer( volledigPadExportbestand , volledigPadTijdelijkBestand );
        }
    }
}
