using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;


namespace MireRen
{
    /// <summary>
    /// Pre-converter for Vakware trial balances: the first sheet of an .xls or .xlsx export is
    /// re-saved as a temporary workbook that the ACE provider then reads.
    /// </summary>
    public class Vakware_xls : PreConverter
    {
        public override string       ConnectionString
        {
            get { return connectieString; }
        }
        /// <summary>
        /// "@@" is replaced by the temporary file path in ConverteerExportBestand; hdr=No makes the
        /// provider name columns F1, F2, ... and IMEX=1 reads mixed columns as text.
        /// </summary>
        private string connectieString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

        public override bool        ExportbestandIsDataSource
        {
            get { return true; }
        }
        public override string      FinancieelPakketEnType
        {
            get { return "Vakware (.xls, .xlsx)";  }
        }
        public override string      IdFinancieelPakket
        {
            get { return "Vakware_xls"; }
        }
        public override string      Schema
        {
            get { return string.Empty; }
        }
        public override string      Sql
        {
            // Column F9 holds a single signed amount: a value containing '-' goes to Credit with
            // its first character dropped, otherwise to Debet. Example: "-125.50" gives Debet 0
            // and Credit "125.50"; "80" gives Debet "80" and Credit 0.
            get { return "(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , IIF( Instr( UCASE( Trim( B.F9 ) ), '-' ) > 0, 0, Trim( B.F9 ) ) AS Debet " +
                                     " ,IIF( Instr( UCASE( Trim( B.F9 ) ), '-' ) > 0, MID( Trim( B.F9 ), 2, LEN( Trim( B.F9 ) )-1), 0 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1) "; }
        }

        public Vakware_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Converteert het volledigpadTeConvBestand naar een Excel doorslag.
        /// Het eerste werkblad van de doorslag heet LANLERIX.
        /// </summary>
        /// <param name="volledigpadTeConvBestand"></param>
        /// <param name="volledigPadTijdelijkBestand"></param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            //First we are going to setup the Application and Workbook objects needed to perform the conversion:
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            Microsoft.Office.Interop.Excel.Worksheet sheet = null;

            string fileExtension = string.Empty;

            // The conversion depends on the decimal separator, which is true for the Double.ToString()
            // method of .NET.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // set the current culture to en-US, which have the decimal separator '.'
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                //We use a reference type for the xlApp.
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.Visible = false;
                //We disable errors coming from Excel.
                xlApp.ScreenUpdating = false;
                xlApp.DisplayAlerts = false;

                //The next line opens the file to convert:
                workbook = xlApp.Workbooks.Open(volledigpadTeConvBestand, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                 Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                //Starting from this point, we are going to select the desired Worksheet from the document. The first Worksheet available is used.
                sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
                // The sheet name must match the [LANLERIX$] table in Sql, whatever the export
                // called its first sheet.
                sheet.Name = "LANLERIX";

                // The temporary file is saved in the XML workbook format that the connection
                // string declares.
                workbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, Missing.Value, Missing.Value, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //Microsoft recommends using this way of closing the objects, although some people use: xls.Quit() instead.
                if (workbook != null) workbook.Close(false, Missing.Value, Missing.Value);
                workbook = null;

                // Quit runs even when Open or SaveAs throws, so no hidden Excel instance stays
                // behind; the culture is restored after it.
                if (xlApp != null) xlApp.Quit();
                xlApp = null;

                // reset the current culture
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }


        /// <summary>
        /// Huidige Excel bestanden worden altijd als Sql datasource gebruikt,
        /// daarom moet een pre converter bestand worden geschreven.
        /// </summary>
        /// <param name="volledigPadExportbestand"></param>
        /// <param name="tijdelijkeDirectory"></param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (File.Exists(volledigPadExportbestand) == false)
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if ( !Path.GetExtension(volledigPadExportbestand).Equals(".xls" , StringComparison.CurrentCultureIgnoreCase) &&
                 !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase) )
            {
                throw new Exception("Bestand is niet van het correcte type");
            }


            // The temporary file is always named "import.xlsx", so a second
            // conversion in the same directory overwrites the first.
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + ".xlsx";

            // The placeholder is replaced in the field itself, so only the first call on an
            // instance sets the path; later calls find no "@@" and keep the old path.
            connectieString = connectieString.Replace("@@", volledigPadTijdelijkBestand);

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
