/*
 * Turns an Exact Globe interactive balance workbook into a temporary import.xlsx that the ACE OLE
 * DB provider can query. ConverteerExportBestand checks the input path and extension and puts the
 * temp path into the connection string field. It then calls Converteer, which opens the workbook
 * in a hidden Excel instance, renames the first sheet and saves the result in Open XML format. Sql
 * reads the renamed sheet as [LANLERIX$] through columns F3 to F6. ConnectionString holds the real
 * file path only after ConverteerExportBestand has run.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Threading;

namespace MireRen
{
    /// <summary>
    /// Converter for the Exact Globe interactive balance. Both .xls and .xlsx inputs are accepted,
    /// and the first sheet is renamed LANLERIX.
    /// </summary>
    public class Exactglobe_InteractieveBalans_xls : PreConverter
    {
        /// <summary>
        /// Excel 12.0 Xml matches the Open XML save in Converteer. hdr=No makes the provider name
        /// the columns F1, F2 and so on, which Sql relies on, and IMEX=1 reads mixed-type columns
        /// as text.
        /// </summary>
        string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

        public Exactglobe_InteractieveBalans_xls()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
        }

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
            get { return "Exactglobe Interactieve Balans (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Exactglobe_InteractieveBalans_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            // The account number comes from F3. Everything up to and including the first
            // apostrophe is dropped, so '1000 becomes 1000, while 1000 stays as it is. F4 is the
            // description and F5 and F6 are debit and credit. Rows with an empty F3 are skipped.
            get { return @"(SELECT   Trim( IIF( Instr( UCASE( B.F3 ), '''' ) > 0, MID( B.F3, INSTR( B.F3, '''' ) + 1, LEN( B.F3 )), B.F3 ) ) AS GrootboekNr , Trim( B.F4 ) As Omschrijving , Trim( B.F5 ) AS Debet , Trim( B.F6 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F3 IS NULL ORDER BY B.F3) "; }
        }

        private void Converteer( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand )
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Workbook workbook = null;
            Worksheet worksheet = null;
            string error = string.Empty;

            // Kept so the finally block can restore the caller's culture whether or not the
            // conversion throws.
            System.Globalization.CultureInfo huidigeCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Excel interop calls can fail when the thread culture differs from Excel's own
                // language, so the whole Excel session runs under en-US.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( "en-US" );

                excelApp = new Microsoft.Office.Interop.Excel.Application();
                // The hidden instance runs without screen updates or alerts, so SaveAs overwrites
                // an existing import.xlsx without prompting.
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;

                workbook = excelApp.Workbooks.Open( volledigpadTeConvBestand , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing );

                // Eerste werkblad pakken
                worksheet = workbook.Worksheets[ 1 ];
                worksheet.Name = "LANLERIX";
                
                // The workbook is saved in the Open XML format of the temporary file import.xlsx.
                workbook.SaveAs( volledigPadTijdelijkBestand , XlFileFormat.xlOpenXMLWorkbook , Type.Missing , Type.Missing , false , false , XlSaveAsAccessMode.xlNoChange , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing );
            }
            catch ( Exception ex )
            {
                throw ex;
            }
            finally
            {
                // Closes without saving, which leaves the source file as it was, and quits Excel
                // on both success and failure.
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
            // Both .xls and .xlsx pass, in any letter case. Excel reads either one, and the save
            // below always produces xlsx.
            if ( !System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".xls" , StringComparison.CurrentCultureIgnoreCase ) &&
                !System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".xlsx" , StringComparison.CurrentCultureIgnoreCase ) )
                throw new Exception( "Bestand is niet van het correcte type" );

            // The file is always named import.xlsx and its content is xlsx format. The
            // connection string's "@@" gets this same path.
            string volledigPadTijdelijkBestand = string.Concat( tijdelijkeDirectory , System.IO.Path.DirectorySeparatorChar , "import.xlsx" );
            this.connectionString = this.connectionString.Replace( "@@" , volledigPadTijdelijkBestand );

            Converteer( volledigPadExportbestand , volledigPadTijdelijkBestand );
        }
    }
}
