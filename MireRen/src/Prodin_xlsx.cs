/*
 * Prepares a Prodin Excel workbook so that it can be queried directly through the ACE OLE DB
 * provider, with no intermediate text file. ConverteerExportBestand checks the .xlsx path, fills
 * the connection string with the path of a temporary copy and calls Converteer. Converteer uses a
 * hidden Excel instance to rename the first sheet to LANLERIX and save the workbook as that copy.
 * Sql reads columns C, D, K and L of that sheet by their provider names F3, F4, F11 and F12.
 * ReleaseObject frees each Excel COM object during cleanup.
 */
using System.Collections.Generic;
using BelvaRix;
using System.IO;
using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    /// <summary>
    /// Class voor het converteren van financieel pakket Prodin naar Lanlerix Balanspakket
    /// </summary>
    public class Prodin_xlsx : PreConverter
    {
        /// <summary>
        /// hdr=No makes the provider name the columns F1, F2 and so on instead of taking the first
        /// row as headers. IMEX=1 reads mixed-type columns as text. ConverteerExportBestand
        /// replaces '@@' with the temporary file path.
        /// </summary>
        string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

        /// <summary>
        /// Connectionstring
        /// </summary>
        public override string ConnectionString { get { return connectionString; } }

        /// <summary>
        /// Geeft aan of het bestand voor de conversie als data source kan worden gebruikt
        /// </summary>
        public override bool ExportbestandIsDataSource { get { return true; } }

        /// <summary>
        /// Naam van het financieelpakket incl type
        /// </summary>
        public override string FinancieelPakketEnType { get { return "Prodin (.xlsx)"; } }

        /// <summary>
        /// Identitier
        /// </summary>
        public override string IdFinancieelPakket { get { return "Prodin_xlsx"; } }

        /// <summary>
        /// The workbook is queried directly and no schema.ini is written, so Schema is empty.
        /// </summary>
        public override string Schema { get { return string.Empty; } }

        public override string Sql
        {
            get
            {
                // GrootboekNr is F3 trimmed, with its first two spaces removed: '12 34 56' becomes
                // '12' & '34' & '56' = '123456', and '12 34' becomes '1234'. Spaces after the
                // second one stay, and a value with no space yields an empty string. The sheet
                // name LANLERIX matches the rename in Converteer. Rows with an empty F3 are
                // excluded, and rows are sorted on the raw F3.
                return "(SELECT " +
                        "( " +
                        "IIF( " +
                        "INSTR( Trim (B.F3), ' ') > 0 " +
                        ",   " +
                        "LEFT( Trim( B.F3 ), INSTR( Trim( B.F3 ), ' ' ) - 1 ) " +
                        "&  " +
                        "MID( Trim( B.F3 ), (INSTR( Trim( B.F3 ), ' ' ) + 1),  " +
                        "  " +
                        "(  " +
                        "  INSTR ((INSTR( Trim( B.F3 ), ' ' ) + 1), Trim( B.F3 ) & ' ', ' ') - (INSTR( Trim( B.F3 ), ' ' ) + 1))) " +
                        "&  " +
                        "MID( Trim( B.F3 ), INSTR ((INSTR( Trim( B.F3 ), ' ' ) + 1), Trim( B.F3 ) & ' ', ' ') + 1 ) " +
                        ", '') " +
                        ") AS GrootboekNr " +
                      ", Trim( B.F4 ) As Omschrijving " +
                      ", Trim( B.F11 ) AS Debet " +
                      ", Trim( B.F12 ) AS Credit " +
                      "FROM [LANLERIX$] B WHERE NOT B.F3 IS NULL " +
                      "ORDER BY B.F3)";
            }
        }

        /// <summary>
        /// Het te converteren excelbestand opslaan als tijdelijk excelbestand met een vaste werkbladnaam
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het te converteren excelbestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het tijdelijke excelbestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application xlApp = null;
            Excel.Workbook xlWorkBook = null;
            Excel.Workbooks xlWorkBooks = null;
            Excel.Worksheet xlWorkSheet = null;
            string tempFileName = string.Empty;
            // Keeps the caller's culture so the finally block can restore it after the en-US Excel
            // work.
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;

            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                //Excel bestand lezen
                xlApp = new Excel.Application();
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                // With alerts off, no dialog such as an overwrite prompt blocks the hidden
                // instance during SaveAs.
                xlApp.DisplayAlerts = false;

                xlWorkBooks = xlApp.Workbooks;

                xlWorkBook = xlWorkBooks.Open
                (
                    volledigpadTeConvBestand, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing
                );

                // Worksheets is 1-based, so this is the first sheet. Renaming it gives the SQL the
                // fixed name LANLERIX, whatever the sheet was called before.
                xlWorkSheet = (Excel.Worksheet)(xlWorkBook.Worksheets[1]);
                xlWorkSheet.Name = "LANLERIX";

                // Saves as an Open XML workbook at the temporary path. The source file is not
                // saved, so the rename exists only in the copy.
                xlWorkBook.SaveAs(volledigPadTijdelijkBestand,
                    Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false,
                    Excel.XlSaveAsAccessMode.xlNoChange,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            catch (Exception xch)
            {
                throw xch;
            }
            finally
            {
                // Close(false) discards any further changes. The objects then go to ReleaseObject
                // in the order workbook, collection, application, and Quit runs before the
                // application object is released.
                if (xlWorkBook != null)
                    xlWorkBook.Close(false, Type.Missing, Type.Missing);
                this.ReleaseObject(xlWorkBook);

                if (xlWorkBooks != null)
                    xlWorkBooks.Close();
                this.ReleaseObject(xlWorkBooks);

                if (xlApp != null)
                    xlApp.Quit();
                this.ReleaseObject(xlApp);
                // The culture is restored last, after Excel has been shut down, even while an
                // exception is propagating.
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /// <summary>
        /// Helper methode voor het resetten van Excel objecten
        /// </summary>
        /// <param name="obj"></param>
        private void ReleaseObject(object obj)
        {
            // A null argument is ignored. For a COM object, ReleaseComObject is called until the
            // returned reference count reaches 0, which drops every runtime reference to it. A
            // non-COM object ends the loop at once with count 0.
            try
            {
                if (obj == null)
                    return;

                int refCount = 0;
                do
                {
                    refCount = System.Runtime.InteropServices.Marshal.IsComObject(obj) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) : 0;
                } while (refCount > 0);
            }
            finally
            {
                obj = null;
                // Being in finally, GC.Collect runs once per call, including for a null argument
                // that returned early.
                GC.Collect();
            }
        }

        /// <summary>
        /// Het te converteren excelbestand omzetten naar een tijdelijk excelbestand dat als data source dient
        /// </summary>
        /// <param name="volledigPadExportbestand"></param>
        /// <param name="tijdelijkeDirectory"></param>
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
            // Only .xlsx is accepted, in any letter case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // Keeps the source extension as given, so 'Balans.xlsx' leads to import.xlsx in the
            // temporary directory.
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // The placeholder is filled before conversion. Because the field itself changes, a
            // later call on the same instance finds no '@@' and keeps the first path.
            connectionString = connectionString.Replace("@@", volledigPadTijdelijkBestand);

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Prodin_xlsx()
        {
            // Initializes the inherited KolommenOverTeSlaan to an empty list.
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
