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
    /// Pre-converter for X-Count Plus .xlsx exports: the first sheet is renamed LANLERIX and saved
    /// as a temporary workbook that the ACE provider reads.
    /// </summary>
    public class XCountPlus_xlsx : PreConverter
    {
        public override string       ConnectionString
        {
            get { return connectionString; }
        }
        /// <summary>
        /// "@@" stands for the temporary file path and is filled in by ConverteerExportBestand;
        /// hdr=No gives column names F1, F2, ... and IMEX=1 reads mixed columns as text.
        /// </summary>
        private string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

        public override bool        ExportbestandIsDataSource
        {
            get { return true; }
        }
        public override string      FinancieelPakketEnType
        {
            get { return "X-Count Plus (.xlsx)"; }
        }
        public override string      IdFinancieelPakket
        {
            get { return "XCountPlus_xlsx"; }
        }
        public override string      Schema
        {
            get { return string.Empty; }
        }
        public override string      Sql
        {
            // This export already has separate debit and credit columns, F3 and F4, so they are
            // only trimmed; rows with an empty F1 are skipped.
            get { return "(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , Trim( B.F3 ) AS Debet , Trim( B.F4 ) AS Credit" +
                                     " FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY  B.F1 ASC) "; }
        }

        public XCountPlus_xlsx()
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
                // Renaming is needed because Sql always queries [LANLERIX$], whatever the original
                // name of the first sheet.
                sheet.Name = "LANLERIX";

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

                // Excel is closed in finally, so it is also shut down when Open or SaveAs fails.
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

            // Only .xlsx is accepted; an .xls from this package is rejected before Excel is
            // started.
            if ( !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }


            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);

            // This changes the field, so the path is fixed by the first call on this instance; a
            // later call has no "@@" left to replace.
            connectionString = connectionString.Replace("@@", volledigPadTijdelijkBestand);

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
