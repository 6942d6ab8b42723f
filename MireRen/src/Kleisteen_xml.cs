/*
 * Converts a spreadsheet XML export into a semicolon-delimited import.txt plus a matching
 * schema.ini in a temporary directory, which the Jet text driver can then query with Sql.
 * ConverteerExportBestand checks the path, calls Converteer to write import.txt, then writes the
 * schema, so both files sit side by side. The column names in Converteer's header line, in Schema
 * and in Sql have to stay in step.
 */
namespace MireRen
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Text;
  using System.Xml;

  using BelvaRix;
  using System.Xml.Linq;

  /// <summary>
  /// Turns a spreadsheet XML export into a header line plus one "account;description;debit;credit"
  /// line per row.
  /// </summary>
  public class Kleisteen_xml : PreConverter
  {
    #region [ Statics ]

    /// <summary>
    /// Must match Format=DELIMITED(;) in Schema, or Jet reads each line as one field.
    /// </summary>
    private const string KOLOM_SCHEIDER = ";";

    #endregion [ statics ]
    #region [ Constructors ]

    public Kleisteen_xml()
    {
      // Starts empty, unlike Quickbooks_csv, which adds SUBTOT.
      this.KolommenOverTeSlaan = new List<string>();
    }

    #endregion [ Constructors ]
    #region [ IFinancieelPakket Members ]

    public override string ConnectionString
    {
      get
      {
        return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
      }
    }

    public override bool ExportbestandIsDataSource
    {
      get
      {
        return false;
      }
    }

    public override string FinancieelPakketEnType
    {
      get
      {
        return "Kleisteen (.xml)";
      }
    }

    public override string IdFinancieelPakket
    {
      get { return "Kleisteen_xml"; }
    }

    public override string Schema
    {
      get
      {
        var schema = new StringBuilder();

        // The section name has to name the import.txt that ConverteerExportBestand writes into the
        // same directory.
        schema.AppendLine("[IMPORT.TXT]");
        schema.AppendLine("ColNameHeader=True");
        // Matches the code page 1252 that Converteer uses to write import.txt.
        schema.AppendLine("CharacterSet=1252");
        schema.AppendLine("DecimalSymbol=.");
        schema.AppendLine("Format=DELIMITED(;)");
        schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
        // All columns are TEXT, so amounts stay strings exactly as the XML Data elements held
        // them.
        schema.AppendLine("Col1=GrootboekNr TEXT");
        schema.AppendLine("Col2=Omschrijving TEXT");
        schema.AppendLine("Col3=Debet TEXT");
        schema.AppendLine("Col4=Credit TEXT");

        return schema.ToString();
      }
    }

    public override string Sql
    {
      get
      {
        // IMPORT#TXT is how Jet names import.txt. Because GrootboekNr is TEXT, ORDER BY sorts as
        // text: "10" comes before "9".
        return "SELECT   Trim( GrootboekNr ) As GrootboekNr , " +
            "Trim( Omschrijving ) As Omschrijving , " +
            "Trim( Debet ) As Debet , " +
            "Trim( Credit ) As Credit " +
            "FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
      }
    }

    #endregion [ IFinancieelPakket Members ]
    #region [ Helpers ]

    private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
    {
      // DTD processing is ignored and no resolver is set, so the reader loads no external entities
      // or documents.
      var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
      XDocument document;

      using (var reader = XmlReader.Create(volledigpadTeConvBestand, settings))
      {
        document = XDocument.Load(reader);
      }

      // Per 'Row' element lezen we de data van de eerste vier cellen. A missing cell, or a cell
      // without a Data element, gives null.
      var result = from regel in document.Descendants("{urn:schemas-microsoft-com:office:spreadsheet}Row")
                   select new
                   {
                     // Cells are taken by their position among the Cell elements, so a row that
                     // leaves out an empty cell moves the later values one column to the left.
                     GrootboekNr = (string)regel.Elements("{urn:schemas-microsoft-com:office:spreadsheet}Cell").ElementAtOrDefault(0)?.Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),
                     Omschrijving = (string)regel.Elements("{urn:schemas-microsoft-com:office:spreadsheet}Cell").ElementAtOrDefault(1)?.Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),
                     EindSaldoDebet = (string)regel.Elements("{urn:schemas-microsoft-com:office:spreadsheet}Cell").ElementAtOrDefault(2)?.Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),
                     EindSaldoCredit = (string)regel.Elements("{urn:schemas-microsoft-com:office:spreadsheet}Cell").ElementAtOrDefault(3)?.Element("{urn:schemas-microsoft-com:office:spreadsheet}Data")
                   };

      var exportRegels = new StringBuilder();
      // Overwritten on each pass of the loop.
      var nieuweExportRegel = string.Empty;

      // The header names must match the Col entries in Schema, because ColNameHeader=True makes
      // Jet read this first line as column names.
      exportRegels.AppendLine("GrootboekNr" + KOLOM_SCHEIDER +
                           "Omschrijving" + KOLOM_SCHEIDER +
                           "Debet" + KOLOM_SCHEIDER +
                           "Credit");

      // Any header rows in the spreadsheet are also written out as data; the SQL filters only rows
      // without an account number.
      foreach (var exportRegel in result)
      {
        // Example: cells "1000", Kas "Oost", (missing), " 12.50" give 1000;"Kas ""Oost""";0;12.50.
        // Only the description is quoted and has its quotes doubled. A missing account gives an
        // empty first field, which the WHERE clause in Sql then drops.
        nieuweExportRegel = exportRegel.GrootboekNr + KOLOM_SCHEIDER +
                         "\"" + (exportRegel.Omschrijving ?? "").Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER +
                         (string.IsNullOrEmpty(exportRegel.EindSaldoDebet) ? "0" : exportRegel.EindSaldoDebet.Trim()) + KOLOM_SCHEIDER +
                         (string.IsNullOrEmpty(exportRegel.EindSaldoCredit) ? "0" : exportRegel.EindSaldoCredit.Trim());
        exportRegels.AppendLine(nieuweExportRegel);
      }

      // Writes the whole file in one go and replaces any earlier import.txt.
      File.WriteAllText(volledigPadTijdelijkBestand, exportRegels.ToString(), Encoding.GetEncoding(1252));
    }

    /// <summary>
    /// Each check throws a plain Exception before any file is written.
    /// </summary>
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

      // The comparison ignores case, so ".XML" is accepted too.
      if (!Path.GetExtension(volledigPadExportbestand).Equals(".xml", StringComparison.CurrentCultureIgnoreCase))
      {
        throw new Exception("Bestand is niet van het correcte type");
      }

      // This fixed name is tied to the [IMPORT.TXT] section in Schema and to [IMPORT#TXT] in Sql.
      string tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

      // Bestand inladen, bestand converteren, naar Import.txt wegschrijven.
      Converteer(volledigPadExportbestand, tijdelijkBestand);

      // Written only after Converteer succeeds, so a failed conversion leaves no new schema.ini
      // behind.
      File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
    }

    #endregion [ Helpers ]
  }
}
