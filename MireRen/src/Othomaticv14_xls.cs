namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Pre-Converter class
    /// </summary>
    public class Othomaticv14_xls : PreConverter
    {
        /// <summary>
        /// The @@ placeholder is replaced with the temp workbook path in ConverteerExportBestand. A
        /// second call on the same instance keeps the first path.
        /// </summary>
        private string connectieString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";

        /// <summary>
        /// Initializes a new instance of the Othomaticv14_xls class.
        /// </summary>
        public Othomaticv14_xls()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Gets the conenction string that we have to use to open the export-file.
        /// </summary>
        public override string ConnectionString
        {
            get { return this.connectieString; }
        }

        /// <summary>
        /// Gets a value indicating whether the exportbestand is the actual datasource to which we can connect, or that it is a file IN a datasource.
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            // The converted temp .xls is queried directly, so no schema.ini is written.
            get { return true; }
        }

        /// <summary>
        /// Gets the actual financieel pakket as displayed in the drop-down, and the filetype 
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "Othomatic v14 (.xls)"; }
        }

        /// <summary>
        /// Gets the financieel pakket and type in this format: financieelpakket_type, underscore separated, type is in lowercase
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "Othomaticv14_xls"; }
        }

        /// <summary>
        /// Gets the schema.ini info for the given SQL.
        /// </summary>
        public override string Schema
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the SQL that we have to use to obtain the grootboek-data from the export-file.
        /// </summary>
        public override string Sql
        {
            // F13 holds the signed balance. With a minus, Credit takes the text after it ("-80"
            // gives "80") and Debet is 0; otherwise Debet is F13 and Credit is '0'. Rows are kept
            // and ordered by description in F2, not by account number.
            get { return "(SELECT " +
                                    "   Trim( B.F1 ) AS GrootboekNr " +
                                    ", Trim( B.F2 ) As Omschrijving " +
                                    ", IIF( Instr( UCASE( F13 ), '-' ) > 0, 0, F13 ) AS Debet " +
                                    ", IIF( Instr( UCASE( F13 ), '-' ) > 0, MID( F13, Instr( UCASE( F13 ), '-' ) + 1 ), '0' ) AS Credit " +
                                    "FROM [LANLERIX$] B WHERE NOT B.F2 IS NULL " +
                                    "ORDER BY B.F2) "; }
        }

        /// <summary>
        /// Converteert het Othomatci v14 xls-bestand naar totaalgroepen lanlerix
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het te converteren bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het gesconverteerde bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Opens the export in Excel, renames the first sheet to LANLERIX, and saves it as .xls
            // for the ACE provider.
            Excel.Application oApp = null;
            Excel.Workbook oBook = null;
            Excel.Workbooks oBooks = null;
            Excel.Worksheet oSheet = null;

            // The caller's culture is saved and restored in finally.
            CultureInfo currentCI = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Excel runs under en-US for the open and save, so the output does not depend on
                // regional settings.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                // Start a new Excel instance
                oApp = new Excel.Application();
                oApp.Visible = false;
                oApp.ScreenUpdating = false;
                // With alerts off, SaveAs overwrites an existing temp file without a prompt.
                oApp.DisplayAlerts = false;

                // Open the workbook
                oBooks = oApp.Workbooks;
                oBook = oBooks.Open(volledigpadTeConvBestand);


                // Get the first sheet
                oSheet = (Excel.Worksheet)oBook.Worksheets[1];
                // This name must match the [LANLERIX$] table in Sql.
                oSheet.Name = "LANLERIX";

                // The binary .xls format matches the .xls extension that ConverteerExportBestand
                // gives the temp file.
                oBook.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                // Close, then release, is done for the workbook, then the collection, then the
                // application. An unreleased reference can keep the Excel process running after
                // Quit.
                if (oBook != null)
                {
                    oBook.Close(false, Type.Missing, Type.Missing);
                }

                ReleaseObject(oBook);

                if (oBooks != null)
                {
                    oBooks.Close();
                }

                ReleaseObject(oBooks);

                if (oApp != null)
                {
                    oApp.Quit();
                }

                ReleaseObject(oApp);

                Thread.CurrentThread.CurrentCulture = currentCI;
            }
        }

        /// <summary>
        /// Calls ReleaseComObject until the count reaches zero, then forces a collection so Excel
        /// can exit. Setting obj to null only clears the local copy. A null argument does nothing.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                if (obj == null) return;
                int i;
                do
                {
                    i = Marshal.IsComObject(obj) ? Marshal.ReleaseComObject(obj) : 0;
                }
                while (i > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }


        /// <summary>
        /// Converteert het export-bestand (.txt, .ssv, .csv, etc) of directory (.mdb, etc) naar een formaat welke door het vgc-xml formaat gebruikt kan worden (lanlerix-xml).
        /// De originele inhoud moet gevonden kunnen worden door middel van de SQL (zie "Sql" property) en de verbindingsstring (zie "ConnectionString" property).
        /// </summary>
        /// <param name="volledigPadExportbestand">Het volledige pad en bestandsnaam naar het export-bestand.</param>
        /// <param name="tijdelijkeDirectory">De directory waarin de geconverteerde gegevens bewaard moet worden.</param>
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

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The temp file takes the source extension, which is always .xls after the check
            // above, so it matches the xlWorkbookNormal save format.
            string TempFile = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);

            // This must happen before any query, since ConnectionString returns this field
            // unchanged.
            this.connectieString = this.connectieString.Replace("@@", TempFile);

            this.Converteer(volledigPadExportbestand, TempFile);
        }
    }
}
