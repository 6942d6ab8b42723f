namespace MireRen
{

	/// <summary>
	/// Biedt de mogelijkheid om aan te geven hoe een export bestand van, in dit geval, Logic4 kan worden geconverteerd
	/// </summary>
	public class Logic4_xlsx : PreConverter
	{
		/// <summary>
		/// ConverteerExportBestand puts the converted file path in place of @@, and this only takes
		/// effect once per instance because the token is gone after the first call.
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
			get { return "Logic4 (.xlsx)"; }
		}

		/// <summary>
		/// Geeft de id terug, Te gebruiken in de webconfig
		/// </summary>
		public override string IdFinancieelPakket
		{
			get { return "Logic4_xlsx"; }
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
				// Rows where F10 (Credit) contains a hyphen are left out; the number from INSTR
				// is compared with 0, which means the hyphen was not found.
				return
				  "(SELECT   " +
				  "Trim( B.F1 ) AS GrootboekNr , " +
				  "Trim( B.F2 ) As Omschrijving , " +
				  "Trim( B.F9 ) AS Debet , " +
				  "Trim( B.F10 ) AS Credit " +
				  "FROM [LANLERIX$] B " +
				  "WHERE NOT B.F1 IS NULL AND " +
					  "( ISNULL( B.F10 ) OR INSTR ( B.F10 , '-' ) = 0 ) " +
				  "ORDER BY B.F1)";
			}
		}

		private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
		{
			Microsoft.Office.Interop.Excel.Application excelApp = null;
			Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;
			Microsoft.Office.Interop.Excel.Worksheet Sheet = null;
			System.Globalization.CultureInfo saveCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
			try
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
				excelApp = new Microsoft.Office.Interop.Excel.Application();
				excelApp.Visible = false;
				excelApp.ScreenUpdating = false;
				excelApp.DisplayAlerts = false;

				excelWorkbook = excelApp.Workbooks.Open(volledigpadTeConvBestand, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

				// Only the first sheet is renamed, to LANLERIX, because Sql reads from [LANLERIX$].
				Sheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets[1];
				Sheet.Name = "LANLERIX";

				// xlWorkbookDefault saves an .xlsx file, which matches the extension used for the
				// path and the Excel 12.0 Xml driver.
				excelWorkbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookDefault, System.Type.Missing, System.Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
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

			string tekstbestand = tijdelijkeDirectory + System.IO.Path.DirectorySeparatorChar + "import" + System.IO.Path.GetExtension(volledigPadExportbestand);
			connectionString = connectionString.Replace("@@", tekstbestand);
			Converteer(volledigPadTijdelijkBestand: tekstbestand, volledigpadTeConvBestand: volledigPadExportbestand);
		}

		/// <summary>
		/// Maakt een instantie van de class aan.
		/// </summary>
		public Logic4_xlsx()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
	}
}
