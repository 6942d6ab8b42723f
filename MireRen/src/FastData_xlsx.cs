/*
 * Turns a FastData Excel export into a semicolon-delimited import.txt and a matching schema.ini
 * that the Jet text driver can query. ConverteerExportBestand first checks the path and extension.
 * Converteer then has a hidden Excel instance save the workbook as tab-delimited text, and
 * rewrites that same file line by line into ';' records of at least eight fields. Schema declares
 * those eight columns with ',' as decimal symbol. Sql reads the account number, the description
 * and the two end balance columns back as Debet and Credit, sorted by account.
 */
using System.Collections.Generic;
using BelvaRix;
using System.IO;
using System;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    /// <summary>
    /// Class voor het converteren van financieel pakket FastData naar Lanlerix Balanspakket
    /// </summary>
    public class FastData_xlsx : PreConverter
    {
        /// <summary>
        /// Kolomscheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Het aantal kolommen 
        /// </summary>
        private const int AANTAL_KOLOMMEN = 8;

        /// <summary>
        /// Connectionstring
        /// </summary>
        public override string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        /// <summary>
        /// Geeft aan of het bestand voor de conversie als data source kan worden gebruikt
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            // The export file itself is not queried; Sql reads the converted import.txt instead.
            get { return false; }
        }

        /// <summary>
        /// Naam van het financieelpakket incl type
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "FastData (.xlsx)";
            }
        }

        /// <summary>
        /// Identitier
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "FastData_xlsx"; }
        }

        public override string Schema
        {
            get
            {
                // The section name [IMPORT.TXT] must match the file name that
                // ConverteerExportBestand gives the converted file, or the text driver does not
                // apply this column layout.
                StringBuilder strSchema = new StringBuilder();
                strSchema.AppendLine("[IMPORT.TXT]");
                strSchema.AppendLine("ColNameHeader=False");
                strSchema.AppendLine("CharacterSet=1252");
                // Amounts in the converted file keep ',' as decimal separator, so a value such as
                // '1234,56' is read with the comma as decimal point.
                strSchema.AppendLine("DecimalSymbol=,");
                strSchema.AppendLine("Format=DELIMITED(;)");
                strSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                strSchema.AppendLine("Col1=GrootboekNr TEXT");
                strSchema.AppendLine("Col2=Omschrijving TEXT");
                strSchema.AppendLine("Col3=BeginDebet TEXT");
                strSchema.AppendLine("Col4=BeginCredit TEXT");
                strSchema.AppendLine("Col5=PeriodeSaldoDebet Text");
                strSchema.AppendLine("Col6=PeriodeSaldoCredit Text");
                strSchema.AppendLine("Col7=EindsaldoDebet TEXT");
                strSchema.AppendLine("Col8=EindsaldoCredit TEXT");

                return strSchema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // [IMPORT#TXT] is the Jet text-driver name for import.txt. Only columns 1, 2, 7
                // and 8 are selected: the end balance debit and credit pass through as text under
                // the names Debet and Credit, and the begin and period columns are not read.
                return "SELECT " +
                        "   Trim( GrootboekNr ) As GrootboekNr " +
                      ",  Trim( Omschrijving ) As Omschrijving " +
                      ",  Trim( EindsaldoDebet ) AS Debet " +
                      ",  Trim( EindsaldoCredit ) AS Credit " +
                      "FROM [IMPORT#TXT] AS T1 " +
                      "ORDER BY GrootboekNr";
            }
        }

        /// <summary>
        /// Met behulp van Excel het te converteren Excelbestand omzetten naar een txt bestand met ; als scheidingsteken
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het te converteren excelbestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het tijdelijke txt bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application xlApp = null;
            Excel.Workbooks xlWorkBooks = null;
            Excel.Workbook xlWorkBook = null;
            string tempFileName = string.Empty;
            // Holds the caller's culture so the finally block can put it back after the Excel work
            // has run under en-US.
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;

            try
            {
                // Excel automation runs with en-US as the thread culture. The finally block
                // restores the saved culture even when opening or saving throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                //Excel bestand lezen
                xlApp = new Excel.Application();
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                // With alerts off, no dialog such as an overwrite prompt stops the hidden instance
                // when the target file already exists.
                xlApp.DisplayAlerts = false;

                xlWorkBooks = xlApp.Workbooks;

                xlWorkBook = xlWorkBooks.Open
                (
                    volledigpadTeConvBestand, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing
                );

                // Saves the workbook as tab-delimited text straight to the temporary path. In this
                // format only the active sheet is written. The loop below reads this file and then
                // overwrites it.
                xlWorkBook.SaveAs(volledigPadTijdelijkBestand,
                                Excel.XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                Excel.XlSaveAsAccessMode.xlExclusive,
                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                // Cleanup runs from workbook to Workbooks collection to application. Each step is
                // guarded because a failure during setup leaves the objects created after it null.
                if (xlWorkBook != null)
                    xlWorkBook.Close(false, Type.Missing, Type.Missing);
                xlWorkBook = null;

                if (xlWorkBooks != null)
                    xlWorkBooks.Close();
                xlWorkBooks = null;

                if (xlApp != null)
                    xlApp.Quit();
                xlApp = null;
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }

            StringBuilder sb = new StringBuilder();
            string regel = string.Empty;
            // Reads back with code page 1252, the same encoding used for the rewrite below and
            // declared in the schema.
            string[] regels = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));

            foreach (string dataRegel in regels)
            {
                // Semicolons already in the text are removed first, so the only semicolons left
                // are the ones that mark column boundaries. Tabs from the Excel text export become
                // ';', the delimiter the schema expects.
                regel = dataRegel.Replace(KOLOM_SCHEIDER, "").Replace('\t', KOLOM_SCHEIDER.ToCharArray()[0]);
                // The first ' - ' after position 0 becomes a separator, which splits a combined
                // field: '1000 - Kas;...' becomes '1000;Kas;...'. Later occurrences, and one at
                // the very start, are left alone.
                int start = regel.IndexOf(" - ");
                if (start > 0)
                {
                    regel = regel.Substring(0, start) + ";" + regel.Substring(start + 3);
                }

                string[] velden = regel.Split(new string[] { ";" }, StringSplitOptions.None);
                for (int i = 0; i < velden.Length; i++)
                {
                    // Strips double quotes only from the ends of each field, so '"Kas"' becomes
                    // 'Kas' while inner quotes stay.
                    velden[i] = velden[i].Trim(new char[] { '\"' });
                }

                // Split always returns at least one element, so every input line, even an empty
                // one, produces an output line.
                if (velden.Length > 0)
                {
                    regel = string.Join(";", velden);

                    if (velden.Length < AANTAL_KOLOMMEN)
                    {
                        // Short lines are padded up to 8 fields. An empty line becomes
                        // ";;;;;;;", and "12;Kas" becomes "12;Kas;;;;;;".
                        regel = regel.Trim() + new string(KOLOM_SCHEIDER.ToCharArray()[0], AANTAL_KOLOMMEN - velden.Length);
                    }

                    // Lines with eight or more fields reach this point without padding or
                    // truncation, so any extra fields stay in the line.
                    sb.AppendLine(regel.Trim());
                }
            }

            // Overwrites the Excel text export with the cleaned records, so import.txt holds only
            // the ';' form.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Het te converteren excelbestand omzetten naar een txt waarvan het scheidingsteken ;
        /// </summary>
        /// <param name="volledigPadExportbestand"></param>
        /// <param name="tijdelijkeDirectory"></param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // The path is checked for being set, for existing and for its extension, in that
            // order, and each failed check throws before any file is written.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }
            // Accepts .xls and .xlsx in any letter case; any other extension throws before Excel
            // is started.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase)
                && !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The fixed name import.txt is what both the schema section and the SQL table name
            // refer to.
            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            //Schema file maken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FastData_xlsx()
        {
            // Initializes the inherited KolommenOverTeSlaan to an empty list.
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
