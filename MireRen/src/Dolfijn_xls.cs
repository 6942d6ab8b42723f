/*
 * Reads a Dolfijn .xls export through the ACE driver by first making a prepared copy of it.
 * ConverteerExportBestand checks the input path, fills "@@" in the connection string with the
 * copy's path, and then calls Converteer. Converteer opens the export in a hidden Excel, renames
 * the first sheet and saves the copy in the old binary workbook format. The Sql property then
 * reads that copy. Because "@@" is replaced in place, the path can be set only once per instance.
 */
using System.IO;

namespace MireRen
{
	/// <summary>
	/// Like AccountWise_xls, the first sheet is renamed LANLERIX and the workbook is read directly
	/// through the ACE driver.
	/// </summary>
	public class Dolfijn_xls : PreConverter
	{
		public Dolfijn_xls()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
		
		#region variabelen
		/// <summary>
		/// Excel 8.0 matches the xlWorkbookNormal format that Converteer saves in. With hdr=No the
		/// columns are named F1, F2 and so on, and IMEX=1 reads mixed columns as text.
		/// </summary>
		string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";
		#endregion
		
		#region eigenschappen
		public override string ConnectionString
		{
			get { return connectionString; }
		}
		public override bool ExportbestandIsDataSource
		{
			get { return true; }
		}	
		public override string FinancieelPakketEnType
		{
			get { return "Dolfijn (.xls)"; }
		}	
		public override string IdFinancieelPakket
		{
			get { return "Dolfijn_xls"; }
		}
		public override string Schema
		{
			get
			{
				return string.Empty;
			}
		}		
		public override string Sql
		{
			get
			{
				// Debit is column 3 plus column 5 and credit is column 4 plus column 6, for
				// example 100 + 25 = 125. Rows where any of these is empty are dropped, because
				// CDBL on an empty cell would fail.
				return "(SELECT   "+
							"Trim( B.F1 ) AS GrootboekNr " +
							", Trim( B.F2 ) As Omschrijving " +
							", CDBL(B.F3) + CDBL(B.F5) AS Debet " +
							", CDBL(B.F4) + CDBL(B.F6) AS Credit " +
							"FROM [LANLERIX$] B " +
							"WHERE NOT B.F1 IS NULL " +
							" AND NOT B.F3 IS NULL " +
							" AND NOT B.F4 IS NULL " +
							" AND NOT B.F5 IS NULL " +
							" AND NOT B.F6 IS NULL " +
							"ORDER BY B.F1)";
			}
		}
		#endregion
		
		#region methodes
		private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
		{
			Microsoft.Office.Interop.Excel.Application excel = null;
			Microsoft.Office.Interop.Excel.Workbook wb = null;
			Microsoft.Office.Interop.Excel.Workbooks workbooks = null;
			Microsoft.Office.Interop.Excel.Worksheet ws = null;

			// The caller's culture is kept here so that finally can put it back after Excel has
			// run under en-US.
			System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;

			try 
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( "en-US" );
				excel = new Microsoft.Office.Interop.Excel.Application();
				excel.Visible = false;
				excel.ScreenUpdating = false;
				// With alerts off, SaveAs does not stop on a prompt when an earlier copy already
				// exists at the target path.
				excel.DisplayAlerts = false;
				workbooks = excel.Workbooks;
				
				wb = workbooks.Open( volledigpadTeConvBestand );

                // The renamed sheet must match [LANLERIX$] in Sql.
                ws = (Microsoft.Office.Interop.Excel.Worksheet) wb.Worksheets[1];
				ws.Name = "LANLERIX";

				// opslaan in xls format met juiste naam
				wb.SaveAs( volledigPadTijdelijkBestand,
				   Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, System.Type.Missing, System.Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing );
				
			} 
			catch ( System.Exception ex )
			{
				throw ex;
			}
			finally 
			{
				// Close(false) closes the workbook without saving it again. Each object is checked
				// for null because the constructor or Open may have thrown before it was set.
				if (wb != null) { wb.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value); }
				wb = null;
				if ( workbooks != null ) { workbooks.Close(); }
				workbooks = null;
				if ( excel != null ) { excel.Quit(); }
				excel = null;
				System.Threading.Thread.CurrentThread.CurrentCulture = ci;
			}
		}
		
		public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
		{
			if ( string.IsNullOrEmpty( volledigPadExportbestand ) ) { throw new System.Exception( "volledigPadExportbestand niet gezet." ); }
			if ( !File.Exists( volledigPadExportbestand ) ) { throw new System.Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." ); }
			
			// Only .xls is accepted here, unlike AccountWise_xls.
			if ( (!System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".xls", System.StringComparison.CurrentCultureIgnoreCase ) ) ) { throw new System.Exception( "Bestand is niet van het correcte type" ); }
			
			// The extension is taken from the input, which the check above limits to .xls in any
			// case; for example, Report.XLS gives import.XLS in the temporary directory.
			string bestand = string.Concat( tijdelijkeDirectory, System.IO.Path.DirectorySeparatorChar, "import", System.IO.Path.GetExtension( volledigPadExportbestand ) );
			connectionString = connectionString.Replace( "@@", bestand );
			
			Converteer( volledigPadExportbestand, bestand );
		}
		#endregion
	}
}
