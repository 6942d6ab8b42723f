/*
 * Converts an .xls trial balance into import.txt and schema.ini in a temporary directory so a Jet
 * text query can read account number, description and trial-balance debit and credit.
 * ConverteerExportBestand accepts only the .xls extension. Converteer saves the workbook through a
 * hidden Excel as tab-separated text and rewrites every line with semicolons, padded to at least
 * 19 fields. The Schema text is then written beside the file. Sql picks columns 1, 2, 6 and 7 by
 * the names Schema gives them.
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
    public class Profity_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// The number of fields that short lines are padded to.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 19;

        public Profity_xls()
        {
            // Starts with an empty list, so no columns are set to be skipped.
            KolommenOverTeSlaan = new List<string>();
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Profity_xls";
            }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Profity (.xls)"; }
        }

        public override string ConnectionString
        {
            // Data Source still holds the literal @@, which this class leaves as it is.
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
                // Nr, ProefDebet and ProefCredit are columns 1, 6 and 7 in Schema; columns 3 to 5
                // and 8 to 11 are named but not selected. Values come back as trimmed text.
                return "SELECT" +
                        " Trim( Nr ) AS GrootboekNr" +
                        " , Trim( Omschrijving ) As Omschrijving" +
                        " , Trim( ProefDebet ) AS Debet" +
                        " , Trim( ProefCredit )  AS Credit" +
                        " FROM [IMPORT#TXT] ORDER BY Nr";
            }
        }

        public override string Schema
        {
            get
            {
                // hierin aangeven welke velden je verwacht of zelfs het complete schema.ini bestand
                StringBuilder strSchema = new StringBuilder();

                // The section name must match import.txt, which is written beside schema.ini.
                strSchema.AppendLine("[IMPORT.TXT]");
                strSchema.AppendLine("ColNameHeader=False");
                strSchema.AppendLine("CharacterSet=1252");
                // Comma as decimal symbol.
                strSchema.AppendLine("DecimalSymbol=,");
                strSchema.AppendLine("Format=DELIMITED(;)");
                strSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Eleven columns are named, while lines are padded to 19 fields; fields past the
                // eleventh get no name here.
                strSchema.AppendLine("Col1=Nr TEXT");
                strSchema.AppendLine("Col2=Omschrijving TEXT");
                strSchema.AppendLine("Col3=BeginBalans TEXT");
                strSchema.AppendLine("Col4=MutatieDebet TEXT");
                strSchema.AppendLine("Col5=MutatieCredit TEXT");
                strSchema.AppendLine("Col6=ProefDebet TEXT");
                strSchema.AppendLine("Col7=ProefCredit TEXT");
                strSchema.AppendLine("Col8=VWDebet TEXT");
                strSchema.AppendLine("Col9=VWCredit TEXT");
                strSchema.AppendLine("Col10=BalansDebet TEXT");
                strSchema.AppendLine("Col11=BalansCredit TEXT");

                return strSchema.ToString();
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application ex = null;
            Workbook wkk = null;
            var Scheider = string.Empty;
            // Restored in the finally block.
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Gebruik altijd de engelse cultuur zodat new Excel.Aplication().Open(..., Type.Missing...) nooit vanwege de scheiding van de getallen een exception kan geven.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                ex = new Application { Visible = false, ScreenUpdating = false, DisplayAlerts = false };
                wkk = ex.Workbooks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Saves the active sheet as tab-separated text at the temporary path.
                wkk.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            finally
            {
                // Closes the workbook without saving again, quits Excel and then restores the
                // culture, even when SaveAs threw.
                if (wkk != null)
                    wkk.Close(false, Type.Missing, Type.Missing);
                wkk = null;
                if (ex != null)
                    ex.Quit();
                ex = null;

                Thread.CurrentThread.CurrentCulture = currentCulture;
            }

            // vullen van de lege kolommen opnieuw inlezen, omdat dit in Excel niet voldoet vanwege "trailing nulls"
            StringBuilder sb = new StringBuilder();
            string sInAppen = string.Empty;
            // Runs only after a successful SaveAs; code page 1252 matches CharacterSet=1252 in
            // Schema.
            var tekstInhoud = System.IO.File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            string[] kolommen;
            // No lines are skipped, so any title or header rows from the sheet reach the output
            // and are read as data under ColNameHeader=False.
            foreach (var s in tekstInhoud)
            {
                // A cell that already holds a ';' is put in quotes so it stays one column.
                kolommen = s.Split('\t');
                for (int i = 0; i < kolommen.Length; i++)
                    if (kolommen[i].Contains(";") && !kolommen[i].StartsWith("\""))
                        kolommen[i] = "\"" + kolommen[i] + "\"";
                sInAppen = string.Join(";", kolommen);
                // Short lines are padded to AANTAL_KOLOMMEN fields, so "1;A" (2 fields)
                // becomes "1;A" followed by seventeen semicolons.
                if (kolommen.Length < AANTAL_KOLOMMEN)
                {
                    // Trim runs before padding, so trailing spaces of the last cell stay out of
                    // that field.
                    sInAppen = sInAppen.Trim() + new string(';', AANTAL_KOLOMMEN - kolommen.Length); //minimaal AANTAL_KOLOMMEN kolommen vereist -> strings aanvullen
                }
                // Lines with 19 or more cells are written with all their cells.
                sb.AppendLine(sInAppen.Trim());
            }
            // Overwrites the Excel text file in place.
            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));

        }

        /// <summary>
        /// Accepts only .xls (any case), so an .xlsx file throws here. It then builds import.txt
        /// and writes schema.ini last.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // eerst de eventuele eigen code uitvoeren
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The name must match [IMPORT.TXT] in Schema and [IMPORT#TXT] in Sql.
            string toPath = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, toPath);

            // schema.ini ook maken in tijdelijkeDirectory
            System.IO.File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
