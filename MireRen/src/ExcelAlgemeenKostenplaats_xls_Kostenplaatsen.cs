/*
 * Converts the first worksheet of an Excel workbook into a ledger table in two phases. First,
 * Excel interop opens the file, renames its first sheet and saves it as an Excel 97-2003 copy in
 * the user's application-data folder. Then the ACE OLE DB provider reads that copy row by row,
 * mapping columns to ledger number, description, cost centre, debit, credit and RGS code. Amounts
 * are cleaned, parsed and rounded, and rows whose amounts total zero are dropped. Either phase
 * returns null on any failure. After the read phase, files matching the import-copy pattern are
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using JetOleDb;
using System.Data;
using System.Globalization;
using System.Threading;

namespace MireRen
{
    public class ExcelAlgemeenKostenplaats_xls_Kostenplaatsen : PreConverterKostenplaatsen
    {
        /// <summary>
        /// "@@" is a placeholder for the path of the temporary copy. hdr=No makes the first sheet
        /// row come back as data rather than as column names, and IMEX=1 has the driver read
        /// mixed-type columns as text.
        /// </summary>
        public string ConnectionString
        {
            get { return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False"; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeenKostenplaats_xls"; }
        }
        
        public override BelvaRix.BronSoort BronSoort
        {
            get { return BelvaRix.BronSoort.Beide; }
        }

        public override bool RGS_Beschikbaar
        {
            get { return true; }
        }

        /// <summary>
        /// Converteer de "volledigpadTeConvBestand" naar de definitieve opzet
        /// </summary>
        #region convert
        public override DataTable ConverteerExportBestand(String volledigpadTeConvBestand)
        {
            // Every value is kept as a string. Kostenplaatsomschrijving is always filled with an
            // empty string further down.
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Kostenplaatscode", typeof(String)),
				new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String)),
                new DataColumn("RGSCode", typeof(String))                
            });

            // A new GUID per call keeps concurrent or repeated imports from overwriting each
            // other's copy. The "Lanlerix_import_" prefix is what the cleanup pattern below
            // matches.
            string tijdelijkCopyExcelBestand = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Lanlerix_import_" + Guid.NewGuid().ToString() + ".xls");
            Excel.Application excelApp = null;
            Excel.Workbook wb = null;
            Excel.Worksheet workSheet = null;

            // Input File cannot be opened using either the OleDB connection string
            // But when you open the input file and do a save as to another file, the OleDB connection string works
            // So we create a temporary "save as" input file through Excel interop...

            CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

            try
            {
                // The interop calls run under en-US. The caller's culture is saved above and
                // restored in the finally block, so the parsing in the second phase uses the
                // caller's culture again.
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;

                wb = excelApp.Workbooks.Open(volledigpadTeConvBestand); // OK open output file
                workSheet = wb.Worksheets[1];
                // The first sheet is renamed so the OLE DB query can address it as [LANLERIX$]
                // whatever its original name.
                workSheet.Name = "LANLERIX";
                // xlWorkbookNormal writes the Excel 97-2003 format, which matches the "Excel 8.0"
                // setting in the connection string.
                wb.SaveAs(tijdelijkCopyExcelBestand, Excel.XlFileFormat.xlWorkbookNormal, System.Reflection.Missing.Value, System.Reflection.Missing.Value, false, false, Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

            }
            catch
            {
                // Returning from here still runs the finally block. It does not reach the second
                // phase, so the method yields null without reading anything.
                return null;
            }
            finally
            {
                if (wb != null)
                    wb.Close(false);

                workSheet = null;
                wb = null;

                if (excelApp != null)
                    excelApp.Quit();

                // Only the application object goes through the COM release loop. The workbook and
                // sheet references are just cleared.
                ReleaseObject(excelApp);

                System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            }

            try
            {
                string TijdelijkConnectieString = ConnectionString.Replace("@@", tijdelijkCopyExcelBestand);

                using (var conn = new OleDbConnection(TijdelijkConnectieString))
                {
                    conn.Open();

                    var cmd = new OleDbCommand("SELECT * FROM [LANLERIX$]", conn);
                    var dr = cmd.ExecuteReader();
                    // FieldCount stays the same for the whole result, so a sheet with three or
                    // fewer columns yields no rows at all.
                    while (dr.Read() && dr.FieldCount > 3)
                    {
                        string grboknr = dr[0].ToString();
                        string grboknaam = dr[1].ToString();
                        string kstpl = dr[2].ToString();

                        // Quote, dollar, euro and minus characters are stripped from both ends
                        // only, so a value such as "€ -12.50" becomes "12.50".
                        string debet = dr[3].ToString().Trim(new char[] { '"', '$', '€', '-' }).Trim();
                        string credit = "";
                        if (dr.FieldCount > 4) credit = dr[4].ToString().Trim(new char[] { '"', '$', '€', '-' }).Trim();
                        // A minus anywhere in column 3 marks it as a credit. For example,
                        // "-125.50" gives debet "0" and credit "125.50", and any value read from
                        // column 4 is overwritten.
                        if (dr[3].ToString().Contains("-")) 
                        {
                            debet = "0";
                            credit = dr[3].ToString().Trim(new char[] { '"', '$', '€', '-' }).Trim();
                        }
                        string rgs = (dr.FieldCount > 5)? dr[5].ToString() : "";

                        // When parsing fails the value stays 0. Parsing uses the thread's culture,
                        // which has been restored to the caller's by this point.
                        decimal d = 0; decimal.TryParse(debet, out d); // Correct wrong Decimal formats
                        decimal c = 0; decimal.TryParse(credit, out c); // Correct wrong Decimal formats

                        // Math.Round on a decimal rounds midpoints to even, so 2.345 becomes 2.34
                        // and 2.355 becomes 2.36.
                        d = Math.Round(d, 2); // Round to 2 decimals
                        c = Math.Round(c, 2); // Round to 2 decimals

                        debet = d.ToString();
                        credit = c.ToString();

                        // A header row of text parses to 0 in both columns and is dropped here, as
                        // is any all-zero line.
                        if (d + c != 0)
                            dt.Rows.Add(grboknr, grboknaam, kstpl, "", debet, credit,rgs);

                        }
                    }
            }
            catch
            {
                return null;
            }
            finally
            {
                // The pattern matches every earlier import copy in the folder, not only this
                // call's file. Deletion errors are swallowed, so cleanup never fails the import.
                foreach (string fi in System.IO.Directory.GetFiles(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "lanlerix_import_*.*"))
                {
                    try
                    {
                        System.IO.File.Delete(fi);
                    }
                    catch
                    {

                    }
                }

            }

            return dt;
        }

        /// <summary>
        /// Calls ReleaseComObject until the runtime reference count reaches zero, then forces a
        /// garbage collection so the Excel process can exit.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                if (obj == null) return;
                int releaseCount = 0;

                do
                {
                    releaseCount = System.Runtime.InteropServices.Marshal.IsComObject(obj) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) : 0;
                } while (releaseCount > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }
        #endregion convert
    }
}
