/*
 * Opens an Afas Profit spreadsheet in a hidden Excel instance through COM interop. It renames the
 * first sheet to LANLERIX and saves the workbook as import.xlsx in the temporary directory, where
 * the Excel OLE DB provider reads it with Sql. ConverteerExportBestand writes the temporary path
 * into connectionString before Converteer runs, so ConnectionString holds a real path only after
 * that call. Converteer switches the thread culture to en-US while Excel works. In a finally block
 * it closes the workbook, quits Excel and restores the culture.
 */
using System;
using System.IO;
using xl = Microsoft.Office.Interop.Excel;

namespace MireRen
{
	public class AfasProfit2011_xls : PreConverter
	{
		/// <summary>
		/// hdr=No makes the provider name the columns F1, F2 and so on. IMEX=1 reads columns of
		/// mixed content as text.
		/// </summary>
		private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";

		public override string ConnectionString { get { return connectionString; } }

		public override bool ExportbestandIsDataSource { get { return true; } }

		public override string FinancieelPakketEnType { get { return "Afas Profit 2011 (.xls)"; } }

		public override string IdFinancieelPakket { get { return "AfasProfit2011_xls"; } }

		public override string Schema { get { return string.Empty; } }

		/// <summary>
		/// A balance in F10 that holds a '-' goes to Credit, without the text up to the '-'. Any
		/// other balance goes to Debet. For example, "-250" gives Debet 0 and Credit "250". Rows
		/// with an empty F1 are dropped.
		/// </summary>
		public override string Sql { get { return "(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F3 ) As Omschrijving , IIF( Instr( UCASE( B.F10 ), '-' ) > 0, 0, B.F10 ) AS Debet , IIF( Instr( UCASE( B.F10 ), '-' ) > 0, MID( B.F10, INSTR( B.F10, '-' ) + 1, LEN( B.F10 )), 0 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)"; } }

		public AfasProfit2011_xls()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}

		private void Converteer( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand )
		{
			xl.Application excelApplication = null;
			xl.Workbook wbWorkbook = null;
			xl.Worksheet wsWorkSheet = null;

			var originalCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

			try
			{
				// Excel is driven under en-US, and the original culture is restored in finally.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( "en-US" );

				excelApplication = new xl.Application();
				excelApplication.Visible = false;
				excelApplication.ScreenUpdating = false;
				excelApplication.DisplayAlerts = false;

				wbWorkbook = excelApplication.Workbooks.Open( volledigpadTeConvBestand , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing );

				wsWorkSheet = wbWorkbook.Worksheets[ 1 ];
				// The name must match [LANLERIX$] in Sql.
				wsWorkSheet.Name = "LANLERIX";

				// The copy is saved as import.xlsx in the Open XML format that the connection
				// string reads as Excel 12.0 Xml.
				wbWorkbook.SaveAs( volledigPadTijdelijkBestand , xl.XlFileFormat.xlOpenXMLWorkbook ,
					Type.Missing , Type.Missing , false ,
					false , xl.XlSaveAsAccessMode.xlNoChange ,
					Type.Missing , Type.Missing , Type.Missing ,
					Type.Missing , Type.Missing );
			}
			catch ( Exception ex )
			{
				throw ex;
			}
			finally
			{
				// The opened workbook is closed without saving changes to it.
				if ( wbWorkbook != null )
					wbWorkbook.Close( false , Type.Missing , Type.Missing );
				wbWorkbook = null;

				if ( excelApplication != null )
					excelApplication.Quit();
				excelApplication = null;

				System.Threading.Thread.CurrentThread.CurrentCulture = originalCulture;
			}
		}

		public override void ConverteerExportBestand( string volledigPadExportbestand , string tijdelijkeDirectory )
		{
			if ( string.IsNullOrEmpty( volledigPadExportbestand ) )
				throw new Exception( "volledigPadExportbestand niet gezet." );
			if ( !File.Exists( volledigPadExportbestand ) )
				throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
			if ( ( !Path.GetExtension( volledigPadExportbestand ).Equals( ".xls" , StringComparison.CurrentCultureIgnoreCase ) )
			     && ( !Path.GetExtension( volledigPadExportbestand ).Equals( ".xlsx" , StringComparison.CurrentCultureIgnoreCase ) ) )
				throw new Exception( "Bestand is niet van het correcte type" );
			
			// The temporary copy is always named import.xlsx, whether the input was .xls or .xlsx.
			var tmpfname = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + ".xlsx";
			// The replacement is stored in the field, so later reads of ConnectionString return
			// this path.
			connectionString = connectionString.Replace("@@", tmpfname);

			Converteer( volledigPadExportbestand , tmpfname );
		}
	}
}
