namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;

    public class Alure_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 7;

        public override string ConnectionString
        {
            /*Flags met betrekking tot used connection strings: HDR=Yes, IMEX=1, Extended Properties="Text;FMT=Delimited"*/
            get
            {
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Alure (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Alure_xls"; }
        }


        /// <summary>
        /// ColNameHeader=False means every line of import.txt is data. Converteer therefore writes
        /// no header line.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder strSchema = new StringBuilder();

                strSchema.AppendLine(@"[IMPORT.TXT]");
                strSchema.AppendLine(@"ColNameHeader=False");
                strSchema.AppendLine(@"CharacterSet=1252");
                // DecimalSymbol is a comma here, unlike the converters that set it to a point.
                strSchema.AppendLine(@"DecimalSymbol=,");
                strSchema.AppendLine(@"Format=DELIMITED(;)");
                strSchema.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                strSchema.AppendLine(@"Col1=Rekening Text");
                strSchema.AppendLine(@"Col2=Omschrijving TEXT");
                strSchema.AppendLine(@"Col3=ProefDebet TEXT");
                strSchema.AppendLine(@"Col4=ProefCredit TEXT");
                strSchema.AppendLine(@"Col5=ProefSaldo TEXT");

                return strSchema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Rows are ordered on Rekening. Because the column is TEXT, the order is textual,
                // so "100" sorts before "20".
                return @"SELECT    Trim( Rekening ) As GrootboekNr ,  Trim( Omschrijving ) As Omschrijving ,  " +
                                @"Trim( ProefDebet ) AS Debet ,  Trim( ProefCredit ) AS Credit " +
                        @"FROM [IMPORT#TXT] ORDER BY Rekening";
            }
        }


        /// <summary>
        /// In dit excelbestand staan nummers soms als text opgeslagen.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            //Sla de huidige cultuurinstellingen op en zet de cultuurinstellingen met Amerikaanse instellingen. 
            //Dit kan nodig zijn, omdat excel de nummers soms tekst stuurt. (bijv. 1,0 in plaats van 1,000,000.00)
            System.Globalization.CultureInfo huidigeCultuur = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Use en-US while Excel writes the text file; the finally block restores the
                // previous culture in every case.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                excel = new Microsoft.Office.Interop.Excel.Application();
                excel.Visible = false;
                excel.ScreenUpdating = false;
                excel.DisplayAlerts = false;

                //read xls
                workbook =
                    excel.Workbooks.Open(
                    volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // xlCurrentPlatformText writes tab-separated text. Converteer turns those tabs
                // into semicolons below.
                workbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                // The workbook is closed unsaved and Excel is quit even when SaveAs throws, so no
                // Excel process stays open.
                if (workbook != null)
                    workbook.Close(false, Missing.Value, Missing.Value);
                workbook = null;

                if (excel != null)
                    excel.Quit();
                excel = null;

                //Zet de cultuurinstellingen weer terug.
                System.Threading.Thread.CurrentThread.CurrentCulture = huidigeCultuur;
            }

            StringBuilder sb = new StringBuilder();
            string tempZin = string.Empty;
            string[] lines = File.ReadAllLines(volledigPadTijdelijkBestand, System.Text.Encoding.GetEncoding(1252));
            foreach (string s in lines)
            {
                // Replace the \t with ';', scheidt de opmaak netjes van elkaar. A cell that holds a
                // ';' is put in quotes so it stays one column; Excel has already quoted a cell that
                // holds a quote.
                string[] temp = s.Split('\t');
                tempZin = string.Join(";", Array.ConvertAll(temp, k => k.Contains(";") && !k.StartsWith("\"") ? "\"" + k + "\"" : k));
                // Als er minder dan 7 velden aanwezig zijn moeten er ";" worden toegevoegd: one
                // for every missing field.
                if (temp.Length < AANTAL_KOLOMMEN)
                    tempZin = tempZin.Trim() + new string(';', AANTAL_KOLOMMEN - temp.Length);
                // The trailing Trim only removes whitespace, so the padding semicolons are kept.
                sb.AppendLine(tempZin.Trim());
            }
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), System.Text.Encoding.GetEncoding(1252));
        }

        #region Overrides

        /// <summary>
        /// Convert file to flatfile so the export can be imported in autoboekenprogramma.
        /// </summary>
        /// <param name="volledigPadExportbestand">Folder en bestandsnaam export.</param>
        /// <param name="tijdelijkeDirectory">Tijdelijke locatie op drive toegankelijk voor gebruiker.</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand,
                                                                  string tijdelijkeDirectory)
        {
            //CONTROLES!!
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");



            // Like the other converters, this writes the fixed names import.txt and schema.ini
            // into tijdelijkeDirectory, replacing any earlier pair there.
            string volledigPadConversieBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

            this.Converteer(volledigPadExportbestand, volledigPadConversieBestand);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
        #endregion

        public Alure_xls()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }
    }


}
