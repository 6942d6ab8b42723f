/*
 * Converts a spreadsheet export into an Open XML workbook named import.xlsx in a temporary
 * directory, and supplies the ACE connection string and query that read ledger number,
 * description, debit and credit from it. ConverteerExportBestand checks the path and extension,
 * writes the copy's path into the connection string's @@ placeholder, and then calls Converteer.
 * Converteer opens the file through Excel automation, renames its first sheet and saves the copy.
 * ConnectionString returns the placeholder text until ConverteerExportBestand has run.
 */
using System.IO;

namespace MireRen
{
	/// <summary>
	/// The ACE driver reads the re-saved workbook directly, so no schema.ini is needed; Sql expects
	/// the first sheet to be named LANLERIX.
	/// </summary>
	public class AccountWise_xls : PreConverter
	{
		public AccountWise_xls()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
		
		#region variabelen
		/// <summary>
		/// With hdr=No the driver names the columns F1, F2 and so on, which is what Sql selects,
		/// and IMEX=1 reads mixed columns as text.
		/// </summary>
		string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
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
			get { return "AccountWise (.xls)"; }
		}	
		public override string IdFinancieelPakket
		{
			get { return "AccountWise_xls"; }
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
				// Takes sheet columns 1, 2, 7 and 8 as ledger number, description, debit and
				// credit, drops rows whose first cell is empty, and orders by ledger number.
				return "(SELECT   "+
							"TRIM( B.F1 ) AS GrootboekNr " +
							", TRIM( B.F2 ) As Omschrijving " +
							", TRIM( B.F7 ) AS Debet " +
							", TRIM( B.F8 ) AS Credit " +
							"FROM [LANLERIX$] B " +
							"WHERE NOT B.F1 IS NULL " +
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

			// The caller's culture is kept here, because the Excel calls below run under en-US; it
			// is put back in finally, whether the save succeeds or throws.
			System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;

			try 
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( "en-US" );
				excel = new Microsoft.Office.Interop.Excel.Application();
				excel.Visible = false;
				excel.ScreenUpdating = false;
				// With alerts off, SaveAs overwrites an existing import.xlsx without a prompt.
				excel.DisplayAlerts = false;
				workbooks = excel.Workbooks;
				
				wb = workbooks.Open( volledigpadTeConvBestand );

                // The first sheet is renamed so that the fixed [LANLERIX$] table in Sql finds it,
                // whatever the exporting package called it.
                ws = (Microsoft.Office.Interop.Excel.Worksheet) wb.Worksheets[1];
				ws.Name = "LANLERIX";
				
				// opslaan in xlsx format met juiste naam
				wb.SaveAs( volledigPadTijdelijkBestand,
				   Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, System.Type.Missing, System.Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing );
				
			} 
			catch ( System.Exception ex )
			{
				throw ex;
			}
			finally 
			{
				// The workbook is closed without saving, so the renamed sheet exists only in the
				// copy and the original export is not changed; Excel is then quit so no hidden
				// instance is left running.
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
			// An empty path, a missing file or an extension other than .xls or .xlsx (in any case)
			// throws before Excel is started.
			if ( string.IsNullOrEmpty( volledigPadExportbestand ) ) { throw new System.Exception( "volledigPadExportbestand niet gezet." ); }
			if ( !File.Exists( volledigPadExportbestand ) ) { throw new System.Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." ); }
			
			if ( (!System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".xls", System.StringComparison.CurrentCultureIgnoreCase ) ) && (!System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".xlsx", System.StringComparison.CurrentCultureIgnoreCase ) ) ) { throw new System.Exception( "Bestand is niet van het correcte type" ); }
			
			// The copy is always import.xlsx, saved in the XML format that the connection string
			// reads, and that path is what the connection string points to.
			string bestand = string.Concat( tijdelijkeDirectory, System.IO.Path.DirectorySeparatorChar, "import", ".xlsx" );
			// For a directory D this gives Data Source=D\import.xlsx, which is the same path
			// Converteer saves to.
			connectionString = connectionString.Replace( "@@", bestand );
			
			Converteer( volledigPadExportbestand, bestand );
		}
		#endregion
	}
}
