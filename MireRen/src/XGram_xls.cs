/*
 * Converts an Excel workbook export into a semicolon-delimited import.txt and a matching
 * schema.ini in a temporary directory for the Jet text driver. ConverteerExportBestand checks the
 * path and calls Converteer. Converteer opens the workbook through Excel automation and saves it
 * as tab-delimited text at the temporary path. It then reads that text back, swaps tabs for
 * semicolons, pads short lines and overwrites the same file. The thread culture is switched to
 * en-US only while Excel runs, and is restored whether or not Excel fails.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace MireRen
{
    public class XGram_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Minimum number of fields each output line must split into; lines with more fields are
        /// left as they are.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 7;

        public XGram_xls()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }

        public override string FinancieelPakketEnType
        {
            get
            {
                return "XGram (.xls)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "XGram_xls";
            }
        }

        /// <summary>
        /// Uses a comma as the decimal symbol and declares all five columns as TEXT.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                builder.AppendLine("[IMPORT.TXT]");
                builder.AppendLine("ColNameHeader=False");
                builder.AppendLine("CharacterSet=1252");
                builder.AppendLine("DecimalSymbol=,");
                builder.AppendLine("Format=DELIMITED(" + KOLOM_SCHEIDER + ")");
                builder.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                builder.AppendLine("Col1=Rekening Text");
                builder.AppendLine("Col2=Omschrijving TEXT");
                builder.AppendLine("Col3=ProefDebet TEXT");
                builder.AppendLine("Col4=ProefCredit TEXT");
                builder.AppendLine("Col5=ProefSaldo TEXT");

                return builder.ToString();
            }
        }

        /// <summary>
        /// Renames Rekening and the Proef columns to GrootboekNr, Debet and Credit and leaves
        /// ProefSaldo out. Ordering is on the TEXT column, so it is textual.
        /// </summary>
        public override string Sql
        {
            get
            {
                return "SELECT " +
                    "   Trim( Rekening ) As GrootboekNr " +
                    ",  Trim( Omschrijving ) As Omschrijving " +
                    ",  Trim( ProefDebet ) AS Debet " +
                    ",  Trim( ProefCredit ) AS Credit " +
                    "FROM [IMPORT#TXT] " +
                    "ORDER BY Rekening";
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Both start as null so the finally block can tell how far startup got before a
            // failure.
            Microsoft.Office.Interop.Excel.Application app = null;
            Microsoft.Office.Interop.Excel.Workbook wb = null;

            // Cultureinfo veranderen naar EN-us, vanwege de excel datum formaten die niet overeenkomen met de nederlandse formaten..
            CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

            try
            {
                // Set before Excel starts so the workbook is opened and saved under en-US
                // formatting. The culture captured above is put back in finally.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                app = new Microsoft.Office.Interop.Excel.Application();
                // Excel runs hidden, without screen updates or alerts, so SaveAs does not stop on
                // a prompt such as overwriting an existing import.txt.
                app.Visible = false;
                app.ScreenUpdating = false;
                app.DisplayAlerts = false;

                // Every optional Open argument is passed as Type.Missing so Excel uses its
                // defaults.
                wb = app.Workbooks.Open(volledigpadTeConvBestand,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing);

                // xlCurrentPlatformText saves the active sheet as tab-delimited text, so only that
                // sheet reaches import.txt.
                wb.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlCurrentPlatformText, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                // The workbook is closed without saving and Excel is quit even when Open or SaveAs
                // throws. The exception still propagates, and the text processing below is then
                // skipped.
                if (wb != null)
                    wb.Close(false, Missing.Value, Missing.Value);
                wb = null;

                if (app != null)
                    app.Quit();
                app = null;

                // Culture weer terug zetten naar de huidige...
                System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            }

            StringBuilder builder = new StringBuilder();
            string[] aRegel;
            string sRegel = string.Empty;
            // Reads back, as code page 1252, the text Excel just wrote to the same path that is
            // overwritten at the end.
            string[] teConverterenRegels = System.IO.File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            foreach (var brontext in teConverterenRegels)
            {
                // Tabs become ';'. A ';' already inside a cell value also counts as a separator in
                // the split below.
                sRegel = brontext.Replace('\t', KOLOM_SCHEIDER[0]);

                // For example 8000\tOmzet\t0\t150,00 becomes 8000;Omzet;0;150,00, which splits
                // into 4 fields. So 7 - 4 = 3 semicolons are appended after trimming, giving
                // 8000;Omzet;0;150,00;;; with 7 fields.
                aRegel = sRegel.Split(new string[] { KOLOM_SCHEIDER }, StringSplitOptions.None);

                // Zorg dat er altijd 7 kolommen zijn, anders kan de overzetstap van Access naar CAD falen.
                if (aRegel.Length < AANTAL_KOLOMMEN)
                    sRegel = sRegel.Trim() + new string(KOLOM_SCHEIDER[0], AANTAL_KOLOMMEN - aRegel.Length);

                // Trim removes surrounding whitespace but keeps the padding semicolons.
                builder.AppendLine(sRegel.Trim());
            }

            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, builder.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Same checks as the csv converter: empty path, missing file, then a case-insensitive .xls
        /// extension, so an .xlsx file is rejected.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");
            
            // Excel's SaveAs and the later rewrite both target this import.txt, whose name matches
            // the [IMPORT.TXT] schema section.
            var tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, tijdelijkBestand);

            // Runs only after Converteer returns, so a failing Excel step writes no new
            // schema.ini.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
