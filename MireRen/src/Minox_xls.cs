/*
 * Prepares an Excel trial-balance export for reading through the ACE OLE DB provider.
 * ConverteerExportBestand checks the path and builds a target path in the temporary directory. It
 * puts that path into the connection string in place of @@ and has Converteer produce the file
 * there. Converteer starts Excel hidden, renames the first sheet to LANLERIX, deletes its first
 * ten rows and saves the workbook under the target path. Sql then reads that sheet, so
 * ConnectionString only gives a usable data source after ConverteerExportBestand has run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Threading;
using Microsoft.CSharp;
using Microsoft.Office.Interop.Excel;

namespace MireRen
{
    public class Minox_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 7;
        private const int SCHEIDINGSKAR_GRBNR_OMSCHR = 65533;

        public Minox_xls()
        {
            KolommenOverTeSlaan = new List<string>();
            KolommenOverTeSlaan.Add("**");
        }

        /// <summary>
        /// hdr=No makes ACE name the columns F1, F2, ... by position instead of taking names from
        /// the first row. IMEX=1 reads mixed-type columns as text. ConverteerExportBestand replaces
        /// @@ with the converted file's path.
        /// </summary>
        private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        public override string ConnectionString
        {
            get { return connectionString; }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false ;
            }
        }

        public override string FinancieelPakketEnType
        {
            get
            {
                return "Minox (.xls)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Minox_xls";
            }
        }

        public override string Schema
        {
            get
            {
                StringBuilder buffer = new StringBuilder();
                buffer.AppendLine("[IMPORT.TXT]");
                buffer.AppendLine("ColNameHeader=False");
                buffer.AppendLine("CharacterSet=1252");
                buffer.AppendLine("DecimalSymbol=.");
                buffer.AppendLine("Format=Delimited(;)");
                buffer.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                buffer.AppendLine("Col1=nr TEXT");
                buffer.AppendLine("Col2=Omschr TEXT");
                buffer.AppendLine("Col3=Debet1 TEXT");
                buffer.AppendLine("Col4=Credit1 TEXT");
                buffer.AppendLine("Col5=r TEXT");
                buffer.AppendLine("Col6=Debet TEXT");
                buffer.AppendLine("Col7=Credit TEXT");
                buffer.AppendLine("Col8=WorkpaperRef TEXT");
                buffer.AppendLine("Col9=Niks TEXT");
                return buffer.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // The columns are read by position: F1 is the ledger number, F2 the description,
                // and F6 and F7 the debit and credit. Rows with an empty first column are left
                // out.
                return "(SELECT TRIM(B.F1) AS GrootboekNr , TRIM(B.F2) AS Omschrijving , TRIM(B.F6) AS Debet , TRIM( B.F7) AS Credit " +
                    "FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL " +
                    "ORDER BY B.F1)";
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = null;

            Microsoft.Office.Interop.Excel.Workbook xlWorkbook = null;
            Microsoft.Office.Interop.Excel.Worksheet xlWorksheet = null;

            string bladNaam = String.Empty;

            // The caller's culture is saved so that the finally block can restore it even when
            // Excel throws.
            CultureInfo anderCulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                xlApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(typeof(Microsoft.Office.Interop.Excel.Application));
                // A hidden instance with alerts off keeps Excel from showing windows or prompts,
                // such as the overwrite confirmation on SaveAs.
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                xlApp.DisplayAlerts = false;

                xlWorkbook = xlApp.Workbooks.Open(volledigpadTeConvBestand, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                xlWorksheet = xlWorkbook.Worksheets[1];
                // If this name changes, [LANLERIX$] in Sql must change with it.
                xlWorksheet.Name = "LANLERIX"; // bladnaam moet overeenkomsten met table [LANLERIX$] in Sql

                // Removes rows 1 to 10 entirely, so the rows below move up to row 1 before the
                // copy is saved.
                xlWorksheet.get_Range("A1:A10", Type.Missing).EntireRow.Delete(Type.Missing);       // Verwijder Header Info

                // xlWorkbookNormal saves in the Excel 97-2003 format that the Excel 8.0 setting of
                // the connection string reads. The changes go only into this copy at the temporary
                // path.
                xlWorkbook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close(false) discards unsaved changes, so the export file itself is never
                // written. Quit then ends the hidden Excel instance.
                if (xlWorkbook != null)
                    xlWorkbook.Close(false, Type.Missing, Type.Missing);
                xlWorkbook = null;

                if (xlApp != null)
                    xlApp.Quit();
                xlApp = null;

                Thread.CurrentThread.CurrentCulture = anderCulture;
            }
        }
        
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // For example, C:\Temp with export.xls gives C:\Temp\import.xls. The extension keeps
            // the export's letter case.
            string tijdelijkbestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            connectionString = connectionString.Replace("@@", tijdelijkbestand);
            
            Converteer(volledigPadExportbestand, tijdelijkbestand);
        }
    }
}
