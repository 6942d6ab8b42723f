/*
 * Reads the first sheet of an .xls export through the ACE OLE DB provider, takes account number,
 * description and balance from fixed column positions, and writes them as ';'-separated lines to
 * import.txt. The minus sign of the balance decides whether the amount lands in debit or credit.
 * ConverteerExportBestand validates the path, calls Converteer and then writes schema.ini beside
 * import.txt, and Sql queries that file through the Jet text driver.
 */
namespace MireRen
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using JetOleDb;
  using System.IO;
  using System.Linq;
  using System.Text;

  using BelvaRix;

  public class SAPBusinessOne_xls : PreConverter
  {
    #region [ Statics ]

    private const string KOLOM_SCHEIDER = ";";

    /// <summary>
    /// Minimum field count the reader must report before any row is converted.
    /// </summary>
    private const int AANTAL_KOLOMMEN = 17;

    private const int AANTALKAR_GROOTBOEKNR = 7;

    /// <summary>
    /// GROOTBOEKNR, OMSCHRIJVING and SALDO are 1-based column positions. Converteer subtracts 1 for
    /// the reader index, so SALDO reads index 16.
    /// </summary>
    private const int GROOTBOEKNR = 4;

    private const int OMSCHRIJVING = 6;

    private const int SALDO = 17;

    #endregion [ statics ]
    #region [ Constructors ]

    public SAPBusinessOne_xls()
    {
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
        return "SAP Business One (.xls)";
      }
    }

    public override string IdFinancieelPakket
    {
      get { return "SAPBusinessOne_xls"; }
    }

    public override string Schema
    {
      get
      {
        var schema = new StringBuilder();

        schema.AppendLine("[IMPORT.TXT]");
        // No header row, since Converteer writes data lines only. ProefSaldo is declared, but each
        // line carries four fields.
        schema.AppendLine("ColNameHeader=False");
        schema.AppendLine("CharacterSet=1252");
        schema.AppendLine("DecimalSymbol=,");
        schema.AppendLine("Format=DELIMITED(;)");
        schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
        schema.AppendLine("Col1=Rekening Text");
        schema.AppendLine("Col2=Omschrijving TEXT");
        schema.AppendLine("Col3=ProefDebet TEXT");
        schema.AppendLine("Col4=ProefCredit TEXT");
        schema.AppendLine("Col5=ProefSaldo TEXT");

        return schema.ToString();
      }
    }

    public override string Sql
    {
      // ProefCredit is NULL only when its field is empty. In that case a '-' in ProefDebet moves
      // the text after it to Credit and Debet becomes 0. Otherwise both columns pass through
      // trimmed, and rows are sorted on Rekening as text.
      get
      {
        return "SELECT    Trim( Rekening ) As GrootboekNr , " +
             " Trim( Omschrijving ) As Omschrijving , " +
             " IIF( ProefCredit IS NULL, " +
             "     IIF( Instr( UCASE( ProefDebet ), '-' ) > 0, 0, Trim(ProefDebet) ), " +
             "     Trim(ProefDebet) ) AS Debet , " +
             " IIF( ProefCredit IS NULL AND Instr( UCASE( ProefDebet ), '-' ) > 0, " +
             "MID( ProefDebet, INSTR( ProefDebet, '-' ) + 1, LEN( ProefDebet )), " +
             "Trim(ProefCredit) ) AS Credit " +
             "FROM [IMPORT#TXT] ORDER BY Rekening";
      }
    }

    #endregion [ IFinancieelPakket Members ]
    #region [ Helpers ]

    /// <summary>
    /// Writes one line per sheet row in code page 1252, overwriting volledigPadTijdelijkBestand.
    /// With hdr=No, header rows come through as data, and IMEX=1 lets mixed columns be read as
    /// text.
    /// </summary>
    private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
    {
      string newConnectionString =
            "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False".Replace("@@",
                                                                                                                               volledigpadTeConvBestand);

      using (OleDbConnection connection = new OleDbConnection(newConnectionString))
      {
        // Eerste sheet inladen!!
        // We lezen met HDR=No; de kolommen worden op hun positie gelezen.
        connection.Open();
        // Uses the first table the provider lists; if it lists none, Rows[0] throws.
        DataTable sheetInformation = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
        string firstSheet = (string)sheetInformation.Rows[0]["TABLE_NAME"];
        OleDbCommand excelCommand = new OleDbCommand(string.Format("SELECT * FROM [{0}]", firstSheet), connection);
        OleDbDataReader inlezing = excelCommand.ExecuteReader();
        var resultaat = new StringBuilder();

        // FieldCount is the same for every row, so a sheet with fewer than 17 columns gives an
        // empty import.txt rather than skipped rows.
        while (inlezing.Read() && inlezing.FieldCount >= AANTAL_KOLOMMEN)
        {
          // Lees de juiste kolommen (de kolomnummers tellen vanaf 1)
          string grbnr = inlezing[GROOTBOEKNR - 1].ToString();
          string omschr = inlezing[OMSCHRIJVING - 1].ToString();
          // Strips '"', '$', '€' and '-' from both ends, then whitespace, so '-€ 1.234,56' gives
          // '1.234,56'. An empty cell gives an empty Debet.
          string resDebet = inlezing[SALDO - 1].ToString().Trim(new char[] { '"', '$', '€', '-' }).Trim();
          string resCredit = "0";

          // A '-' anywhere in the raw value sends the amount to credit and sets debit to '0'.
          if (inlezing[SALDO - 1].ToString().Contains('-'))
          {
            resDebet = "0";
            resCredit = inlezing[SALDO - 1].ToString().Trim(new char[] { '"', '$', '€', '-' }).Trim();
          }

          // Example: account 8000, description 'Omzet "A"' and balance '-500,00' give '8000;"Omzet
          // ""A""";0;500,00'. Doubling the quotes keeps the description one field.
          string regel = grbnr + KOLOM_SCHEIDER + "\"" + omschr.Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER + resDebet +
                       KOLOM_SCHEIDER + resCredit;
          resultaat.AppendLine(regel.Trim());
        }

        File.WriteAllText(volledigPadTijdelijkBestand, resultaat.ToString(), Encoding.GetEncoding(1252));
      }
    }

    /// <summary>
    /// Throws a plain Exception if the path is empty, missing or not .xls (any case). Otherwise it
    /// writes import.txt and schema.ini into tijdelijkeDirectory, overwriting both.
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

      if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
      {
        throw new Exception("Bestand is niet van het correcte type");
      }

      string tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

      // Bestand inladen, bestand converteren, naar Import.txt wegschrijven.
      Converteer(volledigPadExportbestand, tijdelijkBestand);

      File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
    }

    #endregion [ Helpers ]
  }
}
