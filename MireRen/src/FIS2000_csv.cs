/*
 * Copies a semicolon-separated export unchanged to import.txt in a temporary directory and writes
 * a schema.ini beside it, so the Jet text driver can read the copy as table IMPORT#TXT. Sql then
 * splits the export's single signed amount column into debit and credit.
 */
using System.Text;
using System.IO;

namespace MireRen
{
	public class FIS2000_csv : PreConverter
	{
		public FIS2000_csv()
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
			get { return "FIS 2000 (.csv)"; }
		}	
		public override string IdFinancieelPakket
		{
			get { return "FIS2000_csv"; }
		}
		public override string Schema
		{
			get
			{
				// The [IMPORT.TXT] section names the file that ConverteerExportBestand writes; it
				// declares no header row, code page 1252, a comma as decimal symbol, and four text
				// columns in file order.
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.AppendLine( "[IMPORT.TXT]" );
				sb.AppendLine( "ColNameHeader=False" );
				sb.AppendLine( "CharacterSet=1252" );
				sb.AppendLine( "DecimalSymbol=," );
				sb.AppendLine( "Format=Delimited(;)" );
				sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );
                sb.AppendLine( "Col1=GrootboekNr TEXT" );
                sb.AppendLine( "Col2=DebetCredit TEXT" );
                sb.AppendLine( "Col3=Toekomst TEXT" );
                sb.AppendLine( "Col4=Omschrijving TEXT" );

				return sb.ToString();
			}
		}		
		public override string Sql
		{
			get 
            { 
                // An amount that contains '-' becomes Credit, taken as the text after the first
                // '-', with Debet 0; otherwise it becomes Debet with Credit 0. For example,
                // "-125,50" gives Debet 0 and Credit "125,50", while "80,00" gives Debet "80,00"
                // and Credit 0. Toekomst is not read.
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, 0, DebetCredit ) AS Debet , IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, MID( DebetCredit, INSTR( DebetCredit, '-' ) + 1, LEN( DebetCredit )), 0 ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; 
            }
		}
		#endregion

		#region methodes
		private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
		{			
            // The true argument lets the copy overwrite an import.txt left by an earlier run.
            File.Copy( volledigpadTeConvBestand, volledigPadTijdelijkBestand, true );
		}
		
		public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
		{
			if ( string.IsNullOrEmpty( volledigPadExportbestand ) ) { throw new System.Exception( "volledigPadExportbestand niet gezet." ); }
			if ( !File.Exists( volledigPadExportbestand ) ) { throw new System.Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." ); }
			// Only a .csv extension, in any case, is accepted.
			if ( !System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".csv", System.StringComparison.CurrentCultureIgnoreCase ) ) { throw new System.Exception( "Bestand is niet van het correcte type" ); }
			
			string importTxt = System.IO.Path.Combine( tijdelijkeDirectory, "import.txt" );
			Converteer( volledigPadExportbestand, importTxt );

			// schema.ini goes in the same directory as import.txt, because the text driver looks
			// for it there.
			File.WriteAllText( System.IO.Path.Combine( tijdelijkeDirectory, "schema.ini" ), Schema );
		}
		#endregion
	}
}
