/*
 * Converts a fixed-width text export into the quoted, ';'-separated ten-column import.txt that
 * Schema and Sql describe. Converteer pads each line with spaces and cuts it into fields in the
 * order of Kolombreedtes, calling VoegKolomAanRegelToe once per field. Each call appends one
 * quoted, trimmed field plus a separator and returns where the next field starts.
 * ConverteerExportBestand validates the .txt path, runs the conversion and then writes schema.ini.
 */
namespace MireRen
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;

  using BelvaRix;

  public class Snelstart_txt : PreConverter
  {
    #region [ Statics ]

    private const string KOLOM_SCHEIDER = ";";

    private const int AANTAL_KOLOMMEN = 10;

    #endregion [ statics ]
    #region [ Constructors ]

    public Snelstart_txt()
    {
      this.KolommenOverTeSlaan = new List<string>();
    }

    #endregion [ Constructors ]

    /// <summary>
    /// Field widths in file order. With the call sequence in Converteer, fields start at characters
    /// 0, 15, 30, 80, 95, 111, 127, 143, 159 and 175. A field added here must also get its own call
    /// there.
    /// </summary>
    private enum Kolombreedtes
    {
      AANTAL_KAR_VERWIJS = 15,
      AANTAL_KAR_GROOTBOEKNR = 15,
      AANTAL_KAR_OMSCHRIJVING = 50,
      AANTAL_KAR_REKCODE = 15,
      AANTAL_KAR_DEBET = 16,
      AANTAL_KAR_CREDIT = 16,
      AANTAL_KAR_VWDEBET = 16,
      AANTAL_KAR_VWCREDIT = 16,
      AANTAL_KAR_EINDDEBET = 16,
      AANTAL_KAR_EINDCREDIT = 16
    }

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
        return "Snelstart (.txt)";
      }
    }

    public override string IdFinancieelPakket
    {
      get { return "Snelstart_txt"; }
    }

    /// <summary>
    /// Each converted line becomes a row with these ten columns. ColNameHeader=True makes the
    /// driver read the first converted line as the header.
    /// </summary>
    public override string Schema
    {
      get
      {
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

    /// <summary>
    /// Reads the same four columns as Snelstart_csv. Rows with an empty fldNummer are skipped, and
    /// the rest are sorted as text.
    /// </summary>
    public override string Sql
    {
      get
      {
        return "SELECT   Trim( fldNummer ) As GrootboekNr , " +
             "Trim( fldOmschrijving ) As Omschrijving , " +
             "Trim( fldDebet ) AS Debet , " +
             "Trim( fldCredit ) AS Credit " +
             "FROM [IMPORT#TXT] WHERE NOT fldNummer IS NULL ORDER BY fldNummer";
      }
    }

    #endregion [ IFinancieelPakket Members ]
    #region [ Helpers ]

    /// <summary>
    /// Trimt het veld en zet het veld inclusief de scheider, rechts aan de regel toe. Als het veld in de regel past,
    /// wordt startIndex met de kolomBreedte verhoogd; anders wordt alleen de scheider toegevoegd.
    /// </summary>
    /// <param name="regel">De ingelezen regel</param>
    /// <param name="nieuweRegel">De regel die te exporteren zijn</param>
    /// <param name="kolomBreedte">De breedte van de eigenlijke kolom</param>
    /// <param name="startIndex">Het te splitsen begin veld.</param>
    /// <returns>De nieuwe startIndex voor het volgende veld</returns>
    private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
    {
      // A field that runs past the end of the line adds only the separator and leaves startIndex
      // unchanged, so the column count stays the same. Example: startIndex 30 and width 50 take
      // characters 30 to 79, trim them, double any quotes, wrap them in quotes, append ';' and
      // return 80.
      if (regel.Length < (startIndex + kolomBreedte))
      {
        nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
      }
      else
      {
        nieuweRegel = nieuweRegel + "\"" + regel.Substring(startIndex, kolomBreedte).Trim().Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER;
        startIndex = startIndex + kolomBreedte;
      }

      return startIndex;
    }

    private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
    {
      // Read and written in code page 1252, matching CharacterSet=1252 in Schema.
      string[] exportRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

      // Bereken de totale lengte van alle kolommen.
      int breedteTotaal = 0;

      // breedteTotaal sums the values Enum.GetValues returns for Kolombreedtes; short lines are
      // padded to this length.
      foreach (Kolombreedtes kb in Enum.GetValues(typeof(Kolombreedtes)))
      {
        breedteTotaal += (int)kb;
      }

      StringBuilder tijdelijkNieuw = new StringBuilder();
      string resultaat = string.Empty;
      string regel1 = string.Empty;     // Regel van import, met spaties aangevuld tot de totale breedte.
      int startIndex = 0;
      int aanvulling = 0;

      foreach (string regel in exportRegels)
      {
        startIndex = 0;
        resultaat = string.Empty;
        // Negative for lines longer than breedteTotaal. PadRight then gets 0, the line stays as it
        // is, and text past the tenth field is ignored.
        aanvulling = breedteTotaal - regel.Length;

        string restRegel = regel;
        string speclijn = "";

        // Padding with spaces lets fields that end within breedteTotaal be read from short lines;
        // after trimming, they come out as empty quoted strings.
        regel1 = restRegel + speclijn.PadRight(aanvulling > 0 ? aanvulling : 0);

        // 1. Verwijzing
        startIndex = VoegKolomAanRegelToe(regel1, ref resultaat, (int)Kolombreedtes.AANTAL_KAR_VERWIJS, startIndex);

        // 2. Grootboekrekening
        startIndex = VoegKolomAanRegelToe(regel1, ref resultaat, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startIndex);

        // 3. Omschrijving
        startIndex = VoegKolomAanRegelToe(regel1, ref resultaat, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startIndex);

        // 4. Rekencode
        startIndex = VoegKolomAanRegelToe(regel1, ref resultaat, (int)Kolombreedtes.AANTAL_KAR_REKCODE, startIndex);

        // 5. Debet
        startIndex = VoegKolomAanRegelToe(regel1, ref resultaat, (int)Kolombreedtes.AANTAL_KAR_DEBET, startIndex);

        // 6 Credit
        startIndex = VoegKolomAanRegelToe(regel1, ref resultaat, (int)Kolombreedtes.AANTAL_KAR_CREDIT, startIndex);

        // 7. VW debet
        startIndex = VoegKolomAanRegelToe(regel1, ref resultaat, (int)Kolombreedtes.AANTAL_KAR_VWDEBET, startIndex);

        // 8 VW credit
        startIndex = VoegKolomAanRegelToe(regel1, ref resultaat, (int)Kolombreedtes.AANTAL_KAR_VWCREDIT, startIndex);

        // 9 Eindsaldo debet
        startIndex = VoegKolomAanRegelToe(regel1, ref resultaat, (int)Kolombreedtes.AANTAL_KAR_EINDDEBET, startIndex);

        // 10 Eindsaldo credit
        VoegKolomAanRegelToe(regel, ref resultaat, (int)Kolombreedtes.AANTAL_KAR_EINDCREDIT, startIndex);

        // The tenth field was read from the unpadded regel, so it is filled only when the original
        // line reaches character 191; otherwise only ';' is added. Every line ends with a
        // separator.
        tijdelijkNieuw.AppendLine(resultaat);
      }

      // Written once after all lines are built, replacing any earlier import.txt.
      File.WriteAllText(volledigPadTijdelijkBestand, tijdelijkNieuw.ToString(), Encoding.GetEncoding(1252));
    }

    /// <summary>
    /// Throws a plain Exception if the path is empty, missing or not .txt (any case), checked in
    /// that order. tijdelijkeDirectory is not checked before import.txt and schema.ini are written
    /// there.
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

      if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
      {
        throw new Exception("Bestand is niet van het correcte type");
      }

      string tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

      // Bestand inladen.
      Converteer(volledigPadExportbestand, tijdelijkBestand);

      File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
    }

    #endregion [ Helpers ]
  }
}
