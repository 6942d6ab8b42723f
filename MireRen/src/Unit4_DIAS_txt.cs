/*
 * Handles the Unit4 DIAS text export, which needs no reshaping. Converteer copies it unchanged to
 * import.txt in the temporary folder, and schema.ini then describes it as semicolon-delimited with
 * comma decimals. Only four of its fifteen columns are used: Sql picks the account number,
 * description and final debit and credit, which are columns 8, 9, 14 and 15.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.IO;


namespace MireRen
{
	public class Unit4_DIAS_txt : PreConverter
	{			
		private const string KOLOM_SCHEIDER 	= ";";
		/// <summary>
		/// Equals the number of ColN entries in Schema.
		/// </summary>
		private const Int32 AANTAL_KOLOMMEN		= 15;
		
		public override string ConnectionString { get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }
		public override bool   ExportbestandIsDataSource { get { return false ; } }			
		public override string FinancieelPakketEnType { get { return @"Unit4 DIAS (.txt)"; } }
		public override string IdFinancieelPakket { get { return @"Unit4_DIAS_txt" ; } }
		
		public override string Schema { 
			          
		 get
			{
			  // gebruik voorbeeldbestand import.exportbestsand_actief om te kijken wat voor kolommen er in het actieve bestand voorkomen
				
				StringBuilder sb = new StringBuilder();
			
				sb.AppendLine(@"[IMPORT.TXT]");
				sb.AppendLine("ColNameHeader=False");
				sb.AppendLine(@"CharacterSet=1252");
				// Comma as the decimal separator, unlike the Infor LN, Pluriform and Zeno schemas,
				// which use a period.
				sb.AppendLine("DecimalSymbol=,");
				sb.AppendLine("Format=Delimited(" + KOLOM_SCHEIDER +")");
				sb.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
				
				// Columns 1 to 7 get one-letter names because Sql does not read them; they only
				// keep the later columns in position.
				sb.AppendLine("Col1=A TEXT");
				sb.AppendLine("Col2=B TEXT");
				sb.AppendLine("Col3=C TEXT");
				sb.AppendLine("Col4=D TEXT");
				sb.AppendLine("Col5=E TEXT");
				sb.AppendLine("Col6=F TEXT");
				sb.AppendLine("Col7=G TEXT");
				sb.AppendLine("Col8=nr TEXT");
				sb.AppendLine("Col9=Omschr TEXT");
				sb.AppendLine("Col10=BeginBalansDebet TEXT");
				sb.AppendLine("Col11=BeginBalansCredit TEXT");
				sb.AppendLine("Col12=MutatieDebet TEXT");
				sb.AppendLine("Col13=MutatieCredit TEXT");
				sb.AppendLine("Col14=Debet TEXT");
				sb.AppendLine("Col15=Credit TEXT");
				
				return sb.ToString();
			}
		}

		/// <summary>
		/// Rows with an empty nr are left out, and the rest are sorted ascending by nr as text.
		/// </summary>
		public override string Sql 	{ get { return @"SELECT   Trim( nr ) As GrootboekNr , Trim( Omschr )  As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT nr IS NULL ORDER BY nr   ASC"; } }
		
		
		private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
		{   
			// The third argument, true, overwrites an import.txt left by an earlier run.
			File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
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
			
			var bestandTijdelijk = Path.Combine( tijdelijkeDirectory, @"import.txt");
			
			Converteer( volledigPadExportbestand, bestandTijdelijk );
						
			File.WriteAllText(Path.Combine( tijdelijkeDirectory , @"schema.ini"), this.Schema );	// dit bestand wordt altijd aangemaakt in de tijdelijke directory
		}
		
		public Unit4_DIAS_txt()
		{
			KolommenOverTeSlaan = new List<string>();
		}
	}
}
