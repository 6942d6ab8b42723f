/*
 * ConverteerExportBestand checks the path and the .xls extension and builds the copy's path,
 * import.xls in the temporary directory. It writes that path into connectionString and only then
 * calls Converteer. Converteer drives a hidden Excel instance under the en-US culture and saves
 * the renamed workbook in the .xls format. In its finally block it closes Excel and restores the
 * thread culture. Sql then reads the [LANLERIX$] sheet of that copy.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    /// <summary>
    /// Renames the first worksheet of an Afas Profit .xls to LANLERIX and saves a copy. The ACE
    /// provider then reads that copy directly.
    /// </summary>
    public class AfasProfit_xls : PreConverter
    {
        public override string ConnectionString
        {
            // Holds the import.xls path only after ConverteerExportBestand has run; read before
            // that, it still contains @@.
            get { return connectionString; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Afas Profit (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "AfasProfit_xls"; }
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
            // With hdr=No the columns are F1, F2, …; F1 is the account, F4 the description and F11
            // a signed amount. An F11 with '-' gives Debet 0 and Credit the text after the first
            // '-' ('-80' → '80'). Otherwise Debet is F11 and Credit is 0.
            get { return @"(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F4 ) As Omschrijving , IIF( Instr( UCASE( B.F11 ), '-' ) > 0, 0, B.F11 ) AS Debet , IIF( Instr( UCASE( B.F11 ), '-' ) > 0, MID( B.F11, INSTR( B.F11, '-' ) + 1, LEN( B.F11 )), 0 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)"; }
        }

        /// <summary>
        /// A per-instance copy of the connection string, in which ConverteerExportBestand replaces
        /// @@. Replace only acts while @@ is still present, so the path from the first call on an
        /// instance is the one that stays.
        /// </summary>
        private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Bepaal het te bewerken werkblad
            Excel.Application Exceltoepassing = null;
            Excel.Workbook Excelwerkboek = null;
            Excel.Worksheet Excelwerkblad = null;
            System.Globalization.CultureInfo Oudetaalcultuur = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                // Start Excel en open het werkblad
                Exceltoepassing = new Excel.Application();
                Exceltoepassing.Visible = false;
                Exceltoepassing.ScreenUpdating = false;
                Exceltoepassing.DisplayAlerts = false;
                Excelwerkboek = Exceltoepassing.Workbooks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Only the first sheet is renamed. The query reads [LANLERIX$], so data on any
                // other sheet is not read.
                Excelwerkblad = (Excel.Worksheet)Excelwerkboek.Worksheets[1];
                Excelwerkblad.Name = "LANLERIX";
                // xlWorkbookNormal keeps the copy in the .xls format that the Excel 8.0 connection
                // string expects.
                Excelwerkboek.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (Excelwerkboek != null)
                {
                    // The source file is not changed: the renamed sheet was saved only to the
                    // copy, and Close(false) discards any further changes.
                    Excelwerkboek.Close(false, Type.Missing, Type.Missing);
                }
                Excelwerkboek = null;
                if (Exceltoepassing != null)
                {
                    Exceltoepassing.Quit();
                }
                Exceltoepassing = null;
                // Restore cultuur
                Thread.CurrentThread.CurrentCulture = Oudetaalcultuur;
            }
        }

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
            // Example: tijdelijkeDirectory 'temp' and source 'balans.xls' give 'temp' + separator
            // + 'import.xls'.
            string ImportTxtFile = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // The path goes into the connection string before Converteer runs, so ConnectionString
            // names the copy even though that file exists only once SaveAs finishes.
            this.connectionString = this.connectionString.Replace("@@", ImportTxtFile);
            this.Converteer(volledigPadExportbestand, ImportTxtFile);
        }

        public AfasProfit_xls()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
