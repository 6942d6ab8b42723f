/*
 * Converts an iMUIS Online .xls export into a semicolon-delimited import.txt, plus a schema.ini,
 * for the Jet text driver. Converteer first has Excel save the workbook as text to import.txt. It
 * then reads that file back, splits each line on tabs, quotes cells that contain a semicolon,
 * joins the cells with semicolons and pads short rows to 19 columns before overwriting the same
 * file. ConverteerExportBestand checks the path and the .xls extension, runs Converteer and writes
 * schema.ini next to the result.
 */
using Microsoft.Office.Interop.Excel;
using BelvaRix;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace MireRen
{
    public class IMuisOnline_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// This is the column count every output row is padded to, and it matches Col1 to Col19 in
        /// Schema.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 19;

        public override string ConnectionString { get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }

        public override bool ExportbestandIsDataSource { get { return false; } }

        public override string FinancieelPakketEnType { get { return "iMUIS Online (.xls)"; } }

        public override string IdFinancieelPakket { get { return "IMuisOnline_xls"; } }

        public override string Schema
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                // With ColNameHeader=False every line is read as data.
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=" + 1252);
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Sql reads only Nr, Omschrijving and Saldo (columns 2, 3 and 16); the other names
                // only fix column positions.
                sb.AppendLine("Col1=Kolom1 TEXT");
                sb.AppendLine("Col2=Nr TEXT");
                sb.AppendLine("Col3=Omschrijving TEXT");
                sb.AppendLine("Col4=Kolom4 TEXT");
                sb.AppendLine("Col5=Kolom5 TEXT");
                sb.AppendLine("Col6=Kolom6 TEXT");
                sb.AppendLine("Col7=Beginbalans TEXT");
                sb.AppendLine("Col8=Kolom8 TEXT");
                sb.AppendLine("Col9=DebetPeriode TEXT");
                sb.AppendLine("Col10=kolom10 TEXT");
                sb.AppendLine("Col11=CreditPeriode TEXT");
                sb.AppendLine("Col12=DebetTM TEXT");
                sb.AppendLine("Col13=Kolom13 TEXT");
                sb.AppendLine("Col14=Kolom14 TEXT");
                sb.AppendLine("Col15=CreditTM TEXT");
                sb.AppendLine("Col16=Saldo TEXT");
                sb.AppendLine("Col17=Kolom17 TEXT");
                sb.AppendLine("Col18=Nivo TEXT");
                sb.AppendLine("Col19=Kolom19 TEXT");
                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // A '-' in the trimmed Saldo makes the row a credit, with the text after the first
                // '-' as Credit; for example, '-1.250,00' gives Credit '1.250,00' and Debet 0.
                // There is no WHERE clause, so rows with an empty Nr are returned too.
                return "SELECT Trim( Nr ) AS GrootboekNr "
               + ", Trim( Omschrijving ) As Omschrijving "
               + ", IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, 0, Trim( Saldo ) ) AS Debet "
               + ", IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, MID( Trim( Saldo ), INSTR( Trim( Saldo ), '-' ) + 1, LEN( Trim( Saldo ) )), 0 ) AS Credit "
               + "FROM [IMPORT#TXT] "
               + "ORDER BY Nr";
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application app = null;
            Microsoft.Office.Interop.Excel.Workbook exportXlsx = null;

            // The culture is switched to en-US only for the Excel calls and restored in finally.
            var huidigeCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                app = new Microsoft.Office.Interop.Excel.Application();
                app.Visible = false;
                app.ScreenUpdating = false;
                app.DisplayAlerts = false;

                exportXlsx = app.Workbooks.Open(volledigpadTeConvBestand);
                // xlCurrentPlatformText writes tab-delimited text, which is why the loop below
                // splits on '\t'. The file is written to the same path that is rewritten
                // afterwards.
                exportXlsx.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing);
            }
            finally
            {
                if (exportXlsx != null)
                    exportXlsx.Close(false, Missing.Value, Missing.Value);
                exportXlsx = null;
                if (app != null)
                    app.Quit();
                app = null;
                Thread.CurrentThread.CurrentCulture = huidigeCulture;
            }

            // Aanvullende bewerkingen moeten plaatsvinden omdat er een tekstbestand met vaste lengte kan ontstaan doordat er
            // bestanden kunnen ontstaan met regels die niet altijd hetzelfde aantal separators hebben. De Access JET engine
            // kan deze niet importeren.
            var sb = new StringBuilder();
            var regel = string.Empty;
            string[] fields;
            // Laad het bestand opnieuw in.
            var lijnen = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));

            // Each line of Excel's text output is read with code page 1252, the same one the
            // rewritten file and the schema use.
            foreach (var lijn in lijnen)
            {
                // Tabs become semicolons because the schema declares Format=DELIMITED(;). A cell
                // that already holds a semicolon is put in quotes so it stays one column.
                fields = lijn.Split('\t');
                for (int i = 0; i < fields.Length; i++)
                    if (fields[i].Contains(KOLOM_SCHEIDER) && !fields[i].StartsWith("\""))
                        fields[i] = "\"" + fields[i] + "\"";
                regel = string.Join(KOLOM_SCHEIDER, fields);
                // For example, 17 cells join with 16 separators, and 19 − 17 = 2 more are
                // appended, giving 18 separators and therefore 19 columns. Rows with 19 or more
                // cells are not changed.
                if (fields.Length < AANTAL_KOLOMMEN)
                    // als er in het te converteren bestand korte regels zitten, dan vullen we deze aan met
                    // scheidingstekens in het nieuw te maken bestand.
                    regel = regel.Trim() + new string(KOLOM_SCHEIDER[0], AANTAL_KOLOMMEN - fields.Length);
                // Trim also removes spaces at the start of the first cell and at the end of the
                // last one.
                sb.AppendLine(regel.Trim());
            }

            // Bewerkt bestand wegschrijven.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            var volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
            // schema.ini goes into the same directory as import.txt, where the text driver looks
            // for it.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        public IMuisOnline_xls()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }
    }
}
