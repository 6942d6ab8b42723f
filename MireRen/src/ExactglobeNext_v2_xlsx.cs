namespace MireRen
{

	/// <summary>
	/// Biedt de mogelijkheid om aan te geven hoe een export bestand van, in dit geval, Exact Globe Next kan worden geconverteerd
	/// </summary>
	public class ExactglobeNext_v2_xlsx : PreConverter
	{

		/// <summary>
		/// ConverteerExportBestand replaces @@ with the path of the converted workbook and stores
		/// the result in this field, so this instance points at that one file from then on.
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
			get { return true;  }
		}

		/// <summary>
		/// Geeft de naam van het finaciële pakket terug
		/// </summary>
		public override string FinancieelPakketEnType
		{
			get { return "Exact Globe Next v2 (.xlsx)"; }
		}

		/// <summary>
		/// Geeft de id terug, Te gebruiken in de webconfig
		/// </summary>
		public override string IdFinancieelPakket
		{
			get { return "ExactglobeNext_v2_xlsx"; }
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
				// Both queries rely on the sheet names Balans and "Winst & Verlies", which
				// Converteer gives to the first two sheets. UNION also drops rows that are exactly
				// the same.
				return
				  "(SELECT   " +
				  "Trim( B.F1 ) AS GrootboekNr , " +
				  "Trim( B.F2 ) As Omschrijving , " +
				  "Trim( B.F3 ) AS Debet , " +
				  "Trim( B.F4 ) AS Credit " +
				  "FROM [Balans$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1) " +
				  "UNION " +
				  "(SELECT   " +
				  "Trim( W.F1 ) AS GrootboekNr , " +
				  "Trim( W.F2 ) As Omschrijving , " +
				  "Trim( W.F3 ) AS Debet , " +
				  "Trim( W.F4 ) AS Credit " +
				  "FROM [Winst & Verlies$] W WHERE NOT W.F1 IS NULL ORDER BY W.F1) ";
			}
		}

		private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
		{
			Microsoft.Office.Interop.Excel.Application excelApp = null;
			Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;

			System.Globalization.CultureInfo saveCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
			try
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
				excelApp = new Microsoft.Office.Interop.Excel.Application();
				excelApp.Visible = false;
				excelApp.ScreenUpdating = false;
				excelApp.DisplayAlerts = false;

				excelWorkbook = excelApp.Workbooks.Open(volledigpadTeConvBestand, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

				// The sheets are renamed by position; a workbook with more than five sheets runs
				// past the end of this array.
				string[] nieuweBladNamen = { "Balans", "Winst & Verlies", "sheet 3", "sheet 4", "sheet 5" };
				for (int x = 0; x < excelWorkbook.Worksheets.Count; x++)
				{
					// Excel's Worksheets collection starts counting at 1, which is why x + 1 is
					// used.
					Microsoft.Office.Interop.Excel.Worksheet Sheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets[x + 1];
					Sheet.Name = nieuweBladNamen[x];
				}
				// Saving writes the renamed sheets to the temporary path, and the export file
				// itself is closed without saving.
				excelWorkbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, System.Type.Missing, System.Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
				
			}
			catch (System.Exception x)
			{
				throw x;
			}
			finally
			{
				if (excelWorkbook != null)
					excelWorkbook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
				excelWorkbook = null;
				if (excelApp != null)
					excelApp.Quit();
				excelApp = null;
				System.Threading.Thread.CurrentThread.CurrentCulture = saveCultureInfo;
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
			if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", System.StringComparison.CurrentCultureIgnoreCase)) throw new System.Exception("Bestand is niet van het correcte type");


			
			// The converted file is named with the .xlsx extension and is saved
			// as xlOpenXMLWorkbook.
			string tekstbestand = tijdelijkeDirectory + System.IO.Path.DirectorySeparatorChar + "import" + System.IO.Path.GetExtension(volledigPadExportbestand);
			connectionString = connectionString.Replace("@@", tekstbestand);
			Converteer(volledigPadTijdelijkBestand: tekstbestand, volledigpadTeConvBestand : volledigPadExportbestand);
		}

		/// <summary>
		/// Maakt een instantie van de class aan.
		/// </summary>
		public ExactglobeNext_v2_xlsx()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
	}
}
