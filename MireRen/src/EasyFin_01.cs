/*
 * Turns an EasyFin fixed-width .01 export into a semicolon-delimited import.txt and writes a
 * schema.ini next to it, so the Jet text driver can run Sql against it. ConverteerExportBestand
 * checks the path and extension. Converteer then pads each line and cuts it into seven trimmed
 * fields. CombineerRegels merges each account line with the line after it, and schema.ini is
 * written last. CombineerRegels must run after Converteer because it splits on the semicolons that
 * Converteer inserts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using BelvaRix;

namespace MireRen
{
  // ReSharper disable once InconsistentNaming
  public class EasyFin_01 : PreConverter
  {
    /// <summary>
    /// Column widths in characters, 119 in total. Converteer only sums them to size the padding;
    /// the slice calls pass the same widths as literals, so a change must be made in both places.
    /// </summary>
    private enum Kolombreedtes
    {
      AANTAL_KAR_GROOTBOEKNR = 10,
      AANTAL_KAR_OMSCHRIJVING = 30,
      AANTAL_KAR_BEGINBALANS = 16,
      AANTAL_KAR_MUTATIESDEBET = 15,
      AANTAL_KAR_MUTATIESCREDIT = 18,
      AANTAL_KAR_EINDBALANSDEBET = 14,
      AANTAL_KAR_EINDBALANSCREDIT = 16
    }

    private const string KOLOM_SCHEIDER = ";";
    private const int AANTAL_KOLOMMEN = 10;

    /// <summary>
    /// @@ marks where the data source path goes; nothing in this class fills it in.
    /// </summary>
    public override string ConnectionString => "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";

    /// <summary>
    /// False because the query reads the converted import.txt rather than the .01 export.
    /// </summary>
    public override bool ExportbestandIsDataSource => false;

    public override string FinancieelPakketEnType => "EasyFin (.01)";

    public override string IdFinancieelPakket => "EasyFin_01";

    public override string Schema
    {
      get
      {
        StringBuilder sb = new StringBuilder();
        // The section name must equal the file written by ConverteerExportBestand; Sql addresses
        // that same file as [IMPORT#TXT], with # in place of the dot as the Jet text driver
        // requires.
        sb.AppendLine( "[IMPORT.TXT]" );
        // No header row: CombineerRegels keeps only account lines, so the first line is already
        // data.
        sb.AppendLine( "ColNameHeader=False" );
        sb.AppendLine( "CharacterSet=1252" );
        sb.AppendLine( "DecimalSymbol=." );
        sb.AppendLine( "Format=Delimited(;)" );
        sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );
        sb.AppendLine( "Col1=GrootboekNr TEXT" );
        sb.AppendLine( "Col2=Omschrijving TEXT" );
        sb.AppendLine("Col3=BeginBalans TEXT");
        sb.AppendLine("Col4=MutatiesDebet TEXT");
        sb.AppendLine("Col5=MutatiesCredit TEXT");
        sb.AppendLine("Col6=EindBalansDebet TEXT");
        sb.AppendLine("Col7=EindBalansCredit TEXT");
        // Every converted line ends with a separator, which yields an eighth, empty field; this
        // column takes it.
        sb.AppendLine("Col8=Leeg TEXT" );
        return sb.ToString();
      }
    }

    /// <summary>
    /// Reads the account number, the description and the end balances, drops rows without an
    /// account number and sorts as text because the columns are TEXT, e.g. 1000 before 200.
    /// </summary>
    public override string Sql => "SELECT  "
      + " Trim( GrootboekNr ) As GrootboekNr "
      + ", Trim( Omschrijving ) As Omschrijving "
      + ", Trim( EindBalansDebet ) AS Debet "
      + ", Trim( EindBalansCredit ) AS Credit "
      + "FROM [IMPORT#TXT] "
      + "WHERE NOT GrootboekNr IS NULL "
      + "ORDER BY GrootboekNr";

    /// <summary>
    /// Appends the trimmed slice of regel at startIndex plus a separator to nieuweRegel and returns
    /// where the next column starts. If the line is too short for the slice, only an empty field is
    /// added and startIndex comes back unchanged, so the next column starts at the same place.
    /// </summary>
    private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
    {
      if( regel.Length < ( startIndex + kolomBreedte ) )
      {
        nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
      }
      else
      {
        nieuweRegel = nieuweRegel + regel.Substring( startIndex, kolomBreedte ).Trim() + KOLOM_SCHEIDER;
        startIndex = startIndex + kolomBreedte;
      }
      return startIndex;
    }

    private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
    {
      const int OVERIGE_KOLOMMEN_TXT_SCHEIDER = 5;

      string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
      // The padded width is 5 plus the enum sum of 119, i.e. 124. That covers the last slice,
      // which ends at 4 + 119 = 123, so after padding no slice in this method takes the short-line
      // branch.
      int kolombreedte = OVERIGE_KOLOMMEN_TXT_SCHEIDER;
      foreach (int i in Enum.GetValues(typeof(Kolombreedtes)))
      {
        kolombreedte += i;
      }

      StringBuilder textboek = new StringBuilder();
      string nieuweRegel = string.Empty;
      string regel = string.Empty;
      int startIndex = 0;
      int extraSpatie = 0;
      string[] kolommen = new string[AANTAL_KOLOMMEN];
      foreach (string n in regels)
      {
        startIndex = 0;
        nieuweRegel = string.Empty;
        extraSpatie = kolombreedte - n.Length;
        // Short lines are padded with spaces to 124 characters; longer lines are kept as they are.
        regel = n + "".PadRight(extraSpatie > 0 ? extraSpatie : 0);

        // The first column starts at offset 4; the four characters before it are skipped.
        startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, 10, 4);
        startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, 30, startIndex);
        startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, 16, startIndex);
        startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, 15, startIndex);
        startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, 18, startIndex);
        startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, 14, startIndex);
        startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, 16, startIndex);
        // Seven fields, each followed by ';', split into eight entries with the last always empty,
        // so indices 2 to 7 below exist for every line.
        kolommen = nieuweRegel.Split(new[] { ';' });
        // Verwijder alle spaties tussen getallen.
        // Hieruit kunnen negatieve bedragen blijken. Dit zal door lanlerix niet worden geaccepteerd.
        // Ook met een -999,99 maakt dit niet uit.
        kolommen[2] = kolommen[2].Replace(" ", "");
        kolommen[3] = kolommen[3].Replace(" ", "");
        kolommen[4] = kolommen[4].Replace(" ", "");
        kolommen[5] = kolommen[5].Replace(" ", "");
        kolommen[6] = kolommen[6].Replace(" ", "");
        kolommen[7] = kolommen[7].Replace(" ", "");
        // Rejoining keeps the empty eighth entry, so every output line ends with ';'.
        nieuweRegel = string.Join(KOLOM_SCHEIDER, kolommen);
        textboek.AppendLine(nieuweRegel);
      }
      // Written with the default encoding of File.WriteAllText; CombineerRegels reads it back with
      // the default of File.ReadAllLines and rewrites it in code page 1252, as schema.ini
      // declares.
      File.WriteAllText(volledigPadTijdelijkBestand, textboek.ToString());
    }

    public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
    {
      if( string.IsNullOrEmpty( volledigPadExportbestand ) )
        throw new Exception( "volledigPadExportbestand niet gezet." );

      if( !File.Exists( volledigPadExportbestand ) )
        throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );

      // Only a .01 extension is accepted, compared without regard to case.
      if( !Path.GetExtension( volledigPadExportbestand ).Equals( ".01", StringComparison.CurrentCultureIgnoreCase ) )
        throw new Exception( "Bestand is niet van het correcte type" );

      // The name import.txt must match the [IMPORT.TXT] section in Schema and the table named in
      // Sql.
      string volledigPadTijdelijkBestand = Path.Combine( tijdelijkeDirectory, "import.txt" );
      Converteer( volledigPadExportbestand, volledigPadTijdelijkBestand );
      CombineerRegels( volledigPadTijdelijkBestand );
      // schema.ini goes in the same directory as import.txt, where the Jet text driver looks for
      // it.
      File.WriteAllText( Path.Combine( tijdelijkeDirectory, @"schema.ini" ), Schema );
    }

    /// <summary>
    /// EasyFin bestanden worden over 2 regels gezet. Dit kan dus nooit in de xml traverser werken, daartoe deze methode.
    /// </summary>
    private void CombineerRegels( string volledigpadTeConvBestand )
    {
      string[] regels = File.ReadAllLines( volledigpadTeConvBestand );
      StringBuilder textboek = new StringBuilder();
      int aantalRegels = regels.Count();
      // Only lines whose first field the helper accepts as an integer are written. Every other
      // line is dropped, and the partner line of each pair is stepped over through i++.
      for (int i = 0; i < aantalRegels; i++)
      {
        string[] kolommen = regels[i].Split(new[] { ';' });
        //Kijk naar het eerste karakter als dit numeriek is, dan gaan we combineren.
        if (TypeHelper.IsNumeriek(kolommen[0], NumberStyles.Integer))
        {
          //Voor de zekerheid lijkt dit het beste, de eerste regel na de nextline.
          i++;
          // The next line supplies fields 5 and 6, the end balance debit and credit. For example,
          // 1000;Kas;;;;;; followed by ;;;;;250.00;; becomes 1000;Kas;;;;250.00;;.
          string[] kolommen2 = regels[i].Split(new[] { ';' }); 
          //De mutaties en winst en verlies staan blijkbaar allemaal in de tweede regel. :-(
          kolommen[5] = kolommen2[5];
          kolommen[6] = kolommen2[6];
          string nieuweRegel = string.Join(KOLOM_SCHEIDER, kolommen);
          textboek.AppendLine(nieuweRegel);
        }
      }
      // Overwrites import.txt in place with only the merged lines, now in code page 1252.
      File.WriteAllText(volledigpadTeConvBestand, textboek.ToString(), Encoding.GetEncoding(1252));

    }

    public EasyFin_01()
    {
      // Starts with an empty KolommenOverTeSlaan list.
      KolommenOverTeSlaan = new List<string>();
    }

  }
}
