/*
 * Converts a spreadsheet export into a semicolon-delimited text file plus a schema.ini, so that a
 * Jet text query can read ledger accounts with their debit and credit balances.
 * ConverteerExportBestand first checks the input path and extension. Converteer then drives a
 * hidden Excel instance to save the workbook as text into the temporary directory as import.txt,
 * and rewrites that file from tabs to semicolons with every short row padded to nine fields.
 * Finally the Schema text is written beside it. Sql reads columns 1, 2, 8 and 9 by the names
 * Schema gives them, so the column names and count in Schema, Sql and AANTAL_KOLOMMEN must stay in
 * step.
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
    public class Lodder_xlsx : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Matches the nine Col entries in Schema; rows with fewer tab-separated cells are padded
        /// to this many fields.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 9;

        /// <summary>
        /// Starts with an empty list, so no columns are set to be skipped.
        /// </summary>
        public Lodder_xlsx()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Lodder_xlsx";
            }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Lodder (.xlsx)"; }
        }

        public override string ConnectionString
        {
            // Jet text provider; the Data Source holds the literal @@, which this class does not
            // replace.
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
                // [IMPORT#TXT] is how Jet names import.txt, the file Converteer writes. Rekening,
                // Omschrijving, SaldiDebet and SaldiCredit are the names Schema gives columns 1,
                // 2, 8 and 9, and columns 3 to 7 are never read by this query.
                return "SELECT   " + 
                    " Trim( Rekening ) As GrootboekNr " + 
                    ", Trim( Omschrijving ) As Omschrijving " +
                    ", Trim ( SaldiDebet ) As Debet " + 
                    ", Trim ( SaldiCredit ) As Credit " +
                    "FROM [IMPORT#TXT] ORDER BY Rekening";

            }
        }

        public override string Schema
        {
            get
            {
                // hierin aangeven welke velden je verwacht of zelfs het complete schema.ini bestand
                StringBuilder strSchema = new StringBuilder();

                // The section name must match import.txt, the file written next to schema.ini, or
                // Jet does not apply these settings to it.
                strSchema.AppendLine("[IMPORT.TXT]");
                // No header row, so the first line of the export is read as data, not as column
                // names.
                strSchema.AppendLine("ColNameHeader=False");
                strSchema.AppendLine("CharacterSet=1252");
                // Amounts use a point as decimal symbol here, where the other text converters set
                // a comma.
                strSchema.AppendLine("DecimalSymbol=.");
                strSchema.AppendLine("Format=DELIMITED(;)");
                strSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Every column is declared as text; the query only trims the values.
                strSchema.AppendLine("Col1=Rekening Text");
                strSchema.AppendLine("Col2=Omschrijving TEXT");
                strSchema.AppendLine("Col3=Dummy1 TEXT");
                strSchema.AppendLine("Col4=Dummy2 TEXT");
                strSchema.AppendLine("Col5=Periode TEXT");
                strSchema.AppendLine("Col6=Dummy3 TEXT");
                strSchema.AppendLine("Col7=Dummy4 TEXT");
                strSchema.AppendLine("Col8=SaldiDebet TEXT");
                strSchema.AppendLine("Col9=SaldiCredit TEXT");

                return strSchema.ToString();
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application ex = null;
            Workbook wkk = null;
            Workbooks wks = null;
            var Scheider = string.Empty;
            // Saved so the finally block can put the caller's culture back even when Excel throws.
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Gebruik altijd de engelse cultuur zodat new Excel.Aplication().Open(..., Type.Missing...) nooit vanwege de scheiding van de getallen een exception kan geven.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                // Hidden, with screen updating and alerts off, so the save to a text format raises
                // no prompt.
                ex = new Application { Visible = false, ScreenUpdating = false, DisplayAlerts = false };
                wks = ex.Workbooks;
                wkk = wks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // xlCurrentPlatformText writes the active sheet as tab-separated text to the
                // temporary path.
                wkk.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            finally
            {
                // Objects are closed and released in order: workbook, then the Workbooks
                // collection, then Excel itself. Close(false) closes without saving again.
                if (wkk != null)
                    wkk.Close(false, Type.Missing, Type.Missing);
                ReleaseObject(wkk);
                if (wks != null)
                    wks.Close();
                ReleaseObject(wks);
                if (ex != null)
                    ex.Quit();
                ReleaseObject(ex);

                // Restored only after all COM objects are released, so the en-US culture does not
                // outlive this call.
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }

            // vullen van de lege kolommen opnieuw inlezen, omdat dit in Excel niet voldoet vanwege "trailing nulls"
            StringBuilder sb = new StringBuilder();
            string sInAppen = string.Empty;
            // Reached only when SaveAs succeeded, because an exception above leaves the method
            // after the finally block. The file is read and later written in code page 1252, the
            // CharacterSet given in Schema.
            var tekstInhoud = System.IO.File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            foreach (var s in tekstInhoud)
            {

                // Excel's text output is tab separated, while the schema expects semicolons. A
                // cell that already holds a ';' is put in quotes so it stays one column.
                var kolommen = s.Split('\t');
                for (int i = 0; i < kolommen.Length; i++)
                    if (kolommen[i].Contains(";") && !kolommen[i].StartsWith("\""))
                        kolommen[i] = "\"" + kolommen[i] + "\"";
                sInAppen = string.Join(";", kolommen);
                // Excel drops trailing empty cells, so short rows are padded with semicolons up to
                // 9 fields; for example "1000;Kas" (2 fields) gets seven semicolons added.
                if (kolommen.Length < AANTAL_KOLOMMEN)
                {
                    // Trim runs before padding, so trailing spaces of the last cell do not end up
                    // inside that field.
                    sInAppen = sInAppen.Trim() + new string(';', AANTAL_KOLOMMEN - kolommen.Length); //minimaal 9 kolommen vereist -> strings aanvullen
                }
                // Rows with nine or more cells are written as joined, with all their cells kept.
                sb.AppendLine(sInAppen.Trim());
            }
            // Overwrites, in place, the text file that Excel produced.
            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));

        }

        /// <summary>
        /// Calls ReleaseComObject until the returned reference count reaches zero, so the runtime
        /// wrapper lets go of every reference to the Excel object. A non-COM object gives 0 at once
        /// and ends the loop, and a null argument returns before anything is done. GC.Collect runs
        /// after every release.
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
        /// ignored). It then writes import.txt and, only after the conversion has succeeded,
        /// schema.ini into tijdelijkeDirectory.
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

            // The fixed name must match the [IMPORT.TXT] section in Schema and the [IMPORT#TXT]
            // table in Sql.
            string toPath = Path.Combine( tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand,toPath);

            // schema.ini ook maken in tijdelijkeDirectory
            System.IO.File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"),Schema);
        }
    }
}
