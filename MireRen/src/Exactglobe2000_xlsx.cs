/*
 * Prepares an Exact globe 2000 .xlsx export so the ACE OLE DB provider can query it directly as a
 * workbook, without a text file or schema. ConverteerExportBestand validates the path and fixes
 * the temporary path import.xlsx. It puts that path into the connection string, then Converteer
 * has Excel rename the sheets and save the workbook there. Sql reads the first two sheets by those
 * new names and combines them.
 */
using System;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Threading;
using Microsoft.Office.Interop.Excel;

namespace MireRen
{
    public class Exactglobe2000_xlsx : PreConverter
    {
        /// <summary>
        /// hdr=No makes the provider name the columns F1, F2 and so on and read the first row as
        /// data; IMEX=1 reads mixed-type columns as text.
        /// </summary>
        private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

        #region Properties

        #region ConnectionString

        public override string ConnectionString
        {
            get
            {
                return connectionString;
            }
        }

        #endregion

        #region ExportbestandIsDataSource

        public override bool ExportbestandIsDataSource
        {
            // True: the query runs on the saved workbook itself, so no import.txt or schema.ini is
            // written and Schema is empty.
            get { return true; }
        }
        #endregion

        #region FinancieelPakketEnType

        public override string FinancieelPakketEnType
        {
            get { return "Exactglobe2000 (.xlsx)"; }
        }

        #endregion

        #region IdFinancieelPakket

        public override string IdFinancieelPakket
        {
            get { return "Exactglobe2000_xlsx"; }
        }

        #endregion

        #region Schema

        public override string Schema
        {
            get { return string.Empty; }
        }

        #endregion

        #region Sql

        public override string Sql
        {
            // The two sheet tables use the names Converteer gives the first two sheets; UNION
            // combines the Balans and Winst & Verlies rows and drops rows identical in all four
            // fields.
            get { return "(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , Trim( B.F3 ) AS Debet , Trim( B.F4 ) AS Credit FROM [Balans$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1) "
                + "UNION (SELECT   Trim( W.F1 ) AS GrootboekNr , Trim( W.F2 ) As Omschrijving , Trim( W.F3 ) AS Debet , Trim( W.F4 ) AS Credit FROM [Winst & Verlies$] W WHERE NOT W.F1 IS NULL ORDER BY W.F1) "; }
        }

        #endregion

        #endregion

        #region Private Methodes

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application excelApp = null;
            Workbook excelWorkBook = null;
            Worksheet excelWorkSheet = null;
            string tekst = string.Empty;
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;

            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                excelApp = new Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.DisplayAlerts = false;

                excelWorkBook = excelApp.Workbooks.Open(volledigpadTeConvBestand);

                // Sheets are renamed by position, so the first sheet is queried as Balans and the
                // second as Winst & Verlies, whatever names they had in the export.
                string[] bladnamen = { "Balans", "Winst & Verlies", "sheet 3", "sheet 4", "sheet 5" };
                for (int t = 0; t < excelWorkBook.Worksheets.Count; t++)
                {
                    excelWorkSheet = excelWorkBook.Worksheets[t + 1];
                    excelWorkSheet.Name = bladnamen[t];
                }

                // xlOpenXMLWorkbook saves as .xlsx, matching the Excel 12.0 Xml setting in the
                // connection string.
                excelWorkBook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, ReadOnlyRecommended: false, CreateBackup: false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (excelWorkBook != null)
                {
                    excelWorkBook.Close(false);
                }

                excelWorkBook = null;

                if (excelApp != null)
                {
                    excelApp.Quit();
                }

                excelApp = null;
                Thread.CurrentThread.CurrentCulture = cultureInfo;
            }
        }
        #endregion

        #region Public Methodes

        public Exactglobe2000_xlsx()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }
        
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand)) throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The temporary file keeps the export's extension, which after the check above is
            // .xlsx in some letter case, giving for example tmp\import.xlsx.
            string volledigPadTijdelijkBestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);

            // The field is changed in place, so ConnectionString returns this path from now on.
            connectionString = connectionString.Replace("@@", volledigPadTijdelijkBestand);

            this.Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
        #endregion
    }
}
