/*
 * Prepares a Syntess .xls export for the ACE OLE DB provider. A hidden Excel instance renames the
 * first sheet to LANLERIX and saves the workbook as import.xls in the temporary directory, and Sql
 * reads that sheet. ConverteerExportBestand accepts only .xls and writes the temp path into the
 * connection string field before it calls Converteer, so ConnectionString holds the real path only
 * after that. The query splits a combined account-and-name cell and a signed balance column into
 * separate fields.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Threading;

namespace MireRen
{
    /// <summary>
    /// Converter for Syntess v3.7 workbooks. The first sheet is renamed LANLERIX and the file is
    /// re-saved as import.xls for the ACE query.
    /// </summary>
    public class SyntexV3_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 10;
        /// <summary>
        /// hdr=No makes the provider name the columns F1, F2 and so on as Sql expects, IMEX=1 reads
        /// mixed columns as text, and @@ is replaced by the temp path.
        /// </summary>
        string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        public SyntexV3_xls()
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
            get { return "Syntess v3.7 (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "SyntexV3_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            // F1 holds account and name joined by a comma (Chr(44)), split at the first comma:
            // "8000, Omzet" gives GrootboekNr 8000 and Omschrijving Omzet. Rows without a comma
            // are left out, so INSTR is never 0 in that split. F7 is signed: -40 gives Credit 40
            // and Debet 0, and any other value goes to Debet.
            get { return @"SELECT Trim(Mid(B.F1, 1 , INSTR(B.F1, Chr(44))-1)) AS GrootboekNr , Trim(Mid(B.F1, INSTR(B.F1, Chr(44))+1)) As Omschrijving , IIF(INSTR(B.F7,'-') > 0, 0,  Trim( B.F7 )) AS Debet , IIF(INSTR(B.F7,'-') > 0, Trim( MID ( B.F7, INSTR(B.F7,'-')+1) ),0) AS Credit FROM [LANLERIX$] B WHERE B.F1 IS NOT NULL AND INSTR(B.F1, Chr(44)) > 0 ORDER BY B.F1"; }
        }

        private void Converteer( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand )
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Workbook workbook = null;
            Worksheet worksheet = null;
            string error = string.Empty;

            System.Globalization.CultureInfo huidigeCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // The caller's culture is saved above and set back in finally, because Excel
                // interop can fail under a culture that differs from Excel's language.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( "en-US" );

                excelApp = new Microsoft.Office.Interop.Excel.Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;

                workbook = excelApp.Workbooks.Open( volledigpadTeConvBestand , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing );

                // Eerste werkblad pakken
                worksheet = workbook.Worksheets[ 1 ];
                // This name has to stay equal to the [LANLERIX$] table in Sql.
                worksheet.Name = "LANLERIX";
                
                workbook.SaveAs( volledigPadTijdelijkBestand , XlFileFormat.xlWorkbookNormal , Type.Missing , Type.Missing , false , false , XlSaveAsAccessMode.xlNoChange , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing );
            }
            catch ( Exception ex )
            {
                throw ex;
            }
            finally
            {
                // Closing without saving and quitting on every path keeps a failed conversion from
                // leaving the hidden Excel instance running.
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
            
            // Only .xls is accepted, so this always builds import.xls, which matches Excel 8.0 in
            // the connection string.
            string volledigPadTijdelijkBestand = string.Concat( tijdelijkeDirectory , System.IO.Path.DirectorySeparatorChar , "import" , System.IO.Path.GetExtension( volledigPadExportbestand ) );
            this.connectionString = this.connectionString.Replace( "@@" , volledigPadTijdelijkBestand );
        
            Converteer( volledigPadExportbestand , volledigPadTijdelijkBestand );
        }
    }
}
