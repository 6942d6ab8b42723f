/*
 * Reads the first worksheet of an Excel workbook through Office interop and turns it into a table
 * of ledger numbers, cost-centre codes and debit or credit amounts. ConverteerExportBestand starts
 * Excel, opens the file and reads columns A to K of each row up to the end of the used range. Rows
 * whose column A is a non-zero integer and whose amount is non-zero are added to the table.
 * Afterwards the workbook is closed without saving, Excel is quit and ReleaseObject frees each COM
 * object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using BelvaRix;
using System.Reflection;


namespace MireRen
{
    /// <summary>
    /// Overrides the base class's package label, identifier and conversion step for this Excel
    /// layout.
    /// </summary>
    public class Elite_Kostenplaatsen_xls_kostenplaatsen : PreConverterKostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Elite (.xls)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Elite_Kostenplaatsen_xls";
            }
        }

        public override DataTable ConverteerExportBestand(string volledigpadTeConvBestand)
        {
            DataTable dtKostenplaatsen = new DataTable();

            // All six columns hold text, so amounts are stored as formatted strings, not decimals.
            dtKostenplaatsen.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });


            try
            {
                Microsoft.Office.Interop.Excel.Application excelapp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook workbook = excelapp.Workbooks.Open(volledigpadTeConvBestand); 
                Microsoft.Office.Interop.Excel.Worksheet worksheet1 = workbook.Worksheets[1];
                // The bound is the first used row plus the used row count, and reading starts at
                // row 1. For a used range starting at row 3 with 10 rows, i is 13 and rows 1 to 12
                // are read. Rows above the used range come back empty and fail the column A test.
                for (int i = worksheet1.UsedRange.Row + worksheet1.UsedRange.Rows.Count, ii = 1; ii < i; ii++)
                { 
                    string colA = ((worksheet1.Cells[ii, "A"] as Microsoft.Office.Interop.Excel.Range).get_Value(Type.Missing) ?? "").ToString();
                    string colB = ((worksheet1.Cells[ii, "B"] as Microsoft.Office.Interop.Excel.Range).get_Value(Type.Missing) ?? "").ToString();
                    string colC = ((worksheet1.Cells[ii, "C"] as Microsoft.Office.Interop.Excel.Range).get_Value(Type.Missing) ?? "").ToString();
                    string colD = ((worksheet1.Cells[ii, "D"] as Microsoft.Office.Interop.Excel.Range).get_Value(Type.Missing) ?? "").ToString();
                    string colE = ((worksheet1.Cells[ii, "E"] as Microsoft.Office.Interop.Excel.Range).get_Value(Type.Missing) ?? "").ToString();
                    string colF = ((worksheet1.Cells[ii, "F"] as Microsoft.Office.Interop.Excel.Range).get_Value(Type.Missing) ?? "").ToString();
                    string colG = ((worksheet1.Cells[ii, "G"] as Microsoft.Office.Interop.Excel.Range).get_Value(Type.Missing) ?? "").ToString();
                    // The amount is read as invariant text, so a number cell and a text cell such
                    // as "10000.0000-" both have a decimal point.
                    string colH = Convert.ToString((worksheet1.Cells[ii, "H"] as Microsoft.Office.Interop.Excel.Range).get_Value(Type.Missing) ?? "", CultureInfo.InvariantCulture);
                    string colI = ((worksheet1.Cells[ii, "I"] as Microsoft.Office.Interop.Excel.Range).get_Value(Type.Missing) ?? "").ToString();
                    string colJ = ((worksheet1.Cells[ii, "J"] as Microsoft.Office.Interop.Excel.Range).get_Value(Type.Missing) ?? "").ToString();
                    string colK = ((worksheet1.Cells[ii, "K"] as Microsoft.Office.Interop.Excel.Range).get_Value(Type.Missing) ?? "").ToString();

                    int vTrygetal = 0;
                    // Headers, blank cells, text and "0" in column A all leave vTrygetal at 0, so
                    // those rows are skipped.
                    int.TryParse(colA, out vTrygetal);
                    if (vTrygetal != 0)
                    {
                        string grootboekNrExp = colA; //A = grootboek
                        string omschr = colD; // D = omschrijving
                        // Column B "100" and column C "20" give "100_20". Empty cells still give
                        // "_".
                        string kostenplaatscodeExp = string.Concat(colB,"_",colC);// combinatie van B en C
                        // Any minus sign in H makes the row a credit. The minus is removed, leading
                        // or trailing, so "-125.40" and "125.40-" give credit "125.40" and an
                        // empty debit.
                        string bedrDebet = colH.Contains('-') ? "" : colH;
                        string bedrCredit = colH.Contains('-') ? colH.Replace("-", "") : "";
                        decimal debetGetal = 0;
                        // Text that fails to parse stays 0. Parsing uses the invariant culture, as
                        // the amount has a decimal point.
                        decimal.TryParse(bedrDebet, NumberStyles.Number, CultureInfo.InvariantCulture, out debetGetal);
                        decimal creditGetal = 0;
                        decimal.TryParse(bedrCredit, NumberStyles.Number, CultureInfo.InvariantCulture, out creditGetal);
                        // Math.Round rounds half to even by default, so 2.345 becomes 2.34 and
                        // 2.355 becomes 2.36.
                        debetGetal = Math.Round(debetGetal, 2);
                        creditGetal = Math.Round(creditGetal, 2);
                        // ToString uses the current culture, so the decimal separator may be a
                        // comma. The unused side becomes "0", not empty.
                        bedrDebet = debetGetal.ToString();
                        bedrCredit = creditGetal.ToString();
                        // The cost-centre description column is left empty for every row.
                        string omschrKostenplExp = "";
                        // Neither amount can be negative here, because debit text has no minus
                        // sign and the minus is removed from credit text. The sum is therefore
                        // zero only when both amounts are zero, as happens with an empty or
                        // unparseable H.
                        if ((debetGetal + creditGetal) != 0)
                        {
                            dtKostenplaatsen.Rows.Add(grootboekNrExp, omschr, kostenplaatscodeExp, omschrKostenplExp, bedrDebet, bedrCredit);
                        }
                    }
                }

                if (workbook != null)
                {
                    // Passing false closes the workbook without saving, so the source file is left
                    // unchanged.
                    workbook.Close(false, Type.Missing, Type.Missing);
                }
                // The workbook is released before Excel quits.
                ReleaseObject(workbook);
                if (excelapp != null)
                {
                    excelapp.Quit();
                }
                ReleaseObject(excelapp);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dtKostenplaatsen;
        }

        private void ReleaseObject(object obj)
        {
            try
            {
                int leftover = 0;
                do
                {
                    // ReleaseComObject returns the remaining reference count, so the loop repeats
                    // until it reaches zero. An object that is not a COM object gives 0 and stops
                    // the loop at once.
                    leftover = System.Runtime.InteropServices.Marshal.IsComObject(obj) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) : 0;
                } while (leftover > 0);
            }
            finally
            {
                obj = null;
                // Forcing a collection lets finalizers of interop wrappers that are no longer
                // referenced run now, not at some later point.
                GC.Collect();
            }
        }

    }
}
