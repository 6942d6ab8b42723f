using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using System.Xml.Linq;
using System.Linq;
using System.IO;
using System.Globalization;

namespace MireRen
{
	/// <summary>
	/// Class voor conversie van Oculus (xml)
	/// </summary>
	public class Oculus_xml : PreConverter
	{
		#region Constants

		/// <summary>
		/// Oculus kolom scheider
		/// </summary>
		private const string KOLOM_SCHEIDER = ";";

		/// <summary>
		/// Oculus aantal kolommen
		/// </summary>
		private const int AANTAL_KOLOMMEN = 3;    

		#endregion // Constants

		/// <summary>
		/// Constructor
		/// </summary>
		public Oculus_xml()
		{
			// Empty list: no columns are skipped for this export.
			this.KolommenOverTeSlaan = new List<string>();
		}

		#region Properties

		/// <summary>
		/// De te vullen connectiestring afgeleid klassen
		/// </summary>
		public override string ConnectionString
		{
			get
			{
				// The @@ placeholder is replaced by the caller with the work directory holding
				// import.txt and schema.ini.
				return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
			}
		}

		/// <summary>
		/// Bool die bepaalt of het exportbestand de datasource van de query is
		/// </summary>
		public override bool ExportbestandIsDataSource
		{
			get
			{
				return false;  
			}
		}

		/// <summary>
		/// Naam van het financieel pakket inclusief export type
		/// </summary>
		public override string FinancieelPakketEnType
		{
			get
			{
				return "Oculus (.xml)";
			}
		}

		/// <summary>
		/// Id van het financieel pakket
		/// </summary>
		public override string IdFinancieelPakket
		{
			get
			{
				return "Oculus_xml";
			}
		}

		/// <summary>
		/// Schema bestand
		/// </summary>
		public override string Schema
		{
			get
			{
				StringBuilder schema = new StringBuilder();

				schema.AppendLine("[IMPORT.TXT]");
				// The header line written by Converteer is read as the column header.
				schema.AppendLine("ColNameHeader=True");
				schema.AppendLine("CharacterSet=1252");
				schema.AppendLine("DecimalSymbol=.");
				schema.AppendLine("Format=DELIMITED(;)");
				schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
				schema.AppendLine("Col1=GrootboekNr TEXT");
				schema.AppendLine("Col2=Omschrijving TEXT");
				schema.AppendLine("Col3=Saldo TEXT");

				return schema.ToString();
			}
		}

		/// <summary>
		/// Sql voor conversie
		/// </summary>
		public override string Sql
		{
			get
			{
				// Saldo carries the sign from the D/C column. A negative value goes to Credit
				// without the minus. For example "-80.5" gives Debet 0 and Credit "80.5".
				return @"(SELECT   Trim( GrootboekNr ) AS GrootboekNr 
                                 , Trim( Omschrijving ) As Omschrijving 
                                 , IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, 0, Trim( Saldo ) ) AS Debet
                                 , IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, MID( Trim( Saldo ), INSTR( Trim( Saldo ), '-' ) + 1, LEN( Trim( Saldo ) )), 0 ) AS Credit
                          FROM [IMPORT#TXT] 
                          WHERE NOT GrootboekNr IS NULL 
                          ORDER BY GrootboekNr)";
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Conversie van Oculus Software
		/// </summary>
		private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
		{
			var xdoc = XDocument.Load(volledigpadTeConvBestand);
			// These are SpreadsheetML Row elements; only rows with at least 13 cells are used.
			// Cells are taken by position, so a row where ss:Index skips cells shifts the columns.
			var regels = (from regel in xdoc.Descendants("{urn:schemas-microsoft-com:office:spreadsheet}Row")
						   where regel.Elements().Count() > 12
						   select new
						   {
							   GrootboekNr = regel.Elements().ElementAt(0).Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),
							   Omschrijving = regel.Elements().ElementAt(2).Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),
							   Saldo = regel.Elements().ElementAt(11).Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),
							   DC = regel.Elements().ElementAt(12).Element("{urn:schemas-microsoft-com:office:spreadsheet}Data")
						   });

			var sb = new StringBuilder();
			var regelTekst = string.Empty;
			sb.AppendLine("GrootboekNr;Omschrijving;Saldo");
			foreach (var regel in regels)
			{
				var grootboek = 0;
				// A non-integer account number, or account 0, skips the row.
				int.TryParse((string)regel.GrootboekNr, out grootboek);
				if (grootboek != 0)
				{
					var saldo = (string)regel.Saldo ?? string.Empty;
					// The dot is replaced so that parsing under the current culture reads it as
					// the decimal point. The output then carries the current culture's separator,
					// while the schema declares a point.
					saldo = saldo.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
					var saldoConverted = 0M;
					if (decimal.TryParse(saldo, NumberStyles.Any, CultureInfo.CurrentCulture, out saldoConverted))
					{
						// Any DC value other than "D" counts as credit and negates the amount. For
						// example 80.456 with "C" gives -80.46.
						saldoConverted *= (string)regel.DC == "D" ? 1 : -1;
						saldoConverted = Math.Round(saldoConverted, 2);

						saldo = saldoConverted.ToString();
					}

					// The description is quoted, so a ';' in it does not start a new column.
					regelTekst = (string)regel.GrootboekNr + ";\"" + ((string)regel.Omschrijving ?? string.Empty).Replace("\"", "\"\"") + "\";" + saldo;
					sb.AppendLine(regelTekst);
				}
			}

			System.IO.File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
		}

		/// <summary>
		/// Omzetting van het ingelezen bestand naar een bestand bruikbaar door de SQL string
		/// </summary>
		/// <param name="volledigPadExportbestand">Bestand met volledig pad te converteren bestand</param>
		/// <param name="tijdelijkeDirectory">Tijdelijke directory voor werk bestanden</param>
		public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
		{
			if (string.IsNullOrEmpty(volledigPadExportbestand))
			{
				throw new Exception("volledigPadExportbestand niet gezet.");
			}

			if (!File.Exists(volledigPadExportbestand))
			{
				throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
			}

			if (!Path.GetExtension(volledigPadExportbestand).Equals(".xml", StringComparison.CurrentCultureIgnoreCase))
			{
				throw new Exception("Bestand is niet van het correcte type");
			}
			var volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

			this.Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

			System.IO.File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
		}

		#endregion // Methods
	}
}
