using Microsoft.Office.Interop.Excel;
using BelvaRix;
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Globalization;

namespace MireRen
{
    public class BaanIV_xls : PreConverter
    {
        /// <summary>
        /// ConverteerExportBestand replaces the @@ in this field, so ConnectionString holds the
        /// temporary path only after that call. Once the placeholder is replaced it is gone, and a
        /// later call on the same instance keeps the first path.
        /// </summary>
        private string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        public BaanIV_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            //configuratie:CONVERSIECONFIGURATIES_DATAKOLOMMEN_LOOKUP
            get { return connectieString; } //PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA SOURCE=C:\...;Extended Properties="Excel 12.0 Xml;HDR=YES"
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            //configuratie:FINANCIEEL_PAKKETTEN
            get { return "Baan IV (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            //configuratie:FINANCIEEL_PAKKETTEN
            get { return "BaanIV_xls"; }
        }

        /// <summary>
        /// Empty, because this converter writes no schema.ini.
        /// </summary>
        public override string Schema
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// hdr=No makes the provider name the columns F1, F2 and so on. F9 holds a signed amount:
        /// "-250" gives Debet 0 and Credit "250" (the text after the '-'), while "120" gives Debet
        /// "120" and Credit 0. LIKE '0' has no wildcard, so only rows whose column B is exactly "0"
        /// pass.
        /// </summary>
        public override string Sql
        {
            get { return @"(SELECT   Trim( B.F1 ) AS GrootboekNr
                        ,        Trim( B.F3 ) As Omschrijving
                        ,        IIF( Instr( UCASE( Trim( B.F9 ) ), '-' ) > 0, 0, Trim( B.F9 ) ) AS Debet
                        ,        IIF( Instr( UCASE( Trim( B.F9 ) ), '-' ) > 0, MID( Trim( B.F9 ) , INSTR( Trim( B.F9 ) , '-' ) + 1, LEN( Trim( B.F9 ) ) ), 0 ) AS Credit
                        FROM     [LANLERIX$] B
                        WHERE    NOT B.F1 IS NULL AND B.F2 LIKE '0'
                        ORDER BY B.F1) "; }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // deze convertie kan geoptimalizeerd worden, maar de apostroff is hem er al espect voor de exportwaarden in kolom B in het Baan Excel bestand :-(
            Microsoft.Office.Interop.Excel.Application app = null;
            Microsoft.Office.Interop.Excel.Workbook wb = null;
            Microsoft.Office.Interop.Excel.Worksheet ws = null;
            // Saved so that the finally block can restore the thread's culture, also when Excel
            // fails.
            var huidigeCultuur = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US"); //er moet een culture met Engels als taal zijn, NL is niet goed.
                
                app = new Microsoft.Office.Interop.Excel.Application();
                app.Visible = false;
                app.ScreenUpdating = false;
                app.DisplayAlerts = false;
                wb = app.Workbooks.Open(volledigpadTeConvBestand);
                ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[1];
                // Sql reads from [LANLERIX$], so the first sheet must have this name.
                ws.Name = "LANLERIX";

                string waarde1 = string.Empty;
                string waarde2 = string.Empty;
                string waarde9 = string.Empty;
                string waarde10 = string.Empty;

                // Only rows 1 to 2999 are rewritten; rows below them are left as they are.
                for (int i = 1; i < 3000; i++)
                {
                    waarde2 = (ws.Cells[i, 2] as Range).Value as string;
                    if ( (waarde2 != null) && (waarde2.Length > 0) && ( waarde2[0].ToString().Equals("0") ) )
                    {
                        waarde1 = (ws.Cells[i, 1] as Range).Value as string;
                        waarde9 = (ws.Cells[i, 9] as Range).Value as string;
                        waarde10 = (ws.Cells[i, 10] as Range).Value as string;
                    }
                    else
                    {
                        waarde1 = string.Empty; 
                        waarde9 = string.Empty;
                        waarde10 = string.Empty;
                    }

                    ws.Cells[i, 1] = waarde1;
                    ws.Cells[i, 9] = waarde9;
                    ws.Cells[i, 10] = waarde10;
                }

                // The edits and the new sheet name go only into this saved copy; the export file
                // itself is never saved.
                wb.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false);
            }
            catch (Exception ecp)
            {
                throw ecp;
            }
            finally
            {
                // Runs on success and on failure: the workbook is closed without saving again, and
                // Quit closes the hidden Excel instance opened above.
                if (wb != null)
                {
                    wb.Close(false);
                }
                wb = null;

                if (app != null)
                {
                    app.Quit();
                }
                app = null;
                Thread.CurrentThread.CurrentCulture = huidigeCultuur;
            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception(@"volledigPadExportbestand niet gezet.");
            }
            else
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception(@"Bestand " + volledigPadExportbestand + " bestaat niet.");
            }
            else
            if (!Path.GetExtension(volledigPadExportbestand).Equals(@".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception(@"Bestand is niet van het correcte type");
            }

            // Keeps the export's own extension, so "data.XLS" with directory temp becomes
            // temp\import.XLS.
            string tijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + @"import" + Path.GetExtension(volledigPadExportbestand);

            // From here on, ConnectionString points at the file that Converteer is about to save.
            this.connectieString = this.connectieString.Replace("@@", tijdelijkBestand);

            Converteer(volledigPadExportbestand, tijdelijkBestand);
        }
    }
}
