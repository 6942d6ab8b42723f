using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace MireRen
{
    /// <summary>
    /// Bestand voor Syntess in local werking in .xls formaat
    /// </summary>
    public class SyntexV3_9_xls : PreConverter
    {
        /// <summary>
        /// As in the other Excel converters, @@ in this field is replaced only once, in
        /// ConverteerExportBestand.
        /// </summary>
        string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";
        /// <summary>
        /// Connectiestring voor uitlezen van het geconverteerde exportbestand.
        /// In deze string moet @@ zit staan dat vervangen kan worden door het volledigePadGeconverteerdeExportbestand.
        /// </summary>
        public override string ConnectionString { get { return connectionString; } }
        /// <summary>
        /// Geeft aan dat het te converteren exportbestand als datasource kan dienen voor de sql query.
        /// </summary>
        public override bool ExportbestandIsDataSource { get { return false; } }
        /// <summary>
        /// Naam van het financieele pakket, waaruit het export bestand gemaakt is.
        /// </summary>
        public override string FinancieelPakketEnType { get { return "Syntess v3.9 (.xls)"; } }
        /// <summary>
        /// Id van het financieele pakket, waaruit het export bestand gemaakt is.
        /// </summary>
        public override string IdFinancieelPakket { get { return "SyntexV3_9_xls"; } }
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
            get
            {
                // Column F1 holds "number,description" and is split on the first comma, Chr(44).
                // Rows without a comma are filtered out, because INSTR would return 0 and Mid
                // would get a length of -1. F14 is a signed balance: a value with "-" goes to
                // Credit without its sign, for example "-12.345" becomes Credit 12.35 and Debet 0;
                // anything else goes to Debet.
                return "SELECT Trim(Mid(B.F1, 1 , INSTR(B.F1, Chr(44))-1)) AS GrootboekNr , Trim(Mid(B.F1, INSTR(B.F1, Chr(44))+1)) As Omschrijving , " +
                       " IIF(INSTR(B.F14,'-') > 0, 0,  ROUND(B.F14,2) ) AS Debet , IIF(INSTR(B.F14,'-') > 0, ROUND( MID ( B.F14, INSTR(B.F14,'-')+1),2),0) AS Credit " +
                       " FROM [LANLERIX$] B WHERE B.F1 IS NOT NULL AND INSTR(B.F1, Chr(44)) > 0 ORDER BY B.F1";
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SyntexV3_9_xls()
        {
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
            Microsoft.Office.Interop.Excel.Workbook xlWorkBook = null;
            Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = null;

            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Interop runs under en-US, and the saved culture is restored in finally.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                xlApp.DisplayAlerts = false;

                xlWorkBook = xlApp.Workbooks.Open(volledigpadTeConvBestand);
                                                
                xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkBook.Worksheets[1];
                // The sheet name must match [LANLERIX$] in the Sql query.
                xlWorkSheet.Name = "LANLERIX";

                // opslaan
                xlWorkBook.SaveAs(volledigPadTijdelijkBestand);

                // The sheet is saved under the temporary path first, so the Save call below writes
                // the cleaned ledger numbers to that copy and not to the source file.
                if (xlWorkSheet != null)
                {
                    // get the dimensions of used range... 
                    Microsoft.Office.Interop.Excel.Range rng = xlWorkSheet.UsedRange;
                    try
                    {
                        // UsedRange is taken as starting at row 1. Rows 1 to Rows.Count are
                        // addressed as absolute sheet rows.
                        for (int d = 1; d <= rng.Rows.Count; d++)
                        {
                            // get each cell
                            try
                            {
                                // Empty cells make Value2 null, so ToString throws. The empty
                                // catch then skips that row, along with any other error in this
                                // cell.
                                string val = ((string)xlWorkSheet.Cells[d, 1].Value2.ToString());
                                int komma = val.IndexOf(',');
                                string nummer = komma >= 0 ? val.Substring(0, komma) : val;
                                xlWorkSheet.Cells[d, 1].Value2 = ControleerGrootboekNummer(ref nummer) + (komma >= 0 ? val.Substring(komma) : string.Empty);
                            }
                            catch
                            {
                            }                            
                        }

                        xlWorkBook.Save();
                    } catch(Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (xlWorkBook != null)
                    xlWorkBook.Close(false);
                xlWorkBook = null;
                if (xlApp != null)
                    xlApp.Quit();
                xlApp = null;
                Thread.CurrentThread.CurrentCulture = currentCulture;
                
            }
        }

        /// <summary>
        /// Removes a leading S or P, then every "-" and "." in the number. For example "S12-3.4"
        /// becomes "1234". An empty string throws at index 0, which the caller's empty catch
        /// absorbs.
        /// </summary>
        private string ControleerGrootboekNummer(ref string Grootboeknummer)
        {            
            if(Grootboeknummer[0].Equals('S') || Grootboeknummer[0].Equals('P'))
                Grootboeknummer = Grootboeknummer.Substring(1);

            // Het kan zijn dat er streepjes staan in de grootboeknummer die weggehaald om conform de Samenvoegen Lanlerix te zijn.
            if (Grootboeknummer.Contains(char.Parse("-")) || Grootboeknummer.Contains(char.Parse(".")))
            {
                Grootboeknummer = Grootboeknummer.Replace("-", string.Empty);
                Grootboeknummer = Grootboeknummer.Replace(".", string.Empty);
            }
            return Grootboeknummer;
        }
        
        /// <summary>
        /// Een exportbestand moet geconverteerd worden als de ondersteunde connectiestrings niet voldoen.
        /// 
        /// Het te converteren exportbestand staat op het volledigPadExportbestand. 
        /// In de tijdelijk directory, die wordt aangemaakt in de directory van het huidige proces, moet volledigPadGeconverteerdeExportbestand gezet worden.
        /// 
        /// Er wordt in deze methode gechecked dat volledigPadExportbestand is gezet en dat het bestand bestaat. 
        /// Op dit moment wordt er alleen gechecked op .xls.
        /// </summary>
        /// <param name="volledigPadExportbestand">Volledig pad van het bronbestand.</param>
        /// <param name="tijdelijkeDirectory">Er wordt een tijdelijke directory aangemaakt, waar het geconverteerde exportbestand naartoe geconverteerd moet worden. Deze directory kan gebruikt worden als het exportbestand een tekstbestand is en er extra hulpbestanden nodig zijn. Deze directory wordt aangemaakt binnen de directory van het huidige proces.</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");


            // Deze zijn voor elk pakket hetzelfde
            string pad = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // For the Excel provider the data source is the workbook itself, so the full file path
            // is put in place of @@.
            connectionString = connectionString.Replace("@@", pad);

            Converteer(volledigPadExportbestand, pad);
        }
    }
}
