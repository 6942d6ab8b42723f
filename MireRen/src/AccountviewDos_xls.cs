/*
 * Turns an Accountview DOS export workbook into a semicolon-separated import.txt with a matching
 * schema.ini in a temporary directory, so the Jet text driver can read it with Sql.
 * ConverteerExportBestand checks the path, then calls Converteer. Converteer has Excel save the
 * workbook as tab-separated text and reads that text back. It keeps the rows whose first field is
 * a whole number and rewrites them as four columns. The schema.ini is written last, beside
 * import.txt, because the text driver takes column names and types from that file in the same
 * directory.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace MireRen
{
    public class AccountviewDos_xls : PreConverter
    {
        /// <summary>
        /// Separator for the rewritten import.txt. It must match Format=Delimited(;) in Schema.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        public AccountviewDos_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            // Data Source still holds the @@ marker. Nothing in this class replaces it.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }
        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }
        public override string FinancieelPakketEnType
        {
            get { return "Accountview Dos 4.5 (.xls)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "AccountviewDos_xls"; }
        }
        public override string Schema
        {
            get
            {
                // Declares more columns than Converteer writes. Sql reads only the first four,
                // GrootboekNr through Credit, and every column is TEXT, so amounts reach the query
                // as strings.
                StringBuilder schemaIni = new StringBuilder();
                schemaIni.AppendLine(@"[IMPORT.TXT]");
                schemaIni.AppendLine(@"ColNameHeader=True");
                schemaIni.AppendLine(@"CharacterSet=1252");
                schemaIni.AppendLine(@"DecimalSymbol=.");
                schemaIni.AppendLine(@"Format=Delimited(;)");
                schemaIni.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                schemaIni.AppendLine(@"Col1=GrootboekNr TEXT");
                schemaIni.AppendLine(@"Col2=Omschrijving TEXT");
                schemaIni.AppendLine(@"Col3=Debet TEXT");
                schemaIni.AppendLine(@"Col4=Credit TEXT");
                schemaIni.AppendLine(@"Col5=BeginBalansDebet TEXT");
                schemaIni.AppendLine(@"Col6=BeginBalansCredit TEXT");
                schemaIni.AppendLine(@"Col7=BeginBalansSaldo TEXT");
                schemaIni.AppendLine(@"Col8=VorigBalansDebet TEXT");
                schemaIni.AppendLine(@"Col9=VorigBalansCredit TEXT");
                return schemaIni.ToString();
            }
        }
        public override string Sql
        {
            // [IMPORT#TXT] is how the Jet text driver names import.txt. Because GrootboekNr is
            // TEXT, ORDER BY sorts as text, e.g. "1000" before "200". Rows with an empty account
            // number are dropped.
            get { return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) As Debet , Trim( Credit ) As Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application exApp = null;
            Workbook exBook = null;
            Worksheet exSheet = null;

            // The caller's culture is saved here so the finally block can restore it after the
            // Excel calls have run under en-US.
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                exApp = new Microsoft.Office.Interop.Excel.Application();
                exApp.Visible = false;
                exApp.ScreenUpdating = false;
                exApp.DisplayAlerts = false;

                // Missing.Value fills every optional Open argument, so Excel uses its defaults for
                // them.
                exBook = exApp.Workbooks.Open(volledigpadTeConvBestand, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                exSheet = (Worksheet)exBook.Worksheets.get_Item(1);
                exSheet.Name = "LANLERIX";

                // SaveAs writes to the .txt form of the temporary path, and the same path is read
                // back below.
                volledigPadTijdelijkBestand = Path.ChangeExtension(volledigPadTijdelijkBestand, "txt");
                // xlCurrentPlatformText writes tab-separated text, which is why each line is split
                // on tab below.
                exBook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlCurrentPlatformText);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing the workbook without saving and quitting Excel run whether or not the
                // save succeeded. The culture is restored in the same block.
                if (exBook != null)
                    exBook.Close(false, Missing.Value, Missing.Value);
                exBook = null;

                if (exApp != null)
                    exApp.Quit();
                exApp = null;

                Thread.CurrentThread.CurrentCulture = ci;
            }

            // Code page 1252 is used both here and when writing the result, matching
            // CharacterSet=1252 in Schema.
            string[] txtInhoud = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            StringBuilder sbFinaal = new StringBuilder();
            sbFinaal.AppendLine("Grootboeknr"+KOLOM_SCHEIDER+"omschrijving"+KOLOM_SCHEIDER+"debet"+KOLOM_SCHEIDER+"credit"+KOLOM_SCHEIDER);
            foreach (string txtRegel in txtInhoud)
            {
                string[] velden = txtRegel.Split('\t');
                    
                string _grbNr = velden[0];
                int _grbNrGetal = 0;

                // Only rows whose first field parses as an int are kept, which drops a text header
                // or a blank line. The third field (index 2) is never copied.
                if (int.TryParse(_grbNr, out _grbNrGetal))
                {
                    string _omschr = velden[1];
                    // A description that holds a ';' is put in quotes so it stays one column.
                    if (_omschr.Contains(KOLOM_SCHEIDER) && !_omschr.StartsWith("\"")) { _omschr = "\"" + _omschr + "\""; }
                    string _debet = velden[3];
                    // The minus sign is blanked and the value trimmed, so credit is stored as a
                    // positive figure, e.g. "-125.00" becomes "125.00".
                    string _credit = velden[4].Replace('-', ' ').Trim();
                    
                    // Each row, like the header, ends with a separator.
                    sbFinaal.AppendLine(_grbNr + KOLOM_SCHEIDER + _omschr + KOLOM_SCHEIDER + _debet + KOLOM_SCHEIDER + _credit + KOLOM_SCHEIDER);
                }
            }
            // The semicolon version overwrites the tab-separated text at the same path.
            File.WriteAllText(volledigPadTijdelijkBestand, sbFinaal.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Deze functie schrijft op basis van het volledige pad naar het te converteren bestand een nieuw importbestand naar de tijdelijke directory.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // The checks run in order: path set, file present, then extension .xls in any case.
            // Each failure throws a plain Exception before anything is written.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string import = Path.Combine(tijdelijkeDirectory, @"import.txt");
            Converteer(volledigPadExportbestand, import);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, @"schema.ini"), Schema);
        }
    }
}
