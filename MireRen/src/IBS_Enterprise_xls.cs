/*
 * Prepares an IBS Enterprise .xls export for the ACE OLE DB provider. ConverteerExportBestand
 * accepts only .xls, puts the temp path import.xls into the connection string field and calls
 * Converteer. Converteer opens the file in a hidden Excel instance, renames the first sheet and
 * saves it in the normal workbook format. Sql reads that sheet and splits one signed balance
 * column into debit and credit. ConnectionString holds the real path only after
 * ConverteerExportBestand has run.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Threading;

namespace MireRen
{
    /// <summary>
    /// Converter for IBS Enterprise workbooks. The first sheet is renamed LANLERIX so that the
    /// query can name it no matter what the export called it.
    /// </summary>
    public class IBS_Enterprise_xls : PreConverter
    {
        /// <summary>
        /// Excel 8.0 matches the xlWorkbookNormal save. hdr=No gives the columns the names F1, F2
        /// and so on that Sql uses, and IMEX=1 reads mixed-type columns as text.
        /// </summary>
        string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        public IBS_Enterprise_xls()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
            // The list holds one entry, "?". The other converters in this set leave it empty.
            KolommenOverTeSlaan.Add("?");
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
            get { return "IBS Enterprise (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "IBS_Enterprise_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            // F9 carries the balance, with a minus sign marking credit. -250 gives Debet 0 and
            // Credit 250, taken as the text after the first minus. 125 gives Debet 125 and Credit
            // 0. F1 and F2 are account and description, and rows with an empty F1 are skipped.
            get { return @"(SELECT   TRIM( B.F1 ) AS GrootboekNr , TRIM( B.F2 ) As Omschrijving , IIF( Instr( UCASE( Trim( B.F9 ) ), '-' ) > 0, 0, Trim( B.F9 ) ) AS Debet , IIF( Instr( UCASE( B.F9 ), '-' ) > 0, MID( B.F9, INSTR( B.F9, '-' ) + 1, LEN( B.F9 )), 0 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1) "; }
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
                // Excel interop can fail when the thread culture does not match Excel's language,
                // so en-US is set for the session and restored in finally.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( "en-US" );

                excelApp = new Microsoft.Office.Interop.Excel.Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                // With alerts off, SaveAs overwrites an existing import.xls without a prompt.
                excelApp.DisplayAlerts = false;

                workbook = excelApp.Workbooks.Open( volledigpadTeConvBestand , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing );

                // Eerste werkblad pakken
                worksheet = workbook.Worksheets[ 1 ];
                // The query reads the sheet as [LANLERIX$], so this name has to match the one in
                // Sql.
                worksheet.Name = "LANLERIX";
                
                workbook.SaveAs( volledigPadTijdelijkBestand , XlFileFormat.xlWorkbookNormal , Type.Missing , Type.Missing , false , false , XlSaveAsAccessMode.xlNoChange , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing );
            }
            catch ( Exception ex )
            {
                throw ex;
            }
            finally
            {
                // The workbook is closed without saving and Excel is quit on every path, including
                // when Open or SaveAs throws.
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

            // Only .xls passes the check, so this path always ends in import.xls, matching the
            // Excel 8.0 format of the save.
            string volledigPadTijdelijkBestand = string.Concat( tijdelijkeDirectory , System.IO.Path.DirectorySeparatorChar , "import" , System.IO.Path.GetExtension( volledigPadExportbestand ) );
            this.connectieString = this.connectieString.Replace( "@@" , volledigPadTijdelijkBestand );

            Converteer( volledigPadExportbestand , volledigPadTijdelijkBestand );
        }
    }
}
