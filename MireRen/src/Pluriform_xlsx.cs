/*
 * Turns a spreadsheet export into import.txt and schema.ini so that a Jet text query can list
 * account numbers, descriptions and trial-balance debit and credit. ConverteerExportBestand
 * validates the input, Converteer saves the workbook as tab-separated text through a hidden Excel
 * and rewrites it with semicolons, and Schema is then written next to the result. Unlike a plain
 * copy, the rewrite drops the first three lines of the text. It also replaces each letter in a
 * first cell made of digits with optional leading or trailing letters by digits.
 */
using System;
using System.Text;
using System.Globalization;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MireRen
{
    public class Pluriform_xlsx : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Rows are padded to seven fields, while Schema names only five columns.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 7;

        public Pluriform_xlsx()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Pluriform_xlsx";
            }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Pluriform (.xlsx)"; }
        }

        public override string ConnectionString
        {
            // Data Source keeps the literal @@, which this class does not replace.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string Sql
        {
            get
            {
                // Reads columns 1 to 4 by the names in Schema; ProefSaldo (column 5) is not
                // selected. ORDER BY Rekening sorts the text values after Converteer has turned
                // letters into digits.
                return "SELECT   " + 
                    " Trim( Rekening ) As GrootboekNr " + 
                    ", Trim( Omschrijving ) As Omschrijving " +
                    ", Trim( ProefDebet ) AS Debet " + 
                    ", Trim( ProefCredit ) AS Credit " +
                    "FROM [IMPORT#TXT] ORDER BY Rekening";

            }
        }

        public override string Schema
        {
            get
            {
                // hierin aangeven welke velden je verwacht of zelfs het complete schema.ini bestand
                StringBuilder strSchema = new StringBuilder();

                strSchema.AppendLine("[IMPORT.TXT]");
                strSchema.AppendLine("ColNameHeader=False");
                strSchema.AppendLine("CharacterSet=1252");
                // Comma as decimal symbol, where the Lodder converter sets a point.
                strSchema.AppendLine("DecimalSymbol=,");
                strSchema.AppendLine("Format=DELIMITED(;)");
                strSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                strSchema.AppendLine("Col1=Rekening Text");
                strSchema.AppendLine("Col2=Omschrijving TEXT");
                strSchema.AppendLine("Col3=ProefDebet TEXT");
                strSchema.AppendLine("Col4=ProefCredit TEXT");
                strSchema.AppendLine("Col5=ProefSaldo TEXT");

                return strSchema.ToString();
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application ex = null;
            Workbook wkk = null;
            Workbooks wks = null;
            var Scheider = string.Empty;
            // Kept so the finally block can restore it.
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Gebruik altijd de engelse cultuur zodat new Excel.Aplication().Open(..., Type.Missing...) nooit vanwege de scheiding van de getallen een exception kan geven.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                ex = new Application { Visible = false, ScreenUpdating = false, DisplayAlerts = false };
                wks = ex.Workbooks;
                wkk = wks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Saves the active sheet as tab-separated text at the .txt path.
                wkk.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            finally
            {
                // Closes and releases the workbook, the Workbooks collection and Excel in that
                // order, then restores the culture, whether or not SaveAs threw.
                if (wkk != null)
                    wkk.Close(false, Type.Missing, Type.Missing);
                ReleaseObject(wkk);
                if (wks != null)
                    wks.Close();
                ReleaseObject(wks);
                if (ex != null)
                    ex.Quit();
                ReleaseObject(ex);

                Thread.CurrentThread.CurrentCulture = currentCulture;
            }

            // vullen van de lege kolommen opnieuw inlezen, omdat dit in Excel niet voldoet vanwege "trailing nulls"
            StringBuilder sb = new StringBuilder();
            string sInAppen = string.Empty;
            // Read only after a successful SaveAs; code page 1252 matches CharacterSet in Schema.
            var tekstInhoud = System.IO.File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            string[] kolommen;
            // Matches a first cell made only of digits with optional letters before and after,
            // such as A100, 100B or AB12C. A cell with letters between digits, like 1A2, or one
            // holding spaces does not match and is left as it is.
            Regex rxRekeningnr = new Regex(@"^[A-Za-z]*[0-9]+[A-Za-z]*$");
            // Starts at index 3, so the first three lines of the text are never written to the
            // output.
            for (int rij = 3; rij < tekstInhoud.Length; rij++)
            {
                var s = tekstInhoud[rij];
                // Split on the tab string with no options, so empty cells stay as empty fields and
                // later columns keep their position.
                kolommen = s.Split(new string[] { "\t" }, StringSplitOptions.None);
                // Only the first column, Rekening in Schema, is changed, and only when the pattern
                // matches.
                if (kolommen.Length > 0 && rxRekeningnr.IsMatch(kolommen[0]))
                {
                    // Each single letter is upper-cased and replaced by its alphabet position
                    // counted from zero: A or a gives 0, B gives 1, Z gives 25. For example, B12C
                    // becomes 1, 12, 2, so 1122, and A100 becomes 0100.
                    kolommen[0] = Regex.Replace(kolommen[0], "[A-Za-z]", m =>
                        {
                            string zGetal = string.Empty;
                            string l = m.Value.ToUpper();
                            char[] lets = l.ToCharArray();
                            int subt;
                            foreach (char c in lets)
                            {
                                // 65 is the code of 'A', so 'C' (67) gives 2. m.Value holds one
                                // letter, so this loop runs once per match.
                                subt = c - 65;
                                zGetal += subt.ToString();
                            }
                            return zGetal;
                        });
                }
                // The split was made on tabs, so joining with ";" performs the separator switch
                // that the other converters do with Replace. A cell that already holds a ';' is
                // put in quotes so it stays one column.
                for (int i = 0; i < kolommen.Length; i++)
                    if (kolommen[i].Contains(";") && !kolommen[i].StartsWith("\""))
                        kolommen[i] = "\"" + kolommen[i] + "\"";
                sInAppen = string.Join(";", kolommen);
                if (kolommen.Length < AANTAL_KOLOMMEN)
                {
                    // Short rows are padded with semicolons up to 7 fields.
                    sInAppen = sInAppen.Trim() + new string(';', AANTAL_KOLOMMEN - kolommen.Length); //minimaal 7 kolommen vereist -> strings aanvullen
                }
                // Trim drops the line's leading and trailing spaces; rows with seven or more cells
                // keep all of them.
                sb.AppendLine(sInAppen.Trim());
            }
            // Overwrites the Excel text file in place with the converted lines.
            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));

        }

        /// <summary>
        /// Calls ReleaseComObject until the returned count reaches zero; a non-COM object gives 0
        /// and ends the loop at once. A null argument returns early, and GC.Collect runs after
        /// every release.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            if (obj == null)
                return;
            try
            {
                int releaseObj = 0;
                do
                {
                    releaseObj = System.Runtime.InteropServices.Marshal.IsComObject(obj) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) : 0;
                } while (releaseObj > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Throws for an empty path, a missing file or an extension other than .xls or .xlsx (case
        /// ignored). It then builds import.txt and writes schema.ini last, only after the
        /// conversion has succeeded.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // eerst de eventuele eigen code uitvoeren
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) && !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The name must match [IMPORT.TXT] in Schema and [IMPORT#TXT] in Sql.
            string toPath = Path.Combine( tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand,toPath);

            // schema.ini ook maken in tijdelijkeDirectory
            System.IO.File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
