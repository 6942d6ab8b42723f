namespace MireRen
{
    using System;
    using Microsoft.Office.Interop.Excel;
    using System.IO;

    /// <summary>
    /// Preconverter voor Finpak (.xls)
    /// </summary>
    public class Finpak_xls : PreConverter
    {
        /// <summary>
        /// Connectiestring om het export.csv bestand te benaderen
        /// </summary>
        private string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        /// <summary>
        /// Connectionstring om het geconverteerde excel bestand te benaderen
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                // Returns the template with @@ until ConverteerExportBestand has run; after that
                // it holds the path of the converted workbook.
                return connectieString;
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                // True means the query runs on the workbook that Excel saved, with the first sheet
                // renamed LANLERIX. No schema.ini is used.
                return true;
            }
        }

        /// <summary>
        /// Naam van het Financiele pakket + hoe je het noemt (bv Triple-M (.csv))
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "Finpak (.xls)"; }
        }

        /// <summary>
        /// Uniek ID van dit financieel pakket,
        /// Dit ID moet +/- de naam zijn van het financieel pakket + extensie van bestand
        /// het gebruikt niet-toegestande tekens zoals spaties - use your judgement en wees slim
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "finpak_xls"; }
        }

        /// <summary>
        /// schema bestand behorend bij finpak conversie is niet nodig
        /// </summary>
        public override string Schema
        {
            get
            {
                return string.Empty;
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
                // F1, F2, F11 and F12 are the driver's names for unnamed columns, because hdr=No.
                // The sheet name LANLERIX$ only works because Converteer renames the first sheet.
                return $@"(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , Trim( B.F11 ) AS Debet , Trim ( B.F12 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F2 IS NULL ORDER BY B.F2) ";
            }
        }
        /// <summary>
        /// Converteert het kolom-seperated bestand naar het originele excel-formaat
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het volledig pad naar het te converteren bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het volledig pad naar het tijdelijk bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            var excel = new Application();
            Workbook workbook = null;
            Worksheet sheet = null;
            object misValue = System.Reflection.Missing.Value;
            string exportBestand = string.Empty;
            System.Globalization.CultureInfo originalCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Excel is driven under en-US so that it reads and saves numbers and text the same
                // way whatever the user's culture is. The culture is put back in the finally
                // block.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                excel.Visible = false;
                excel.ScreenUpdating = false;
                excel.DisplayAlerts = false;

                // open de incorrect aangeleverde excel file
                workbook = excel.Workbooks.Open(volledigpadTeConvBestand, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue, misValue);

                // haal de 1e sheet op
                sheet = (Worksheet)workbook.Worksheets[1];
                // The Sql property selects from [LANLERIX$], so this name must stay the same in
                // both places.
                sheet.Name = "LANLERIX";

                // nu de bestandstypes bekend zijn gaan hier de exportbestanden met de goede extensies
                workbook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlWorkbookNormal, misValue, misValue, false, false, XlSaveAsAccessMode.xlNoChange, misValue, misValue, misValue, misValue, misValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (workbook != null)
                {
                    // The workbook is closed without saving and Excel is told to quit, even when
                    // the open or save fails. Otherwise a hidden Excel process can be left
                    // running.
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
            // The converted file is named import with the original extension, so a second run in
            // the same directory overwrites the earlier one.
            string convBestand = tijdelijkeDirectory + @"\" + "import" + System.IO.Path.GetExtension(volledigPadExportbestand);
            // This replaces @@ only once. A second call on the same instance finds no @@ and keeps
            // the first path.
            this.connectieString = this.connectieString.Replace("@@", convBestand);
            this.Converteer(volledigPadExportbestand, convBestand);
        }
        public Finpak_xls()
        {
            this.KolommenOverTeSlaan = new System.Collections.Generic.List<String>();
        }
    }

}
