/*
 * Imports a CSV export that needs no rewriting. ConverteerExportBestand copies it unchanged to
 * import.txt and writes a schema.ini that tells the Jet text driver the file has a header row, ';'
 * separators, '.' decimals, code page 1252 and ten named columns. Sql then reads only the number,
 * description, debit and credit columns.
 */
namespace MireRen
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;

  using BelvaRix;

  public class Snelstart_csv : PreConverter
  {
    #region [ Statics ]

    private const string KOLOM_SCHEIDER = ";";

    private const int AANTAL_KOLOMMEN = 10;

    #endregion [ statics ]
    #region [ Constructors ]

    public Snelstart_csv()
    {
      // Creates a fresh list for each instance, with SUBTOT as its only entry.
      this.KolommenOverTeSlaan = new List<string>();
      this.KolommenOverTeSlaan.Add("SUBTOT");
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
        // False because Sql queries the copied import.txt, not the export file.
        return false;
      }
    }

    public override string FinancieelPakketEnType
    {
      get
      {
        return "Snelstart (.csv)";
      }
    }

    public override string IdFinancieelPakket
    {
      get { return "Snelstart_csv"; }
    }

    public override string Schema
    {
      get
      {
        // The file is copied byte for byte, so the export must already use ';' separators, a
        // header line and this column order.
        var schema = new StringBuilder();

        schema.AppendLine("[IMPORT.TXT]");
        schema.AppendLine("ColNameHeader=True");
        schema.AppendLine("CharacterSet=1252");
        schema.AppendLine("DecimalSymbol=.");
        schema.AppendLine("Format=Delimited(;)");
        schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
        schema.AppendLine("Col1=fldVerwijs TEXT");
        schema.AppendLine("Col2=fldNummer TEXT");
        schema.AppendLine("Col3=fldOmschrijving TEXT");
        schema.AppendLine("Col4=fldRekeningcode TEXT");
        schema.AppendLine("Col5=fldDebet TEXT");
        schema.AppendLine("Col6=fldCredit TEXT");
        schema.AppendLine("Col7=fldVWDebet TEXT");
        schema.AppendLine("Col8=fldVWCredit TEXT");
        schema.AppendLine("Col9=fldEindDebet TEXT");
        schema.AppendLine("Col10=fldEindCredit TEXT");

        return schema.ToString();
      }
    }

    public override string Sql
    {
      // fldVerwijs, fldRekeningcode and the VW and Eind columns are declared but not selected.
      // Rows without fldNummer are skipped, and the rest are sorted as text.
      get
      {
        return "SELECT   Trim( fldNummer ) As GrootboekNr , " +
             "Trim( fldOmschrijving ) As Omschrijving , " +
             "Trim( fldDebet ) As Debet , " +
             "Trim( fldCredit ) As Credit " +
             "FROM [IMPORT#TXT] WHERE NOT fldNummer IS NULL ORDER BY fldNummer";
      }
    }

    #endregion [ IFinancieelPakket Members ]
    #region [ Helpers ]

    private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
    {
      // Copies the export unchanged. Overwrite is true, so an import.txt from an earlier run is
      // replaced.
      File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
    }

    /// <summary>
    /// Validates the path (set, existing, .csv in any case) before writing anything;
    /// tijdelijkeDirectory is not checked.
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

      if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
      {
        throw new Exception("Bestand is niet van het correcte type");
      }

      string tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

      // Bestand inladen, bestand converteren, naar Import.txt wegschrijven.
      Converteer(volledigPadExportbestand, tijdelijkBestand);

      // schema.ini goes beside import.txt so that the text driver applies these column names to
      // it.
      File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
    }

    #endregion [ Helpers ]
  }
}
