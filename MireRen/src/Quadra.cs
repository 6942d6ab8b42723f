/*
 * Converts a spreadsheet export into import.txt and schema.ini so that a Jet text query can read
 * account, description, debit and credit. ConverteerExportBestand validates the file, and
 * Converteer saves it through a hidden Excel as tab-separated text. Every line is then rewritten
 * with semicolons and padded to at least seven fields, and Schema is written beside it. The query
 * itself moves negative amounts out of the debit column. When the credit field is empty and the
 * debit holds a minus sign, debit becomes 0 and the text after the minus becomes credit.
 */
using System;
using System.Text;
using System.Globalization;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using System.IO;
using System.Collections.Generic;

namespace MireRen
{
    public class Quadra : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Padding target; Schema names five columns.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 7;

        public Quadra()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Quadra";
            }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Quadra (.xls)"; }
        }

        public override string ConnectionString
        {
            // Literal @@ in Data Source, which this class does not replace.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string Sql
        {
            get { 
                // Debet: 0 when ProefCredit is NULL and ProefDebet contains '-', else the trimmed
                // ProefDebet. Credit: in that same case the text after the first '-', else the
                // trimmed ProefCredit. For example, ProefDebet '-250,00' with an empty credit
                // field gives Debet 0 and Credit '250,00'. ProefDebet '100,00' gives Debet
                // '100,00' and Credit NULL. When ProefCredit holds a value, both pass through
                // trimmed, even if ProefDebet has a minus.
                return "SELECT   " +
                        " Trim( Rekening ) As GrootboekNr " +
                        ",  Trim( Omschrijving ) As Omschrijving " +
                        ",  IIF( ProefCredit IS NULL, " +
                                "     IIF( Instr( UCASE( ProefDebet ), '-' ) > 0, 0, Trim(ProefDebet) ), " +
                                "     Trim(ProefDebet) " +
                            ") AS Debet " +
                        ",  IIF( ProefCredit IS NULL AND Instr( UCASE( ProefDebet ), '-' ) > 0, MID( ProefDebet, INSTR( ProefDebet, '-' ) + 1, LEN( ProefDebet ))," +
                                " Trim(ProefCredit) " +
                            ") AS Credit " +
                        "FROM [IMPORT#TXT] ORDER BY Rekening";
                
            }
        }

        public override string Schema
        {
            get
            {
                // hierin aangeven welke velden je verwacht of zelfs het complete schema.ini bestand
                StringBuilder strSchema = new StringBuilder();

                // The section name must match import.txt, written beside schema.ini.
                strSchema.AppendLine("[IMPORT.TXT]");
                strSchema.AppendLine("ColNameHeader=False");
                strSchema.AppendLine("CharacterSet=1252");
                // Comma as decimal symbol.
                strSchema.AppendLine("DecimalSymbol=,");
                strSchema.AppendLine("Format=DELIMITED(;)");
                strSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                strSchema.AppendLine("Col1=Rekening Text");
                strSchema.AppendLine("Col2=Omschrijving TEXT");
                // Columns 3 and 4 feed the IIF logic in Sql; ProefSaldo in column 5 is not read.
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
                // Saves the active sheet as tab-separated text at the temporary path.
                wkk.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            finally
            {
                // Closes and releases the workbook, the Workbooks collection and Excel in that
                // order, then restores the culture; this runs even when SaveAs throws.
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
            // Reached only after a successful SaveAs; code page 1252 matches CharacterSet in
            // Schema.
            var tekstInhoud = System.IO.File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            // Every line is converted and none are skipped, so header lines from the sheet are
            // read as data under ColNameHeader=False.
            foreach (var s in tekstInhoud)
            {

                // A cell that already holds a ';' is put in quotes so it stays one column.
                var kolommen = s.Split('\t');
                for (int i = 0; i < kolommen.Length; i++)
                    if (kolommen[i].Contains(";") && !kolommen[i].StartsWith("\""))
                        kolommen[i] = "\"" + kolommen[i] + "\"";
                sInAppen = string.Join(";", kolommen);
                // Short rows are padded with semicolons up to 7 fields.
                if ( kolommen.Length < AANTAL_KOLOMMEN )
                {
                    sInAppen = sInAppen.Trim() + new string(';', AANTAL_KOLOMMEN - kolommen.Length); //minimaal 7 kolommen vereist -> strings aanvullen
                }
                // Lines with seven or more cells keep all of them; Trim drops leading and trailing
                // spaces of the line.
                sb.AppendLine(sInAppen.Trim());
            }
            // Overwrites the Excel text file in place.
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
