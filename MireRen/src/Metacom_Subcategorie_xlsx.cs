namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Pre-Converter class
    /// </summary>
    public class Metacom_Subcategorie_xlsx : PreConverter
    {
        /// <summary>
        /// Separator used to rebuild each line after the tab-to-semicolon swap; the schema.ini
        /// Format=DELIMITED(;) must use the same character.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Every output line is padded to this many fields so Jet sees Col1..Col8 on each row, even
        /// when Excel drops trailing empty cells.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 8;

        /// <summary>
        /// The @@ placeholder is left in place here; it is not replaced in this class.
        /// </summary>
        private string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";

        /// <summary>
        /// Initializes a new instance of the Metacom_Subcategorie_xlsx class.
        /// </summary>
        public Metacom_Subcategorie_xlsx()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Gets the conenction string that we have to use to open the export-file.
        /// </summary>
        public override string ConnectionString
        {
            get { return this.connectionString; }
        }

        /// <summary>
        /// Gets a value indicating whether the exportbestand is the actual datasource to which we can connect, or that it is a file IN a datasource.
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the actual financieel pakket as displayed in the drop-down, and the filetype 
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "Metacom subcategorie (.xlsx)"; }
        }

        /// <summary>
        /// Gets the financieel pakket and type in this format: financieelpakket_type, underscore separated, type is in lowercase
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "Metacom_Subcategorie_xlsx"; }
        }

        /// <summary>
        /// Gets the schema.ini info for the given SQL.
        /// </summary>
        public override string Schema
        {
            // Describes import.txt for the Jet text driver. There is no header row, so columns are
            // named only by position (Col1..Col8), and their order must match the fields written
            // by Converteer.
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                // Code page 1252 and a comma decimal symbol let Jet read amounts in the form the
                // converted file holds them.
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=Groepscode Text");
                sb.AppendLine("Col2=Grootboeknr TEXT");
                sb.AppendLine("Col3=Kostenplaatsnr TEXT");
                sb.AppendLine("Col4=Omschrijving TEXT");
                sb.AppendLine("Col5=Debet Text");
                sb.AppendLine("Col6=Credit Text");
                sb.AppendLine("Col7=Saldo Text");
                sb.AppendLine("Col8=SaldoVorigJaar Text");

                return sb.ToString();
            }
        }

        /// <summary>
        /// Gets the SQL that we have to use to obtain the grootboek-data from the export-file.
        /// </summary>
        public override string Sql
        {
            // Imports the combination of the grootboek and kostenplaatsnr
            get
            {
                // Cost-centre rows are imported as separate accounts by joining the number to the
                // account number, e.g. "4000" + "12" gives "400012". The single Saldo column is
                // split by sign: "-125,50" gives Debet 0 and Credit "125,50", while "125,50" gives
                // Debet "125,50" and Credit 0.
                return "SELECT " +
                       "   Trim( IIF(LEN( Kostenplaatsnr ) > 0 , Grootboeknr + Kostenplaatsnr, Grootboeknr) ) As GrootboekNr " +
                       ", " +
                       "   Trim( Omschrijving ) As Omschrijving " +
                       ", " +
                       "   IIF( Instr( UCASE( Saldo ), '-' ) > 0, 0, Trim(Saldo) ) AS Debet " +
                       ", " +
                       "   IIF( Instr( UCASE( Saldo ), '-' ) > 0, MID( Saldo, INSTR( Saldo, '-' ) + 1, LEN( Saldo )), 0 ) AS Credit " +
                       "FROM [IMPORT#TXT] " +
                       "ORDER BY Grootboeknr";
            }
        }

        /// <summary>
        /// Converteert het Metacom subcategorie xlsx bestand naar totaalgroepen lanlerix
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het te converteren bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het gesconverteerde bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Excel saves the workbook as text, then the text is post-processed line by line.
            // Groepscode/total rows carry a value in the second field, which is copied down to the
            // detail rows beneath them.
            Excel.Application oApp = null;
            Excel.Workbook oBook = null;
            Excel.Workbooks oBooks = null;

            // The caller's culture is saved so it can be restored in finally, even if Excel
            // throws.
            CultureInfo currentCI = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Excel runs under en-US for the save, so the text output does not depend on the
                // user's regional settings.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                // Start a new Excel instance
                oApp = new Excel.Application();
                // A hidden instance with alerts off lets SaveAs overwrite an existing import.txt
                // without a prompt.
                oApp.Visible = false;
                oApp.ScreenUpdating = false;
                oApp.DisplayAlerts = false;

                // Open the workbook
                oBooks = oApp.Workbooks;
                oBook = oBooks.Open(volledigpadTeConvBestand);
                // xlCurrentPlatformText writes tab-separated text, which the loop below turns into
                // semicolons.
                oBook.SaveAs(volledigPadTijdelijkBestand, Excel.XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                // Close, then release, is done for the workbook, then the collection, then the
                // application. Any reference left unreleased can keep the Excel process alive
                // after Quit.
                if (oBook != null)
                {
                    oBook.Close(false, Type.Missing, Type.Missing);
                }

                ReleaseObject(oBook);

                if (oBooks != null)
                {
                    oBooks.Close();
                }

                ReleaseObject(oBooks);

                if (oApp != null)
                {
                    oApp.Quit();
                }

                ReleaseObject(oApp);

                // The culture is restored only after Excel has quit, so the whole COM session ran
                // under en-US.
                Thread.CurrentThread.CurrentCulture = currentCI;
            }


            StringBuilder sb = new StringBuilder();
            string tekstRegel = string.Empty;
            // This reads back the file Excel just wrote, then overwrites the same path at the end.
            string[] convertbestand2 = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            string[] lijn;

            string laatsteRegel = string.Empty;
            string kopTekst = string.Empty;

            // This is true while the last line written is a header (second field filled) that has
            // not yet been replaced by a detail row.
            bool OverrideTekst = false;
            foreach (string regel in convertbestand2)
            {
                // Tabs from the Excel text export become semicolons (the Join below). A cell that
                // already holds a semicolon is put in quotes so it stays one column.
                lijn = regel.Split('\x9');
                for (int i = 0; i < lijn.Length; i++)
                    if (lijn[i].Contains(";") && !lijn[i].StartsWith("\""))
                        lijn[i] = "\"" + lijn[i] + "\"";

                // Lines with fewer than three fields are only padded and copied, with no
                // carry-over.
                if (lijn.Length >= 3)
                {
                    // Check voor totaalregels
                    if (!string.IsNullOrEmpty(lijn[1]))
                    {
                        // The second field of this row is remembered and applied to the following
                        // rows whose first field is empty.
                        kopTekst = lijn[1];
                        OverrideTekst = true;
                    }
                    else if (string.IsNullOrEmpty(lijn[0]) == true)
                    {
                        // Detail rows with an empty first field inherit the remembered
                        // second-field value.
                        lijn[1] = kopTekst;

                        if (OverrideTekst == true)
                        {
                            // Removes the previous header line written just before this row. Its
                            // length is that line plus the line break AppendLine adds. This relies
                            // on laatsteRegel holding exactly that last line.
                            sb.Remove(sb.Length - laatsteRegel.Length - Environment.NewLine.Length, laatsteRegel.Length + Environment.NewLine.Length);
                            OverrideTekst = false;
                        }
                    }
                }

                tekstRegel = string.Join(";", lijn);

                // Example: 5 fields gives 3 extra semicolons, making 8 fields.
                if (lijn.Length < AANTAL_KOLOMMEN)
                {
                    tekstRegel = tekstRegel + "".PadRight(AANTAL_KOLOMMEN - lijn.Length, ';');
                }

                sb.AppendLine(tekstRegel.Trim());

                // Kept so the next iteration can cut this exact line back out of sb.
                laatsteRegel = tekstRegel.Trim();
            }

            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Calls ReleaseComObject until the reference count reaches zero, then forces a collection
        /// so the Excel process can exit. Setting obj to null only clears the local copy. A null
        /// object, left by a failed Open, is skipped.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            if (obj == null)
                return;
            try
            {
                int i;
                do
                {
                    i = Marshal.IsComObject(obj) ? Marshal.ReleaseComObject(obj) : 0;
                }
                while (i > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Converteert het export-bestand (.txt, .ssv, .csv, etc) of directory (.mdb, etc) naar een formaat welke door het vgc-xml formaat gebruikt kan worden (lanlerix-xml).
        /// De originele inhoud moet gevonden kunnen worden door middel van de SQL (zie "Sql" property) en de verbindingsstring (zie "ConnectionString" property).
        /// </summary>
        /// <param name="volledigPadExportbestand">Het volledige pad en bestandsnaam naar het export-bestand.</param>
        /// <param name="tijdelijkeDirectory">De directory waarin de geconverteerde gegevens bewaard moet worden.</param>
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

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
            {
                if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                {
                    throw new Exception("Bestand is niet van het correcte type");
                }
            }

            string TempFile = Path.Combine(tijdelijkeDirectory, "import.txt");
            this.Converteer(volledigPadExportbestand, TempFile);


            // Create the schema.ini
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
    }
}
