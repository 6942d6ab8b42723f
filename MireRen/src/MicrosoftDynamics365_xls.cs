namespace MireRen
{

	/// <summary>
	/// Biedt de mogelijkheid om aan te geven hoe een export bestand van, in dit geval, Microsoft Dynamics 365 kan worden geconverteerd
	/// </summary>
	public class MicrosoftDynamics365_xls : PreConverter
	{
		const string KOLOM_SCHEIDER = ";";
		/// <summary>
		/// The Schema lists Col1 up to Col12, so any line with fewer fields gets padded out to this
		/// count.
		/// </summary>
		const int AANTAL_KOLOMMEN = 12; 
		
		/// <summary>
		/// Geeft de connection string terug.
		/// </summary>
		public override string ConnectionString
		{
			get
			{
				// The @@ token is the spot where the Data Source path is filled in; with the Jet
				// TEXT driver that is the directory that holds import.txt and schema.ini.
				return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
			}
		}

		/// <summary>
		/// Geeft aan of het exportbestand als datasource kan worden gebruikt
		/// </summary>
		public override bool ExportbestandIsDataSource
		{
			get { return false;  }
		}

		/// <summary>
		/// Geeft de naam van het finaciële pakket terug
		/// </summary>
		public override string FinancieelPakketEnType
		{
			get { return "Microsoft Dynamics 365 (.xlsx)"; }
		}

		/// <summary>
		/// Geeft de id terug, Te gebruiken in de webconfig
		/// </summary>
		public override string IdFinancieelPakket
		{
			get { return "MicrosoftDynamics365_xlsx"; }
		}

		/// <summary>
		/// Geeft de schemafile terug die gebruikt wordt bij de datasource
		/// </summary>
		public override string Schema
		{
			get
			{
				System.Text.StringBuilder tekst = new System.Text.StringBuilder();
				tekst.AppendLine("[IMPORT.TXT]");
				tekst.AppendLine("ColNameHeader=False");
				tekst.AppendLine("CharacterSet=1252");
				tekst.AppendLine("DecimalSymbol=,");
				tekst.AppendLine("Format=DELIMITED(;)");
				tekst.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
				// Only Col1, Col2, Col10 and Col12 get read by Sql; the columns named Dummy only
				// hold the positions of the others.
				tekst.AppendLine("Col1=Rekening Text");
				tekst.AppendLine("Col2=Omschrijving TEXT");
				tekst.AppendLine("Col3=Dummy TEXT");
				tekst.AppendLine("Col4=Dummy TEXT");
				tekst.AppendLine("Col5=Dummy TEXT");
				tekst.AppendLine("Col6=Dummy TEXT");
				tekst.AppendLine("Col7=Dummy TEXT");
				tekst.AppendLine("Col8=Dummy TEXT");
				tekst.AppendLine("Col9=Dummy TEXT");
				tekst.AppendLine("Col10=Debet TEXT");
				tekst.AppendLine("Col11=Dummy TEXT");
				tekst.AppendLine("Col12=Credit TEXT");
				return tekst.ToString();
			}
		}

		/// <summary>
		/// Geeft de SQL statements om het geconverteerde export bestand uit te lezen.
		/// </summary>
		public override string Sql
		{
			get
			{
				// Jet finds the file import.txt under the table name [IMPORT#TXT], since the dot
				// in a file name turns into # in a table name.
				return
					"SELECT   " +
					"Trim( Rekening ) As GrootboekNr , " +
					" Trim( Omschrijving ) As Omschrijving , " +
					" Trim( Debet ) AS Debet , " +
					" Trim( Credit ) AS Credit " +
					"FROM [IMPORT#TXT] ORDER BY Rekening"; 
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

			string tekstbestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");
			Converteer(volledigPadExportbestand, tekstbestand);

			// zet schema file
			System.IO.File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);

		}
		private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
		{
			Microsoft.Office.Interop.Excel.Application excelApp = null;
			Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;
			
			System.Globalization.CultureInfo saveCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
			try
			{
				// The culture is switched to en-US while Excel runs so it writes its text file in
				// a fixed format, and the finally block sets the caller's culture back.
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
				excelApp = new Microsoft.Office.Interop.Excel.Application();
				excelApp.Visible = false;
				excelApp.ScreenUpdating = false;
				excelApp.DisplayAlerts = false;

				excelWorkbook = excelApp.Workbooks.Open(volledigpadTeConvBestand, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
				// Saving as platform text gives a tab-separated file, and the loop below rewrites
				// it to use semicolons.
				excelWorkbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlCurrentPlatformText, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
			}
			finally
			{
				// The workbook is closed without saving and Excel is quit even when a step fails,
				// so no Excel process is left running.
				if (excelWorkbook != null)
					excelWorkbook.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
				excelWorkbook = null;
				if (excelApp != null)
					excelApp.Quit();
				excelApp = null;
				System.Threading.Thread.CurrentThread.CurrentCulture = saveCultureInfo;
			}

			var nieuweInhoudTekenbestand = new System.Text.StringBuilder();
			string regel = string.Empty;
			var regels = System.IO.File.ReadAllLines(volledigPadTijdelijkBestand, System.Text.Encoding.GetEncoding(1252));
			foreach (var item in regels)
			{
				// Tabs become semicolons to match Format=DELIMITED(;) in the schema. A cell that
				// already holds a semicolon is put in quotes so it stays one column.
				var kolommen = item.Split('\t');
				for (int i = 0; i < kolommen.Length; i++)
					if (kolommen[i].Contains(KOLOM_SCHEIDER) && !kolommen[i].StartsWith("\""))
						kolommen[i] = "\"" + kolommen[i] + "\"";
				regel = string.Join(KOLOM_SCHEIDER, kolommen);
				// Short lines are padded with ';' up to 12 fields. For example a line "1000;Kas"
				// (2 fields) becomes "1000;Kas;;;;;;;;;;" with 12 fields.
				if (kolommen.Length < AANTAL_KOLOMMEN) regel = regel.Trim() + new string(';'.ToString()[0], AANTAL_KOLOMMEN - kolommen.Length);
				nieuweInhoudTekenbestand.AppendLine(regel.Trim());
			}
			System.IO.File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoudTekenbestand.ToString(), System.Text.Encoding.GetEncoding(1252));
		}

		/// <summary>
		/// Maakt een instantie van de class aan.
		/// </summary>
		public MicrosoftDynamics365_xls()
		{
			KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
		}
	}
}
