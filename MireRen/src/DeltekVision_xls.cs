/*
 * Turns a Deltek Vision trial balance workbook into a semicolon-separated import.txt and a
 * schema.ini in a temporary directory, so the Jet text driver can query the result with Sql.
 * ConverteerExportBestand checks the path and extension, then calls Converteer. Converteer has a
 * hidden Excel instance save the workbook as tab-separated text, then rewrites each usable line as
 * account;description;amount in code page 1252. The Schema section name matches import.txt, and
 * Sql reads that file as [IMPORT#TXT], moving a minus-signed amount into the credit column.
 */
using System;
using BelvaRix;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using System.Globalization;
using System.Text;
using System.IO;
using System.Data.OleDb;
using System.Threading;
using System.Linq;

namespace MireRen
{
    public class DeltekVision_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 7;

        public DeltekVision_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            // With Extended Properties=TEXT the Jet provider treats the data source as a folder
            // and takes each file's column layout from schema.ini in that folder.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Deltek Vision (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "DeltekVision_xls"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                // A comma as decimal symbol matches the rewrite in Converteer, which turns
                // 1,234.56 into 1234,56.
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Converteer writes three fields per line, so ProefCredit and ProefSaldo have no
                // data in the lines it produces.
                sb.AppendLine("Col1=Rekening Text");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=ProefDebet TEXT");
                sb.AppendLine("Col4=ProefCredit TEXT");
                sb.AppendLine("Col5=ProefSaldo TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // When ProefCredit is empty and ProefDebet holds a minus, Debet becomes 0 and
                // Credit takes the text after the minus: ProefDebet -1234,56 gives Debet 0 and
                // Credit 1234,56. Otherwise ProefDebet and ProefCredit pass through trimmed. Rows
                // are ordered by the account as text, not as a number.
                return @"SELECT    Trim( Rekening ) As GrootboekNr ,  Trim( Omschrijving ) As Omschrijving ,  IIF( ProefCredit IS NULL,      IIF( Instr( UCASE( ProefDebet ), '-' ) > 0, 0, Trim(ProefDebet) ),      Trim(ProefDebet) ) AS Debet ,  IIF( ProefCredit IS NULL AND Instr( UCASE( ProefDebet ), '-' ) > 0, MID( ProefDebet, INSTR( ProefDebet, '-' ) + 1, LEN( ProefDebet )), Trim(ProefCredit) ) AS Credit FROM [IMPORT#TXT] ORDER BY Rekening";
            }
        }

        public override BronSoort BronSoort
        {
            get { return BronSoort.Financieel; }
        }

        /// <summary>
        /// Works in two phases on the same temporary path: Excel first writes its text export
        /// there, then that file is read back and overwritten with the rewritten lines, so the path
        /// ends up holding only the converted output.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application excelApp = null;
            Workbook wrkWorkbook = null;
            Workbooks wrkWorkbooks = null;
            string resultMessage = string.Empty;
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;

            try
            {
                // The Excel calls run under en-US; the finally block restores the caller's culture
                // even when Open or SaveAs throws.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                excelApp = new Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;

                wrkWorkbooks = excelApp.Workbooks;
                wrkWorkbook = wrkWorkbooks.Open(volledigpadTeConvBestand);
                // xlCurrentPlatformText writes tab-separated text, which is why the lines are
                // split on tabs further down.
                wrkWorkbook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlCurrentPlatformText, AccessMode: XlSaveAsAccessMode.xlExclusive);

            }
            finally
            {
                // Teardown runs from workbook to collection to application. The workbook is closed
                // without saving because SaveAs has already written the output, and each COM
                // reference is released so the hidden Excel process can exit.
                if (wrkWorkbook != null)
                    wrkWorkbook.Close(false);
                ReleaseObject(wrkWorkbook);

                if (wrkWorkbooks != null)
                    wrkWorkbooks.Close();
                ReleaseObject(wrkWorkbooks);

                if (excelApp != null)
                    excelApp.Quit();
                ReleaseObject(excelApp);

                Thread.CurrentThread.CurrentCulture = oldCI;
            }

            StringBuilder sb = new StringBuilder();
            string newLine = string.Empty;
            string[] teconverterenLines = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));

            foreach (string teconverterenLine in teconverterenLines)
            {
                var cols = teconverterenLine.Split('\t');
                // Only lines with exactly two tab fields are kept, and the first field must have
                // at least 19 characters: a 17-character account area followed by the description.
                // Blank lines and other rows that don't fit this shape are dropped.
                if (cols.Count() == 2 && cols[0].Length >= 19)
                {
                    // Dots are removed from the account, so 8000.10 padded to 17 characters
                    // becomes 800010.
                    string tmp1 = cols[0].Substring(0, 17).Trim().Replace(".", "");
                    string tmp2 = cols[0].Substring(17).Trim();
                    // A description holding a semicolon is put in quotes so it stays one column.
                    if (tmp2.Contains(KOLOM_SCHEIDER))
                        tmp2 = "\"" + tmp2.Replace("\"", "\"\"") + "\"";
                    // Quotes and thousands commas are stripped and the decimal point becomes a
                    // comma, so "1,234.56" gives 1234,56 and -50.00 gives -50,00.
                    string tmp3 = cols[1].Replace("\"", "").Replace(",", "").Replace(".", ",");

                    newLine = tmp1 + ";" + tmp2 + ";" + tmp3;
                    sb.AppendLine(newLine.Trim());
                }
            }
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Calls ReleaseComObject until the reference count reaches zero. For a non-COM object the
        /// loop stops after one pass, and null is ignored; GC.Collect runs afterwards in every
        /// case.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            if (obj == null)
                return;
            try
            {
                int i = 0;
                do
                {
                    i = System.Runtime.InteropServices.Marshal.IsComObject(obj) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) : 0;
                }
                while (i > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Rejects an empty path, a missing file, or any extension other than .xls or .xlsx
        /// (compared case-insensitively) before Excel is started.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) && !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string tijdelijkbestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, tijdelijkbestand);

            // schema.ini goes next to import.txt, and its [IMPORT.TXT] section tells the text
            // driver how to split that file.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
