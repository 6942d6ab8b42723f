/*
 * Opens a Bouw Infosys .xls in a hidden Excel instance through COM interop and renames the first
 * sheet to LANLERIX. It saves a copy as import.xls in the temporary directory, in the binary
 * workbook format that the connection string reads as Excel 8.0. ConverteerExportBestand fills the
 * path into connectieString before Converteer runs. Converteer switches to en-US for the Excel
 * calls, then closes the workbook, quits Excel and restores the culture in finally.
 */
using System;
using System.IO;
using xl = Microsoft.Office.Interop.Excel;

namespace MireRen
{
	public class BouwInfosys_xls : PreConverter
	{
		/// <summary>
		/// hdr=No makes the provider name the columns F1, F2 and so on. IMEX=1 reads mixed columns
		/// as text.
		/// </summary>
		private string connectieString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";

		public override string ConnectionString { get { return connectieString; } }

		public override bool ExportbestandIsDataSource { get { return false; } }

		public override string FinancieelPakketEnType { get { return "Bouw Infosys (.xls)"; } }

		public override string IdFinancieelPakket { get { return "BouwInfosys_xls"; } }

		public override string Schema { get { return string.Empty; } }

		/// <summary>
		/// Takes the ledger number from F5, the description from F6, and the debit and credit from
		/// F16 and F17. Rows whose F1 is empty or '0' are left out, and the rest are sorted by F1.
		/// </summary>
		public override string Sql { get { return "(SELECT TRIM( B.F5 ) AS GrootboekNr , TRIM(B.F6) AS Omschrijving , TRIM( B.F16 ) AS Debet , TRIM( B.F17 ) AS Credit FROM [LANLERIX$] B WHERE NOT B.F1 IS NULL AND NOT B.F1 like '0'ORDER BY B.F1)"; } }

		public BouwInfosys_xls()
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
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

				excelApplication = new xl.Application();
				excelApplication.Visible = false;
				excelApplication.ScreenUpdating = false;
				excelApplication.DisplayAlerts = false;

				wbWorkbook = excelApplication.Workbooks.Open( volledigpadTeConvBestand , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing , Type.Missing );

				wsWorkSheet = wbWorkbook.Worksheets[ 1 ];
				// The SQL reads [LANLERIX$], so this name must match the sheet name used there.
				wsWorkSheet.Name = "LANLERIX";

				// xlWorkbookNormal saves the binary workbook format that matches Excel 8.0 in the
				// connection string.
				wbWorkbook.SaveAs( volledigPadTijdelijkBestand , xl.XlFileFormat.xlWorkbookNormal ,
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
			if ( !Path.GetExtension( volledigPadExportbestand ).Equals( ".xls" , StringComparison.CurrentCultureIgnoreCase ) )
				throw new Exception( "Bestand is niet van het correcte type" );

			// Only .xls passes the check above, so the copy is always import.xls.
			var tmpfname = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension( volledigPadExportbestand );
			connectieString = connectieString.Replace( "@@" , tmpfname );
			Converteer( volledigPadExportbestand , tmpfname );
		}
	}
}
