/*
 * Turns an iMUIS Online 4.4 .xls export into a semicolon-delimited import.txt plus a schema.ini,
 * which the Jet text driver reads. ConverteerExportBestand checks the file and calls Converteer.
 * Converteer has a hidden Excel instance save the workbook as tab-delimited text into import.txt.
 * It then rereads that file, turns tabs into semicolons, quotes cells that hold a semicolon, pads
 * short lines, and overwrites the same file. Afterwards ConverteerExportBestand writes schema.ini
 * in the same directory, whose eighteen named columns give Sql its field names. Sql then splits
 * the signed Saldo column into Debet and Credit.
 */
using System;
using System.IO;
using System.Text;
using System.Data.OleDb;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
namespace MireRen
{
    /// <summary>
    /// Saves the workbook as text through Excel, then rewrites it as semicolon-delimited lines read
    /// through schema.ini.
    /// </summary>
    public class IMuisOnline_4_4_xls : PreConverter
    {
        #region Load Settings

        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Short lines are padded to this many fields, not to the eighteen columns that Schema
        /// declares.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 17;

        /// <summary>
        /// With the Jet text driver the Data Source names a folder and each file in it is a table.
        /// That is why Sql reads [IMPORT#TXT], with '.' written as '#', for import.txt.
        /// </summary>
        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        /// <summary>
        /// The query reads the rewritten import.txt in the temporary directory, not the export
        /// itself.
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "iMUIS Online 4.4 (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "IMuisOnline_4_4_xls"; }
        }

        public override string Schema
        {
            get
            {
                var sb = new StringBuilder();
                // This section name must match the import.txt file name built in
                // ConverteerExportBestand, or the driver ignores these settings.
                // ColNameHeader=False keeps the first line as data.
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=Nr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Kolom3 TEXT");
                sb.AppendLine("Col4=Kolom4 TEXT");
                sb.AppendLine("Col5=Kolom5 TEXT");
                sb.AppendLine("Col6=Kolom6 TEXT");
                sb.AppendLine("Col7=Kolom7 TEXT");
                sb.AppendLine("Col8=Kolom8 TEXT");
                sb.AppendLine("Col9=Kolom9 TEXT");
                sb.AppendLine("Col10=kolom10 TEXT");
                sb.AppendLine("Col11=Kolom11 TEXT");
                sb.AppendLine("Col12=Kolom12 TEXT");
                sb.AppendLine("Col13=Kolom13 TEXT");
                sb.AppendLine("Col14=Kolom14 TEXT");
                // Only Nr, Omschrijving and Saldo (column 15) are queried; the other columns only
                // keep positions aligned.
                sb.AppendLine("Col15=Saldo TEXT");
                sb.AppendLine("Col16=Kolom16 TEXT");
                sb.AppendLine("Col17=Kolom17 TEXT");
                sb.AppendLine("Col18=Kolom18 TEXT");
                return sb.ToString();
            }
        }


        /// <summary>
        /// For example, a Saldo of "-250,00" gives Debet 0 and Credit "250,00". A Saldo of
        /// "1.200,50" gives Debet "1.200,50" and Credit 0.
        /// </summary>
        public override string Sql
        {
            get
            {
                // A '-' in the trimmed balance sends its amount to Credit and 0 to Debet;
                // otherwise the balance is the debit.
                return "SELECT " +
                        "Trim( Nr ) AS GrootboekNr , " +
                        "Trim( Omschrijving ) As Omschrijving , " +
                        "IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, 0, Trim( Saldo ) ) AS Debet , " +
                        "IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, MID( Trim( Saldo ), INSTR( Trim( Saldo ), '-' ) + 1, LEN( Trim( Saldo ) )), 0 ) AS Credit " +
                        "FROM [IMPORT#TXT] " +
                    "ORDER BY Nr";
            }
        }

        #endregion

        #region Methodes

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application excelApplication = null;
            Excel.Workbook excelWorkbook = null;
            var ex = string.Empty;
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The culture is switched to en-US for the interop calls and restored in finally.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                excelApplication = new Excel.Application();

                // Stilte instellen, anders worden meldingen getoond door interop.
                excelApplication.Visible = false;
                excelApplication.ScreenUpdating = false;
                // With alerts off, SaveAs replaces an existing import.txt without a prompt.
                excelApplication.DisplayAlerts = false;

                // Type.Missing leaves every optional Open argument at Excel's default.
                excelWorkbook = excelApplication.Workbooks.Open(
                 volledigpadTeConvBestand,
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

                // Sla op in compatible format.
                excelWorkbook.SaveAs(volledigPadTijdelijkBestand,

                            Excel.XlFileFormat.xlCurrentPlatformText,

                            Type.Missing,

                            Type.Missing,

                            Type.Missing,

                            Type.Missing,

                            Excel.XlSaveAsAccessMode.xlExclusive,

                            Type.Missing,

                            Type.Missing,

                            Type.Missing,

                            Type.Missing,

                            Type.Missing);
            }
            finally
            {
                // There is no catch, so errors reach the caller. The cleanup below still closes
                // the workbook without saving and quits Excel. Because the text rewrite follows
                // this block, it only runs after a successful SaveAs.
                if (excelWorkbook != null)
                    excelWorkbook.Close(false, Missing.Value, Missing.Value);

                excelWorkbook = null;

                if (excelApplication != null)
                    excelApplication.Quit();

                excelApplication = null;

                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
            // Opschonen - Enkele lege bestanden eindigen op ;;;;
            var buffer = new StringBuilder();
            string line = string.Empty;

            // The file is read and written back with code page 1252, matching CharacterSet=1252 in
            // Schema.
            string[] lines = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            foreach (var item in lines)
            {
                // Tabs become semicolons so the line matches Format=DELIMITED(;) in the schema. A
                // cell that already holds a semicolon is put in quotes so it stays one column.
                var kolommen = item.Split('\t');
                // A cell that already starts with a quote is left as it is. For example, the cell
                // a;b becomes "a;b", but "x;y" stays unchanged.
                for (int i = 0; i < kolommen.Length; i++)
                    if (kolommen[i].Contains(";") && !kolommen[i].StartsWith("\""))
                        kolommen[i] = "\"" + kolommen[i] + "\"";
                // A line with no tabs stays one field. An empty line becomes one empty field, so
                // the padding below turns it into sixteen semicolons.
                line = string.Join(";", kolommen);

                // Short lines get semicolons up to 17 fields: "100;Kas" (2 fields) gets fifteen.
                if (kolommen.Length < AANTAL_KOLOMMEN) line = line.Trim() + new string(';', AANTAL_KOLOMMEN - kolommen.Length);

                // Trim removes surrounding whitespace only and never touches the padding
                // semicolons.
                buffer.AppendLine(line.Trim());
            }

            // This overwrites the import.txt that Excel produced, at the same path the schema
            // describes.
            File.WriteAllText(volledigPadTijdelijkBestand, buffer.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand)) throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            // Only .xls is accepted, compared without regard to case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // Bouw tijdelijk pad
            var tijdelijkBestandsPad = Path.Combine(tijdelijkeDirectory, "import.txt");

            // Converteer bestand naar tijdelijke directory.
            Converteer(volledigPadExportbestand, tijdelijkBestandsPad);

            // Schrijf tijdelijk schema.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        #endregion

        #region Construction

        /// <summary>
        /// An empty list means no columns are skipped for this format.
        /// </summary>
        public IMuisOnline_4_4_xls()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        #endregion
    }
}
