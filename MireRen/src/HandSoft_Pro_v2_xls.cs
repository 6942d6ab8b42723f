using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Reflection;
using System.Threading;
using System.IO;
using System.Data.Common;
using System.Globalization;
using Spreadsheet = Microsoft.Office.Interop.Excel;


namespace MireRen
{
    /// <summary>
    /// Class voor conversie van HandSoft Pro v2 (xls)
    /// </summary>
    public class HandSoft_Pro_v2_xls : PreConverter
    {
        #region Fields

        /// <summary>
        /// The @@ placeholder is filled in ConverteerExportBestand with the path of the import.xls
        /// workbook, not the original export.
        /// </summary>
        private string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";

        #endregion // Fields

        /// <summary>
        /// Constructor
        /// </summary>
        public HandSoft_Pro_v2_xls()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        #region Properties

        /// <summary>
        /// De te vullen connectiestring afgeleid klassen
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                return this.connectionString;
            }
        }

        /// <summary>
        /// Bool die bepaalt of het exportbestand de datasource van de query is
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get
            {
                // The query reads the re-saved import.xls, not the original export.
                return false;
            }
        }

        /// <summary>
        /// Naam van het financieel pakket inclusief export type
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "HandSoft Pro v2 (.xls)";
            }
        }

        /// <summary>
        /// Id van het financieel pakket
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "HandSoft_Pro_v2_xls";
            }
        }

        /// <summary>
        /// Schema bestand
        /// </summary>
        public override string Schema
        {
            get
            {
                // No schema.ini: the Excel provider reads the workbook directly.
                return string.Empty;
            }
        }

        /// <summary>
        /// Sql voor conversie
        /// </summary>
        public override string Sql
        {
            get
            {
                // With hdr=No the columns are named F1, F2 and so on. The sheet must be called
                // LANLERIX, which Converteer sets. A value in F8 that contains a minus goes to
                // Credit without the sign, otherwise to Debet.
                return @"(SELECT   Trim( B.F1 ) AS GrootboekNr 
                                 , Trim( B.F2 ) As Omschrijving 
                                 , IIF( Instr( UCASE( Trim( B.F8 ) ), '-' ) > 0, 0, Trim( B.F8 ) ) AS Debet
                                 , IIF( Instr( UCASE( Trim( B.F8 ) ), '-' ) > 0, MID( Trim( B.F8 ), INSTR( Trim( B.F8 ), '-' ) + 1, LEN( Trim( B.F8 ) )), 0 ) AS Credit
                          FROM [LANLERIX$] B
                          WHERE NOT B.F1 IS NULL
                          ORDER BY B.F1)";
            }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Conversie van HandSoft Pro V2
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Spreadsheet.Application xls = null;
            Spreadsheet.Workbook book = null;
            var cultureInfo = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Interop calls to Excel can fail under a non-English culture; the original
                // culture is restored in finally.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Spreadsheet.Worksheet sheet = null;

                xls = new Spreadsheet.Application();

                xls.Visible = false;
                xls.ScreenUpdating = false;
                xls.DisplayAlerts = false;

                book = xls.Workbooks.Open(
                    volledigpadTeConvBestand,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value,
                    Missing.Value);

                // Only the first worksheet is renamed; the query reads only that sheet.
                sheet = (Spreadsheet.Worksheet)book.Worksheets[1];
                sheet.Name = "LANLERIX";

                // Saving in xlWorkbookNormal (.xls) format makes .xls and .xlsx input give one
                // layout at import.xls.
                book.SaveAs(volledigPadTijdelijkBestand, Spreadsheet.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Spreadsheet.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (book != null)
                {
                    // Close without saving, then Quit, so no Excel process or lock stays on the
                    // file.
                    book.Close(false, Missing.Value, Missing.Value);
                }

                book = null;

                if (xls != null)
                {
                    xls.Quit();
                }

                xls = null;

                Thread.CurrentThread.CurrentCulture = cultureInfo;
            }
        }

        /// <summary>
        /// Omzetting van het ingelezen bestand naar een bestand bruikbaar door de SQL string ( en schema.ini bestand )
        /// </summary>
        /// <param name="volledigPadExportbestand">Bestand met volledig pad te converteren bestand</param>
        /// <param name="tijdelijkeDirectory">Tijdelijke directory voor werk bestanden</param>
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

            if (!Path.GetExtension( volledigPadExportbestand ).Equals( ".xls", StringComparison.CurrentCultureIgnoreCase ) 
                && !Path.GetExtension( volledigPadExportbestand ).Equals( ".xlsx", StringComparison.CurrentCultureIgnoreCase ) )
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            var volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.xls");

            // Replace changes only the first call's @@. After that the path is fixed, so a second
            // call on the same instance keeps the first path.
            this.connectionString = this.connectionString.Replace("@@", volledigPadTijdelijkBestand);

            this.Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }

        #endregion // Methods
    }
}
