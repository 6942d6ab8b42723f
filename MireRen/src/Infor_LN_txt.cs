/*
 * Turns a pipe-delimited Infor LN trial balance into a semicolon-delimited import.txt in a
 * temporary folder and writes a schema.ini next to it. The Jet text driver reads the [IMPORT.TXT]
 * section of that schema.ini to type the nine columns. Sql then reads import.txt as the table
 * [IMPORT#TXT] and derives debit and credit from the single Saldo column by its minus sign.
 * ConverteerExportBestand checks the path, its existence and the .txt extension before converting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.IO;


namespace MireRen
{
	public class Infor_LN_txt : PreConverter
	{			
		private const string KOLOM_SCHEIDER 	= ";";
		/// <summary>
		/// Equals the number of ColN entries in Schema.
		/// </summary>
		private const Int32 AANTAL_KOLOMMEN		= 9;
		
		public override string ConnectionString { get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }
		public override bool   ExportbestandIsDataSource { get { return false ; } }			
		public override string FinancieelPakketEnType { get { return @"Infor LN (.txt)"; } }
		public override string IdFinancieelPakket { get { return @"Infor_LN_txt" ; } }
		
		public override string Schema { 
			          
		 get
			{
			  // gebruik voorbeeldbestand import.exportbestsand_actief om te kijken wat voor kolommen er in het actieve bestand voorkomen
				
				StringBuilder sb = new StringBuilder();
			
				sb.AppendLine(@"[IMPORT.TXT]");
				sb.AppendLine("ColNameHeader=False");
				sb.AppendLine(@"CharacterSet=1252");
				sb.AppendLine("DecimalSymbol=.");
				sb.AppendLine(@"Format=DELIMITED(" + KOLOM_SCHEIDER +")");			
				sb.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
				sb.AppendLine("Col1=GrootboekNr TEXT");
				sb.AppendLine("Col2=TelNiveau TEXT");
				sb.AppendLine("Col3=Omschrijving TEXT");
				sb.AppendLine("Col4=Beginsaldo TEXT");
				sb.AppendLine("Col5=MutTotDebet TEXT");
				sb.AppendLine("Col6=MutTotCredit TEXT");
				sb.AppendLine("Col7=MutPerDebet TEXT");
				sb.AppendLine("Col8=MutPerCredit TEXT");
				sb.AppendLine("Col9=Saldo TEXT");			
				
				return sb.ToString();
			}
		}

		/// <summary>
		/// Saldo worked through: "250.00" has no minus, so Debet is "250.00" and Credit is 0.
		/// "-250.00" has characters after the minus, so Credit is the text after it, "250.00".
		/// "250.00-" ends in the minus, so Credit is the text before it, "250.00". In both negative
		/// cases Debet is 0.
		/// </summary>
		public override string Sql 	{ get { return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving ,  IIF( Instr( UCASE(Saldo ), '-' ) > 0, 0,Saldo ) AS Debet , IIF( Instr( UCASE( TRIM(Saldo ) ), '-' ) > 0 AND LEN( TRIM(Saldo ) ) > Instr( UCASE( TRIM(Saldo) ), '-' ) , TRIM( MID(Saldo, INSTR(Saldo, '-' ) + 1, LEN(Saldo) )) , IIF( Instr( UCASE(Saldo ), '-' ) > 0, MID(Saldo, 1, INSTR( Saldo, '-' )-1), 0 ) ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; } }
		
		private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
		{  
			// Code page 1252 matches CharacterSet=1252 in Schema, so reading and writing keep
			// accented characters as the driver expects them.
			var regels = File.ReadAllLines( volledigpadTeConvBestand, Encoding.GetEncoding(1252));
					
			var sb = new StringBuilder();
			var regelbewerkt = string.Empty;
			
			foreach( var regel in regels )			
			{	
				
				// StringSplitOptions.None keeps empty fields, so column positions stay aligned
				// with the Col1 to Col9 order in Schema.
				var kolommen = regel.Split( new string[] {@"|"}, StringSplitOptions.None );
				
				for (int k = 0; k < kolommen.Length; k++)
				{
					// Trimming here means the MID calls in Sql work on Saldo text without padding.
					kolommen[k] = kolommen[k].Trim();
					// A field holding a semicolon is put in quotes so it stays one column.
					if (kolommen[k].Contains(";"))
						kolommen[k] = "\"" + kolommen[k].Replace("\"", "\"\"") + "\"";
				}
				
				regelbewerkt = string.Join(";", kolommen);
				sb.AppendLine( regelbewerkt );
				
			}	
		
			File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252) );
			
		}
		
		
		public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory )
		{
			if ( string.IsNullOrEmpty( volledigPadExportbestand ) )
			{
				throw new Exception("volledigPadExportbestand niet gezet.");
			}
			
			if ( !File.Exists( volledigPadExportbestand) )
			{
				throw new Exception("Bestand " + volledigPadExportbestand +" bestaat niet.");	
			}
							
			if ( !Path.GetExtension( volledigPadExportbestand ).Equals( @".txt", StringComparison.CurrentCultureIgnoreCase ) )
			{
				throw new Exception("Bestand is niet van het correcte type");	
			}
			
			// The file name must match the [IMPORT.TXT] section in Schema and the [IMPORT#TXT]
			// table in Sql.
			var bestandTijdelijk = Path.Combine( tijdelijkeDirectory, @"import.txt");
			
			Converteer( volledigPadExportbestand, bestandTijdelijk );
						
			File.WriteAllText(Path.Combine( tijdelijkeDirectory , @"schema.ini"), this.Schema );	// dit bestand wordt altijd aangemaakt in de tijdelijke directory
		}
		
		public Infor_LN_txt()
		{
			KolommenOverTeSlaan = new List<string>();			
		}
	}
}
