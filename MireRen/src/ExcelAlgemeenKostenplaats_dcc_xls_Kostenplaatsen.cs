/*
 * Converts a general Excel workbook of cost-centre balances into the shared cost-centre table,
 * with an extra RGS code column. ConverteerExportBestand puts the file path in place of the @@
 * placeholder in ConnectionString. It then opens the workbook with the ACE OLE DB provider and
 * reads the first worksheet row by row through a data reader. Each row with at least four fields
 * has quote, currency and minus characters stripped from its amounts, and a minus in the debit
 * field turns the amount into a credit. Both amounts are parsed and rounded, and rows whose
 * amounts sum to zero are dropped. The file named by ImportBestandsnaam is deleted afterwards if
 * it exists, whether or not the read succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JetOleDb;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using BelvaRix;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    /// <summary>
    /// Generic Excel cost-centre import: column 1 is the ledger, 2 the description, 3 the cost
    /// centre, 4 the debit, 5 the credit and 6 the RGS code, with no header row (hdr=No).
    /// </summary>
    public class ExcelAlgemeenKostenplaats_dcc_xls_Kostenplaatsen : PreConverterKostenplaatsen
    {
        /// <summary>
        /// Because of hdr=No, a header row on the sheet is read as data. Its text amounts fail to
        /// parse, become 0 and 0, sum to zero and so the row is dropped.
        /// </summary>
        public String ConnectionString
        {
            // IMEX=1 reads mixed-type columns as text.
            get { return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False"; }
        }
        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen dcc (.xlsx)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeenKostenplaats_dcc_xls"; }
        }

        private string importbestandsnaam;
        /// <summary>
        /// Creates a unique file name in AppData once per instance; it is only used for the delete
        /// in finally.
        /// </summary>
        public String ImportBestandsnaam
        {
            get
            {
                if (string.IsNullOrEmpty(importbestandsnaam))
                {
                    importbestandsnaam = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                      "Lanlerix_import_" + Guid.NewGuid().ToString() + ".xls");
                }
                return importbestandsnaam;
            }
        }

        public override BronSoort BronSoort
        {
            get { return BronSoort.Algemeen; }
        }

        /// <summary>
        /// True here because the sixth sheet column is copied into the RGSCode column.
        /// </summary>
        public override bool RGS_Beschikbaar
        {
            get { return true; }
        }

        public override DataTable ConverteerExportBestand(string volledigpadTeConvBestand)
        {
            DataTable dataTable = new DataTable();

            // Unlike the other cost-centre converters in this document, the table gets a seventh
            // column, RGSCode.
            dataTable.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Kostenplaatscode", typeof(String)),
                new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String)),
                new DataColumn("RGSCode", typeof(String))
            });

            try
            {
                String connectionString = ConnectionString.Replace("@@", volledigpadTeConvBestand);

                // The using block closes the connection on normal exit and when an exception is
                // thrown.
                using (OleDbConnection rekeningCon = new OleDbConnection(connectionString))
                {
                    rekeningCon.Open();

                    // Only the leftmost sheet of the workbook is read.
                    String sheetName = ExcelAlgemeen_dcc_xls.EersteWerkblad(volledigpadTeConvBestand);

                    // The brackets let the sheet name contain spaces or other characters that
                    // would otherwise break the table reference.
                    OleDbCommand accountCommand = new OleDbCommand(
                                String.Format("SELECT * FROM [{0}]", sheetName),
                                rekeningCon);

                    OleDbDataReader accountReader = accountCommand.ExecuteReader();
                    while (accountReader.Read())
                    {
                        // Rows with fewer than four fields are skipped. With exactly four fields
                        // the credit stays empty and parses to 0; with five or more fields it
                        // comes from the fifth.
                        if (accountReader.FieldCount >= 4)
                        {
                            String grootboeknr = accountReader[0].ToString();
                            String omschrijving = accountReader[1].ToString();
                            // Fields are read by position as text, and a DBNull cell gives an
                            // empty string.
                            String kostenplaatscode = accountReader[2].ToString();
                            // The quote, currency and minus characters are trimmed from both ends
                            // of the field.
                            String debet = accountReader[3].ToString().Trim(new char[] { '\"', '$', '€', '-' }).Trim();
                            String credit = "";

                            if (accountReader.FieldCount > 4)
                            {
                                credit = accountReader[4].ToString().Trim(new char[] { '\"', '$', '€', '-' }).Trim();
                            }
                            // A minus sign in column 4 makes the amount a credit and replaces any
                            // value from column 5.
                            if (accountReader[3].ToString().Contains('-'))
                            {
                                debet = "0";
                                credit = accountReader[3].ToString().Trim(new char[] { '\"', '$', '€', '-' }).Trim();
                            }

                            // The RGS code is copied as text, with no trimming or parsing.
                            String rgsCode = accountReader.FieldCount > 5 ? accountReader[5].ToString() : "";

                            decimal tempDebet = 0;
                            // No culture is passed, so the current thread culture sets the decimal
                            // separator, and text that fails to parse leaves 0. Example:
                            // "1.234,56" under a Dutch culture gives 1234.56.
                            decimal.TryParse(debet, out tempDebet);

                            decimal tempCredit = 0;
                            decimal.TryParse(credit, out tempCredit);

                            // Math.Round on a decimal rounds midpoints to even. For example, 2.345
                            // becomes 2.34 and 2.355 becomes 2.36.
                            tempDebet = Math.Round(tempDebet, 2);
                            tempCredit = Math.Round(tempCredit, 2);

                            debet = tempDebet.ToString();
                            credit = tempCredit.ToString();

                            // Geen opneming als dit een lege regel betreft.
                            if (tempDebet + tempCredit != 0)
                            {
                                // Kostenplaatsomschrijving is always left empty, and the RGS code
                                // goes into the seventh column.
                                dataTable.Rows.Add(new object[]{
                                    grootboeknr,
                                    omschrijving,
                                    kostenplaatscode,
                                    string.Empty,
                                    debet,
                                    credit,
                                    rgsCode
                                });
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Verwijder tijdelijk bestand.
                if (File.Exists(ImportBestandsnaam))
                {
                    File.Delete(ImportBestandsnaam);
                }
            }
            // The table is returned only after the finally block has run. An exception from the
            // read is rethrown instead of reaching this line.
            return dataTable;
        }

        /// <summary>
        /// Calls ReleaseComObject until the reported count reaches zero, then forces a garbage
        /// collection. A non-COM object leaves the loop after one pass.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                int leftReleaseObjectCount = 0;
                do
                {
                    leftReleaseObjectCount = Marshal.IsComObject(obj) ? Marshal.ReleaseComObject(obj) : 0;
                } while (leftReleaseObjectCount > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }
    }
}
