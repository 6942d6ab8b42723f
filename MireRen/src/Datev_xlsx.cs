/*
 * Prepares a Datev .xlsx export for the ACE OLE DB provider. ConverteerExportBestand validates the
 * input, puts the temporary import path into the connection string, then calls Converteer.
 * Converteer has a hidden Excel instance save a copy whose first sheet is named LANLERIX. Sql
 * reads that copy without a header row and maps each row that has an account number to account,
 * description, debit and credit. ConnectionString still holds the "@@" placeholder until
 * ConverteerExportBestand has run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace MireRen
{
    public class Datev_xlsx : PreConverter
    {
        /// <summary>
        /// With hdr=No the provider names the columns F1, F2 and so on, which Sql relies on. IMEX=1
        /// makes mixed-type columns read as text. "Excel 12.0 Xml" matches the xlOpenXMLWorkbook
        /// format that Converteer saves in.
        /// </summary>
        private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

        public Datev_xlsx()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return connectionString; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Datev (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Datev_xlsx"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            // F6 carries the amount, and F7 and F8 decide its side. A row whose F7 contains S or
            // D, in any case, gets F6 as Debet. A row whose F8 contains H or C gets F6 as Credit.
            // Otherwise the column is 0. For example, F6 = 120, F7 = "s" and an empty F8 give
            // Debet 120 and Credit 0. Rows with an empty F1 are dropped, and the rest are sorted
            // by F1.
            get { return @"(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving "
                + @", IIF( Instr( UCASE( B.F7 ), 'S' ) > 0 OR Instr( UCASE( B.F7 ), 'D' ) > 0, B.F6, 0 ) AS Debet "
                + @", IIF( Instr( UCASE( B.F8 ), 'H' ) > 0 OR Instr( UCASE( B.F8 ), 'C' ) > 0 , B.F6, 0 ) AS Credit "
                + @"FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)";
            }
        }

        /// <summary>
        /// Re-saves the first sheet as LANLERIX; the copy is written as an XML workbook, matching
        /// its .xlsx name and the connection string.
        /// </summary>
        private void Converteer( String volledigpadTeConvBestand, String volledigPadTijdelijkBestand )
        {
            Excel.Application xlApp = null;
            Excel.Workbook wbExcel = null;
            Excel.Worksheet wsExcel = null;
            // The caller's culture is saved first so the finally block can put it back, even when
            // Excel fails.
            CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlApp = new Excel.Application();
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                // With alerts off Excel shows no dialog, so SaveAs overwrites an import file left
                // by an earlier run without asking.
                xlApp.DisplayAlerts = false;
                wbExcel = xlApp.Workbooks.Open( volledigpadTeConvBestand );

                wsExcel = wbExcel.Worksheets[1];
                // This name must stay equal to [LANLERIX$] in Sql.
                wsExcel.Name = "LANLERIX";

                wbExcel.SaveAs(
                    volledigPadTijdelijkBestand,
                    Excel.XlFileFormat.xlOpenXMLWorkbook,
                    Type.Missing,
                    Type.Missing,
                    false,
                    false,
                    Excel.XlSaveAsAccessMode.xlNoChange,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing );
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (wbExcel != null)
                {
                    // The opened export is closed without saving, so only the copy written by
                    // SaveAs gets the renamed sheet.
                    wbExcel.Close( false, Type.Missing, Type.Missing );
                }

                wbExcel = null;
                if (xlApp != null)
                {
                    // Quit ends the hidden Excel instance, also when Open or SaveAs threw.
                    xlApp.Quit( );
                }
                xlApp = null;

                Thread.CurrentThread.CurrentCulture = originalCulture;
            }
        }

        public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // The check ignores case, so ".XLSX" passes too, and the temporary copy then keeps
            // that spelling.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // With tijdelijkeDirectory "C:\tmp" this gives "C:\tmp\import.xlsx".
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // The field keeps the filled-in path afterwards, so on a second call on the same
            // instance there is no "@@" left to replace.
            connectionString = connectionString.Replace("@@", volledigPadTijdelijkBestand);

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
