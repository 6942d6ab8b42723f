namespace MireRen
{

	/// <summary>
	/// Biedt de mogelijkheid om aan te geven hoe een export bestand van, in dit geval, Itris Viewpoint kan worden geconverteerd
	/// </summary>
	public class Itris_Viewpoint_xlsx : PreConverter
	{
		/// <summary>
		/// ConnectionString returns this value as it is, and ConverteerExportBestand does not
		/// replace @@ in it.
		/// </summary>
		private string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";

		/// <summary>
		/// Geeft de connection string terug.
		/// </summary>
		public override string ConnectionString
		{
			get
			{
				return connectionString;
			}
		}

		/// <summary>
		/// Geeft aan of het exportbestand als datasource kan worden gebruikt
		/// </summary>
		public override bool ExportbestandIsDataSource
		{
			// The export file is read straight away by Sql, so no converted file and no schema.ini
			// get written.
			get { return true;  }
		}

		/// <summary>
		/// Geeft de naam van het finaciële pakket terug
		/// </summary>
		public override string FinancieelPakketEnType
		{
			get { return "Itris Viewpoint (.xlsx)"; }
		}

		/// <summary>
		/// Geeft de id terug, Te gebruiken in de webconfig
		/// </summary>
		public override string IdFinancieelPakket
		{
			get { return "Itris_Viewpoint_xlsx"; }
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
				// Column F3 holds "number - description" and is split on the first hyphen. F7 goes
				// to Credit as its absolute value when it contains a hyphen, so -150 gives Debet 0
				// and Credit 150.
				return
				"SELECT " +
				"TRIM ( LEFT ( F3 , INSTR( F3, '-' ) - 1 ) ) AS GrootboekNr, TRIM ( MID ( F3 , INSTR( F3, '-' ) + 1) ) AS Omschrijving, " +
				"IIF ( INSTR ( F7 , '-' ) = 0, F7, 0 ) AS Debet, " +
				"IIF ( INSTR ( F7 , '-' ) = 0, 0, ABS ( F7 ) ) AS Credit " +
				"FROM [Grootboek$] " +
				"WHERE INSTR( F3 , '-' ) <> 0 ";
			}
		}


		/// <summary>
		/// Converteert het export bestand.
		/// </summary>
		/// <param name="volledigPadExportbestand">Het export bestand dat geconverteerd moet worden</param>
		/// <param name="tijdelijkeDirectory">Directory waar de relevante data in kan worden opgeslagen</param>
		public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
		{
			if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new System.Exception("volledigPadExportbestand niet gezet.");
			if (!System.IO.File.Exists(volledigPadExportbestand)) throw new System.Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
			// Only the path and extension are checked; the file itself is left as it is.
			if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", System.StringComparison.CurrentCultureIgnoreCase)) throw new System.Exception("Bestand is niet van het correcte type");
		}
		/// <summary>
		/// Maakt een instantie van de class aan.
		/// </summary>
		public Itris_Viewpoint_xlsx()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
	}
}
