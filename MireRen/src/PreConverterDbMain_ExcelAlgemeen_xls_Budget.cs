/*
 * Converts a workbook in two stages. First it opens the workbook in a hidden Excel instance
 * through COM, renames the first worksheet to LANLERIX, and saves a copy in the Excel 97-2003
 * format under a unique name in the application data folder. Then it reads that copy through ACE
 * OLE DB with the same row rules as the dcc converter. The first stage's finally closes the
 * workbook, quits Excel and restores the thread culture. The second stage's finally deletes the
 * temporary copies. The subclasses change only the name, the id and BronSoort.
 */
using System;
using System.Linq;
using System.Data;
using JetOleDb;
using System.IO;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using System.Globalization;
using System.Threading;
using BelvaRix;

namespace MireRen
{
    public class ExcelAlgemeen_xls_Budget : PreConverterBudget
    {
        /// <summary>
        /// Excel 8.0 matches the xlWorkbookNormal format the copy is saved in. With hdr=No the
        /// first row is data, and IMEX=1 reads mixed columns as text.
        /// </summary>
        public string ConnectionString { get { return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False"; } }
        public override string FinancieelPakketEnType { get { return "Excel Algemeen (.xls)"; } }
        public override string IdFinancieelPakket { get { return "ExcelAlgemeen_xls"; } }
        public override BronSoort BronSoort { get { return BronSoort.Budget; } }

        public override DataTable ConverteerExportBestand(string volledigpadTeConvBestand)
        {
            var dataTable = new DataTable();
            dataTable.Columns.AddRange(new DataColumn[] 
                {
                    new DataColumn("GrootboekNr", typeof(string)),
                    new DataColumn("Omschrijving", typeof(string)),
                    new DataColumn("Kostenplaatscode", typeof(string)),
                    new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                    new DataColumn("Debet", typeof(string)),
                    new DataColumn("Credit", typeof(string))
                });

            // The Guid gives each call its own file name, and the prefix is the one the cleanup
            // below searches for.
            string tijdelijkBestandsnaam = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), 
                "Lanlerix_import_" + Guid.NewGuid().ToString() + ".xls");
            Excel.Application excelApp = null;
            Excel.Workbook workbook = null;
            Excel.Worksheet sheet1 = null;
            // The caller's culture is saved here and put back in the first finally block.
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The Excel interop calls run under en-US; the second stage runs under the
                // caller's restored culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                excelApp = new Excel.Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                // Hidden, with screen updates and alert dialogs off, so that prompts during Open
                // and SaveAs do not wait for a user.
                excelApp.DisplayAlerts = false;

                // Missing.Value leaves every optional Open argument at Excel's default.
                workbook = excelApp.Workbooks.Open(volledigpadTeConvBestand,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value);

                // Worksheets is 1-based, so index 1 is the first sheet in tab order.
                sheet1 = (Excel.Worksheet)workbook.Worksheets[1];
                // This name must match the [LANLERIX$] table in the query below.
                sheet1.Name = "LANLERIX";
                // Saved as xlWorkbookNormal, the .xls format the Excel 8.0 connection string
                // expects. If Open or SaveAs throws, the finally block still closes Excel.
                workbook.SaveAs(tijdelijkBestandsnaam, Excel.XlFileFormat.xlWorkbookNormal,
                            Type.Missing, Type.Missing, false, false,
                            Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                if (workbook != null)
                {
                    // Closes without saving, so the rename is never written into the source file.
                    workbook.Close(false, Type.Missing, Type.Missing);
                }
                workbook = null;

                if (excelApp != null)
                {
                    excelApp.Quit();
                }

                // Releases the Application COM object after Quit, so the Excel process is not kept
                // alive by this reference.
                ReleaseObject(excelApp);

                Thread.CurrentThread.CurrentCulture = currentCulture;
            }

            try
            {
                // The @@ marker is replaced by the temporary copy's path, not the original file.
                string connstr = ConnectionString.Replace("@@", tijdelijkBestandsnaam);
                using (OleDbConnection conn = new OleDbConnection(connstr))
                {
                    conn.Open();

                    // The provider names a worksheet table with a trailing '$', so the LANLERIX
                    // sheet is read as [LANLERIX$].
                    OleDbCommand cmd = new OleDbCommand("SELECT * FROM [LANLERIX$]", conn);
                    var drdr = cmd.ExecuteReader();

                    while ((drdr).Read())
                    {
                        int aantK = drdr.FieldCount;
                        // Requires five or more fields, the same as the dcc converter's aantK >=
                        // 5.
                        if (aantK > 4)
                        {
                            string grootboeknummer = drdr[0].ToString();
                            string omschrijving = drdr[1].ToString();
                            string kpCode = drdr[2].ToString();
                            string kpOmschrijving = drdr[3].ToString();
                            string debet = drdr[4].ToString().Trim(new char[] { '"', '$', '€', '-' }).Trim();
                            string credit = aantK > 5 ? drdr[5].ToString().Trim(new char[] { '"', '$', '€', '-' }).Trim() : "";

                            // Any '-' in the fifth field makes it a credit: "-80" gives debet "0"
                            // and credit "80".
                            if (drdr[4].ToString().Contains('-'))    //kredietbedrag 
                            {
                                debet = "0";
                                credit = drdr[4].ToString().Trim(new char[] { '"', '$', '€', '-' }).Trim();
                            }

                            Decimal deb = 0;
                            // Values that fail to parse under the current culture, such as empty
                            // cells, become 0.
                            Decimal.TryParse(debet, out deb);
                            Decimal cre = 0;
                            Decimal.TryParse(credit, out cre);

                            // Rounds halves to even, so 1.005 becomes 1.00.
                            deb = Math.Round(deb, 2);
                            cre = Math.Round(cre, 2);

                            debet = deb.ToString();
                            credit = cre.ToString();

                            // Rows whose rounded amounts add up to 0 are not added.
                            if (deb + cre != 0)
                            {
                                dataTable.Rows.Add(grootboeknummer, omschrijving, kpCode, kpOmschrijving, debet, credit);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Deletes every file in the application data folder that matches the prefix,
                // including copies left by earlier calls. Files that cannot be deleted, such as
                // locked ones, are skipped silently.
                foreach (var file in Directory.GetFiles(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "lanlerix_import_*.*"))
                {
                    try { File.Delete(file); }
                    catch { }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Calls ReleaseComObject until the returned reference count reaches 0, so the wrapper is
        /// fully released; an object that is not COM ends the loop at once. A garbage collection
        /// then follows.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            if (obj == null)
            {
                return;
            }

            try
            {
                var refcount = 0;
                do
                {
                    refcount = System.Runtime.InteropServices.Marshal.IsComObject(obj) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) : 0;
                } while (refcount > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }
    }

    /// <summary>
    /// Reads like the base class and keeps BronSoort Budget; only the name and the id differ.
    /// </summary>
    public class ExcelAlgemeenBalOper_xls_Budget : ExcelAlgemeen_xls_Budget
    {
        public override string FinancieelPakketEnType { get { return "Excel Algemeen Financieel en Operationeel (.xls)"; } }
        public override string IdFinancieelPakket { get { return "ExcelAlgemeenBudgetBalOper_xls"; } }
        public override BronSoort BronSoort { get { return BronSoort.Budget; } }
    }
    /// <summary>
    /// Reads like the base class; only the name, the id and BronSoort Operationeel differ.
    /// </summary>
    public class ExcelAlgemeenOper_xls_Budget : ExcelAlgemeen_xls_Budget
    {
        public override string FinancieelPakketEnType { get { return "Excel Algemeen Operationeel (.xls)"; } }
        public override string IdFinancieelPakket { get { return "ExcelAlgemeenBudgetOper_xls"; } }
        public override BronSoort BronSoort { get { return BronSoort.Operationeel; } }
    }
    /// <summary>
    /// Reads like the base class; only the name, the id and BronSoort Balans differ.
    /// </summary>
    public class ExcelAlgemeenBal_xls_Budget : ExcelAlgemeen_xls_Budget
    {
        public override string FinancieelPakketEnType { get { return "Excel Algemeen Financieel (.xls)"; } }
        public override string IdFinancieelPakket { get { return "ExcelAlgemeenBudgetBal_xls"; } }
        public override BronSoort BronSoort { get { return BronSoort.Balans; } }
    }
}
