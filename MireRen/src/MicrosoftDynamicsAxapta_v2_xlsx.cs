/*
 * Converts an Excel export by automating Excel itself and then lets the ACE provider query the
 * converted copy. ConverteerExportBestand checks the extension, points the connectionString field
 * at import.xlsx in the temporary directory and calls Converteer. Converteer opens the export in a
 * hidden Excel instance, renames its first worksheet and saves the copy as an Open XML workbook.
 * ConnectionString names the copy only after ConverteerExportBestand has run; before that it still
 * holds the @@ placeholder.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    /// <summary>
    /// Uses Excel itself to rename the first sheet to LANLERIX and save a copy, which the ACE
    /// driver then reads as the data source.
    /// </summary>
    public class MicrosoftDynamicsAxapta_v2_xlsx : PreConverter
    {
        #region Load Settings

        /// <summary>
        /// Instance state: the @@ is replaced on the first ConverteerExportBestand call, so later
        /// calls on the same instance find no placeholder and keep the first path.
        /// </summary>
        private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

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
            get { return "Microsoft Dynamics Axapta v2 (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "MicrosoftDynamicsAxapta_v2_xlsx"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }


        public override string Sql
        {
            get
            {
                // With hdr=No the provider names columns F1, F2 and so on. Rows with an empty F1,
                // or with Header or Total in F4, are skipped. A minus in F7 moves the amount to
                // Credit, so "-310.25" gives Debet 0 and Credit "310.25".
                return "(SELECT " +
                        "  Trim( B.F2 ) AS GrootboekNr , " +
                        "Trim( B.F3 ) As Omschrijving , " +
                        "IIF( Instr( UCASE( B.F7 ), '-' ) > 0, 0, B.F7 ) AS Debet , " +
                        "IIF( Instr( UCASE( B.F7 ), '-' ) > 0, MID( B.F7, INSTR( B.F7, '-' ) + 1, LEN( B.F7 )), 0 ) AS Credit " +
                        "FROM [LANLERIX$] B " +
                        "WHERE " +
                        "NOT B.F1 IS NULL AND " +
                        "NOT B.F4 = 'Header' AND " +
                        "NOT B.F4 = 'Total' " +
                        "ORDER BY B.F1)";
            }
        }


        #endregion


        #region Methodes

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application excelApplication = null;
            Excel.Workbook excelWorkbook = null;
            Excel.Worksheet excelWorksheet = null;
            var ex = string.Empty;
            // The thread culture is saved here and restored in finally, so the en-US switch below
            // never outlives this call, even when Excel throws.
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                excelApplication = new Excel.Application();

                // Stilte instellen, anders worden meldingen getoond door interop.
                excelApplication.Visible = false;
                excelApplication.ScreenUpdating = false;
                // With alerts off, Excel shows no prompts, including the one for overwriting an
                // existing file at the save path.
                excelApplication.DisplayAlerts = false;

                excelWorkbook = excelApplication.Workbooks.Open(
                 volledigpadTeConvBestand,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing);

                // Interop collections are 1-based, so index 1 is the first sheet in tab order.
                excelWorksheet = (Excel.Worksheet)excelWorkbook.Worksheets[1];

                // The query reads [LANLERIX$], so this name and the Sql must change together.
                excelWorksheet.Name = "LANLERIX";

                // Sla op in compatible format.
                excelWorkbook.SaveAs(volledigPadTijdelijkBestand,

                            Excel.XlFileFormat.xlOpenXMLWorkbook,

                            Type.Missing,

                            Type.Missing,

                            false,

                            false,

                            Excel.XlSaveAsAccessMode.xlNoChange,

                            Type.Missing,

                            Type.Missing,

                            Type.Missing,

                            Type.Missing,

                            Type.Missing);
            }
            catch (Exception x)
            {
                throw x;
            }
            finally
            {
                // Closing without saving keeps the rename out of the source file; by then the only
                // saved state is the copy written by SaveAs.
                if (excelWorkbook != null)
                    excelWorkbook.Close(false, Missing.Value, Missing.Value);

                excelWorkbook = null;

                // Quit runs even when opening the workbook failed, so a started Excel instance is
                // asked to exit on every path.
                if (excelApplication != null)
                    excelApplication.Quit();

                excelApplication = null;

                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }

        /// <summary>
        /// Accepts .xls and .xlsx; the copy is always written as an .xlsx workbook in the Open XML
        /// format.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand)) throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) &&
                    !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // Tijd. bestandsnaam
            var tijdelijkBestandspad = tijdelijkeDirectory + Path.DirectorySeparatorChar + @"import" + ".xlsx";

            // Werk connection string aan
            connectionString = connectionString.Replace("@@", tijdelijkBestandspad);

            // The connection string already points at the copy before Excel writes it, so a
            // failure here leaves ConnectionString naming a file that may not exist.
            Converteer(volledigPadExportbestand, tijdelijkBestandspad);
        }

        #endregion

        #region Construction

        public MicrosoftDynamicsAxapta_v2_xlsx()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        #endregion
    }
}
