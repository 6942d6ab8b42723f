/*
 * Prepares an Eva Excel export for the OLE DB query by opening it in Excel through COM interop and
 * saving a copy as import.xlsx in the temporary directory. ConverteerExportBestand checks the path
 * and extension and builds the temporary path. It then writes that path into the connection string
 * in place of the @@ placeholder and calls Converteer, which renames the first sheet and saves the
 * copy. ConnectionString holds a usable data source only after ConverteerExportBestand has run,
 * and Sql reads the renamed sheet of that copy.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;

namespace MireRen
{
    /// <summary>
    /// Converts an Eva workbook by re-saving its first sheet under the name LANLERIX, so the fixed
    /// OLE DB query can address it regardless of the source sheet name.
    /// </summary>
    public class Eva_xlsx : PreConverter
    {
        #region Private

        /// <summary>
        /// Kept in a field rather than returned as a literal because ConverteerExportBestand
        /// rewrites it. With hdr=No the provider names the columns F1, F2, F3, which are the names
        /// the Sql uses.
        /// </summary>
        string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

        #endregion

        #region Public

        public override string ConnectionString
        {
            get
            {
                return connectionString;
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return true;
            }
        }

        public override string FinancieelPakketEnType
        {
            get
            {
                return "Eva (.xlsx)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Eva_xlsx";
            }
        }

        public override string Schema
        {

            get
            {
                // No schema.ini is written for this format; the columns come from the sheet
                // itself.
                return string.Empty;
            }
        }

        public override string Sql
        {
            get
            {
                // Splits the signed amount in F3. With no minus sign it goes to Debet; otherwise
                // the text after the first minus goes to Credit. For example 250 gives Debet 250
                // and Credit 0, and -250 gives Debet 0 and Credit 250. LANLERIX$ is the sheet
                // Converteer renames, and rows without an account number are dropped.
                return @"(SELECT Trim( B.F1 ) AS GrootboekNr  , Trim(B.F2) As Omschrijving , IIF(INSTR(B.F3,'-') < 1, Trim( B.F3 ),0) AS Debet , IIF(INSTR(B.F3,'-') > 0, Trim( MID ( B.F3, INSTR(B.F3,'-')+1) ),0) AS Credit FROM [LANLERIX$] B WHERE B.F1 IS NOT NULL ORDER BY B.F1)";
            }
        }

        #endregion

        #region Public methods

        public Eva_xlsx()
        {
            this.KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
        {

            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception(string.Format("Bestand {0} bestaat niet.", volledigPadExportbestand));

            // Both Excel formats are accepted because Excel itself opens the file, and the
            // comparison ignores case, so .XLSX also passes.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) &&
                    !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new System.Exception("Bestand is niet van het correcte type");
            }   

            // The temporary file is always an XML workbook, e.g. "C:\tmp" gives "C:\tmp\import.xlsx",
            // as the provider expects.
            string volledigPadTijdelijkBestand = string.Format("{0}{1}import{2}",tijdelijkeDirectory, Path.DirectorySeparatorChar, ".xlsx");

            // Writes the temporary path over the @@ placeholder in the field that ConnectionString
            // returns.
            connectionString = connectionString.Replace( "@@", volledigPadTijdelijkBestand );

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

        }

        #endregion

        #region Private Methods

        private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
        {
            Application excel = null;
            Workbook wb = null;
            Worksheet ws = null;

            var origineleCultureInfo = Thread.CurrentThread.CurrentCulture;

            try
            {
                // The thread culture is forced to en-US while Excel is driven and restored in
                // finally, so the caller gets its own culture back even when opening or saving
                // throws.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                excel = new Application();

                excel.Visible = false;
                excel.ScreenUpdating = false;
                // With alerts off, SaveAs overwrites an existing import.xlsx without a prompt that
                // would block the invisible instance.
                excel.DisplayAlerts = false;
                    wb = excel.Workbooks.Open(volledigpadTeConvBestand,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value);

                    // Worksheets is 1-based, so this picks the first sheet whatever its name. The
                    // new name is what the Sql addresses as [LANLERIX$].
                    ws = wb.Worksheets[1];
                    ws.Name = "LANLERIX";

                    // Saving as xlOpenXMLWorkbook also converts an .xls source, matching the Excel
                    // 12.0 Xml provider named in the connection string.
                    wb.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close(false) discards further changes because the copy has already been saved.
                // Quit then asks the hidden Excel instance to end, also after a failure.
                if (wb != null)
                    wb.Close(false);

                wb = null;

                if (excel != null)
                    excel.Quit();

                excel = null;

                Thread.CurrentThread.CurrentCulture = origineleCultureInfo;
            }
        }

        #endregion
    }
}
