/*
 * Prepares an Excel export for reading through OLE DB. ConverteerExportBestand checks the export
 * path, writes the temporary path into the connection string, and has Converteer open the export
 * in a hidden Excel instance. Converteer renames the first sheet to the name the Sql query reads
 * and saves the workbook as import.xls in the temporary directory. ConnectionString only points at
 * a real file once ConverteerExportBestand has run, so it must be called before the query is
 * executed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;

namespace MireRen
{
    public class Intersoft_xls : PreConverter
    {
        public Intersoft_xls()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// hdr=No makes the first row data, so the columns get the default names F1, F2 and so on
        /// that Sql uses. IMEX=1 reads mixed columns as text. The @@ placeholder is filled in by
        /// ConverteerExportBestand.
        /// </summary>
        private string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";
        public override string ConnectionString
        {
            get { return connectieString; }
        }

        public override bool ExportbestandIsDataSource { get { return true; } }

        public override string FinancieelPakketEnType { get { return "Intersoft (.xml)"; } }

        public override string IdFinancieelPakket { get { return "Intersoft_xls"; } }

        public override string Schema { get { return ""; } }

        public override string Sql
        {
            get
            {
                // Takes columns F1, F3, F21 and F23 and trims them. Rows with an empty F1 are
                // dropped, and the rest are sorted on F1.
                return "(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F3 ) As Omschrijving , Trim( B.F21 ) AS Debet , Trim( B.F23 ) AS Credit "
                    + "FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1) ";
            }
        }

        /// <summary>
        /// Opens the source in Excel through COM, renames sheet 1 and saves a copy in the .xls
        /// format that the connection string expects.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application oXL = null;
            Microsoft.Office.Interop.Excel.Workbook oWB = null;
            Microsoft.Office.Interop.Excel.Worksheet oSheet = null;
            string newCell = string.Empty;
            var eigenCultuurInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // The Excel calls run under en-US. The caller's culture is kept in
                // eigenCultuurInfo and restored in finally, even when a call fails.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                oXL = new Microsoft.Office.Interop.Excel.Application();
                oXL.Visible = false;
                oXL.ScreenUpdating = false;
                // With alerts off, the hidden instance cannot block on a dialog, for example when
                // SaveAs replaces an existing import.xls.
                oXL.DisplayAlerts = false;

                oWB = (Microsoft.Office.Interop.Excel.Workbook)(oXL.Workbooks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing));
                // Excel collections are 1-based, so index 1 is the first sheet.
                oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWB.Worksheets[1];

                // The query in Sql reads [LANLERIX$], so the first sheet must carry exactly this
                // name whatever the export called it.
                oSheet.Name = "LANLERIX";

                // xlWorkbookNormal is the Excel 97-2003 .xls format, which matches "Excel 8.0" in
                // the connection string.
                oWB.SaveAs(volledigPadTijdelijkBestand,
                    Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal,
                    Type.Missing, Type.Missing, false, false,
                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //Bestanden en workbook sluiten zonder opslaan
                if (oWB != null) oWB.Close(false, Type.Missing, Type.Missing);
                oWB = null;

                //Programma afsluiten
                if (oXL != null) oXL.Quit();
                oXL = null;

                System.Threading.Thread.CurrentThread.CurrentCulture = eigenCultuurInfo;

                // Running the collector twice frees the COM wrappers so the Excel process can end
                // after Quit.
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }

        /// <summary>
        /// Throws if the path is empty, the file is missing, or the extension is not .xls
        /// (case-insensitive).
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new System.Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new System.Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", System.StringComparison.CurrentCultureIgnoreCase))
                throw new System.Exception("Bestand is niet van het correcte type");

            //De naam van het bestand wordt: import.xls
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar +
                        "import" + Path.GetExtension(volledigPadExportbestand);

            // The path goes into the connection string before conversion, so Sql later reads the
            // converted copy and not the original export.
            connectieString = connectieString.Replace("@@", volledigPadTijdelijkBestand);

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
