/*
 * Lets the ACE OLE DB provider read a Metacom export given as either .xls or .xlsx.
 * ConverteerExportBestand validates the input, fills a fixed temporary import.xlsx path into
 * connectionString, and calls Converteer. Converteer has Excel rename the first sheet to LANLERIX
 * and save the copy in Open XML format. Sql then reads that sheet without a header row and returns
 * account, description, debit and credit from F1, F2, F5 and F6.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace MireRen
{
    public class Metacom_xls : PreConverter
    {
        /// <summary>
        /// "@@" is filled in with the temporary file path, which always has the .xlsx extension.
        /// </summary>
        private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

        public Metacom_xls()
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
            get { return "Metacom (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Metacom_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            // Only the account and description are trimmed. F5 and F6 pass through unchanged as
            // Debet and Credit. Rows without an F1 are left out and the rest are ordered by F1.
            get { return @"(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving "
                + @", B.F5 AS Debet "
                + @", B.F6 AS Credit "
                + "FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)";
            }
        }

        /// <summary>
        /// Excel saves the first sheet as LANLERIX in Excel workbook format under the temporary
        /// path.
        /// </summary>
        private void Converteer( String volledigpadTeConvBestand, String volledigPadTijdelijkBestand )
        {
            Excel.Application xlApp = null;
            Excel.Workbook wbExcel = null;
            Excel.Worksheet wsExcel = null;
            // Stored so the finally block can restore the caller's culture after the Excel calls
            // under en-US.
            CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlApp = new Excel.Application();
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                // With alerts off, SaveAs replaces an existing import.xlsx without a prompt.
                xlApp.DisplayAlerts = false;
                wbExcel = xlApp.Workbooks.Open( volledigpadTeConvBestand );

                // The first worksheet is taken whatever its name. Any other sheets are saved along
                // with it but are not read by Sql.
                wsExcel = wbExcel.Worksheets[1];
                wsExcel.Name = "LANLERIX";

                // xlOpenXMLWorkbook writes .xlsx content, matching the "Excel 12.0 Xml" extended
                // properties, even when the input was an .xls file.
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
                    // Closing without saving keeps the rename out of the original export.
                    wbExcel.Close( false, Type.Missing, Type.Missing );
                }

                wbExcel = null;
                if (xlApp != null)
                {
                    // Ends the hidden Excel process on both the success and the failure path.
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

            // The file is rejected only when its extension is neither .xls nor .xlsx, compared
            // case-insensitively.
            if (   !Path.GetExtension(volledigPadExportbestand).Equals(".xls",  StringComparison.CurrentCultureIgnoreCase)
                && !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase) )
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // For "C:\tmp" this is "C:\tmp\import.xlsx".
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import.xlsx";
            // The temporary file is always saved as an .xlsx workbook, whatever the input's
            // extension.
            connectionString = connectionString.Replace("@@", volledigPadTijdelijkBestand);

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
