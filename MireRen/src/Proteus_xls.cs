/*
 * Has Excel save a spreadsheet export as tab-separated text in import.txt, rewrites that file in
 * place as semicolon-separated ledger number, description, debit and credit, and writes a
 * schema.ini for the Jet text driver. Converteer runs the Excel automation in a try/finally that
 * closes Excel and releases its COM objects through ReleaseObject. Only after that does it read
 * and rewrite the text. ConverteerExportBestand checks the path and extension before converting.
 */
using System.Text;
using System.IO;

namespace MireRen
{
	public class Proteus_xls : PreConverter
	{
		public Proteus_xls()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
		#region variabelen
		const string KOLOM_SCHEIDER = ";";
		#endregion
		
		#region eigenschappen
		public override string ConnectionString
		{
			get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
		}
		public override bool ExportbestandIsDataSource
		{
			get { return false; }
		}	
		public override string FinancieelPakketEnType
		{
			get { return "Proteus (.xls)"; }
		}	
		public override string IdFinancieelPakket
		{
			get { return "Proteus_xls"; }
		}
		public override string Schema
		{
			get
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.AppendLine( "[IMPORT.TXT]" );
				sb.AppendLine( "ColNameHeader=False" );
				sb.AppendLine( "CharacterSet=1252" );
				// A point is declared as the decimal symbol here, unlike the comma used by the
				// other text imports.
				sb.AppendLine( "DecimalSymbol=." );
				sb.AppendLine( "Format=DELIMITED(;)" );
				sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );
				sb.AppendLine( "Col1=Rekening Text" );
				sb.AppendLine( "Col2=Omschrijving TEXT" );
				sb.AppendLine( "Col3=Debet TEXT" );
				sb.AppendLine( "Col4=Credit TEXT" );

				return sb.ToString();
			}
		}		
		public override string Sql
		{
			get 
			{
				// Rekening is renamed to GrootboekNr. Unlike the other imports, there is no filter
				// on empty ledger numbers.
				return "SELECT    Trim( Rekening ) As GrootboekNr " + 
							",  Trim( Omschrijving ) As Omschrijving " + 
							",  Trim( Debet ) As Debet " + 
							",  Trim( Credit ) AS Credit " +
							"FROM [IMPORT#TXT] " +
							"ORDER BY Rekening";
			}
		}
		#endregion
		
		#region methodes
		private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
		{			
			Microsoft.Office.Interop.Excel.Application excel = null;
			Microsoft.Office.Interop.Excel.Workbook wb = null;
			Microsoft.Office.Interop.Excel.Workbooks workbooks = null;

			// The caller's culture is kept because the Excel calls run under en-US; finally puts
			// it back on every path.
			System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
			
			try 
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo( "en-US" );
				excel = new Microsoft.Office.Interop.Excel.Application();
				excel.Visible = false;
				excel.ScreenUpdating = false;
				excel.DisplayAlerts = false;
				workbooks = excel.Workbooks;
				
				// The opened workbook is saved below as tab-delimited text of its active sheet.
				// Because alerts are off, an existing import.txt is overwritten without a prompt.
				wb = workbooks.Open( volledigpadTeConvBestand );

				// opslaan in txt formaat
				wb.SaveAs( volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlCurrentPlatformText,
							System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
							System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive,
							System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
							System.Reflection.Missing.Value, System.Reflection.Missing.Value);
					
				
			}
			finally 
			{
				// Each object is closed or quit and then released in turn: workbook, workbooks
				// collection, then the application.
				if (wb != null) { wb.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value); }
				ReleaseObject( wb );
				if ( workbooks != null ) { workbooks.Close(); }
				ReleaseObject( workbooks );
				if ( excel != null ) { excel.Quit(); }
				ReleaseObject( excel );
				System.Threading.Thread.CurrentThread.CurrentCulture = ci;
			}


			StringBuilder sb = new StringBuilder();
			string nieuweRegel = string.Empty;
			
			// The rewrite reads back the tab-separated file that Excel has just written to the
			// same path.
			string[] rijen = File.ReadAllLines( volledigPadTijdelijkBestand, Encoding.GetEncoding( 1252 ) );
			foreach (string s in rijen)
			{
				// Splitting on '"' gives parts outside quotes at even indexes and parts inside
				// quotes at odd indexes, and tabs are removed only from the odd ones. For example,
				// a<TAB>"x<TAB>y"<TAB>b becomes a<TAB>"xy"<TAB>b, so a tab inside a quoted cell no
				// longer starts a new cell.
				int j = 0;
				nieuweRegel = string.Empty;
				System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
				foreach (string valueSplitted in s.Split('\"')) 
				{
					if ( j % 2 == 0 ) { l.Add( valueSplitted ); } 
					else { l.Add( valueSplitted.Replace( "\t", "" ) ); }
					j++;
				}
				string txtGecorrigeerd = string.Join( "\"", l );
				// Only after that repair is the line split into cells on tab.
				string[] xlsSplitted = txtGecorrigeerd.Split( new string[] { "\t" }, System.StringSplitOptions.None );
				// Rows with fewer than 15 cells give an empty line.
				if ( xlsSplitted.Length >= 15 )
				{
					// Cells are 0-based, so the second, third, fourteenth and fifteenth columns
					// supply the account, description, debit and credit.
					string kolomRek = xlsSplitted[1];
					string kolomOmschr = xlsSplitted[2];
					// A description that holds a ';' is put in quotes so it stays one column.
					if ( kolomOmschr.Contains( KOLOM_SCHEIDER ) && !kolomOmschr.StartsWith( "\"" ) ) { kolomOmschr = "\"" + kolomOmschr + "\""; }
					string kolomDebet = xlsSplitted[13];
					string kolomCredit = xlsSplitted[14];
					// For example, cells "8000", "Sales", "", "1200.00" give 8000;Sales;;1200.00.
					nieuweRegel = string.Format("{1}{0}{2}{0}{3}{0}{4}", 
					                                  KOLOM_SCHEIDER, 
					                                  kolomRek, 
					                                  kolomOmschr, 
					                                  kolomDebet, 
					                                  kolomCredit );
				}	
				// Trim strips surrounding whitespace, and rows that are too short add an empty
				// line.
				sb.AppendLine( nieuweRegel.Trim() );
			}
			// Writing in code page 1252 replaces Excel's tab output with the semicolon version at
			// the same path.
			File.WriteAllText( volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding( 1252 ) );
		}
		
		/// <summary>
		/// ReleaseComObject is called until the reference count reaches 0, so the runtime wrapper
		/// holds no reference to the Excel object. A non-COM object gives 0 and ends the loop at
		/// once. A null argument returns early, but finally still runs GC.Collect.
		/// </summary>
		private void ReleaseObject( object obj ) 
		{
			try 
			{
				if ( obj == null ) { return; }
				int intRel = 0;
				do 
				{
					intRel = System.Runtime.InteropServices.Marshal.IsComObject(obj) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) : 0;
				} while ( intRel > 0 );

			} 
			finally 
			{
				obj = null;
				System.GC.Collect();
			}
		}
		
		public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
		{
			if ( string.IsNullOrEmpty( volledigPadExportbestand ) ) { throw new System.Exception( "volledigPadExportbestand niet gezet." ); }
			if ( !File.Exists( volledigPadExportbestand ) ) { throw new System.Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." ); }
			// An empty path, a missing file or an extension other than .xls or .xlsx (in any case)
			// throws before Excel is started.
			if ( (!System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".xls", System.StringComparison.CurrentCultureIgnoreCase ) ) && (!System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".xlsx", System.StringComparison.CurrentCultureIgnoreCase ) ) ) { throw new System.Exception( "Bestand is niet van het correcte type" ); }
			
			string importTxt = System.IO.Path.Combine( tijdelijkeDirectory, "import.txt" );
			Converteer( volledigPadExportbestand, importTxt );

			// schema.ini is written after the conversion, next to import.txt.
			File.WriteAllText( System.IO.Path.Combine( tijdelijkeDirectory, "schema.ini" ), Schema );
		}
		#endregion
	}
}
