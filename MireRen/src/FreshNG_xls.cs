/*
 * Prepares an .xls ledger export for OLE DB reading by driving Excel through COM interop.
 * ConverteerExportBestand checks the input path and puts the temporary import.xls path into the
 * connection string. It then calls Converteer, which opens the source, renames its first sheet to
 * the name that Sql queries, and saves a copy in the older binary workbook format. Converteer then
 * cleans the account numbers in column A of that copy. Sql reads the sheet by column position and
 * splits column 8 into debit and credit on its minus sign.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Threading;
using Microsoft.Office.Interop.Excel;

namespace MireRen
{
	public class FreshNG_xls : PreConverter
	{			
		private const string KOLOM_SCHEIDER 	= ";";
		/// <summary>
		/// Equals the number of ColN entries in Schema.
		/// </summary>
		private const Int32 AANTAL_KOLOMMEN		= 10;
		
		/// <summary>
		/// hdr=No makes the provider name the columns F1, F2 and so on, which Sql relies on, and
		/// IMEX=1 reads mixed columns as text. The @@ token is replaced with the temporary workbook
		/// path by ConverteerExportBestand.
		/// </summary>
		private string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False";
		public override string ConnectionString { get { return connectionString; } }
		public override bool   ExportbestandIsDataSource { get { return false ; } }			
		public override string FinancieelPakketEnType { get { return @"FreshNG (.xls)"; } }
		public override string IdFinancieelPakket { get { return @"FreshNG_xls" ; } }
		
		public override string Schema { 
			          
		 get
			{
			   // gebruik voorbeeldbestand import.exportbestsand_actief om te kijken wat voor kolommen er in het actieve bestand voorkomen
				
				StringBuilder sb = new StringBuilder();
			
				sb.AppendLine(@"[IMPORT.TXT]");
				sb.AppendLine("ColNameHeader=False");
				sb.AppendLine(@"CharacterSet=1252");
				sb.AppendLine("DecimalSymbol=,");
				sb.AppendLine("Format=DELIMITED(" + KOLOM_SCHEIDER +")");
				
				sb.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
				
				sb.AppendLine("Col1=acct_nr Text");
				sb.AppendLine("Col2=acct_name TEXT");
				sb.AppendLine("Col3=acct_type TEXT");
				sb.AppendLine("Col4=pa_code TEXT");
				sb.AppendLine("Col5=rng_code Text");
				sb.AppendLine("Col6=acct_bal Text");
				sb.AppendLine("Col7=dr2_amt Text");
				sb.AppendLine("Col8=cr2_amt Text");
				sb.AppendLine("Col9=dr_amt Text");
				sb.AppendLine("Col10=cr_amt Text");
				
				return sb.ToString();
			}
		}

		/// <summary>
		/// Worked through: an F8 of "-125,50" has its minus at position 1, so Debet is 0 and Credit
		/// is "125,50". An F8 of "300" has no minus, so Debet is "300" and Credit is 0. Rows with
		/// an empty first column are left out.
		/// </summary>
		public override string Sql 	{ get { return @"SELECT Trim( B.F1 ) AS GrootboekNr  , Trim(B.F2) As Omschrijving , IIF(INSTR(B.F8,'-') < 1, Trim( B.F8 ),0) AS Debet , IIF(INSTR(B.F8,'-') > 0, Trim( MID ( B.F8, INSTR(B.F8,'-')+1) ),0) AS Credit FROM [LANLERIX$] B WHERE B.F1 IS NOT NULL ORDER BY B.F1"; } }
		
		private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
		{  

			
			Application xla = null;
            Workbook wk1 = null;
            Worksheet wks1 = null;
						
			// Kept so the finally block can put the thread's culture back, even when Excel throws.
			CultureInfo currentCultureInfo = Thread.CurrentThread.CurrentCulture;
            
			try
            {				
			
				Thread.CurrentThread.CurrentCulture = new CultureInfo( "en-US" ); // Ondernissteuning West-Europese landen

				xla = new Application();
           		xla.Visible = false;
				xla.ScreenUpdating = false;
				xla.DisplayAlerts = false;

				wk1 = xla.Workbooks.Open(volledigpadTeConvBestand, Missing.Value,
												 Missing.Value,
												 Missing.Value, Missing.Value,
												 Missing.Value, Missing.Value, 
												 Missing.Value, Missing.Value, Missing.Value, Missing.Value,
												 Missing.Value, Missing.Value, Missing.Value, Missing.Value); 
              
				// Interop collections are 1-based, so this is the first sheet.
				wks1 = (Worksheet) wk1.Worksheets[1] ;
				
				// Must match the [LANLERIX$] table name in Sql.
				wks1.Name = @"LANLERIX";
				
				// After SaveAs the open workbook refers to the temporary file. The later Save
				// therefore writes the cleaned account numbers there, and the source file stays
				// unchanged.
				wk1.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange, Missing.Value ,Missing.Value, Missing.Value , Missing.Value , Missing.Value );
			
				if (wks1 != null)
				{				
			
					Range UsedRange;
					UsedRange = wks1.UsedRange;				
									   
					for (int ncnt = 1; ncnt <= UsedRange.Rows.Count; ncnt++)
					{
						
						try
						{					
							
							// A row whose first cell is empty has a null Value2, so ToString
							// throws and the catch below skips that row.
							string setGrootboekNummer = ((Range) wks1.Cells[ncnt,1]).Value2.ToString();
							
						    ((Range) wks1.Cells[ncnt, 1]).Value2 = ControleerGrootboekNummer( ref setGrootboekNummer );
							
							setGrootboekNummer.ToString();
                
						}
						catch
						{
											
						}
					
					}
					        
					wk1.Save();
				}
			}
			catch ( Exception ex)
			{
			    throw ex;								
			}
			finally
			{
	             if (wk1 != null)
                {
                    // Closes without saving again, because the changes were already saved to the
                    // temporary copy.
                    wk1.Close( false, Missing.Value, Missing.Value);
                }

                wk1 = null;

                // Quit Excel.
                if (xla != null)
                {
                    xla.Quit();
                }

                xla = null;
				
				Thread.CurrentThread.CurrentCulture = currentCultureInfo ; // Opnieuw instellen
				
				
			}
		}
		
		
		/// <summary>
		/// Strips one leading uppercase S or P, then removes every '-' and '.'. For example,
		/// "S12.34-5" becomes "12345". The result is returned and also written back through ref. An
		/// empty string throws on the index, and the row loop in Converteer catches that.
		/// </summary>
		private string  ControleerGrootboekNummer( ref string Grootboeknummer )
		{
			// Haal evt oneigenlijk "S" Of "P" weg
			
			
			if ( Grootboeknummer[0].Equals('S') || Grootboeknummer[0].Equals('P')  )
			{
				Grootboeknummer = Grootboeknummer.Substring( 1);			
			}
			
			if ( Grootboeknummer.Contains('-') || Grootboeknummer.Contains('.') )
			{
				Grootboeknummer = Grootboeknummer.Replace("-", "");
				Grootboeknummer = Grootboeknummer.Replace(".", "");
			}
			
			return Grootboeknummer;			
			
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
							
			if ( !Path.GetExtension( volledigPadExportbestand ).Equals( @".xls", StringComparison.CurrentCultureIgnoreCase ) )
			{
				throw new Exception("Bestand is niet van het correcte type");	
			}
			
			var bestandTijdelijk = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension( volledigPadExportbestand );
			
			// Replace only acts while the @@ token is still present. On an instance that has
			// already converted a file, the first temporary path stays in the string.
			connectionString = connectionString.Replace("@@", bestandTijdelijk);
			
			Converteer( volledigPadExportbestand, bestandTijdelijk );
		}
		
		public FreshNG_xls()
		{
			KolommenOverTeSlaan = new List<string>();			
			
		}
	}
}
