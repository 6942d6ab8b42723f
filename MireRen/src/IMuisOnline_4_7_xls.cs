/*
 * Turns an iMUIS Online .xls export into a semicolon-delimited import.txt and a matching
 * schema.ini in a temporary folder, for the Jet text driver to query with Sql.
 * ConverteerExportBestand checks the path and extension, then calls Converteer. Converteer opens
 * the workbook in a hidden Excel instance, saves it as text, shuts Excel down, and rewrites that
 * same text file line by line. Schema is written last. Sql then reads only the Nr, Omschrijving
 * and Saldo columns and splits Saldo into debet and credit.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Threading;
using BelvaRix;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    /// <summary>
    /// importeert iMUIS-online exportbestanden naar lanlerix.
    /// </summary>
    public class IMuisOnline_4_7_xls : PreConverter
    {
        public IMuisOnline_4_7_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Field count that short lines are padded up to in Converteer. Lines with this many fields
        /// or more are left at their own length.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 17;

        public override string ConnectionString
        {
            // With Extended Properties=TEXT, Jet treats the text files in the Data Source folder
            // as tables, laid out by the schema.ini in that folder.
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";}
        }

        public override bool ExportbestandIsDataSource
        {
            // The query reads the converted import.txt, not the .xls export itself.
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "iMUIS Online 4.7 (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "IMuisOnline_4_7_xls"; }
        }

        public override string Schema
        {
            get
            {
                System.Text.StringBuilder _schema = new System.Text.StringBuilder();
                // The section name must equal the file name Converteer writes, so that Jet applies
                // these settings to import.txt.
                _schema.AppendLine("[IMPORT.TXT]");
                // The first line of import.txt is taken as data, not as column names.
                _schema.AppendLine("ColNameHeader=False");
                _schema.AppendLine("CharacterSet=1252");
                // Amounts are read with a comma as the decimal separator.
                _schema.AppendLine("DecimalSymbol=,");
                _schema.AppendLine("Format=DELIMITED(;)");
                _schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Saldo must stay at column 14, because Sql reads only Nr, Omschrijving and Saldo.
                _schema.AppendLine("Col1=Nr TEXT");
                _schema.AppendLine("Col2=Omschrijving TEXT");
                _schema.AppendLine("Col3=Kolom3 TEXT");
                _schema.AppendLine("Col4=Kolom4 TEXT");
                _schema.AppendLine("Col5=Kolom5 TEXT");
                _schema.AppendLine("Col6=Kolom6 TEXT");
                _schema.AppendLine("Col7=Kolom7 TEXT");
                _schema.AppendLine("Col8=Kolom8 TEXT");
                _schema.AppendLine("Col9=Kolom9 TEXT");
                _schema.AppendLine("Col10=kolom10 TEXT");
                _schema.AppendLine("Col11=Kolom11 TEXT");
                _schema.AppendLine("Col12=Kolom12 TEXT");
                _schema.AppendLine("Col13=Kolom13 TEXT");
                _schema.AppendLine("Col14=Saldo TEXT");
                _schema.AppendLine("Col15=Kolom15 TEXT");
                _schema.AppendLine("Col16=Kolom16 TEXT");
                _schema.AppendLine("Col17=Kolom17 TEXT");
                _schema.AppendLine("Col18=Kolom18 TEXT");
                return _schema.ToString();
            }
        }

        public override string Sql
        {
            get { 
                // A Saldo containing '-' goes to credit as the text after the minus: "-250,00"
                // gives credit "250,00" and debet 0.
                return "SELECT " +
                        "   Trim( Nr ) AS GrootboekNr , " +
                        "   Trim( Omschrijving ) As Omschrijving , " +
                        "   IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, 0, Trim( Saldo ) ) AS Debet , " +
                        "   IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, MID( Trim( Saldo ), INSTR( Trim( Saldo ), '-' ) + 1, LEN( Trim( Saldo ) )), 0 ) AS Credit " +
                    "FROM [IMPORT#TXT] " +
                    "ORDER BY Nr"; 
            }
        }

        /// <summary>
        /// Both paths are used in turn: Excel writes the text file to volledigPadTijdelijkBestand,
        /// and the same file is then read back and overwritten.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application _excelApplicatie = null;
            Excel.Workbook _bron = null;

            System.Globalization.CultureInfo _oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // The culture is switched to en-US for the Interop calls and restored in finally,
                // before the text file is read back.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                _excelApplicatie = new Excel.Application();
                _excelApplicatie.Visible = false;
                _excelApplicatie.ScreenUpdating = false;
                _excelApplicatie.DisplayAlerts = false;
                
                // DisplayAlerts is off, so Excel raises no dialogs during Open and SaveAs and runs
                // without user input.
                _bron = _excelApplicatie.Workbooks.Open(volledigpadTeConvBestand);
                // Saves the first sheet as tab-delimited text in import.txt, which is then
                // rewritten below.
                _bron.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive);
            }
            finally
            {
                // The workbook is closed without saving and Excel is quit even when Open or SaveAs
                // throws. The culture is restored last.
                if (_bron != null)
                {
                    _bron.Close(false);
                }

                _bron = null;

                if (_excelApplicatie != null)
                {
                    _excelApplicatie.Quit();

                }

                _excelApplicatie = null;

                System.Threading.Thread.CurrentThread.CurrentCulture = _oldCulture;
            }

            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            string _strRegel = string.Empty;
            // Codepage 1252 is used both to read and to write the file, matching CharacterSet=1252
            // in Schema.
            string[] _regels = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));

            foreach (string _lijn in _regels)
            {
                // Tabs become ';' to match Format=DELIMITED(;) in Schema. A cell that already
                // holds a ';' is put in quotes so it stays one column.
                string[] _data = _lijn.Split('\t');
                for (int i = 0; i < _data.Length; i++)
                    if (_data[i].Contains(KOLOM_SCHEIDER) && !_data[i].StartsWith("\""))
                        _data[i] = "\"" + _data[i] + "\"";
                _strRegel = string.Join(KOLOM_SCHEIDER, _data);
                // Short lines get ';' up to 17 fields: "100;Kas" (2 fields) gets fifteen.
                if (_data.Length < AANTAL_KOLOMMEN)
                {
                    _strRegel = _strRegel.Trim() + new string(KOLOM_SCHEIDER[0], AANTAL_KOLOMMEN - _data.Length);
                }

                // The trimmed line is written even when no padding was applied.
                _sb.AppendLine(_strRegel.Trim());
            }

            // Overwrites the text that Excel saved with the ';'-delimited version that Schema
            // describes.
            File.WriteAllText(volledigPadTijdelijkBestand, _sb.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // Only .xls is accepted, in any letter case. A .xlsx file is rejected here.
            if (!(Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase)))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // import.txt and schema.ini are both written to tijdelijkeDirectory, because Jet looks
            // up the schema next to the data file.
            string importTxtTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, importTxtTijdelijkBestand);

            //schema aanmaken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
    }
}
