/*
 * Prepares an .xls export so that it can be queried through OLE DB, and supplies the query.
 * ConverteerExportBestand checks the path and its extension, puts the temporary copy's path into
 * the connection string, and calls Converteer. Converteer opens the source in a hidden Excel
 * instance under the en-US culture, renames the first sheet to LANLERIX and saves a copy in the
 * .xls format. Sql then builds each account number from three columns and splits the signed amount
 * in column 8 into debit and credit.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace MireRen
{
    public class Elite_Kostenplaatsen_xls : PreConverter
    {
        #region Properties
        public override string ConnectionString
        {
            get { return connectionString; }
        }
        /// <summary>
        /// The @@ marker is replaced with the temporary copy's path. hdr=No names the columns F1,
        /// F2 and so on, as Sql expects.
        /// </summary>
        string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Elite Kostenplaatsen (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Elite_Kostenplaatsen_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// GrootboekNr joins F1 with F2 padded to two digits and F3 padded to four. '00' &amp; '3'
        /// is '003', and MID from LEN('3')+1 = 2 gives '03', so F1 4000, F2 3 and F3 12 give
        /// 4000030012; longer values keep only their last two or four characters. Credit cuts out
        /// the first '-' wherever it stands, so 10000.0000- and -10000.0000 both give 10000.0000,
        /// with Debet 0. Rows with an empty F1, F2 or F3 are skipped.
        /// </summary>
        public override string Sql
        {
            get {
                // LET OP!!!!!
                // NOTE: In DebetCredit is er géén ' na het minus-tekentje (dus --> 10000.0000- ipv. 10000.0000-')
                return "(SELECT  B.F1 & MID('00' & B.F2, LEN(B.F2)+1, LEN('00' & B.F2) ) & MID('0000' & B.F3, LEN(B.F3)+1, LEN('0000' & B.F3) ) "
                                    + "AS GrootboekNr "
                               + ", Trim( B.F4 ) As Omschrijving "
                               + ", IIF( Instr( UCASE( B.F8 ), '-' ) > 0, 0, B.F8 ) AS Debet "
                               + ", IIF( Instr( UCASE( B.F8 ), '-' ) > 0, LEFT( B.F8, INSTR( B.F8, '-' ) - 1 ) & MID( B.F8, INSTR( B.F8, '-' ) + 1, LEN( B.F8 )), 0 ) AS Credit "
                               + "FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL AND NOT B.F2 IS NULL AND NOT B.F3 IS NULL )";
            }
        }
        #endregion Properties

        public Elite_Kostenplaatsen_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application excelApp = null;
            Workbook workBook = null;
            Worksheet werkblad = null;
            // Saved before the switch to en-US so that finally can restore it.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // KORTE TIJDELIJKE oplossing
                // Uitvoering geforceerd op --> CultureInfo = "en-US" . Deze oplossing is opgesteld n.a.v. klantgebeurtenis dat de Engelse OS de GrootboekNr niet vaststelde
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");   

                excelApp = new Application();
                // Hidden Excel with alerts off lets SaveAs finish without a dialog, such as one
                // about replacing an existing import file.
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;
                workBook = excelApp.Workbooks.Open(volledigpadTeConvBestand, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, 
                                                        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                // Worksheets is 1-based, so only the first sheet gets the name the query reads.
                werkblad = (Worksheet)workBook.Worksheets[1];
                // Sql reads the fixed name [LANLERIX$], whatever the source sheet was called.
                werkblad.Name = "LANLERIX";

                // xlWorkbookNormal writes the .xls format that the Excel 8.0 connection string
                // expects. The rename is kept only in this copy, because Close(false) discards it
                // in the source.
                workBook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlWorkbookNormal, Type.Missing,
                            Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs after a failure in Open or SaveAs as well, so the workbook is closed, Excel
                // is told to quit and the culture is restored.
                if (workBook != null)
                    workBook.Close(false, Missing.Value, Missing.Value);
                workBook = null;
                if (excelApp != null)
                    excelApp.Quit();
                excelApp = null;

                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Rejects a missing path, an absent file or an extension other than .xls (case
            // ignored) before Excel is started.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // Gives import.xls inside the temporary directory. Only the first call on an instance
            // fills the @@ marker, so later calls keep that first path.
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            connectionString = connectionString.Replace("@@", volledigPadTijdelijkBestand);
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
