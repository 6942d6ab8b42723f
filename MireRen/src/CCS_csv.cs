/*
 * Copies the CCS export unchanged to import.txt and writes a schema.ini describing its seven
 * ';'-separated columns, so the Jet text driver can read it with Sql. No parsing happens in .NET,
 * so the CSV must already use the delimiter and decimal comma that Schema declares.
 */
using System;
using System.IO;
using System.Text;

namespace MireRen
{
	public class CCS_csv : PreConverter
	{
		private const string KOLOM_SCHEIDER = ";";
		private const int AANTAL_KOLOMMEN = 7;

		public override string ConnectionString { get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }

		public override bool ExportbestandIsDataSource { get { return false; } }

		public override string FinancieelPakketEnType { get { return "CCS (.csv)"; } }

		public override string IdFinancieelPakket { get { return "CCS_csv"; } }

		public override string Schema {
			get {
				var sb = new StringBuilder();
				sb.AppendLine( "[IMPORT.TXT]" );
				sb.AppendLine( "ColNameHeader=False" );
				sb.AppendLine( "CharacterSet=1252" );
				sb.AppendLine( "DecimalSymbol=," );
				sb.AppendLine( "Format=DELIMITED(;)" );
				sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );

				sb.AppendLine( "Col1=GrootboekNr TEXT" );
				sb.AppendLine( "Col2=Omschrijving TEXT" );
				// Columns are assigned by position and must match the CSV's order. Sql uses only
				// the ledger number, the description and the Saldi pair, as Debet and Credit.
				sb.AppendLine( "Col3=Beginbalans TEXT" );
				sb.AppendLine( "Col4=ProefDebet TEXT" );
				sb.AppendLine( "Col5=ProefCredit TEXT" );
				sb.AppendLine( "Col6=SaldiDebet TEXT" );
				sb.AppendLine( "Col7=SaldiCredit TEXT" );
				return sb.ToString();
			}
		}

		/// <summary>
		/// Rows with an empty ledger number are dropped, and the rest are sorted by the ledger
		/// number as text.
		/// </summary>
		public override string Sql { get { return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( SaldiDebet ) AS Debet , Trim( SaldiCredit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; } }

		public override void ConverteerExportBestand( string volledigPadExportbestand , string tijdelijkeDirectory )
		{
			if ( string.IsNullOrEmpty( volledigPadExportbestand ) )
				throw new Exception( "volledigPadExportbestand niet gezet." );
			if ( !File.Exists( volledigPadExportbestand ) )
				throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
			if ( !Path.GetExtension( volledigPadExportbestand ).Equals( ".csv" , StringComparison.CurrentCultureIgnoreCase ) )
				throw new Exception( "Bestand is niet van het correcte type" );

			string tmpfname = Path.Combine( tijdelijkeDirectory , "import.txt" );
			// The overwrite flag replaces any import.txt already in the directory.
			File.Copy( volledigPadExportbestand , tmpfname , true );

			File.WriteAllText( Path.Combine( tijdelijkeDirectory , "schema.ini" ) , Schema );
		}

		public CCS_csv()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
	}
}
