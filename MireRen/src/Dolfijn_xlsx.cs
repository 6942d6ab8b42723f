using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace MireRen
{
    /// <summary>
    /// Bestand voor Dolfijn in .xlsx formaat
    /// </summary>
    public class Dolfijn_xlsx : PreConverter
    {
        /// <summary>
        /// The @@ placeholder is replaced in this field by ConverteerExportBestand, so
        /// ConnectionString only points at the converted file after that call, and a second call on
        /// the same instance finds no @@ left to replace.
        /// </summary>
        string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";
        /// <summary>
        /// Connectiestring voor uitlezen van het geconverteerde exportbestand.
        /// In deze string moet @@ zit staan dat vervangen kan worden door het volledigePadGeconverteerdeExportbestand.
        /// </summary>
        public override string ConnectionString { get { return connectionString; } }
        /// <summary>
        /// Geeft aan dat het te converteren exportbestand als datasource kan dienen voor de sql query.
        /// </summary>
        public override bool ExportbestandIsDataSource { get { return true; } }
        /// <summary>
        /// Naam van het financieele pakket, waaruit het export bestand gemaakt is.
        /// </summary>
        public override string FinancieelPakketEnType { get { return "Dolfijn (.xlsx)"; } }
        /// <summary>
        /// Id van het financieele pakket, waaruit het export bestand gemaakt is.
        /// </summary>
        public override string IdFinancieelPakket { get { return "Dolfijn_xlsx"; } }
        /// <summary>
        /// Schema.ini om het geconverteerde exportbestand uit te lezen.
        /// 
        /// Deze moet worden opgeslagen in de directory waar het geconverteerde exportbestand is opgeslagen.
        /// </summary>
        public override string Schema { get { return string.Empty; } }
        /// <summary>
        /// Sql om het geconverteerde exportbestand uit te lezen.
        /// 
        /// Deze sql query moet voldoen aan de volgende voorwaarden:
        /// - Ten hoogste 4 kolommen van het geconverteerde exportbestand uitlezen.
        /// - Op de eerste kolom moet alias GrootboekNr gebruikt worden. Deze moet gevuld worden met het grootboeknummer.
        /// - Op de 2e kolom moet alias Omschrijving gebruikt worden. Deze moet gevuld worden met de omschrijving.
        /// - Op de 3e kolom moet alias Debet gebruikt worden. Deze moet gevuld worden met de saldo's omzetting deels of geheel naar debet.
        /// - Op de 4e kolom moet alias Credit gebruikt woorden. Deze moet gevuld worden met de saldo's omzetting deels of geheel naar credit.
        /// </summary>
        public override string Sql {
            get {
                // With hdr=No the ACE provider names the columns F1, F2 and so on, so F8 and F9
                // are the eighth and ninth sheet columns. Rows with an empty ledger number, debit
                // or credit are dropped. The sheet name must match the name set in Converteer.
                return @"(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , Trim( B.F8 ) AS Debet , Trim( B.F9 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL " +
                        " AND NOT B.F8 IS NULL " +
                        " AND NOT B.F9 IS NULL ORDER BY B.F1)";
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public Dolfijn_xlsx()
        {
            // An empty list means no columns are skipped for this package.
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Dit is een hulp methode, die is gebruikt om het bronbestand te converteren.
        /// 
        /// Deze hulp methode wordt gebruikt door de overschreven methode ConverteerExportBestand.
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Pad naar het te converteren exportbestand.</param>
        /// <param name="volledigPadTijdelijkBestand">Pad waar het geconverteerde exportbestand naartoe geschreven moet worden.</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Workbook xlWorkBook = null;
            Workbooks xlWorkBooks = null;
            Worksheet xlWorkSheet = null;

            // The thread culture is saved here so the finally block can restore it even when Excel
            // throws.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Interop calls run under en-US so Excel parses and saves the workbook the same
                // way on every machine.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                // With alerts off, SaveAs overwrites an existing import file without showing a
                // prompt that would block the invisible Excel instance.
                xlApp.DisplayAlerts = false;

                xlWorkBooks = xlApp.Workbooks;
                xlWorkBook = xlWorkBooks.Open(volledigpadTeConvBestand);
                                                
                xlWorkSheet = (Worksheet)xlWorkBook.Worksheets[1];
                // Renaming the first sheet is what lets the Sql query address it as [LANLERIX$],
                // whatever its original name was.
                xlWorkSheet.Name = "LANLERIX";
                xlWorkBook.SaveAs(volledigPadTijdelijkBestand);
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
            finally
            {
                // Cleanup goes from the workbook to the collection to the application, so Excel
                // has no open workbook when Quit is called. Close(false) discards changes, which
                // is fine because SaveAs has already written the copy.
                if (xlWorkBook != null)
                    xlWorkBook.Close(false);
                xlWorkBook = null;
                if (xlWorkBooks != null)
                    xlWorkBooks.Close();
                xlWorkBooks = null;
                if (xlApp != null)
                    xlApp.Quit();
                xlApp = null;
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }


        /// <summary>
        /// Een exportbestand moet geconverteerd worden als de ondersteunde connectiestrings niet voldoen.
        /// 
        /// Het te converteren exportbestand staat op het volledigPadExportbestand. 
        /// In de tijdelijk directory, die wordt aangemaakt in de directory van het huidige proces, moet volledigPadGeconverteerdeExportbestand gezet worden.
        /// 
        /// Er wordt in deze methode gechecked dat volledigPadExportbestand is gezet en dat het bestand bestaat. 
        /// Op dit moment wordt er alleen gechecked op .xlsx.
        /// </summary>
        /// <param name="volledigPadExportbestand">Volledig pad van het bronbestand.</param>
        /// <param name="tijdelijkeDirectory">Er wordt een tijdelijke directory aangemaakt, waar het geconverteerde exportbestand naartoe geconverteerd moet worden. Deze directory kan gebruikt worden als het exportbestand een tekstbestand is en er extra hulpbestanden nodig zijn. Deze directory wordt aangemaakt binnen de directory van het huidige proces.</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");


            // Deze zijn voor elk pakket hetzelfde
            string pad = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // The path is an absolute file path. For the Excel provider the data source is the
            // workbook itself, not a directory.
            connectionString = connectionString.Replace("@@", pad);

            Converteer(volledigPadExportbestand, pad);
        }
    }
}
