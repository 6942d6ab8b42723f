using Microsoft.Office.Interop.Excel;

using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using BelvaRix;
using System.Threading;
using System.Globalization;

namespace MireRen
{
    // Exact financials xlsbestand
    // Selecteer Excel bestand en open dit bestand in Excel
    // Sla het bestand op in txt tabdelimited formaat
    public class ExactFinancials_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 7;

        public override string ConnectionString
        {
            get {  
                // Jet resolves Data Source to a folder, so the @@ placeholder stands for the
                // directory that holds import.txt and schema.ini.
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; 
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Exact Financials (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExactFinancials_xls"; }
        }

        /// <summary>
        /// The schema describes the reshaped import.txt, not the workbook, so its columns must
        /// follow the order in which Converteer writes them.
        /// </summary>
        public override string Schema
        {
            // Merk dat deze schemadefinitie verwijst naar de geconverteerde tekstbestand
            // De originele xls bevat nmlk een GrootboekNr en daarnaast een kolom KostenPlaats

            get
            {
                StringBuilder s = new StringBuilder();
                s.AppendLine(@"[IMPORT.TXT]");
                s.AppendLine(@"ColNameHeader=False");
                s.AppendLine(@"CharacterSet=1252");
                // The decimal comma holds only if the saved text keeps comma decimals; the amount
                // columns are read as TEXT, so Jet does not parse them here.
                s.AppendLine(@"DecimalSymbol=,");
                s.AppendLine(@"Format=DELIMITED(;)");
                s.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");

                s.AppendLine(@"Col1=GrootboekNr TEXT");
                s.AppendLine(@"Col2=Omschrijving TEXT");
                s.AppendLine(@"Col3=EindsaldoDebet TEXT");
                s.AppendLine(@"Col4=EindsaldoCredit TEXT");
                s.AppendLine(@"Col5=niks2 Text");
                s.AppendLine(@"Col6=niks3 Text");

                return s.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                return @"SELECT    Trim( GrootboekNr ) As GrootboekNr ,  Trim( Omschrijving ) As Omschrijving ,  Trim( EindsaldoDebet ) AS Debet ,  Trim( EindsaldoCredit ) AS Credit FROM [IMPORT#TXT] AS T1 ORDER BY GrootboekNr";

            }
        }

        /// <summary>
        ///  Don't know how xlsx are organized, so using excel library. The snag is that you can't provide an unknown culture so we need to change it
        /// </summary>
        private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            _Application excelApplicatie = null;

            _Workbook theWorkbook = null;

            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The culture is switched to en-US because Interop calls can fail under some
                // cultures; it is restored in the finally block even when opening or saving
                // throws.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                excelApplicatie = new Microsoft.Office.Interop.Excel.Application();
                excelApplicatie.Visible = false;
                excelApplicatie.ScreenUpdating = false;
                excelApplicatie.DisplayAlerts = false;

                theWorkbook = (Microsoft.Office.Interop.Excel.Workbook)excelApplicatie.Workbooks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // xlCurrentPlatformText writes tab-separated text, and the tabs are turned into
                // semicolons below.
                theWorkbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            finally
            {
                // Close without saving and Quit are both needed, or a hidden Excel process stays
                // open after an error.
                if (theWorkbook != null)
                {
                    theWorkbook.Close(false, Type.Missing, Type.Missing);
                }
                theWorkbook = null;

                if (excelApplicatie != null)
                {
                    excelApplicatie.Quit();
                }
                excelApplicatie = null;
                Thread.CurrentThread.CurrentCulture = oldCI;

            }

            StringBuilder sb = new StringBuilder();

            string regel = string.Empty;
            // The temporary file is read back in full and later overwritten by the same path.
            string[] geconverteerdeRegels = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            string[] regelArray;
            string[] regelArray1;
            string[] regelArrayRechts;

            foreach (string geconverteerdeRegel in geconverteerdeRegels)
            {
                // Split on the tabs only, so a ';' in a cell stays in its field.
                regel = geconverteerdeRegel;

                // Puzzel stukken
                regelArray = regel.Split(new string[] { "\t" }, StringSplitOptions.None);

                // The first cell holds an account number and a description separated by the first
                // space. A limit of 2 splits only there, so "8000 Omzet hoog" gives "8000" and
                // "Omzet hoog".
                regelArray1 = regelArray[0].Split(new string[] { " " }, 2, StringSplitOptions.None);

                // The array is one longer than the split row, and at least four long, so a row
                // with fewer than three cells gives empty amounts. The whole row is copied from
                // index 1, and then the number and description overwrite indexes 0 and 1. The
                // result is number, description, then the next two columns of the sheet.
                regelArrayRechts = new string[Math.Max(regelArray.Length + 2 - 1, 4)];
                regelArray.CopyTo(regelArrayRechts, 1);
                regelArray1.CopyTo(regelArrayRechts, 0);

                // A first cell with no space yields only one part, so index 1 still holds the
                // original combined cell. A description holding a ';' is put in quotes so it
                // stays one column.
                if (regelArrayRechts[1].Contains(KOLOM_SCHEIDER))
                    regelArrayRechts[1] = "\"" + regelArrayRechts[1].Replace("\"", "\"\"") + "\"";
                sb.AppendLine(regelArrayRechts[0] + ";" + regelArrayRechts[1] + ";" + regelArrayRechts[2] + ";" + regelArrayRechts[3] );
            }
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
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

            // The extension check only accepts .xls, so an .xlsx file is rejected even though
            // Excel could open it.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt" );
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // Een overeenkomende schemadefinitie aanmaken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema );

        }

        public ExactFinancials_xls()
        {
            KolommenOverTeSlaan = new List<string>();

        }

    }
}
