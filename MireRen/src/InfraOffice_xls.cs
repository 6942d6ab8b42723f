/*
 * Prepares an InfraOffice .xls export for querying through the ACE OLE DB provider.
 * ConverteerExportBestand validates the input and fills the temporary path into connectieString.
 * Converteer then has a hidden Excel instance save a copy in .xls format whose first sheet is
 * named LANLERIX. Sql reads that sheet without a header row, taking the account from F4, the
 * description from F5 and the debit and credit from F15 and F16.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace MireRen
{
    public class InfraOffice_xls : PreConverter
    {
        /// <summary>
        /// The "@@" placeholder is replaced by the temporary path. hdr=No gives the F1, F2 column
        /// names used in Sql, and IMEX=1 reads mixed columns as text.
        /// </summary>
        private string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        public InfraOffice_xls()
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
            get { return "InfraOffice (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "InfraOffice_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            // Debit and credit come from separate columns and are only trimmed, with no sign
            // handling. Rows are kept only when F4 has a value, and they are ordered by F4, so
            // header or total lines without an account number drop out.
            get { return @"(SELECT   Trim( B.F4 ) AS GrootboekNr "
                + @", Trim( B.F5 ) As Omschrijving "
                + @", Trim( B.F15 ) AS Debet "
                + @", Trim( B.F16 ) AS Credit "
                + @"FROM [LANLERIX$] B WHERE NOT B.F4 IS NULL ORDER BY B.F4) ";
            }
        }

        /// <summary>
        /// Writes a copy of the export in which the first sheet is named LANLERIX, matching the FROM
        /// clause.
        /// </summary>
        private void Converteer( String volledigpadTeConvBestand, String volledigPadTijdelijkBestand )
        {
            Excel.Application xlApp = null;
            Excel.Workbook wbExcel = null;
            Excel.Worksheet wsExcel = null;
            // Kept so the culture can be restored in finally after the Excel work under en-US.
            CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlApp = new Excel.Application();
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                // Turning off alerts keeps SaveAs from prompting when import.xls already exists in
                // the temporary directory.
                xlApp.DisplayAlerts = false;
                wbExcel = xlApp.Workbooks.Open( volledigpadTeConvBestand );

                wsExcel = wbExcel.Worksheets[1];
                wsExcel.Name = "LANLERIX";

                // xlWorkbookNormal saves in the binary .xls format that the "Excel 8.0" connection
                // string expects.
                wbExcel.SaveAs(
                    volledigPadTijdelijkBestand,
                    Excel.XlFileFormat.xlWorkbookNormal,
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
                    // The source workbook is closed without saving, so the export file itself
                    // keeps its original sheet name.
                    wbExcel.Close( false, Type.Missing, Type.Missing );
                }

                wbExcel = null;
                if (xlApp != null)
                {
                    // Quits the hidden Excel instance, also after a failure in Open or SaveAs.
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

            // The comparison ignores case, so "EXPORT.XLS" is accepted as well.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // With "C:\tmp" as tijdelijkeDirectory the copy goes to "C:\tmp\import.xls".
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // After this call the field holds a concrete path, so a further call on the same
            // instance finds no "@@" to replace.
            connectieString = connectieString.Replace("@@", volledigPadTijdelijkBestand);

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
    }
}
