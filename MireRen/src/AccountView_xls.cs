/*
 * Turns an AccountView .xls export into a semicolon-separated import.txt and a schema.ini in the
 * temporary directory, so the Jet text provider can run Sql against them. After
 * ConverteerExportBestand checks the path and extension, Converteer has a hidden Excel instance
 * save the workbook as tab-delimited text and then rewrites that same file line by line. In that
 * pass cells are joined with ';', the letters in the first cell become digit pairs, and short
 * lines are padded to ten fields. schema.ini, which describes those ten text columns, is written
 * last.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    public class AccountView_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 10;
        public override string ConnectionString
        {
            // With the Jet TEXT driver the Data Source is a folder. [IMPORT#TXT] in the query
            // names import.txt in that folder, and the driver reads the column layout from
            // schema.ini in the same folder.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "AccountView (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "AccountView_xls"; }
        }

        /// <summary>
        /// The [IMPORT.TXT] section binds to import.txt. Its ten Col entries match the ten fields
        /// Converteer pads each line to, and DecimalSymbol=, reads amounts with a decimal comma.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder Schema = new StringBuilder();
                Schema.AppendLine("[IMPORT.TXT]");
                Schema.AppendLine("ColNameHeader=False");
                Schema.AppendLine("CharacterSet=1252");
                Schema.AppendLine("DecimalSymbol=,");
                Schema.AppendLine("Format=DELIMITED(;)");
                Schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                Schema.AppendLine("Col1=acct_nr Text");
                Schema.AppendLine("Col2=acct_name TEXT");
                Schema.AppendLine("Col3=acct_type TEXT");
                Schema.AppendLine("Col4=pa_code TEXT");
                Schema.AppendLine("Col5=rng_code Text");
                Schema.AppendLine("Col6=acct_bal Text");
                Schema.AppendLine("Col7=dr_amt Text");
                Schema.AppendLine("Col8=cr_amt Text");
                Schema.AppendLine("Col9=bd_bal Text");
                Schema.AppendLine("Col10=id_bal Text");
                return Schema.ToString();
            }
        }

        public override string Sql
        {
            // When cr_amt holds a '-', Credit is the text after the first '-', so '-150,00'
            // becomes '150,00'. Otherwise cr_amt passes through unchanged.
            get { return @"SELECT Trim( acct_nr ) AS GrootboekNr , Trim( acct_name ) As Omschrijving , Trim( dr_amt ) AS Debet , IIF( Instr( UCASE( cr_amt ), '-' ) > 0, MID( cr_amt, Instr( UCASE( cr_amt ), '-' ) + 1 ), cr_amt ) AS Credit FROM [IMPORT#TXT] ORDER BY acct_nr"; }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application Exceltoepassing = null;
            Excel.Workbook Excelwerkboek = null;
            // The caller's culture is saved here and switched to en-US only for the Excel calls.
            // The finally block puts it back even when Excel throws.
            System.Globalization.CultureInfo Oudetaalcultuur = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                // Start Excel en open het werkblad
                Exceltoepassing = new Excel.Application();
                Exceltoepassing.Visible = false;
                Exceltoepassing.ScreenUpdating = false;
                // With DisplayAlerts off, Excel shows no prompts, such as the confirmation for
                // overwriting an existing file at the SaveAs target.
                Exceltoepassing.DisplayAlerts = false;
                Excelwerkboek = Exceltoepassing.Workbooks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // xlCurrentPlatformText writes the active sheet as tab-delimited text. The loop
                // below therefore splits on tabs, and it then overwrites this same file.
                Excelwerkboek.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                if (Excelwerkboek != null)
                {
                    Excelwerkboek.Close(false, Type.Missing, Type.Missing);
                }
                Excelwerkboek = null;
                if (Exceltoepassing != null)
                {
                    Exceltoepassing.Quit();
                }
                Exceltoepassing = null;
                // Restore cultuur
                Thread.CurrentThread.CurrentCulture = Oudetaalcultuur;
            }

            StringBuilder Regel = new StringBuilder();
            string NieuweRegel = string.Empty;
            // The file is read and later written back with code page 1252, matching
            // CharacterSet=1252 in the schema.
            string[] Inhoud = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            foreach (string Kolom in Inhoud)
            {
                string[] Kolomnamen = Kolom.Split(new string[] { "\t" }, StringSplitOptions.None);
                // A cell that holds a ';' is put in quotes so it stays one column; Excel has
                // already quoted a cell that holds a quote.
                Kolomnamen = Array.ConvertAll(Kolomnamen, k => k.Contains(KOLOM_SCHEIDER) && !k.StartsWith("\"") ? "\"" + k + "\"" : k);
                // The first cell is the account number. Its letters become two-digit codes and its
                // dots are dropped, so 'AB.12' becomes '0001.12' and then '000112'.
                Kolomnamen[0] = ConvertLettersToNumbers(Kolomnamen[0]).Replace(".", string.Empty);
                NieuweRegel = string.Join(KOLOM_SCHEIDER, Kolomnamen);
                // Example: a line with 7 tab-separated cells joins to 6 separators. 10 − 7 = 3
                // more are appended, giving 9 separators and so 10 fields. A line with 10 or more
                // cells is not padded.
                if (Kolomnamen.Length < AANTAL_KOLOMMEN)
                {
                    // One ';' is added for every missing field, so the line has 10 fields.
                    NieuweRegel = NieuweRegel.Trim() + new string(char.Parse(KOLOM_SCHEIDER), AANTAL_KOLOMMEN - Kolomnamen.Length);
                }
                Regel.AppendLine(NieuweRegel.Trim());
            }
            File.WriteAllText(volledigPadTijdelijkBestand, Regel.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Maps each letter, case-insensitively, to its zero-based alphabet position padded to two
        /// digits ('A' → '00', 'K' → '10', 'Z' → '25'). Any other character is copied as it is.
        /// </summary>
        private string ConvertLettersToNumbers(string str)
        {
            StringBuilder Tekenreeks = new StringBuilder();
            char Letter;
            int Nummer;
            string Invoer = str.ToUpper();
            for (int i = 0; i < Invoer.Length; i++)
            {
                Letter = Invoer[i];
                if (Letter >= 'A' && Letter <= 'Z')
                {
                    Nummer = Letter - 'A';
                    Tekenreeks.Append(Nummer.ToString().PadLeft(2, '0').ToString());
                }
                else
                {
                    Tekenreeks.Append(Letter);
                }
            }
            return Tekenreeks.ToString();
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
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }
            string ImportTxtFile = Path.Combine(tijdelijkeDirectory, @"import.txt");
            this.Converteer(volledigPadExportbestand, ImportTxtFile);
            // schema.ini is placed next to import.txt, because the text driver looks for it in the
            // folder of the file it reads.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, @"schema.ini"), this.Schema);
        }

        public AccountView_xls()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
