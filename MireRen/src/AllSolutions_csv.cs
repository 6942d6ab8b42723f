/*
 * Turns an Excel workbook export into a semicolon-separated import.txt and a schema.ini in a
 * temporary folder, so the Jet text driver described by ConnectionString, Schema and Sql can read
 * ledger number, description, debit and credit. ConverteerExportBestand checks the input path and
 * then calls Converteer. Converteer first lets Excel save the workbook as comma-separated text at
 * the import.txt path, then reads that text back, keeps only ledger rows and overwrites the same
 * file. Schema is written only after Converteer returns, so a failing conversion writes no
 * schema.ini in that call.
 */
namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;

    public class AllSolutions_csv : PreConverter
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
            get { return "All Solutions (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "AllSolutions_xls"; }
        }


        /// <summary>
        /// Schema declares nine named columns and a header row, while Converteer writes four values
        /// per row; the Sql uses only the first four columns, by these names.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder strSchema = new StringBuilder();
                strSchema.AppendLine(@"[IMPORT.TXT]");
                strSchema.AppendLine(@"ColNameHeader=True");
                strSchema.AppendLine(@"CharacterSet=1252");
                strSchema.AppendLine(@"DecimalSymbol=.");
                strSchema.AppendLine(@"Format=Delimited(;)");
                strSchema.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                strSchema.AppendLine(@"Col1=nr TEXT");
                strSchema.AppendLine(@"Col2=Omschr TEXT");
                strSchema.AppendLine(@"Col3=Debet TEXT");
                strSchema.AppendLine(@"Col4=Credit TEXT");
                strSchema.AppendLine(@"Col5=r TEXT");
                strSchema.AppendLine(@"Col6=Adjustments TEXT");
                strSchema.AppendLine(@"Col7=EndingBalance TEXT");
                strSchema.AppendLine(@"Col8=WorkpaperRef TEXT");
                strSchema.AppendLine(@"Col9=Niks TEXT");
                return strSchema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                return @"SELECT   Trim( nr ) As GrootboekNr , Trim( Omschr )  As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] ";
            }
        }


        /// <summary>
        /// In dit excelbestand staan nummers soms als text opgeslagen.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
#region De excel-constructie
            // Both start as null so the finally block only closes or quits what was actually
            // created before a failure.
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            //Sla de huidige cultuurinstellingen op en zet de cultuurinstellingen met Amerikaanse instellingen. 
            //Dit kan nodig zijn, omdat excel de nummers soms tekst stuurt. (bijv. 1,0 in plaats van 1,000,000.00)
            System.Globalization.CultureInfo huidigeCultuur = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // The thread culture is switched to en-US before Excel is started, and the saved
                // culture is put back in the finally block, also when opening or saving throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                excel = new Microsoft.Office.Interop.Excel.Application();
                excel.Visible = false;
                excel.ScreenUpdating = false;
                excel.DisplayAlerts = false;
                //read xls
                workbook = excel.Workbooks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // Saving in the xlCSV format writes comma-separated text to the import.txt path;
                // the second stage below reads that file back and then overwrites it with the
                // semicolon version.
                workbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlCSV, Type.Missing, Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close(false) closes the workbook without saving changes, and Quit ends the Excel
                // instance started above.
                if (workbook != null)
                    workbook.Close(false, Missing.Value, Missing.Value);
                workbook = null;

                if (excel != null)
                    excel.Quit();
                excel = null;

                //Zet de cultuurinstellingen weer terug.
                System.Threading.Thread.CurrentThread.CurrentCulture = huidigeCultuur;
            }
#endregion
#region Als excel klaar is
            try
            {
                StringBuilder sbResult = new System.Text.StringBuilder();
                // Header row; Schema sets ColNameHeader=True, so Jet reads this line as headings,
                // not as data.
                sbResult.AppendLine("Grootboeknr;Omschrijving;Debet;Credit;");
                string[] lines = File.ReadAllLines(volledigPadTijdelijkBestand, System.Text.Encoding.GetEncoding(1252));
                foreach (string regel in lines)
                {
                    // Thousands separators in quoted amounts like "1,250.00" are removed first, so
                    // the split on commas keeps such an amount in one field.
                    string[] brokken = System.Text.RegularExpressions.Regex.Replace(regel, "\"-?\\d{1,3}(,\\d{3})+(\\.\\d+)?\"", m => m.Value.Replace(",", "")).Split(new char[] { ',' });
                    // More than ten fields guarantees that index 10 exists for the "00" case;
                    // shorter lines are dropped.
                    if (brokken.Length > 10)
                    {
                        // The part before the first dot decides which fields hold the amounts; a
                        // number without a dot gives the whole field here.
                        string[] nummerDelen = brokken[0].Split(new char[] { '.' });

                        // Dots are removed but leading zeros stay in the written number: "00.8000"
                        // is written as "008000". TryParse only checks that the result is a whole
                        // number within Int32 range, so longer or non-numeric first fields drop
                        // the row.
                        string strGrootboeknummer = brokken[0].Replace(".","");
                        int grootboeknummer = 0;
                        if (Int32.TryParse(strGrootboeknummer, out grootboeknummer) == true)
                        {
                            string omschrijving = brokken[2];
                            // A description that holds a ';' is put in quotes so it stays one
                            // column.
                            if (omschrijving.Contains(";") && !omschrijving.StartsWith("\"")) { omschrijving = "\"" + omschrijving + "\""; }
                            string debet = "";
                            string credit = "";
                            // For "00.8000" debit and credit come from fields 9 and 10; for
                            // "10.1200" they come from fields 8 and 9. Any other prefix leaves
                            // both empty, but the row is still written.
                            if (nummerDelen[0].Equals("00"))
                            {
                                debet = brokken[9];
                                credit = brokken[10];
                            }
                            else if (nummerDelen[0].Equals("10"))
                            {
                                debet = brokken[8];
                                credit = brokken[9];
                            }
                            sbResult.AppendLine(strGrootboeknummer + ";" + omschrijving + ";" + debet + ";" + credit + ";");
                        }
                    }
                }
                // The comma file Excel wrote is replaced by the semicolon file at the same path,
                // in code page 1252 as Schema declares.
                File.WriteAllText(volledigPadTijdelijkBestand, sbResult.ToString(), System.Text.Encoding.GetEncoding(1252));
            }
            catch (Exception ex)
            {
                throw ex;
            }
#endregion
        }


        #region Overrides

        /// <summary>
        /// Convert file to flatfile so all.. can be imported in autoboekenprogramma.
        /// </summary>
        /// <param name="volledigPadExportbestand">Folder en bestandsnaam export van all..</param>
        /// <param name="tijdelijkeDirectory">Tijdelijke locatie op drive toegankelijk voor gebruiker.</param>
		public override void ConverteerExportBestand(
			string volledigPadExportbestand,
			string tijdelijkeDirectory)
		{
            // CONTROLES!
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            // Only the .xls extension is accepted, compared case-insensitively.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string volledigPadConversieBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            this.Converteer(volledigPadExportbestand, volledigPadConversieBestand);
			File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
		}
        #endregion

        public AllSolutions_csv()
        {
            this.KolommenOverTeSlaan = new List<string>();
            this.KolommenOverTeSlaan.Add("SUBTOT");
        }
    }


}
