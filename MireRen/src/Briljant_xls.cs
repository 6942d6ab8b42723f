#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using BelvaRix;
using Application = Microsoft.Office.Interop.Excel.Application;

#endregion

namespace MireRen {
    //
    /// <summary>
    /// Briljant_xls Class
    /// </summary>
    public class Briljant_xls : PreConverter {
        #region Fields

        /// <summary>
        /// The @@ placeholder is replaced by the path of the converted workbook; hdr=No gives the
        /// columns the names F1, F2, and so on, and IMEX=1 reads mixed-type columns as text.
        /// </summary>
        private string
            connectieString =
                "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Briljant_xls Class constructor
        /// </summary>
        public Briljant_xls() {
            // This format has no column filters, but the list is still created so callers never
            // get null.
            KolommenOverTeSlaan = new List<string>();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Connectiestring Property
        /// </summary>
        public override string ConnectionString {
            get { return connectieString; }
        }

        /// <summary>
        /// Geeft aan of het exportbestand via de standaard provider kan worden geopend.
        /// </summary>
        public override bool ExportbestandIsDataSource {
            // True because the saved workbook is read directly through the ACE provider and no
            // schema.ini is needed.
            get { return true; }
        }

        /// <summary>
        /// FinancieelPakketEnType Property
        /// </summary>
        public override string FinancieelPakketEnType {
            get { return "Briljant (.xls)"; }
        }

        /// <summary>
        /// IdFinancieelPakket Property
        /// </summary>
        public override string IdFinancieelPakket {
            get { return "Briljant_xls"; }
        }

        /// <summary>
        /// Schema Property
        /// </summary>
        public override string Schema {
            // Empty because the Excel provider takes its columns from the sheet; only the text
            // formats use a schema.
            get { return string.Empty; }
        }

        /// <summary>
        /// Sql Property
        /// </summary>
        public override string Sql {
            get {
                // Unlike Boekbase, debit and credit come from the fifth and sixth columns (F5 and
                // F6). The sheet name LANLERIX must match the name set in Converteer.
                return
                    "(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , Trim( B.F5 ) AS Debet , Trim( B.F6 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1) ";
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Opens the export in a hidden Excel instance, renames the first sheet to LANLERIX and
        /// saves a copy at the temporary path, so the query in Sql can find the sheet by a fixed
        /// name.
        /// </summary>
        private void Converteer( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand ) {
            Application excelApp = null;
            Workbook excelWorkbook = null;
            Worksheet wsData = null;
            var huidigeCultuur = System.Threading.Thread.CurrentThread.CurrentCulture;

            try {
                // The culture is forced to en-US around the Interop calls and restored in finally,
                // even when an exception is thrown.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                excelApp = new Application {Visible = false , ScreenUpdating = false , DisplayAlerts = false};
                // Remember that every missing value is sent through the Type.Missing; otherwise,
                // we will have to specify all the sent variables with some designated value.
                //
                excelWorkbook = excelApp.Workbooks.Open(
                    volledigpadTeConvBestand ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value ,
                    Missing.Value );

                // Worksheets is 1-based, so this is the first tab.
                wsData = excelWorkbook.Worksheets[1];
                wsData.Name = "LANLERIX";
                // Rename het tabblad + in het bestand te slaan bestand
                excelWorkbook.SaveAs(
                    volledigPadTijdelijkBestand , XlFileFormat.xlWorkbookNormal , Type.Missing , Type.Missing , false , false ,
                    XlSaveAsAccessMode.xlNoChange , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing );
            }
            catch ( Exception ex ) {
                // Rethrowing with throw ex resets the stack trace to this line.
                throw ex;
            }
            finally {
                if ( excelWorkbook != null ) {
                    excelWorkbook.Close( false , Type.Missing , Type.Missing );
                }
                excelWorkbook = null;

                // Destroy the COM instance.
                //
                if ( excelApp != null ) {
                    // Without Quit the hidden Excel process can stay running after the conversion.
                    excelApp.Quit();
                }
                excelApp = null;
                System.Threading.Thread.CurrentThread.CurrentCulture = huidigeCultuur;
            }
        }

        /// <summary>
        /// ConverteerExportBestand Method
        /// </summary>
        public override void ConverteerExportBestand( string volledigPadExportbestand , string tijdelijkeDirectory ) {
            if ( string.IsNullOrEmpty( volledigPadExportbestand ) ) {
                throw new Exception( "volledigPadExportbestand niet gezet." );
            }
            if ( !File.Exists( volledigPadExportbestand ) ) {
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
            }
            if ( !Path.GetExtension( volledigPadExportbestand ).Equals(
                ".xls" , StringComparison.CurrentCultureIgnoreCase ) ) {
                throw new Exception( "Bestand is niet van het correcte type" );
            }

            var volledigpadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar
                                              + "import" + Path.GetExtension( volledigPadExportbestand );

            // The field itself is changed, so only the first call per instance sets the path;
            // after that no @@ is left to replace.
            this.connectieString = this.connectieString.Replace( "@@" , volledigpadTijdelijkBestand );
            this.Converteer( volledigPadExportbestand , volledigpadTijdelijkBestand );
        }

        #endregion Methods
    }
}
