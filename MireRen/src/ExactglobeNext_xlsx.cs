/*
 * Prepares an Exact Globe Next .xlsx export so the ACE OLE DB driver can read a renamed copy of
 * it. ConverteerExportBestand checks the path and extension and picks import.xlsx in the temporary
 * directory. It writes that path into the connection string field, then calls Converteer.
 * Converteer opens the export in a hidden Excel instance, renames the sheets by position and saves
 * the copy to that path. Sql then reads columns F5 to F8 of the first two sheets through the same
 * connection string, so ConnectionString only points at a file after ConverteerExportBestand has
 * run.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Globalization;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    /// <summary>
    /// Renames the workbook sheets so the query can union the balance sheet and profit-and-loss
    /// sheet by name.
    /// </summary>
    public class ExactglobeNext_xlsx : PreConverter
    {
        #region Load Settings

        /// <summary>
        /// The @@ placeholder is replaced in place, so a second ConverteerExportBestand call on the
        /// same instance finds no placeholder and keeps the first path. Because hdr=No is set, the
        /// driver names columns F1, F2 and so on, and IMEX=1 reads mixed columns as text.
        /// </summary>
        private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

        /// <summary>
        /// Returns the field as it stands, which still holds @@ until ConverteerExportBestand has
        /// run.
        /// </summary>
        public override string ConnectionString
        {
            get { return connectionString; }
        }

        /// <summary>
        /// No schema.ini is written for this format, and Schema is empty; the query runs directly
        /// against the saved workbook.
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Exact Globe Next (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExactglobeNext_xlsx"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }


        /// <summary>
        /// The sheet names [Balans$] and [Winst &amp; Verlies$] must match the first two entries of
        /// the rename array in Converteer. On each sheet, rows with an empty F5 (the account number
        /// column) are dropped.
        /// </summary>
        public override string Sql
        {
            get
            {
                // UNION also removes identical rows that appear on both sheets.
                return "(SELECT " +
                        "  Trim( B.F5 ) AS GrootboekNr , " +
                        "Trim( B.F6 ) As Omschrijving , " +
                        "Trim( B.F7 ) AS Debet , " +
                        "Trim( B.F8 ) AS Credit " +
                        "FROM [Balans$] B " +
                         "WHERE " +
                        "NOT B.F5 IS NULL " +
                    "ORDER BY B.F5) " +
                    "UNION " +
                    "(SELECT " +
                        "  Trim( W.F5 ) AS GrootboekNr , " +
                        "Trim( W.F6 ) As Omschrijving , " +
                        "Trim( W.F7 ) AS Debet , " +
                        "Trim( W.F8 ) AS Credit " +
                        "FROM [Winst & Verlies$] W " +
                         "WHERE " +
                        "NOT W.F5 IS NULL " +
                    "ORDER BY W.F5) ";
            }
        }


        #endregion


        #region Methodes

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application excelApplication = null;
            Excel.Workbook excelWorkbook = null;
            var ex = string.Empty;
            // The culture is saved, set to en-US for the interop calls, and restored in finally
            // whether or not an error occurs.
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                excelApplication = new Excel.Application();

                // Stilte instellen, anders worden meldingen getoond door interop.
                excelApplication.Visible = false;
                excelApplication.ScreenUpdating = false;
                // With alerts off, SaveAs overwrites an existing import.xlsx without a prompt.
                excelApplication.DisplayAlerts = false;

                // Type.Missing leaves every optional Open argument at Excel's default.
                excelWorkbook = excelApplication.Workbooks.Open(
                 volledigpadTeConvBestand,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing,
                 Type.Missing);

                // Sheets are renamed by position; a workbook with more than five sheets runs past
                // this array and throws.
                string[] opties = { "Balans", "Winst & Verlies", "sheet 3", "sheet 4", "sheet 5" };
                // zet namen werkbladen
                for (int i = 0; i < excelWorkbook.Worksheets.Count; i++)
                {
                    // The Worksheets collection is 1-based while the name array is 0-based. For
                    // example, i = 0 renames the first sheet to "Balans" and i = 1 renames the
                    // second to "Winst & Verlies".
                    Excel.Worksheet excelWorksheet = (Excel.Worksheet)excelWorkbook.Worksheets[i + 1];
                    excelWorksheet.Name = opties[i];
                }

                // Sla op in compatible format.
                excelWorkbook.SaveAs(volledigPadTijdelijkBestand,

                            Excel.XlFileFormat.xlOpenXMLWorkbook,

                            Type.Missing,

                            Type.Missing,

                            false,

                            false,

                            Excel.XlSaveAsAccessMode.xlNoChange,

                            Type.Missing,

                            Type.Missing,

                            Type.Missing,

                            Type.Missing,

                            Type.Missing);
            }
            catch(Exception x)
            {
                throw x;
            }
            finally
            {
                // Close(false) discards changes that have not been saved, and it and Quit are
                // reached even when Open, the renaming or SaveAs threw.
                if (excelWorkbook != null)
                    excelWorkbook.Close(false, Missing.Value, Missing.Value);

                excelWorkbook = null;

                if (excelApplication != null)
                    excelApplication.Quit();

                excelApplication = null;

                Thread.CurrentThread.CurrentCulture = currentCulture;
            }


        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand)) throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            // The comparison ignores case, so ".XLSX" also passes. Only .xlsx is accepted.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // Tijd. bestandsnaam
            var tijdelijkBestandspad = tijdelijkeDirectory + Path.DirectorySeparatorChar + @"import" + Path.GetExtension(volledigPadExportbestand);

            // Werk connection string aan
            connectionString = connectionString.Replace("@@", tijdelijkBestandspad);

            // The connection string is updated before the conversion, so it already names
            // import.xlsx even if Converteer then throws.
            Converteer(volledigPadExportbestand, tijdelijkBestandspad);
        }

        #endregion

        #region Construction

        public ExactglobeNext_xlsx()
        {
            // An empty list means no columns are skipped for this format.
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        #endregion
    }
}
