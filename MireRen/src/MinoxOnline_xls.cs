namespace MireRen
{

	/// <summary>
	/// Biedt de mogelijkheid om aan te geven hoe een export bestand van, in dit geval, Minox kan worden geconverteerd
	/// </summary>
	public class MinoxOnline_xls : PreConverter
	{

		/// <summary>
		/// Geeft de connection string terug.
		/// </summary>
		public override string ConnectionString
		{
			get
			{
				// ExportbestandIsDataSource is true and ConverteerExportBestand does nothing, so
				// the Minox export is read as it is from sheet Kolommenbalans.
				return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
			}
		}

		/// <summary>
		/// Geeft aan of het exportbestand als datasource kan worden gebruikt
		/// </summary>
		public override bool ExportbestandIsDataSource
		{
			get { return true;  }
		}

		/// <summary>
		/// Geeft de naam van het finaciële pakket terug
		/// </summary>
		public override string FinancieelPakketEnType
		{
			get { return "Minox Online (.xls)"; }
		}

		/// <summary>
		/// Geeft de id terug, Te gebruiken in de webconfig
		/// </summary>
		public override string IdFinancieelPakket
		{
			get { return "MinoxOnline_xls"; }
		}

		/// <summary>
		/// Geeft de schemafile terug die gebruikt wordt bij de datasource
		/// </summary>
		public override string Schema
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Geeft de SQL statements om het geconverteerde export bestand uit te lezen.
		/// </summary>
		public override string Sql
		{
			get
			{
				// With hdr=No the columns are named F1, F2 and so on. Rows with an empty F1, such
				// as blank lines, are left out.
				return
				"(SELECT   " +
				"Trim( B.F1 ) AS GrootboekNr , " +
				"Trim( B.F3 ) As Omschrijving , " +
				"Trim( B.F5 ) As Debet , " +
				"Trim( B.F6 ) As Credit " +
				"FROM [Kolommenbalans$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)";
			}
		}


		/// <summary>
		/// Converteert het export bestand.
		/// </summary>
		/// <param name="volledigPadExportbestand">Het export bestand dat geconverteerd moet worden</param>
		/// <param name="tijdelijkeDirectory">Directory waar de relevante data in kan worden opgeslagen</param>
		public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
		{
		}

		/// <summary>
		/// Maakt een instantie van de class aan.
		/// </summary>
		public MinoxOnline_xls()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
	}
}
