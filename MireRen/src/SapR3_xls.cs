/*
 * Prepares an Excel export for reading through the ACE OLE DB provider. ConverteerExportBestand
 * checks the path, writes the target path into the connection string in place of @@, and calls
 * Converteer. Converteer opens the export in a hidden Excel instance, renames its first sheet to
 * LANLERIX and saves it in the temporary directory as "import" plus the export's extension. Sql
 * then reads the ledger number, description, debit and credit from columns F2, F4, F11 and F12 of
 * that sheet.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.Xml;
using Microsoft.CSharp;
using Microsoft.Office.Interop.Excel;

namespace MireRen
{
    public class SapR3_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 10;

        public SapR3_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// hdr=No gives the positional column names F1, F2, ... that Sql relies on. IMEX=1 reads
        /// mixed columns as text.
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
                return "Sap R/3 (.xls)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "SapR3_xls";
            }
        }

        public override string Schema
        {
            get
            {
                return String.Empty;
            }
        }

        public override string Sql
        {
            get
            {
                // Rows without a value in F2 are dropped, and the rest are ordered by F2.
                return "SELECT Trim(B.F2) AS GrootboekNr " +
                    ", Trim(B.F4) As Omschrijving " +
                    ", Trim(B.F11) AS Debet " +
                    ", Trim(B.F12) AS Credit " +
                    "FROM [LANLERIX$] B WHERE B.F2 IS NOT NULL " +
                    "ORDER BY B.F2";
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = null;

            Microsoft.Office.Interop.Excel.Workbook xlWorkbook = null;
            Microsoft.Office.Interop.Excel.Worksheet xlWorksheet = null;

            string bladNaam = String.Empty;

            // Saved here so that the finally block restores the caller's culture on both success
            // and failure.
            CultureInfo anderCulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                // Each conversion starts its own Excel.Application.
                xlApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(typeof(Microsoft.Office.Interop.Excel.Application));
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                xlApp.DisplayAlerts = false;

                xlWorkbook = xlApp.Workbooks.Open(volledigpadTeConvBestand, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                xlWorksheet = xlWorkbook.Worksheets[1];

                // If this name changes, the [LANLERIX$] table in Sql must change with it.
                xlWorksheet.Name = "LANLERIX"; // bladnaam moet overeenkomsten met table [LANLERIX$] in Sql

                // Saves in the Excel 97-2003 format that matches Excel 8.0 in the connection
                // string. The two false arguments turn off the read-only recommendation and the
                // backup file.
                xlWorkbook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close(false) drops unsaved changes, so only the saved copy holds the renamed
                // sheet. Quit ends the hidden instance.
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

            // The extension must be .xls in any letter case; .xlsx is rejected.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // For example, C:\Temp with data.xls gives C:\Temp\import.xls.
            string tijdelijkbestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand) ;
            connectionString = connectionString.Replace("@@", tijdelijkbestand);
            
            Converteer(volledigPadExportbestand, tijdelijkbestand);
        }
    }
}
