/*
 * Converts an Excel workbook into the semicolon-separated import.txt and schema.ini read by the
 * Jet text driver. Converteer first has a hidden Excel instance save the workbook as tab-separated
 * text at the import.txt path. It then reads that file back and overwrites it with the rows
 * HaalRij builds. HaalRij keeps only lines whose third cell starts with an integer, taking the
 * description from the rest of that cell and the amounts from fixed columns.
 * ConverteerExportBestand checks the path and the .xls extension before calling Converteer, then
 * writes the schema.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Globalization;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace MireRen {
    public class Pap_xls : PreConverter {
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Used by HaalRij to split the third cell at its first space only.
        /// </summary>
        char[] delimiters = {' '};

        #region properties

        public override string ConnectionString {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        /// <summary>
        /// Eight columns are declared, but HaalRij writes five fields (the fifth empty), so Col6 to
        /// Col8 receive no data. ColNameHeader=False matches the absence of a header line in the
        /// converted file.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");

                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Debet_col TEXT");
                sb.AppendLine("Col4=Credit_col TEXT");

                sb.AppendLine("Col5=Niks1 TEXT");
                sb.AppendLine("Col6=Niks2 TEXT");
                sb.AppendLine("Col7=Niks3 TEXT");
                sb.AppendLine("Col8=Niks4 TEXT");
                return sb.ToString();
            }
        }

        public override bool ExportbestandIsDataSource {
            get {
                return false;
            }
        }

        public override string FinancieelPakketEnType {
            get {
                return "Pap (.xls)";
            }
        }

        public override string IdFinancieelPakket {
            get {
                return "Pap_xls";
            }
        }

        /// <summary>
        /// There is no NOT NULL filter; every row HaalRij writes already carries a parsed account
        /// number. ORDER BY sorts the TEXT column as text.
        /// </summary>
        public override string Sql {
            get
            {
                return "SELECT    Trim( GrootboekNr ) As GrootboekNr ,  Trim( Omschrijving ) As Omschrijving ,  Trim( Debet_col ) AS Debet ,  Trim( Credit_col ) AS Credit FROM [IMPORT#TXT] ORDER BY GrootboekNr";
            }
        }

        #endregion

        #region private methods

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand) {
            Excel.Application excelApp = null;
            Excel.Workbooks wbks = null;
            Excel.Workbook wbk = null;

            // Behandeling decimalen in Excel export, zorg dat punt een duidelijk decimaalteken is.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            // Everything that touches Excel sits in the try, so finally closes the workbook, quits
            // Excel and restores the thread culture even when Open or SaveAs throws. The exception
            // then propagates, and the text pass below never runs.
            try {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                excelApp = new Excel.Application();
                excelApp.Visible = false; // false - won't be visible, true - will be visible
                excelApp.ScreenUpdating = false;
                // With alerts off, Excel does not stop to prompt, for example when SaveAs targets
                // an existing import.txt.
                excelApp.DisplayAlerts = false;

                wbks = excelApp.Workbooks;
                wbk = wbks.Open(volledigpadTeConvBestand);
                // xlCurrentPlatformText writes the active sheet as tab-separated text, which is
                // why HaalRij splits on tabs.
                wbk.SaveAs(volledigPadTijdelijkBestand,
                Excel.XlFileFormat.xlCurrentPlatformText, AccessMode: Excel.XlSaveAsAccessMode.xlExclusive);
            }
            finally {
                // Cleanup runs in the reverse order of creation: the workbook closes without
                // saving changes, then the Workbooks collection closes, then the application
                // quits.
                if (wbk != null)
                    wbk.Close(false, Type.Missing, Type.Missing);
                wbk = null;

                if (wbks != null)
                    wbks.Close();
                wbks = null;

                if (excelApp != null)
                    excelApp.Quit();
                excelApp = null;
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }

            var nieuweInhoud = new StringBuilder();

            // Reads the file Excel just wrote. File.WriteAllText below replaces it in place, so
            // import.txt ends up holding only the converted rows.
            var regels = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));

            foreach (var regel in regels) {
                HaalRij(regel, nieuweInhoud);
            }
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoud.ToString(), Encoding.GetEncoding(1252));
        }

        private void HaalRij(string regel, StringBuilder nieuweInhoud) {
            // The line is split on tabs only, so a semicolon inside a cell stays in that cell.
            // Excel leaves out trailing empty cells, so tabs are added first and every line has
            // at least sixteen cells.
            string[] regelbestanddelen = (regel + new string('\t', 15)).Split('\t');
            // Cell 3 holds account number and description separated by a space.
            string[] grootboekDelen = regelbestanddelen[2].Split(delimiters, 2, StringSplitOptions.None);
            string resultaat = "";
            string grootboeknummer = "";
            string grootboekOmschrijving = "";
            string debet = "";
            string credit = "";
            int iGrootboek;
            // Leading zeros are lost because the parsed integer is written back, so "0400" becomes
            // "400". A number without a description gets an empty description.
            if (Int32.TryParse(grootboekDelen[0], out iGrootboek)) {
                grootboeknummer = iGrootboek.ToString();
                grootboekOmschrijving = grootboekDelen.Length > 1 ? grootboekDelen[1] : "";
                // Columns 15 and 16 take precedence; columns 11 and 12 are used only when those
                // are empty.
                debet = string.IsNullOrEmpty(regelbestanddelen[14]) ? regelbestanddelen[10] : regelbestanddelen[14];
                credit = string.IsNullOrEmpty(regelbestanddelen[15]) ? regelbestanddelen[11] : regelbestanddelen[15];
                // The trailing separator makes a fifth, empty field. Doubled quotes keep a quote
                // in the description inside the quoted field.
                resultaat = grootboeknummer + KOLOM_SCHEIDER + "\"" + grootboekOmschrijving.Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER + debet + KOLOM_SCHEIDER + credit + KOLOM_SCHEIDER;
                nieuweInhoud.AppendLine(resultaat);
            }
        }
        #endregion

        #region Methods
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }
            if (!File.Exists(volledigPadExportbestand)) {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }
            string extensie = Path.GetExtension(volledigPadExportbestand);
            // The extension must be .xls in any letter case. Path.GetExtension cannot return null
            // here because the path is non-empty.
            if (!extensie.Equals(".xls", StringComparison.CurrentCultureIgnoreCase)) {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
        #endregion

        public Pap_xls()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
        }
    }
}
