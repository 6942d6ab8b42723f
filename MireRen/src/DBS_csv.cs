using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace MireRen
{
	/// <summary>
	/// Converter for semicolon-separated DBS exports. The file is copied unchanged and read through
	/// Jet with a generated schema.ini.
	/// </summary>
	public class Dbs_csv : PreConverter
	{
		/// <summary>
		/// De kolomscheider
		/// </summary>
		private const string KOLOM_SCHEIDER = ";";

		/// <summary>
		/// Het aantal kolommen
		/// </summary>
		private const int AANTAL_KOLOMMEN = 8;

		/// <summary>
		/// Connectiestring
		/// </summary>
		public override string ConnectionString
		{
			get
			{
				// "@@" stands for the data source path and has to be replaced before the
				// connection string is used. Jet's text driver takes a folder as its data source
				// and reads the file as a table.
				return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
			}
		}


		/// <summary>
		/// Geeft aan of het exportbestand als datasource dient voor de export
		/// </summary>
		public override bool ExportbestandIsDataSource
		{
			get
			{
				return false;
			}
		}


		/// <summary>
		/// Naam van het financieel pakket en type bestand (ten behve van de gebruikersinterface)
		/// </summary>
		public override string FinancieelPakketEnType
		{
			get
			{
				return "DBS (.csv)";
			}
		}


		/// <summary>
		/// De id van het financieel pakket
		/// </summary>
		public override string IdFinancieelPakket
		{
			get
			{
				return "DBS_csv";
			}
		}


		/// <summary>
		/// Het schema bestand (schema.ini)
		/// </summary>
		public override string Schema
		{
			get
			{
				var schema = new StringBuilder();

				// The section name must match the file name that ConverteerExportBestand writes
				// (import.txt), or Jet ignores these settings.
				schema.AppendLine("[IMPORT.TXT]");
				// The first line of the export is a header row and is skipped as data. Column
				// names come from the Col entries below.
				schema.AppendLine("ColNameHeader=True");
				schema.AppendLine("CharacterSet=1252");
				schema.AppendLine("DecimalSymbol=.");
				schema.AppendLine("Format=Delimited(;)");
				schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
				// Every column is declared TEXT so Jet does not guess types from the first rows.
				// Amounts are trimmed strings in the query.
				schema.AppendLine("Col1=GrootboekNr TEXT");
				schema.AppendLine("Col2=Omschrijving TEXT");
				schema.AppendLine("Col3=Niks1 TEXT");
				schema.AppendLine("Col4=Debet_col TEXT");
				schema.AppendLine("Col5=Credit_col TEXT");
				schema.AppendLine("Col6=Debet TEXT");
				schema.AppendLine("Col7=Credit TEXT");
				schema.AppendLine("Col8=Saldibalans TEXT");

				return schema.ToString();
			}
		}


		/// <summary>
		/// De Sql
		/// </summary>
		public override string Sql
		{
			get
			{
				// Debet and Credit are taken from Debet_col and Credit_col (columns 4 and 5), not
				// from the columns named Debet and Credit. The table name IMPORT#TXT is how Jet
				// writes import.txt.
				return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet_col ) As Debet , Trim( Credit_col ) As Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
			}
		}
		

		/// <summary>
		/// Converteert het te converteren naar een bestand dat Lanlerix kan inlezen (Access)
		/// </summary>
		/// <param name="volledigpadTeConvBestand"></param>
		/// <param name="volledigPadTijdelijkBestand"></param>
		private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
		{
			// Overwrites any import.txt left in the temporary directory by an earlier run.
			File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
		}


		/// <summary>
		/// Converteert het te converteren bestand naar een bestand dat in de tijdelijke directory staat en geschikt is om te converteren
		/// </summary>
		/// <param name="volledigPadExportbestand">Het volledigpath naar het te converteren bestand</param>
		/// <param name="tijdelijkeDirectory">De naam van de directory naar waarvan het geconverteerde bestand wordt weggeschreven</param>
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

			// Only ".csv" is accepted, compared case-insensitively, so ".CSV" also passes.
			if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
			{
				throw new Exception("Bestand is niet van het correcte type");
			}

			string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
			Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

			// The schema file is written after the data file, in the same directory, so Jet finds
			// both together.
			File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
		}


		/// <summary>
		/// Constructor
		/// </summary>
		public Dbs_csv()
			: base()
		{
			// Replaces any list set by the base constructor. It holds SUBTOT only.
			KolommenOverTeSlaan = new List<string>();
			KolommenOverTeSlaan.Add("SUBTOT");
		}
	}
}
