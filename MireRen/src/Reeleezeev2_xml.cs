namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Pre-Converter class
    /// </summary>
    public class Reeleezeev2_xml : PreConverter
    {
        /// <summary>
        /// This separator is not used by the workbook-to-workbook conversion.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// The @@ placeholder is replaced with the temp workbook path in ConverteerExportBestand.
        /// Because of that, a second call on the same instance keeps the first path.
        /// </summary>
        private string connectionstring = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";

        /// <summary>
        /// Initializes a new instance of the Reeleezeev2_xml class.
        /// </summary>
        public Reeleezeev2_xml()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Gets the conenction string that we have to use to open the export-file.
        /// </summary>
        public override string ConnectionString
        {
            get { return connectionstring; }
        }

        /// <summary>
        /// Gets a value indicating whether the exportbestand is the actual datasource to which we can connect, or that it is a file IN a datasource.
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            // After conversion the temp .xls is queried directly, so no schema.ini is written.
            get { return true; }
        }

        /// <summary>
        /// Gets the actual financieel pakket as displayed in the drop-down, and the filetype 
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "Reeleezee (.xml)"; }
        }

        /// <summary>
        /// Gets the financieel pakket and type in this format: financieelpakket_type, underscore separated, type is in lowercase
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "Reeleezee_xml"; }
        }

        /// <summary>
        /// Gets the schema.ini info for the given SQL.
        /// </summary>
        public override string Schema
        {
            get
            {
                // No schema.ini is needed; the Excel provider reads the renamed sheet.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the SQL that we have to use to obtain the grootboek-data from the export-file.
        /// </summary>
        public override string Sql
        {
            // [LANLERIX$] only exists because Converteer renames the first sheet. A formatted value
            // of "0,00" or "0.00" in F10/F11 means that column is empty of amount, so F12/F13 is used
            // instead.
            get { return @"(SELECT " +
                                    " Trim( B.F1 ) AS GrootboekNr " +
                                    ", Trim( B.F2 ) As Omschrijving " +
                                    ", IIF (Format (B.F10, \"0.00\") = \"0,00\" OR Format (B.F10, \"0.00\") = \"0.00\", B.F12, B.F10) AS Debet " +
                                    ", IIF (Format (B.F11, \"0.00\") = \"0,00\" OR Format (B.F11, \"0.00\") = \"0.00\", B.F13, B.F11) AS Credit " +
                                    "FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL " +
                                    "ORDER BY B.F1)"; }
        }


        /// <summary>
        /// Converteert het Reeleezeev2 xll-bestand naar totaalgroepen lanlerix
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het te converteren bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het gesconverteerde bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Opens the export in Excel, renames the first sheet, and saves it as a binary .xls so
            // the ACE provider can query it.
            Excel.Application oApp = null;
            Excel.Workbook oBook = null;
            Excel.Worksheet oSheet = null;

            // The culture is restored in finally, even when Excel throws.
            CultureInfo currentCI = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Excel runs under en-US while it loads and saves, so the result does not depend
                // on the user's regional settings.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                // Start a new Excel instance
                oApp = new Excel.Application();
                oApp.Visible = false;
                oApp.ScreenUpdating = false;
                // With alerts off, SaveAs overwrites an existing import.xls without a prompt.
                oApp.DisplayAlerts = false;

                // Open the workbook
                oBook = oApp.Workbooks.Open(volledigpadTeConvBestand);

                // Get the first sheet
                oSheet = (Excel.Worksheet)oBook.Worksheets[1];
                // This name must match the [LANLERIX$] table used in Sql.
                oSheet.Name = "LANLERIX";

                // xlWorkbookNormal saves in the .xls binary format, matching the import.xls file
                // name.
                oBook.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            catch (Exception e)
            { throw e; }
            finally
            {
                // Close(false) discards changes to the original; the renamed sheet survives only
                // in the saved copy.
                if (oBook != null)
                {
                    oBook.Close(false, Type.Missing, Type.Missing);
                }

                oBook = null;

                if (oApp != null)
                {
                    oApp.Quit();
                }

                oApp = null;

                Thread.CurrentThread.CurrentCulture = currentCI;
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

            if (!System.IO.File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".xml", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // Sql expects an .xls workbook named import.xls in the temp directory.
            string TempFile = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import.xls";

            // This must be done before Converteer or any query, because ConnectionString returns
            // this field as-is.
            connectionstring = connectionstring.Replace("@@", TempFile);

            this.Converteer(volledigPadExportbestand, TempFile);
        }
    }
}
