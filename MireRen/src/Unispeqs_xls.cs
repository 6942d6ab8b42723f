namespace MireRen
{
    using Microsoft.Office.Interop.Excel;

    using BelvaRix;

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Threading;

    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Extends the <see cref="PreConverter"/> for the Unispeqs xls format.
    /// This when the converting from file import proces is used.
    /// </summary>
    /// <created>14-05-2014</created>
    /// <version>1.0.0.0</version>
    public class Unispeqs_xls : PreConverter
    {
        /// <summary>
        /// variable to hold the value for the ConnectionString.
        /// </summary>
        private string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

        /// <summary>
        /// Gets the ConnectionString to be used.
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                return this.connectieString;
            }
        }

        /// <summary>
        /// Gets the ExportbestandIsDataSource to be used.
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the FinancieelPakketEnType to be used.
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Unispeqs (.xls)";
            }
        }

        /// <summary>
        /// Gets the IdFinancieelPakket to be used.
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "Unispeqs_xls";
            }
        }

        /// <summary>
        /// Gets the Schema to be used.
        /// </summary>
        public override string Schema
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the Sql  to be used.
        /// </summary>
        public override string Sql
        {
            get
            {
                // With hdr=No the columns are named F1, F2 and so on; F10 holds a single signed
                // amount.
                return @"(SELECT
     Trim( B.F1 ) AS GrootboekNr
  , Trim( B.F2 ) As Omschrijving
  , IIF( Instr( UCASE( Trim( B.F10 ) ), '-' ) > 0, 0, Trim( B.F10 ) ) AS Debet 
  ,IIF( Instr( UCASE( Trim( B.F10 ) ), '-' ) > 0, MID( Trim( B.F10 ), 1, LEN( Trim( B.F10 ) )-1), 0 ) AS Credit
FROM [LANLERIX$] B
WHERE NOT B.F1 IS NULL
ORDER BY B.F1) ";
            }
        }

        /// <summary>
        /// Converts the volledigpadTeConvBestand.
        /// This by reading the <paramref name="volledigpadTeConvBestand"/> and storing the converted data in the <paramref name="volledigPadTijdelijkBestand"/>.
        /// </summary>
        /// <param name="volledigpadTeConvBestand">the full path of the file to convert.</param>
        /// <param name="volledigPadTijdelijkBestand">the full path of the tmp file.</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Excel.Application xlApp = null;
            Excel.Workbook workBook = null;
            Excel.Worksheet workSheet = null;

            var cultInfo = Thread.CurrentThread.CurrentCulture;

            try
            {
            ////We need English US, because we're in the ACE.OLEDB 12.0 world.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlApp = new Excel.Application();
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                xlApp.DisplayAlerts = false;

                workBook = xlApp.Workbooks.Open(volledigpadTeConvBestand);
                workSheet = (Excel.Worksheet)workBook.Worksheets[1];
                // The first sheet is renamed so the query can refer to it as [LANLERIX$].
                workSheet.Name = "LANLERIX";

                workBook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (workBook != null)
                {
                    // Closing without saving and quitting in finally stops the hidden Excel
                    // instance from outliving an error.
                    workBook.Close(false, Missing.Value, Missing.Value);
                }

                workBook = null;

                if (xlApp != null)
                {
                    xlApp.Quit();
                }

                xlApp = null;

                Thread.CurrentThread.CurrentCulture = cultInfo;
            }
        }

        /// <summary>
        /// Converts the <paramref name="volledigPadExportbestand"/>.
        /// </summary>
        /// <param name="volledigPadExportbestand">the full path to the Exportbestand.</param>
        /// <param name="tijdelijkeDirectory">The tmp directory.</param>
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

            var fileNameTmp = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);
            // The placeholder is replaced on the instance field, so only the first call on an
            // instance sets the data source path.
            this.connectieString = this.connectieString.Replace("@@", fileNameTmp);
            this.Converteer(volledigPadExportbestand, fileNameTmp);
        }

        /// <summary>Initializes a new instance of the <see cref="Unispeqs_xls"/> class.</summary>
        public Unispeqs_xls()
        {
            // No columns are skipped for this format.
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
