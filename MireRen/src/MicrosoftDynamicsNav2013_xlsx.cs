/*
 * Prepares a spreadsheet export to be queried directly through the ACE OLE DB provider, with no
 * text file or schema.ini. ConverteerExportBestand checks the path and extension and fills the @@
 * in the connection string with a path in the temporary directory. Converteer then opens the
 * export in a hidden Excel, renames its first sheet to LANLERIX and saves the workbook as
 * import.xlsx at that path. Sql reads that sheet by its new name, so the name set in Converteer
 * and the table in Sql must stay equal.
 */
using System;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using System.IO;
using System.Collections.Generic;

namespace MireRen
{
    public class MicrosoftDynamicsNav2013_xlsx : PreConverter
    {
        /// <summary>
        /// hdr=No makes ACE name the columns F1, F2 and so on, which Sql relies on, and IMEX=1
        /// reads mixed-type columns as text. The @@ is replaced by ConverteerExportBestand.
        /// </summary>
        private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

        public MicrosoftDynamicsNav2013_xlsx()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "MicrosoftDynamicsNav2013_xlsx";
            }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Microsoft Dynamics NAV 2013 (.xlsx)"; }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
        }

        public override bool ExportbestandIsDataSource
        {
            // True: the converted workbook is itself the file named as Data Source in
            // ConnectionString.
            get { return true; }
        }

        public override string Sql
        {
            get {
                // Takes columns 1, 2, 4 and 5 of the renamed sheet, skips column 3, and drops
                // every row with no value in the first column.
                return
                    "(" +
                    "SELECT " +
                    "  Trim( B.F1 ) AS GrootboekNr " +
                    ", Trim( B.F2 ) As Omschrijving " +
                    ", Trim( B.F4 ) AS Debet " +
                    ", Trim( B.F5 ) AS Credit " +
                    "FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)";

            }
        }

        public override string Schema
        {
            get
            {
                // Empty; this converter writes no schema.ini.
                return string.Empty;
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application ex = null;
            Workbook wkk = null;
            Worksheet shtTaak = null;
            var Scheider = string.Empty;
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Gebruik altijd de engelse cultuur zodat new Excel.Aplication().Open(..., Type.Missing...) nooit vanwege de scheiding van de getallen een exception kan geven.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                ex = new Application();
                ex.Visible = false;
                ex.ScreenUpdating = false;
                ex.DisplayAlerts = false;

                // openen bronbestand
                wkk = ex.Workbooks.Open(volledigpadTeConvBestand, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // het eerste werkblad in het bronbestand hernoemen naar de naam in de Sql
                shtTaak = (Worksheet)wkk.Worksheets[1];
                // The name must equal the [LANLERIX$] table in Sql; renaming a sheet to a name that
                // already exists on another sheet makes Excel throw.
                shtTaak.Name = "LANLERIX";

                // het bronbestand opslaan naar het locatie bestand
                wkk.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // Closes the workbook without saving again, quits Excel and restores the caller's
                // culture, whether or not the save succeeded.
                if (wkk != null)
                {
                    wkk.Close(false, Type.Missing, Type.Missing);
                }
                wkk = null;
                if (ex != null)
                {
                    ex.Quit();
                }
                ex = null;
                Thread.CurrentThread.CurrentCulture = currentCulture;

            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // eerst de eventuele eigen code uitvoeren
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) && !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // Must be the same path that is written into connectionString on the next line.
            string toPath = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + ".xlsx";
            // Rewrites the field itself, so after the first call no @@ is left and
            // ConnectionString keeps that first path for the life of the instance.
            connectionString = connectionString.Replace("@@", toPath);
            // The connection string is set before the conversion runs, so if Converteer throws,
            // ConnectionString already names a file that may not exist.
            Converteer(volledigPadExportbestand, toPath);
        }
    }
}
