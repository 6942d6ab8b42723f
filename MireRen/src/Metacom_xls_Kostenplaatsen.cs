/*
 * Reads an Excel workbook through COM interop and builds the same six-column table as the other
 * converters. The sheet "dump-totaal" supplies ledger numbers with their descriptions. The sheet
 * "dump-subs" supplies amounts per ledger number and cost centre. The two are joined on the ledger
 * number, and each amount is then split into a debit or a credit column. Excel is started for
 * every conversion, and the finally block closes the workbook and quits Excel whether or not an
 * error occurs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using Excel=Microsoft.Office.Interop.Excel;

namespace MireRen
{
    public class Metacom_xls_Kostenplaatsen:PreConverterKostenplaatsen
    {

        /// <summary>
        /// One ledger entry from "dump-totaal": column A as the account number and column B as its
        /// description.
        /// </summary>
        public class Grootboekitem
        {
            public string Reknr;
            public string Omschrijving;
     
        }

        /// <summary>
        /// One amount line from "dump-subs": Saldo1 comes from column B and Saldo2 from column C,
        /// both rounded to two decimals.
        /// </summary>
        public class Kostenplaatsitem
        {
            public string Reknr;
            public string Kostenplaats;
            public decimal Saldo1;
            public decimal Saldo2;
        }

        public override string FinancieelPakketEnType
        {
            get { return "Metacom (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "MetacomKostenplaats_xls"; }
        }

        public override DataTable ConverteerExportBestand(string volledigpadTeConvBestand)
        {
            DataTable dt=new DataTable();
            dt.Columns.AddRange(new DataColumn[] {new DataColumn("GrootboekNr", typeof(string)),
            new DataColumn("Omschrijving", typeof(string)),
            new DataColumn("Kostenplaatscode", typeof(string)),
            new DataColumn("Kostenplaatsomschrijving", typeof(string)),
            new DataColumn("Debet", typeof(string)),
            new DataColumn("Credit", typeof(string))
            });

            try
            {
                Microsoft.Office.Interop.Excel.Application objExcel;
                objExcel = new Microsoft.Office.Interop.Excel.Application();

                Excel.Workbook wrkbook = null;
                try
                {

                // Type.Missing fills every optional Open parameter, so Excel uses its defaults.
                wrkbook = objExcel.Workbooks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                Excel.Worksheet wrksheetTotaal = (Excel.Worksheet)wrkbook.Worksheets["dump-totaal"];
                // The loop bound is one past the last used row. If the used range starts at row 3
                // and spans 10 rows, the value is 13 and rows 1 to 12 are read; empty rows above
                // the range are dropped by the length filter.
                int maximumRow = wrksheetTotaal.UsedRange.Row+wrksheetTotaal.UsedRange.Rows.Count;
                List<Grootboekitem> grootboeklijst = new List<Grootboekitem>();

                #region Ophalen grootboek uit dump-totaal
                for (int rekrij = 1; rekrij < maximumRow; rekrij++)
                {
                    Grootboekitem itm=new Grootboekitem();
                    itm.Reknr = ((wrksheetTotaal.Cells[rekrij, "A"] as Excel.Range).Value ?? "").ToString().Trim();
                    itm.Omschrijving = ((wrksheetTotaal.Cells[rekrij, "B"] as Excel.Range).Value ?? "").ToString().Trim();
                    // Only six-character account numbers are kept, which skips headers, totals and
                    // empty cells.
                    if(itm.Reknr.Length==6)
                    {
                        grootboeklijst.Add(itm);
                    }
                }
                #endregion Ophalen grootboek uit dump-totaal

                Microsoft.Office.Interop.Excel.Worksheet wrksheetSubs = (Microsoft.Office.Interop.Excel.Worksheet)wrkbook.Worksheets["dump-subs"];
                int maximumRowSubs = wrksheetSubs.UsedRange.Row + wrksheetSubs.UsedRange.Rows.Count;

                #region Ophalen kostenplaats uit dump-subs
                List<Kostenplaatsitem> saldo = new List<Kostenplaatsitem>();
                for (int subrij = 1; subrij < maximumRowSubs; subrij++)
                {
                    // Empty cells return a null Value, which becomes an empty string here.
                    string rekening = ((wrksheetSubs.Cells[subrij, "A"] as Excel.Range).Value ?? "").ToString();
                    string deb = ((wrksheetSubs.Cells[subrij, "B"] as Excel.Range).Value ?? "").ToString();
                    string cred = ((wrksheetSubs.Cells[subrij, "C"] as Excel.Range).Value ?? "").ToString();

                    // Column A holds the account and the cost centre separated by a dash, so
                    // "400000-12" gives account "400000" and cost centre "12"; without a dash the
                    // cost centre stays empty.
                    string[] resplit = rekening.Split('-');
                    string reknr = resplit[0].Trim();
                    string kpl = "";
                    if(resplit.Count()>1)
                    {
                        kpl = resplit[1].Trim();
                    }

                    int reknrNumm = 0;
                    int.TryParse(reknr, out reknrNumm);
                    // An account that is not an integer, or is zero, leaves reknrNumm at 0 and the
                    // row is ignored.
                    if (reknrNumm != 0)
                    {
                        decimal debNummer = 0;
                        decimal.TryParse(deb, out debNummer);
                        debNummer = Math.Round(debNummer, 2);

                        decimal credNummer = 0;
                        decimal.TryParse(cred, out credNummer);
                        credNummer = Math.Round(credNummer, 2);

                        // A row is kept only when its account is six characters long and the two
                        // columns together are not zero.
                        if (reknr.Length == 6 && debNummer + credNummer != 0)
                        {
                            Kostenplaatsitem itm=new Kostenplaatsitem();
                            itm.Reknr = reknr;
                            itm.Kostenplaats = kpl;
                            itm.Saldo1 = debNummer;
                            itm.Saldo2 = credNummer;
                            saldo.Add(itm);
                        }
                    }
                }
                #endregion Ophalen kostenplaats uit dump-subs

                for (int i = 0; i < saldo.Count; i++)
                {
                    string GrootboekNr = saldo[i].Reknr;

                    string subkpl = saldo[i].Kostenplaats;
                    // Takes the first matching description and yields null when the ledger number
                    // is missing from "dump-totaal".
                    string subOmschrijving = grootboeklijst.Where(k => k.Reknr == GrootboekNr).Select(k => k.Omschrijving).FirstOrDefault();
                    // Column C totals are summed over all rows of the same account. This scans the
                    // whole list once per row.
                    decimal somSaldo2 = saldo.Where(k => k.Reknr == GrootboekNr).Select(k => k.Saldo2).Sum();
                    decimal bedrag = saldo[i].Saldo1;
                    // A non-zero column C total selects this row's column C amount and keeps its
                    // cost centre. Otherwise column B is used and the cost centre is cleared. For
                    // example, column C values 100 and -30 give a debit of 100 and a credit of 30,
                    // but 30 and -30 sum to zero, so column B is used for both rows.
                    if (somSaldo2 != 0)
                    {
                        bedrag = saldo[i].Saldo2;
                    }
                    else
                    {
                        subkpl = "";
                    }

                    // A positive amount goes to debit; a zero or negative amount goes to credit as
                    // an absolute value, so -30 becomes credit "30".
                    string debet1 = bedrag > 0 ? bedrag.ToString() : "";
                    string credit1 = bedrag > 0 ? "": Math.Abs(bedrag).ToString();

                    // Rows that resolve to zero are not written, for example a row whose column C
                    // is 0 while other rows of its account have non-zero column C amounts.
                    if (bedrag != 0)
                    {
                        dt.Rows.Add(new object[]
                    {
                        GrootboekNr,
                        subOmschrijving,
                        subkpl,
                        "",
                        debet1,
                        credit1
                    });
                    }
                }
                }
                finally
                {
                // The workbook is closed without saving and Excel is quit so that no Excel process
                // is left running. This also happens when an exception is thrown earlier.
                if (wrkbook != null)
                {
                    wrkbook.Close(false, Type.Missing, Type.Missing);
                    ReleaseObject(wrkbook);
                }

                if (objExcel != null)
                {
                    objExcel.Quit();
                }
                ReleaseObject(objExcel);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Calls ReleaseComObject repeatedly until its reference count reaches zero, then forces a
        /// garbage collection so Excel can shut down.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                int Count = 0;
                do
                {
                    // Non-COM objects give 0 and end the loop at once.
                    Count = Marshal.IsComObject(obj) ? Marshal.ReleaseComObject(obj) : 0;
                } while (Count > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }
    }
}
