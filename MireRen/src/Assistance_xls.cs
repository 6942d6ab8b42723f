/*
 * Prepares an Assistance .xls trial balance for the ACE provider. ConverteerExportBestand checks
 * the path, that the file exists and that it ends in .xls, then writes the target path import.xls
 * into the connection string. Converteer drives a hidden Excel instance to produce that copy. Sql
 * reads columns F1, F2, F8 and F10 of the renamed sheet as account number, description, Debet and
 * Credit, keeping only rows where F1 is filled. No schema.ini is needed, so Schema is empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OleDb = System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;


namespace MireRen
{
    /// <summary>
    /// Opens the .xls export in Excel, renames its first sheet to LANLERIX and saves a copy that the
    /// ACE provider queries directly.
    /// </summary>
    public class Assistance_xls : PreConverter
    {
        /// <summary>
        /// hdr=No makes the provider treat the first row as data and name the columns F1, F2 and so
        /// on, which Sql relies on; IMEX=1 reads mixed columns as text. After the first replacement
        /// no @@ remains, so the path set by the first ConverteerExportBestand call stays for the
        /// life of this instance.
        /// </summary>
        private String connectieString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";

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
            get { return "Assistance (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Assistance_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            get
            {
                return "("+
                            "SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , Trim( B.F8 ) AS Debet , Trim ( B.F10 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1" +
                        ") ";
            }
        }

        private void Converteer(String volledigpadTeConvBestand, String volledigPadTijdelijkBestand)
        {
            Excel.Application excelApp = null;
            Excel.Workbook worKBookExcel = null;
            Excel.Worksheet werkboekSheet = null;

            object geenWaarde = string.Empty;

            // The caller's culture is kept here and restored in finally, also when Excel throws.
            System.Globalization.CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;

            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                excelApp = new Excel.Application();

                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                // With alerts off, SaveAs overwrites an existing import.xls without a prompt.
                excelApp.DisplayAlerts = false;

                worKBookExcel = excelApp.Workbooks.Open(volledigpadTeConvBestand);
                // Worksheets is 1-based, so this is the first sheet.
                werkboekSheet = (Excel.Worksheet)worKBookExcel.Worksheets[1];
                // The sheet is renamed to match the [LANLERIX$] table in Sql, whatever the export
                // called its first sheet.
                werkboekSheet.Name = "LANLERIX";
                // xlWorkbookNormal saves in the .xls format that Excel 8.0 in the connection
                // string reads.
                worKBookExcel.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlWorkbookNormal);
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                if (worKBookExcel != null)
                {
                    // The copy is already saved, so closing with false discards nothing needed.
                    worKBookExcel.Close(false, geenWaarde, geenWaarde);
                }
                worKBookExcel = null;

                if (excelApp != null)
                {
                    // Called in finally, so Excel is asked to exit after a failure as well.
                    excelApp.Quit();
                }
                excelApp = null;
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
            }
        }




        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {

            if (String.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (File.Exists(volledigPadExportbestand) == false)
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) == false)
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The extension is copied from the input, so an input ending in .XLS yields import.XLS
            // in tijdelijkeDirectory.
            String volledigPadGewijzigdDocument = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // Set before Converteer runs, so the connection string names the copy even if the
            // conversion throws.
            connectieString = connectieString.Replace("@@", volledigPadGewijzigdDocument);

            Converteer(volledigPadExportbestand, volledigPadGewijzigdDocument);
        }

        public Assistance_xls()
        { 
            // Starts empty: no columns are skipped.
            KolommenOverTeSlaan = new List<string>();
        }
    }
}
