using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Globalization;
using BelvaRix;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    /// <summary>
    /// Converter for Syntess Excel exports. Excel renames the first sheet, and the ACE query then
    /// reads it without a header row.
    /// </summary>
    public class Syntex_xls : PreConverter
    {
        /// <summary>
        /// De kolomscheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Het aantal kolommen
        /// </summary>
        private const int AANTAL_KOLOMMEN = 10;

        /// <summary>
        /// De connectiestring
        /// </summary>
        private string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";

        /// <summary>
        /// Connectiestring
        /// </summary>
        public override string ConnectionString
        {
            // Returns the field, which ConverteerExportBestand changes by replacing "@@" with the
            // temporary file path.
            get { return connectionString; }
        }


        /// <summary>
        /// Geeft aan of het exportbestand als datasource dient voor de export
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Naam van het financieel pakket en type bestand (ten behve van de gebruikersinterface)
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Syntess (.xls)";
            }
        }


        /// <summary>
        /// De id van het financieel pakket
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "Syntess_xls";
            }
        }


        /// <summary>
        /// Het schema bestand (schema.ini)
        /// </summary>
        public override string Schema
        {
            get
            {
                var schema = new StringBuilder();

                // This converter has no call that writes schema.ini, so these settings are not
                // written anywhere by the code shown.
                schema.AppendLine("[IMPORT.TXT]");				
				schema.AppendLine("ColNameHeader=False");
				schema.AppendLine("CharacterSet=1252");			
				schema.AppendLine("DecimalSymbol=,");
				schema.AppendLine("Format=DELIMITED(;)");
				schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
				schema.AppendLine("Col1=acct_nr Text");
				schema.AppendLine("Col2=acct_name TEXT");
				schema.AppendLine("Col3=acct_type TEXT");
				schema.AppendLine("Col4=pa_code TEXT");
				schema.AppendLine("Col5=rng_code Text");
				schema.AppendLine("Col6=acct_bal Text");
				schema.AppendLine("Col7=dr2_amt Text");
				schema.AppendLine("Col8=cr2_amt Text");
				schema.AppendLine("Col9=dr_amt Text");
				schema.AppendLine("Col10=cr_amt Text");

                return schema.ToString();
            }
        }


        /// <summary>
        /// De Sql
        /// </summary>
        public override string Sql
        {
            get
            {
                // Column F1 holds "number,description" and is split at the first comma, Chr(44).
                // Example: "8000, Omzet" gives GrootboekNr "8000" and Omschrijving "Omzet". F9
                // holds one signed amount: "125,50" gives Debet 125,50 and Credit 0, "-40" gives
                // Debet 0 and Credit 40. Rows whose F1 has no comma are skipped.
                return "SELECT Trim(Mid(B.F1, 1 , INSTR(B.F1, Chr(44))-1)) AS GrootboekNr , Trim(Mid(B.F1, INSTR(B.F1, Chr(44))+1)) As Omschrijving , IIF(INSTR(B.F9,'-') < 1, Trim( B.F9 ),0) AS Debet , IIF(INSTR(B.F9,'-') > 0, Trim( MID ( B.F9, INSTR(B.F9,'-')+1) ),0) AS Credit FROM [LANLERIX$] B WHERE B.F1 IS NOT NULL AND INSTR(B.F1, Chr(44)) > 0 ORDER BY B.F1";
            }
        }


        /// <summary>
        /// Converteert het te converteren naar een bestand dat Lanlerix kan inlezen (Access)
        /// </summary>
        /// <param name="volledigpadTeConvBestand"></param>
        /// <param name="volledigPadTijdelijkBestand"></param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application excelApplicatie = null;
            Microsoft.Office.Interop.Excel.Workbook werkboek = null;
            Microsoft.Office.Interop.Excel.Worksheet werkblad = null;

            // Controleer de decimalseparator
            CultureInfo currentCulture;
            // The thread culture is saved here and put back in finally, because it is set to en-US
            // for the whole Excel session.
            currentCulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                // Runs the Excel interop calls under en-US so that culture-sensitive values are
                // handled the same way on any machine.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                excelApplicatie = new Microsoft.Office.Interop.Excel.Application();
                excelApplicatie.Visible = false;
                excelApplicatie.ScreenUpdating = false;
                // Stops prompts, such as the overwrite prompt on SaveAs, from blocking a hidden
                // Excel instance.
                excelApplicatie.DisplayAlerts = false;
                werkboek = excelApplicatie.Workbooks.Open(volledigpadTeConvBestand);
                werkblad = (Worksheet)werkboek.Worksheets[1];
                // The sheet is renamed before saving because the query selects from [LANLERIX$].
                werkblad.Name = "LANLERIX";

                // Sla het aktuele werkblad op										
                werkboek.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlWorkbookNormal,
                  System.Reflection.Missing.Value, System.Reflection.Missing.Value, false, false,
                  XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value,
                  System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                  System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                if (werkblad != null)
                {
                    Excel.Range excelRange = werkblad.UsedRange;

                    // The loop runs over the rows of UsedRange, counted from row 1 of the sheet.
                    // If UsedRange does not start at row 1, rows at the end can be missed.
                    for (int i = 1; i <= excelRange.Rows.Count; i++)
                    {
                        try
                        {
                            string grootboeknummer;
                            // An empty cell makes Value2 null, so ToString throws. The empty catch
                            // then skips that row.
                            grootboeknummer = ((Excel.Range)werkblad.Cells[i, 1]).Value2.ToString();
                            int komma = grootboeknummer.IndexOf(',');
                            string nummer = komma >= 0 ? grootboeknummer.Substring(0, komma) : grootboeknummer;
                            ((Excel.Range)werkblad.Cells[i, 1]).Value2 = ControleerGrootboekNummer(ref nummer) + (komma >= 0 ? grootboeknummer.Substring(komma) : string.Empty);
                        }
                        catch
                        {

                        }
                    }

                    // This second save writes the cleaned ledger numbers into the copy, not into
                    // the original file.
                    werkboek.Save();
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // Closes without saving again. All changes were already saved before this point.
                if (werkboek != null)
                {
                    werkboek.Close(false, Type.Missing, Type.Missing);
                }
                werkboek = null;

                if (excelApplicatie != null)
                {
                    excelApplicatie.Quit();
                }

                excelApplicatie = null;

                // restore the CurrentCulture for this thread
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }


        /// <summary>
        /// Haalt enkele tekens uit het grootboeknummer
        /// </summary>
        /// <param name="Grootboeknummer">Het grootboeknummer dat geschoond dient te worden</param>
        /// <returns>Het geschoonde grootboeknummer</returns>
        private string ControleerGrootboekNummer(ref string Grootboeknummer)
        {
            // Expects at least one character. An empty string throws IndexOutOfRangeException,
            // which the caller's empty catch swallows.
            if ((Grootboeknummer[0].Equals('S')) || Grootboeknummer[0].Equals('P'))
            {
                Grootboeknummer = Grootboeknummer.Substring(1);
            }

            // Removes both separators. Example: "S12-3.4" becomes "1234". Only a leading S or P is
            // removed, and only once.
            if (Grootboeknummer.Contains('-') || Grootboeknummer.Contains('.'))
            {
                Grootboeknummer = Grootboeknummer.Replace("-", "");
                Grootboeknummer = Grootboeknummer.Replace(".", "");
            }

            return Grootboeknummer;
        }


        /// <summary>
        /// Converteert het te converteren bestand naar een bestand dat in de tijdelijke directory staat en geschikt is om te converteren
        /// </summary>
        /// <param name="volledigPadExportbestand">Het volledigpath naar het te converteren bestand</param>
        /// <param name="tijdelijkeDirectory">De naam van de directory naar waarvan het geconverteerde bestand wordt weggeschreven</param>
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

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The temporary file keeps the source extension, so it is import.xls.
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);

            // This replaces "@@" in the stored field, so it works only once for each instance. A
            // later call finds no "@@" and keeps the first path.
            this.connectionString = this.connectionString.Replace("@@", volledigPadTijdelijkBestand);

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public Syntex_xls()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
        }
    }
}
