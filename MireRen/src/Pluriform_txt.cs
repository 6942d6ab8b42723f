/*
 * Turns a Pluriform text export, whose fields are separated by broken-bar characters, into a
 * semicolon-delimited import.txt in a temporary folder, then writes schema.ini next to it. The
 * four columns map one to one onto the result, so Sql only trims them; debit and credit already
 * arrive as separate fields. ConverteerExportBestand checks the path, its existence and the .txt
 * extension before Converteer runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.IO;


namespace MireRen
{
	public class Pluriform_txt : PreConverter
	{			
		
		private const string KOLOM_SCHEIDER 	= ";";
		/// <summary>
		/// Equals the number of ColN entries in Schema.
		/// </summary>
		private const Int32 AANTAL_KOLOMMEN		= 4;
		
		public override string ConnectionString { get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }
		public override bool   ExportbestandIsDataSource { get { return false ; } }			
		public override string FinancieelPakketEnType { get { return @"Pluriform (.txt)"; } }
		public override string IdFinancieelPakket { get { return @"Pluriform_txt" ; } }
		
		public override string Schema { 
			          
		 get
			{
			  
				
				StringBuilder sb = new StringBuilder();
			
				sb.AppendLine(@"[IMPORT.TXT]");
				sb.AppendLine("ColNameHeader=False");
				sb.AppendLine(@"CharacterSet=1252");
				sb.AppendLine("DecimalSymbol=.");
				sb.AppendLine(@"Format=DELIMITED(" + KOLOM_SCHEIDER +")");			
				sb.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
				sb.AppendLine("Col1=GrootboekNr TEXT");
				sb.AppendLine("Col2=Omschrijving TEXT");
				sb.AppendLine("Col3=Debet TEXT");
				sb.AppendLine("Col4=Credit TEXT");			
				
				
				return sb.ToString();
			}
		}

		/// <summary>
		/// Rows without an account number are left out, and the rest are ordered by account number
		/// as text.
		/// </summary>
		public override string Sql 	{ get { return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; } }
		
		
		private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
		{  
			// Read with code page 1252, matching CharacterSet=1252 in the schema.
			var regels = File.ReadAllLines( volledigpadTeConvBestand, Encoding.GetEncoding(1252));
		
			var sb = new StringBuilder();
			var regelbewerkt = string.Empty;
			
			foreach( var regel in regels )			
			{	
				
				
				// Trimming the bars from both ends first stops a line that starts or ends with one
				// from gaining an empty first or last column. For example, "¦1000 ¦ Kas ¦ 12.50 ¦
				// 0.00 ¦" becomes "1000;Kas;12.50;0.00". Trim removes every bar at the ends, so
				// empty fields at either end are dropped as well.
				var r = regel.Trim(new char [] {'¦'});
				var kolommen = r.Split(new string[] {@"¦"}, StringSplitOptions.None);
				for (int k = 0; k < kolommen.Length; k++)
				{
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
			
			// The name is tied to [IMPORT.TXT] in Schema and to [IMPORT#TXT] in Sql.
			var bestandTijdelijk = Path.Combine( tijdelijkeDirectory, @"import.txt");
			
			Converteer( volledigPadExportbestand, bestandTijdelijk );
						
			File.WriteAllText(Path.Combine( tijdelijkeDirectory , @"schema.ini"), this.Schema );	// dit bestand wordt altijd aangemaakt in de tijdelijke directory
		}
		
		public Pluriform_txt()
		{
			KolommenOverTeSlaan = new List<string>();			
		}
	}
}
