namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.IO;

    /// <summary>
    /// PreConverter voor Mamut (.xls)
    /// </summary>
    public class Mamut_xls : PreConverter
    {
        /// <summary>
        /// Het scheidingsteken dat gebruikt wordt door MAMUT
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Het aantal kolommen dat MAMUT hanteert
        /// </summary>
        private const int AANTAL_KOLOMMEN = 10;

        /// <summary>
        /// Connectionstring om het geconverteerde excel bestand te benaderen
        /// </summary>
        private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        #region PreConverter overrides
        /// <summary>
        /// ConnectionString om het export.csv bestand te benaderen
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                // Holds @@ until ConverteerExportBestand puts the path of the saved workbook in
                // its place.
                return connectionString;
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                // This returns false even though the query reads the converted workbook directly,
                // and the Schema below is never written to disk by this class.
                return false;
            }
        }

        /// <summary>
        /// Naam van het Financiele pakket + hoe je het noemt (bv Triple-M (.csv))
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "Mamut (.xls)"; }
        }

        /// <summary>
        /// Uniek ID van dit financieel pakket,
        /// Dit ID moet +/- de naam zijn van het financieel pakket + extensie van bestand
        /// het gebruikt niet-toegestande tekens zoals spaties - use your judgement en wees slim
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "Mamut_xls"; }
        }

        /// <summary>
        /// De scheman.ini (SQL metadata) om het .csv bestand aan te spreken.
        /// MAMUT gebruikt een csv bestand als export tool
        /// </summary>
        public override string Schema
        {
            get
            {

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=acct_nr Text");
                sb.AppendLine("Col2=acct_name TEXT");
                sb.AppendLine("Col3=acct_type TEXT");
                sb.AppendLine("Col4=pa_code TEXT");
                sb.AppendLine("Col5=rng_code Text");
                sb.AppendLine("Col6=acct_bal Text");
                sb.AppendLine("Col7=dr2_amt Text");
                sb.AppendLine("Col8=cr2_amt Text");
                sb.AppendLine("Col9=dr_amt Text");
                sb.AppendLine("Col10=cr_amt Text");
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
                // The columns are read without a header, as F1, F2 and F16. If F16 has no minus,
                // Debet is F16 and Credit is 0. If it has one, Credit is the text after it, so -80
                // gives Credit 80.
                return "SELECT Trim(B.F1) AS GrootboekNr , Trim(B.F2) As Omschrijving , IIF(INSTR(B.F16,'-') < 1, Trim( B.F16 ),0) AS Debet , IIF(INSTR(B.F16,'-') > 0, Trim( MID ( B.F16, INSTR(B.F16,'-')+1) ),0) AS Credit FROM [LANLERIX$] B WHERE B.F1 IS NOT NULL ORDER BY B.F1";
            }
        }
        #endregion

        #region Mamut_xsl specifieke code
        /// <summary>
        /// Converteert het kolom-seperated bestand naar het originele excel-formaat
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het volledig pad naar het te converteren bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het volledig pad naar het tijdelijk bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            var excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            Microsoft.Office.Interop.Excel.Worksheet sheet = null;
            object misValue = System.Reflection.Missing.Value;
            string exportBestand = string.Empty;
            System.Globalization.CultureInfo originalCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                excel.Visible = false;
                excel.ScreenUpdating = false;
                excel.DisplayAlerts = false;

                // open de incorrect aangeleverde excel file
                workbook = excel.Workbooks.Open(volledigpadTeConvBestand, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue);

                // haal de 1e sheet op
                sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
                // The query selects from [LANLERIX$], so the first sheet has to carry this name
                // when the workbook is saved.
                sheet.Name = "LANLERIX";

                // nu de bestandstypes bekend zijn gaan hier de exportbestanden met de goede extensies
                workbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, misValue, misValue, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, misValue, misValue, misValue, misValue, misValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (workbook != null)
                {
                    // The workbook is closed without saving and Excel is told to quit, even on
                    // failure, so the file is free and no Excel process stays hidden.
                    workbook.Close(false, misValue, misValue);
                }
                workbook = null;

                if (excel != null)
                {
                    excel.Quit();
                }
                excel = null;

                System.Threading.Thread.CurrentThread.CurrentCulture = originalCI;
            }
        }
        #endregion

        /// <summary>
        /// Met de conversie kunnen er niet zomaar tijdelijke bestanden aangemaakt worden
        /// dus kunnen er geen aparte tijdelijke bestanden worden weggeschreven.
        /// </summary>
        /// <param name="volledigPadExportbestand">Het volledig pad naar het export bestand</param>
        /// <param name="tijdelijkeDirectory">De tijdelijke directory om bestand weg te schrijven</param>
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
            string convBestand = tijdelijkeDirectory + System.IO.Path.DirectorySeparatorChar + "import" + System.IO.Path.GetExtension(volledigPadExportbestand);
            // Only the first call finds @@. Later calls on the same instance keep the earlier
            // path.
            this.connectionString = this.connectionString.Replace("@@", convBestand);
            this.Converteer(volledigPadExportbestand, convBestand);
        }
        public Mamut_xls()
        {
            this.KolommenOverTeSlaan = new List<String>();
        }
    }

}
