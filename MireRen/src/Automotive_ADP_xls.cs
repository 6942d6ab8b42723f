/*
 * Prepares an Automotive ADP workbook so the ACE OLE DB provider can query it directly, with no
 * text file or schema.ini. ConverteerExportBestand checks the path and deletes any earlier
 * import.xlsx in the temporary directory. It then points the connection string at that file and
 * has Converteer open the export in Excel, rename its first sheet and save it there as an XML
 * workbook. Sql reads the renamed sheet without a header row and splits one signed amount column
 * into Debet and Credit.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;


namespace MireRen
{
    public class Automotive_ADP_xls : PreConverter
    {
        /// <summary>
        /// hdr=No makes the provider name the columns F1, F2 and so on, which Sql relies on, and
        /// IMEX=1 reads mixed-type columns as text. ConverteerExportBestand replaces @@ with the
        /// workbook path.
        /// </summary>
        private string connectieString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

        public Automotive_ADP_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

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
            get { return "Automotive ADP (.xls)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "Automotive_ADP_xls"; }
        }
        public override string Schema
        {
            // No schema.ini is needed, because the workbook itself is queried.
            get { return string.Empty; }
        }
        /// <summary>
        /// Deze wordt gerbuikt om de DataSet met de data uit het excel bestand te vullen.
        /// </summary>
        public override string Sql
        {
            // The account number is F1 joined with F2, and the description is F3. F19 holds a
            // signed amount. Without '-', it is the debit and credit is 0. With '-', debit is 0
            // and credit is F19 with its first '-' cut out, so "250.00-" and "-250.00" both give
            // "250.00". Rows with an empty F1 are skipped.
            get { return "(SELECT   Trim( B.F1 & B.F2) AS GrootboekNr , Trim( B.F3 ) As Omschrijving , IIF( Instr( UCASE( Trim( B.F19 ) ), '-' ) > 0, 0, Trim( B.F19 ) ) AS Debet , IIF( Instr( UCASE( Trim( B.F19 ) ), '-' ) > 0, MID(B.F19, 1, Instr( UCASE( B.F19 ), '-' )-1 ) + MID(B.F19, Instr( UCASE( B.F19 ), '-') + 1, LEN(B.F19) - Instr( UCASE( B.F19 ), '-' )  ), 0) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1) "; }
        }
        
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application exApp = null;
            Workbooks exBooks = null;
            Workbook exBook = null;
            Worksheet exSheet = null;

            CultureInfo ci = Thread.CurrentThread.CurrentCulture;


            try
            {
                // Excel runs under en-US, and the caller's culture is restored in finally.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                exApp = new Microsoft.Office.Interop.Excel.Application();
                exApp.Visible = false;
                exApp.ScreenUpdating = false;
                exApp.DisplayAlerts = false;

                exBooks = exApp.Workbooks;
                exBook = exBooks.Open(volledigpadTeConvBestand);
                exSheet = (Worksheet)exBook.Worksheets.get_Item(1);
                // The sheet name must match the [LANLERIX$] table in Sql, otherwise the query finds
                // no table.
                exSheet.Name = "LANLERIX";

                // xlOpenXMLWorkbook writes an .xlsx, which matches the import.xlsx name and the
                // Excel 12.0 Xml setting in the connection string.
                exBook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook);
            }
            finally
            {
                // There is no catch, so cleanup runs and then any exception reaches the caller.
                // Objects are closed and released in order: workbook, then the workbook
                // collection, then the application.
                if (exBook != null)
                    exBook.Close(false);
                ReleaseObject(exBook);
                if (exBooks != null)
                    exBooks.Close();
                ReleaseObject(exBooks);
                if (exApp != null)
                    exApp.Quit();
                ReleaseObject(exApp);
                Thread.CurrentThread.CurrentCulture = ci;
            }
        }
        /// <summary>
        /// Calls ReleaseComObject until the count it returns reaches 0, so every wrapper reference
        /// held through obj is dropped. A non-COM object ends the loop at once, and null returns
        /// immediately. GC.Collect runs in finally, even if releasing throws.
        /// </summary>
        private void ReleaseObject(Object obj)
        {
            try
            {
                if (obj == null)
                    return;
                int res = 0;
                do
                {
                    res = System.Runtime.InteropServices.Marshal.IsComObject(obj) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) : 0;
                }
                while (res > 0);
            }
            finally
            {
                obj = null;
                System.GC.Collect();
            }
        }
        /// <summary>
        /// Deze functie schrijft op basis van het volledige pad naar het te converteren bestand een nieuw importbestand naar de tijdelijke directory.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            // Both .xls and .xlsx are accepted, in any case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) &&
                !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The temporary file is always an XML workbook, "import.xlsx", as the provider expects.
            string csvNaam = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + ".xlsx";

            // An earlier import.xlsx is removed before Excel saves the new one under that name.
            if (File.Exists(csvNaam))
                File.Delete(csvNaam);

            // Replace finds @@ only on the first call on an instance. Later calls keep the path
            // set by that first call.
            connectieString = connectieString.Replace("@@", csvNaam);
            Converteer(volledigPadExportbestand, csvNaam);
        }
    }
}
