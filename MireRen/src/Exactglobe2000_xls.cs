/*
 * Opens an Exact globe 2000 workbook in Excel through COM interop, renames its sheets by position
 * and saves a copy as import.xlsx, which is then queried directly with the ACE Excel driver.
 * ConverteerExportBestand checks the file, writes the copy's path into the connection string and
 * then calls Converteer. Sql depends on that renaming having given the first two sheets the names
 * Balans and Winst & Verlies. No schema.ini is written, which is why Schema is empty.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;
using BelvaRix;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
namespace MireRen
{
    public class Exactglobe2000_xls : PreConverter
    {
        /// <summary>
        /// hdr=No makes the driver name the columns F1, F2 and so on, the names Sql uses, and
        /// IMEX=1 reads mixed-type columns as text. ConverteerExportBestand changes this field:
        /// once '@@' has been replaced, later calls find nothing to replace and keep the first
        /// path.
        /// </summary>
        private string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

        public override string ConnectionString { get { return connectionString; } }

        public override bool ExportbestandIsDataSource { get { return true; } }
        public override string FinancieelPakketEnType { get { return "Exactglobe2000 (.xls)"; } }

        public override string IdFinancieelPakket { get { return "Exactglobe2000_xls"; } }

        public override string Schema { get { return string.Empty; } }

        public override string Sql
        {
            get
            {
                // Both sheets hold the account, description, debit and credit in their first four
                // columns. UNION, unlike UNION ALL, drops rows that are equal in all four fields.
                return "(SELECT   Trim( B.F1 ) AS GrootboekNr " +
                    ", Trim( B.F2 ) As Omschrijving " +
                    ", Trim( B.F3 ) AS Debet " +
                    ", Trim( B.F4 ) AS Credit " +
                    "FROM [Balans$] B " +
                    "WHERE NOT B.F1 IS NULL " +
                    "ORDER BY B.F1) " +
                    "UNION " +
                    "(SELECT   Trim( W.F1 ) AS GrootboekNr " +
                    ", Trim( W.F2 ) As Omschrijving " +
                    ", Trim( W.F3 ) AS Debet " +
                    ", Trim( W.F4 ) AS Credit " +
                    "FROM [Winst & Verlies$] W " +
                    "WHERE NOT W.F1 IS NULL " +
                    "ORDER BY W.F1) ";
            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase)
            && !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The copy is always import.xlsx, in the XML format that the connection string reads.
            var volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import.xlsx";
            // '@@' is replaced by the copy's path before Converteer runs, so the connection string
            // points at import.xlsx and not at the original export.
            connectionString = connectionString.Replace("@@", volledigPadTijdelijkBestand);
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {

            Application app = null;
            Workbook exportXlsx = null;
            // These names are assigned to the sheets in workbook order; Sql uses only the first
            // two.
            var blad = new string[] { "Balans", "Winst & Verlies", "sheet 3", "sheet 4", "sheet 5" };

            // The current culture is saved here and restored in finally, whether the Excel calls
            // succeed or fail.
            var huidigeCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                app = new Microsoft.Office.Interop.Excel.Application();
                app.Visible = false;
                app.ScreenUpdating = false;
                app.DisplayAlerts = false;

                exportXlsx = app.Workbooks.Open(volledigpadTeConvBestand);

                // Excel's Worksheets collection is 1-based, so it is read at i + 1 while blad is
                // read at i.
                for (int i = 0; i < exportXlsx.Worksheets.Count; i++)
                {
                    Microsoft.Office.Interop.Excel.Worksheet worksheet = exportXlsx.Worksheets[i + 1];
                    worksheet.Name = blad[i];
                }

                // The copy is saved under the temporary path in the Open XML format.
                exportXlsx.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing,
                   false, false, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                   Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close(false) discards the changes to the opened export, since the renamed copy
                // has already been saved, and Quit ends the Excel instance created above. The null
                // checks cover a failure before the Application was created or before Open
                // returned.
                if (exportXlsx != null)
                    exportXlsx.Close(false, Missing.Value, Missing.Value);
                exportXlsx = null;
                if (app != null)
                    app.Quit();
                app = null;
                Thread.CurrentThread.CurrentCulture = huidigeCulture;
            }
        }
        public Exactglobe2000_xls()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

    }
}
