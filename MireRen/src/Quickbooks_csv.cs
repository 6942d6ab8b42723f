/*
 * Turns a CSV export into a ';'-separated import.txt plus schema.ini in a temporary directory, so
 * that Sql can query it through the Jet text driver. ConverteerExportBestand validates the path,
 * then Converteer rewrites each line: comma runs become separators, quoted fields lose their
 * quotes, and the middle dot between account number and description becomes a column break. Sql
 * then splits EndingBalance into Debet and Credit by its minus sign.
 */
namespace MireRen
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;

  using BelvaRix;

  public class Quickbooks_csv : PreConverter
  {
    #region [ Statics ]

    private const string KOLOM_SCHEIDER = ";";

    /// <summary>
    /// Longest comma run that Converteer replaces. Runs of 2 to 7 commas become as many separators,
    /// and single commas stay. A run of 9 becomes 7 plus 2, but a run of 8 keeps its last comma.
    /// </summary>
    private const int AANTAL_KOLOMMEN = 7;

    /// <summary>
    /// Code point 183 is the middle dot '·' (byte 0xB7 in code page 1252) that the export puts
    /// between account number and description.
    /// </summary>
    private const int SCHEIDINGSKAR_GRBNR_OMSCHR = 183;

    #endregion [ statics ]
    #region [ Constructors ]

    public Quickbooks_csv()
    {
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
        // False because Sql queries the converted import.txt, not the export file itself.
        return false;
      }
    }

    public override string FinancieelPakketEnType
    {
      get
      {
        return "Quickbooks (.csv)";
      }
    }

    public override string IdFinancieelPakket
    {
      get { return "Quickbooks_csv"; }
    }

    public override string Schema
    {
      get
      {
        // Jet reads this as schema.ini beside import.txt: a header row, code page 1252, '.'
        // decimals, the ';' separator and the eight column names that Sql uses.
        var schema = new StringBuilder();

        schema.AppendLine("[IMPORT.TXT]");
        schema.AppendLine("ColNameHeader=True");
        schema.AppendLine("CharacterSet=1252");
        schema.AppendLine("DecimalSymbol=.");
        schema.AppendLine("Format=Delimited(;)");
        schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
        schema.AppendLine("Col1=GrootboekNr TEXT");
        schema.AppendLine("Col2=Omschrijving TEXT");
        schema.AppendLine("Col3=Beginbalans TEXT");
        schema.AppendLine("Col4=Transactions TEXT");
        schema.AppendLine("Col5=Adjustments TEXT");
        schema.AppendLine("Col6=EndingBalance TEXT");
        schema.AppendLine("Col7=WorkpaperRef TEXT");
        schema.AppendLine("Col8=Niks TEXT");

        return schema.ToString();
      }
    }

    /// <summary>
    /// Example: EndingBalance '-1250.00' gives Debet 0 and Credit '1250.00', the text after the
    /// first '-'. '830.00' gives Debet '830.00' and Credit 0. Rows without GrootboekNr are dropped,
    /// and the rest sort as text.
    /// </summary>
    public override string Sql
    {
      get
      {
        // Een negatief eindsaldo gaat zonder minteken naar credit, de overige eindsaldi naar debet.
        return "SELECT   Trim( GrootboekNr ) As GrootboekNr , "
             +         "Trim( Omschrijving ) As Omschrijving , "
             +         "IIF( Instr( UCASE( EndingBalance ), '-' ) > 0, 0, EndingBalance ) AS Debet , "
             +         "IIF( Instr( UCASE( EndingBalance ), '-' ) > 0, "
             +         "MID( EndingBalance, INSTR( EndingBalance, '-' ) + 1, LEN( EndingBalance )), "
             +         "0 ) AS Credit "
             + "FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
      }
    }

    #endregion [ IFinancieelPakket Members ]
    #region [ Helpers ]

    private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
    {
      string[] exportRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
      string[] herschreven;
      string nieuweExportRegel;
      var nieuweExportRegels = new StringBuilder();

      foreach (var exportRegel in exportRegels)
      {
        nieuweExportRegel = exportRegel;

        // Vervang reeksen aaneengesloten komma's (van 7 tot 2) door evenveel kolomscheiders.
        for (int i = AANTAL_KOLOMMEN; i > 1; i--)
        {
          // Longest runs go first, so five commas become five separators instead of two pairs plus
          // a leftover comma.
          string aaneengesloteKommas = string.Empty.PadRight(i, ',');
          string aaneengesloteSchuinstrepen = string.Empty.PadRight(i, KOLOM_SCHEIDER[0]);

          // Vervang de achtereenvolgende komma's door ';'
          nieuweExportRegel = nieuweExportRegel.Replace(aaneengesloteKommas, aaneengesloteSchuinstrepen);
        }

        // Splits op '",' en voeg de stukken zonder dubbele aanhalingstekens, elk gevolgd door de kolomscheider, samen.
        herschreven = nieuweExportRegel.Split(new string[] { "\"," }, StringSplitOptions.None);
        nieuweExportRegel = string.Empty;

        // Example: '"1000·Kas","12.50"' splits into '"1000·Kas' and '"12.50"', which rejoin as
        // '1000·Kas;12.50;'. Every piece, the last one included, gets a trailing separator.
        foreach (var stuk in herschreven)
        {
          nieuweExportRegel += stuk.Replace("\"", string.Empty) + KOLOM_SCHEIDER;
        }

        // Vervang de scheidingskar tussen grootboeknummer en omschrijving door een '#' en vervang die,
        // samen met het teken ervoor, door de kolomscheider.
        nieuweExportRegel = nieuweExportRegel.Replace(Char.ConvertFromUtf32(SCHEIDINGSKAR_GRBNR_OMSCHR), '#'.ToString());

        // Only the first '#' counts, and only past position 0. The character before it is dropped
        // too, so '1000 #Kas' becomes '1000;Kas'. A '#' already in the export is handled the same
        // way.
        if ((nieuweExportRegel.IndexOf('#')) > 0)
        {
          int positieScheider = nieuweExportRegel.IndexOf('#');
          nieuweExportRegel = nieuweExportRegel.Substring(0, positieScheider - 1) + ";" +
                              nieuweExportRegel.Substring(positieScheider + 1, nieuweExportRegel.Length - positieScheider - 1);
        }

        // Voeg de regel toe aan de nieuwe exportregels
        nieuweExportRegels.AppendLine(nieuweExportRegel);
      }

      // Schrijf alles ineens.
      File.WriteAllText(volledigPadTijdelijkBestand, nieuweExportRegels.ToString(), Encoding.GetEncoding(1252));
    }

    /// <summary>
    /// Throws a plain Exception if the path is empty, missing or not .csv (any case), checked in
    /// that order; tijdelijkeDirectory is not checked. import.txt and schema.ini there are
    /// overwritten on each call.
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

      File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
    }

    #endregion [ Helpers ]
  }
}
