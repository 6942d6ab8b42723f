namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.IO;

    /// <summary>
    /// Preconverter voor iMUIS Online 3.6 (.xls)
    /// </summary>
    public class IMuisOnline_3_6_xls : PreConverter
    {
        /// <summary>
        /// Het scheidingsteken
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Het aantal kolommen
        /// </summary>
        private const int AANTAL_KOLOMMEN = 17;

        #region PreConverter overrides
        /// <summary>
        /// ConnectionString om het export.csv bestand te benaderen
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                // The @@ in Data Source is filled in by the caller. The query reads import.txt,
                // which Excel saved as text and this class then cleaned.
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

        /// <summary>
        /// Naam van het Financiele pakket + hoe je het noemt (bv Triple-M (.csv))
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "iMUIS Online 3.6 (.xls)"; }
        }

        /// <summary>
        /// Uniek ID van dit financieel pakket,
        /// Dit ID moet +/- de naam zijn van het financieel pakket + extensie van bestand
        /// het gebruikt niet-toegestande tekens zoals spaties - use your judgement en wees slim
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "IMuisOnline_3_6_xls"; }
        }

        /// <summary>
        /// De scheman.ini (SQL metadata) om het geconverteerde tekstbestand aan te spreken.
        /// </summary>
        public override string Schema
        {
            get
            {

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                // The decimal symbol here is a comma, unlike the CSV converters, which use a dot.
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=Kolom1 TEXT");
                sb.AppendLine("Col2=Nr TEXT");
                sb.AppendLine("Col3=Omschrijving TEXT");
                sb.AppendLine("Col4=Kolom4 TEXT");
                sb.AppendLine("Col5=Kolom5 TEXT");
                sb.AppendLine("Col6=Kolom6 TEXT");
                sb.AppendLine("Col7=Beginbalans TEXT");
                sb.AppendLine("Col8=Kolom8 TEXT");
                sb.AppendLine("Col9=DebetPeriode TEXT");
                sb.AppendLine("Col10=CreditPeriode TEXT");
                sb.AppendLine("Col11=DebetTM TEXT");
                sb.AppendLine("Col12=Kolom12 TEXT");
                sb.AppendLine("Col13=CreditTM TEXT");
                sb.AppendLine("Col14=Kolom14 TEXT");
                sb.AppendLine("Col15=Kolom15 TEXT");
                sb.AppendLine("Col16=Nivo TEXT");
                // Eighteen columns are declared, but lines are only padded toward AANTAL_KOLOMMEN,
                // which is 17.
                sb.AppendLine("Col17=asd TEXT");
                sb.AppendLine("Col18=Saldo TEXT");
                return sb.ToString();
            }
        }

        /// <summary>
        /// De SQL om velden die nodig zijn om in User#XSet.txt te schrijven aan te roepen
        /// Dwz dat ze gemapped worden naar de velden uit de Bedrijf#txt.txt (Deze aanroep gebeurt in de C# code)
        /// </summary>
        public override string Sql
        {
            get
            {
                // The debit and credit both come from Saldo alone. If Saldo contains a minus,
                // Debet is 0 and Credit is the text after the minus, so -125,50 gives Credit
                // 125,50. Otherwise Debet is Saldo and Credit is 0.
                return "SELECT Trim( Nr ) AS GrootboekNr , Trim( Omschrijving ) As Omschrijving , IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, 0, Trim( Saldo ) ) AS Debet , IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, MID( Trim( Saldo ), INSTR( Trim( Saldo ), '-' ) + 1, LEN( Trim( Saldo ) )), 0 ) AS Credit FROM [IMPORT#TXT] ORDER BY Nr";
            }
        }
        #endregion

        #region IMuisOnline_3_6_xls specifieke code
        /// <summary>
        /// Converteert het xls bestand naar een ; gescheiden bestand
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het volledig pad naar het te converteren bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het volledig pad naar het tijdelijk bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application excel = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;

            string exportBestand = string.Empty;
            System.Globalization.CultureInfo originalCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // The culture is set before Excel starts so that the text export uses en-US
                // formatting. It is restored in finally, before the file is read back.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                excel = new Microsoft.Office.Interop.Excel.Application();

                excel.Visible = false;
                excel.ScreenUpdating = false;
                excel.DisplayAlerts = false;

                // open de incorrect aangeleverde excel file
                workbook = excel.Workbooks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // nu de bestandstypes bekend zijn gaan hier de exportbestanden met de goede extensies
                workbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                if (workbook != null)
                {
                    // Excel is closed even if the save fails. Reading the text file only happens
                    // after Excel has released it.
                    workbook.Close(false, Type.Missing, Type.Missing);
                }
                workbook = null;

                if (excel != null)
                {
                    excel.Quit();
                }
                excel = null;

                System.Threading.Thread.CurrentThread.CurrentCulture = originalCI;
            }

            // controleer of 17 kolommen aanwezig zijn, anders vullen aanvullen.
            StringBuilder nieuweInhoud = new StringBuilder();
            string trimedRegel = string.Empty;

            string[] regels = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            foreach (string regel in regels)
            {
                // Tabs from the text export become semicolons, so the Format=DELIMITED(;) line in
                // the schema applies. A cell that already holds a semicolon is put in quotes so it
                // stays one column.
                string[] kolommen = regel.Split('\t');
                for (int i = 0; i < kolommen.Length; i++)
                    if (kolommen[i].Contains(KOLOM_SCHEIDER) && !kolommen[i].StartsWith("\""))
                        kolommen[i] = "\"" + kolommen[i] + "\"";
                trimedRegel = string.Join(KOLOM_SCHEIDER, kolommen);
                if (kolommen.Length < AANTAL_KOLOMMEN)
                {
                    // vul te weinig op naar verwachte aantal kolommen
                    trimedRegel = trimedRegel.Trim() + new string(KOLOM_SCHEIDER[0], AANTAL_KOLOMMEN - kolommen.Length);
                }
                // The file is read and written again with code page 1252, the encoding of the
                // text Excel saved.
                nieuweInhoud.AppendLine(trimedRegel.Trim());
            }

            // Schrijf de schoongemaakte file content als tijdelijk bestand weg
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoud.ToString(), Encoding.GetEncoding(1252));
        }
        
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // check parameters
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            // controleer of bestand bestaat
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // controleer type bestand
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // converteer bestand en schryf schema.ini
            string tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            this.Converteer(volledigPadExportbestand, tijdelijkBestand);
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
        #endregion
        public IMuisOnline_3_6_xls()
        {
            this.KolommenOverTeSlaan = new List<String>();
        }
    }
}
