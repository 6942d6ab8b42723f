/*
 * Turns a fixed-width text report into a semicolon-separated import.txt plus a schema.ini in a
 * temporary directory, for the Jet text driver. Converteer reads the report as code page 1252 and
 * keeps only lines whose first six characters form a nonzero number. For each kept line it writes
 * the ledger number, the quoted description, the debit total (opening plus movement) and the
 * credit total (opening plus movement). Sql reads those four fields back as ledger number,
 * description, Debet and Credit.
 */
using System.Text;
using System.IO;

namespace MireRen
{
	public class PCFin_Prn : PreConverter
	{
		public PCFin_Prn()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
		
		#region variabelen
		const string KOLOM_SCHEIDER = ";";
		const int AANTAL_KOLOMMEN = 4;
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
			get { return "PCFin (.prn)"; }
		}	
		public override string IdFinancieelPakket
		{
			get { return "PCFin_prn"; }
		}
		public override string Schema
		{
			get
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.AppendLine( "[IMPORT.TXT]" );
				sb.AppendLine( "ColNameHeader=False" );
				sb.AppendLine( "CharacterSet=1252" );
				sb.AppendLine( "DecimalSymbol=," );
				sb.AppendLine( "Format=DELIMITED(;)" );
				sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );
				// Converteer writes four fields per line, so only Col1 to Col4 get values.
				// Saldibegin carries the debit total and Saldieind the credit total.
				sb.AppendLine( "Col1=GrootboekNr TEXT" );
				sb.AppendLine( "Col2=Omschrijving TEXT" );
				sb.AppendLine( "Col3=Saldibegin TEXT" );
				sb.AppendLine( "Col4=Saldieind TEXT" );
				sb.AppendLine( "Col5=niets1 TEXT" );
				sb.AppendLine( "Col6=niets2 TEXT" );
				sb.AppendLine( "Col7=niets3 TEXT" );

				return sb.ToString();
			}
		}		
		public override string Sql
		{
			get { return "SELECT   Trim( GrootboekNr ) As GrootboekNr " + 
						", Trim( Omschrijving ) As Omschrijving " + 
						", Trim( Saldibegin ) AS Debet " +  
						", Trim( Saldieind  ) AS Credit " +
						"FROM [IMPORT#TXT] " +
						"WHERE NOT GrootboekNr IS NULL " +
						"ORDER BY GrootboekNr"; }
		}
		#endregion

		#region methodes
		private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
		{			
			string te_converteren = File.ReadAllText( volledigpadTeConvBestand, System.Text.Encoding.GetEncoding( 1252 ));		
			
			StringBuilder sb = new StringBuilder();
			
			// A trailing CRLF leaves an empty last element; padded, it reads "000000", parses to 0
			// and is skipped.
			string[] rijen = te_converteren.Split( new string[] { "\r\n" }, System.StringSplitOptions.None  );
			foreach (string s in rijen)
			{
				// Padding to 90 keeps every Substring below within range for short lines, since
				// the last field ends at position 79.
				string s1 = s.PadRight( 90 );
				
				// From position 31 on, '.' becomes the current culture's decimal separator so that
				// decimal.TryParse reads the amounts, for example "1234.56" becomes "1234,56"
				// under a comma culture. The number and description part is left untouched.
				s1 = s1.Substring( 0, 31 ) + s1.Substring( 31 ).Replace( ".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator );
				// gr nr
				string kolom1 = s1.Substring( 0, 6 ).Replace( ' ', '0' );
			
				string kolom2 = string.Empty;
				decimal beginBalDeb = 0;
				decimal beginBalCre = 0;
				decimal bookedDeb = 0;
				decimal bookedCre = 0;
				int kolom1Int = 0;
				// Header, blank and total lines fail to parse or give 0 and are dropped, as is a
				// ledger number of all zeros.
				int.TryParse( kolom1, out kolom1Int );
				if ( kolom1Int != 0 )
				{
					kolom2 = s1.Substring( 7, 20 ).Trim(); // omschrijving
					// Four 12-character amount fields start at positions 31, 43, 55 and 67; a
					// field that does not parse counts as 0.
					decimal.TryParse( s1.Substring( 31, 12 ), out beginBalDeb ); // beginsaldo deb
					decimal.TryParse( s1.Substring( 43, 12 ), out beginBalCre ); // beginsaldo cre
					decimal.TryParse( s1.Substring( 55, 12 ), out bookedDeb ); // bewogen saldo deb
					decimal.TryParse( s1.Substring( 67, 12 ), out bookedCre ); // bewogen saldo cre

					// For example, an opening debit of 100,00 and a debit movement of 25,50 give
					// 125,50. The sums are written in the current culture's number format.
					decimal kolom3 = beginBalDeb + bookedDeb;
					decimal kolom4 = beginBalCre + bookedCre;
					// The description is quoted, so a ';' in it does not start a new column.
					sb.AppendLine( kolom1 + KOLOM_SCHEIDER + "\"" + kolom2.Replace( "\"", "\"\"" ) + "\"" + KOLOM_SCHEIDER + kolom3 + KOLOM_SCHEIDER + kolom4 );
				}
			}
			// The file is written in code page 1252, to match the CharacterSet in Schema.
			File.WriteAllText( volledigPadTijdelijkBestand, sb.ToString(), System.Text.Encoding.GetEncoding( 1252 ) );
		}
		
		public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
		{
			if ( string.IsNullOrEmpty( volledigPadExportbestand ) ) { throw new System.Exception( "volledigPadExportbestand niet gezet." ); }
			if ( !File.Exists( volledigPadExportbestand ) ) { throw new System.Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." ); }
			// Only a .prn extension, in any case, is accepted.
			if ( !System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".prn", System.StringComparison.CurrentCultureIgnoreCase ) ) { throw new System.Exception( "Bestand is niet van het correcte type" ); }
			
			string importTxt = System.IO.Path.Combine( tijdelijkeDirectory, "import.txt" );
			Converteer( volledigPadExportbestand, importTxt );

			// schema.ini is written next to import.txt, where the text driver looks for it.
			File.WriteAllText( System.IO.Path.Combine( tijdelijkeDirectory, "schema.ini" ), Schema );
		}
		#endregion
	}
}
