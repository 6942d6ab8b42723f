/*
 * Turns a tab-delimited Zeno export into a semicolon-delimited import.txt in a temporary folder
 * and writes schema.ini beside it. Before the fields are joined, each letter in the account number
 * is replaced by a two-digit number through the shared replaceEvaluator, so that column holds
 * digits only. Of the eight columns, Sql keeps the account number, the description and the final
 * saldo debit and credit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.IO;


namespace MireRen
{
 		
	public class Zeno_txt : PreConverter
	{			
		private const string KOLOM_SCHEIDER 	= ";";
		/// <summary>
		/// Equals the number of ColN entries in Schema.
		/// </summary>
		private const Int32 AANTAL_KOLOMMEN		= 8;
		
		public override string ConnectionString { get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }
		public override bool   ExportbestandIsDataSource { get { return false ; } }			
		public override string FinancieelPakketEnType { get { return @"Zeno (.txt)"; } }
		public override string IdFinancieelPakket { get { return @"Zeno_txt" ; } }
		
		public override string Schema { 
			          
		 get
			{
			  // gebruik voorbeeldbestand import.exportbestsand_actief om te kijken wat voor kolommen er in het actieve bestand voorkomen
				
				StringBuilder sb = new StringBuilder();
			
				sb.AppendLine(@"[IMPORT.TXT]");
				sb.AppendLine("ColNameHeader=False");
				sb.AppendLine(@"CharacterSet=1252");
				sb.AppendLine("DecimalSymbol=.");
				sb.AppendLine("Format=DELIMITED(" + KOLOM_SCHEIDER +")");
				
				sb.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
				
				sb.AppendLine("Col1=GrootboekNr TEXT");
				sb.AppendLine("Col2=Omschrijving TEXT");
				sb.AppendLine("Col3=BalansDebet TEXT");
				sb.AppendLine("Col4=BalansCredit TEXT");
				sb.AppendLine("Col5=WVDebet TEXT");
				sb.AppendLine("Col6=WVCredit TEXT");
				sb.AppendLine("Col7=SaldoDebet TEXT");
				sb.AppendLine("Col8=SaldoCredit TEXT");			
				
				
				return sb.ToString();
			}
		}

		public override string Sql 	{ get { return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , TRIM( SaldoDebet ) AS Debet , TRIM ( SaldoCredit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; } }
		
		/// <summary>
		/// Static and stateless, so one instance serves every conversion. Upper-casing first makes
		/// a and A map to the same value.
		/// </summary>
		private static MatchEvaluator replaceEvaluator = new MatchEvaluator( (m) => {

			string s = m.Value.ToUpper();
			// Subtracting 65, the character code of 'A', gives a zero-based alphabet position
			// padded to two digits. "B" gives 66 - 65 = 1, so "01", and "Z" gives "25".
			return ( ((int)s[0]) - 65 ).ToString().PadLeft(2,'0');

		} );
			
		private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
		{  
			var regels = File.ReadAllLines( volledigpadTeConvBestand, Encoding.GetEncoding(1252));
			
			var sb = new StringBuilder();
			var regelbewerkt = string.Empty;
			
			foreach( var regel in regels )			
			{	
				
				// Splits on tabs with empty fields kept, so columns stay in the Col1 to Col8 order
				// of Schema.
				var kolommen = regel.Split(new string[] {"\t"}, StringSplitOptions.None);
				
				// Only the first column is rewritten; for example, "B100" becomes "01100". This
				// runs before trimming, so any surrounding spaces are removed by the loop below.
				kolommen[0] = Regex.Replace(kolommen[0], "[A-Za-z]", 
                     replaceEvaluator);
				
				for (int k = 0; k < kolommen.Length; k++)
				{
					kolommen[k] = kolommen[k].Trim();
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
			
			// The name is tied to [IMPORT.TXT] in Schema and to [IMPORT#TXT] in Sql.
			var bestandTijdelijk = Path.Combine( tijdelijkeDirectory, @"import.txt");
			
			Converteer( volledigPadExportbestand, bestandTijdelijk );
						
			File.WriteAllText(Path.Combine( tijdelijkeDirectory , @"schema.ini"), this.Schema );	// dit bestand wordt altijd aangemaakt in de tijdelijke directory
		}
		
		public Zeno_txt()
		{
			KolommenOverTeSlaan = new List<string>();			
			
		}
	}
}
