/*
 * Prepares a .xlsx export so that it can be queried through OLE DB, and supplies the query.
 * ConverteerExportBestand checks the path and its extension, puts the temporary copy's path into
 * the connection string, and then calls Converteer. Converteer opens the source in a hidden Excel
 * instance under the en-US culture, renames the first sheet, stores the used column count in
 * laatsteKolom and saves a copy. Sql picks the amount column from that count, so it must be read
 * only after ConverteerExportBestand has run; before that, laatsteKolom is 0 and the query names
 * B.F0.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;

namespace MireRen
{
    public class CSS_xlsx : PreConverter
    {
        /// <summary>
        /// Column count of the first sheet's used range. Converteer writes it and Sql reads it as
        /// the amount column, so 6 makes Sql read B.F6.
        /// </summary>
        int laatsteKolom;

        #region Properties
        public override string ConnectionString
        {
            get { return connectionString; }
        }
        /// <summary>
        /// With hdr=No the provider names the columns F1, F2 and so on, which Sql relies on. IMEX=1
        /// reads columns of mixed content as text.
        /// </summary>
        string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "CSS (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "CSS_xlsx"; }
        }

        public override string Schema
        {
            // Empty because the saved workbook is queried directly and ConverteerExportBestand
            // writes no schema.ini for this format.
            get { return string.Empty; }
        }

        public override string Sql
        {
            get { 
                // LET OP!!!!!
                // in deze Sql worden waarden van laatste kolom (Debet/Credit) uit de Excel ingelezen. Gebeurd besverschillende formats 
                // de volgende gevalle worden nu verwerkt:
                // - negatieve waarde (eindigend met minus)
                // - saldo met een enkele waarde (en geen debet/credit)
                string laatsteKolomRef = string.Format("B.F{0}", laatsteKolom);

                // Account and description keep LEN-2 characters after the first backtick, so
                // "`8000`" gives "8000", and without a backtick they are ''. An amount containing
                // '-' moves to Credit without its leading or trailing minus, so "-250.00" and
                // "250.00-" give Debet 0 and Credit "250.00".
                return "(SELECT   IIF( INSTR( B.F1, '`' ) > 0, MID( B.F1, INSTR( B.F1, '`' ) + 1, LEN( B.F1 )-2), '') AS GrootboekNr "
                               + ", IIF( INSTR( B.F2, '`' ) > 0, MID( B.F2, INSTR( B.F2, '`' ) + 1, LEN( B.F2 )-2), '') As Omschrijving "
                               + ", IIF( Instr( UCASE( " + laatsteKolomRef + " ), '-' ) > 0, 0, " + laatsteKolomRef + " ) AS Debet "
                               + ", IIF( Instr( UCASE( " + laatsteKolomRef + " ), '-' ) > 0, IIF( RIGHT( " + laatsteKolomRef + ", 1 ) = '-', LEFT( " + laatsteKolomRef + ", LEN( " + laatsteKolomRef + " ) - 1 ), MID( " + laatsteKolomRef + ", INSTR( " + laatsteKolomRef + ", '-' ) + 1, LEN( " + laatsteKolomRef + " )) ), 0 ) AS Credit "
                               + "FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)";
            }
        }
        #endregion Properties

        public CSS_xlsx()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application excelApp = null;
            Workbook workBook = null;
            Worksheet werkblad = null;
            // Saved before the switch to en-US so that finally can put the caller's culture back.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // KORTE TIJDELIJKE oplossing
                // Uitvoering geforceerd op --> CultureInfo = "en-US" . Deze oplossing is opgesteld n.a.v. klantgebeurtenis dat de Engelse OS de GrootboekNr niet vaststelde
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");   

                excelApp = new Application();
                // Hidden Excel with alerts off lets SaveAs finish without a dialog waiting for
                // input, such as one about replacing an existing import file.
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;
                workBook = excelApp.Workbooks.Open(volledigpadTeConvBestand, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, 
                                                        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                // Excel's Worksheets collection is 1-based, so only the first sheet is renamed,
                // and only it is read by the query.
                werkblad = (Worksheet)workBook.Worksheets[1];
                // Sql reads the fixed name [LANLERIX$], whatever the source sheet was called.
                werkblad.Name = "LANLERIX";

                // Read while the workbook is open; a sheet that uses columns A to F gives 6.
                laatsteKolom = werkblad.UsedRange.Columns.Count;

                // The rename is saved only in this copy, because Close(false) below discards it in
                // the source file.
                workBook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlOpenXMLWorkbook, Type.Missing,
                            Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether or not Open or SaveAs throws, so the workbook is closed and Excel
                // is told to quit after a failure too.
                if (workBook != null)
                    workBook.Close(false, Missing.Value, Missing.Value);
                workBook = null;
                if (excelApp != null)
                    excelApp.Quit();
                excelApp = null;

                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }

        /// <summary>
        /// Rejects a missing path, an absent file or an extension other than .xlsx (case ignored)
        /// before Excel is started.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // A temporary directory tmp gives tmp\import.xlsx; the extension comes from the
            // source, so its case is kept.
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // Only the first call on an instance changes the string, because the @@ marker is gone
            // after that; later calls keep the first path.
            connectionString = connectionString.Replace("@@", volledigPadTijdelijkBestand);
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
