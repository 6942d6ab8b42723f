/*
 * Converts an Informer fixed-width .txt export into a semicolon-delimited import.txt with a
 * matching schema.ini for the Jet text driver. ConverteerExportBestand validates the path and
 * extension. Converteer then pads each line to the summed column width and cuts it into six
 * trimmed fields, and the schema names those fields for Sql. Unlike the EasyFin conversion there
 * is no line-merging step, and the first line is treated as a header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
  public class Informer10_txt : PreConverter
  {
    /// <summary>
    /// Summed only to size the padding, 13 + 30 + 4 × 12 = 91; the slice calls below repeat these
    /// widths as literals.
    /// </summary>
    private enum Kolombreedtes
    {
      AANTAL_KAR_GROOTBOEKNR = 13,
      AANTAL_KAR_OMSCHRIJVING = 30,
      AANTAL_KAR_PROEFBALANSDEBET = 12,
      AANTAL_KAR_PROEFBALANSCREDIT = 12,
      AANTAL_KAR_SALDIBALANSDEBET = 12,
      AANTAL_KAR_SALDIBALANSCREDIT = 12
    }
    private const string KOLOM_SCHEIDER = ";";

    public override string ConnectionString => "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";

    public override bool ExportbestandIsDataSource => false;

    public override string FinancieelPakketEnType => "Informer 10.1 (.txt)";

    public override string IdFinancieelPakket => "Informer10_txt";

    public override string Schema
    {
      get
      {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine( "[IMPORT.TXT]" );
        // The first line of import.txt is taken as the header row and is not returned as data.
        sb.AppendLine( "ColNameHeader=True" );
        sb.AppendLine( "CharacterSet=1252" );
        // Amounts use a comma as the decimal separator, unlike the EasyFin schema.
        sb.AppendLine( "DecimalSymbol=," );
        sb.AppendLine( "Format=Delimited(;)" );
        sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );
        sb.AppendLine( "Col1=GrootboekNr TEXT" );
        sb.AppendLine( "Col2=Omschrijving TEXT" );
        sb.AppendLine( "Col3=ProefBalansDebet TEXT" );
        sb.AppendLine( "Col4=ProefBalansCredit TEXT" );
        sb.AppendLine( "Col5=SaldiBalansDebet TEXT" );
        sb.AppendLine( "Col6=SaldiBalansCredit TEXT" );
        return sb.ToString();
      }
    }

    /// <summary>
    /// Reads the saldi balance columns as Debet and Credit and sorts the account numbers as text,
    /// since the columns are TEXT.
    /// </summary>
    public override string Sql => "SELECT  "
      + " Trim( GrootboekNr ) As GrootboekNr "
      + ", Trim( Omschrijving ) As Omschrijving "
      + ", Trim( SaldiBalansDebet ) AS Debet "
      + ", Trim( SaldiBalansCredit ) AS Credit "
      + "FROM [IMPORT#TXT] "
      + "WHERE NOT GrootboekNr IS NULL "
      + "ORDER BY GrootboekNr";

    /// <summary>
    /// Slices like the EasyFin version, and on a short line returns startIndex unchanged. Quotes
    /// inside a quoted field are doubled, e.g. a;"b becomes "a;""b".
    /// </summary>
    private int VoegKolomAanRegelToe( string regel, ref string nieuweRegel, int kolomBreedte, int startIndex )
    {
      if( regel.Length < ( startIndex + kolomBreedte ) )
      {
        nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
      }
      else
      {
        // A field that holds a ';' is put in quotes so it stays one column.
        string kolom = regel.Substring( startIndex, kolomBreedte ).Trim();
        nieuweRegel = nieuweRegel + ( kolom.Contains( KOLOM_SCHEIDER ) ? "\"" + kolom.Replace( "\"", "\"\"" ) + "\"" : kolom ) + KOLOM_SCHEIDER;
        startIndex = startIndex + kolomBreedte;
      }
      return startIndex;
    }

    private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
    {
      string[] regels = File.ReadAllLines( volledigpadTeConvBestand, Encoding.GetEncoding( 1252 ) );
      int kolombreedte = 0;
      foreach( int i in Enum.GetValues( typeof( Kolombreedtes ) ) )
      {
        kolombreedte += i;
      }

      StringBuilder textboek = new StringBuilder();
      string nieuweRegel = string.Empty;
      string regel = string.Empty;
      int startIndex = 0;
      int extraSpatie = 0;
      foreach( string n in regels )
      {
        startIndex = 0;
        nieuweRegel = string.Empty;
        extraSpatie = kolombreedte - n.Length;
        // Pads to 91 characters, exactly where the last slice ends, so every slice fits.
        regel = n + "".PadRight( extraSpatie > 0 ? extraSpatie : 0 );
        // Fields start at offset 0 here, unlike the offset of 4 in the EasyFin export.
        startIndex = VoegKolomAanRegelToe( regel, ref nieuweRegel, 13, startIndex );
        startIndex = VoegKolomAanRegelToe( regel, ref nieuweRegel, 30, startIndex );
        // Strips every minus sign from the account number and the description only, so negative
        // amounts keep their sign.
        nieuweRegel = nieuweRegel.Replace( "-", "" );
        startIndex = VoegKolomAanRegelToe( regel, ref nieuweRegel, 12, startIndex );
        startIndex = VoegKolomAanRegelToe( regel, ref nieuweRegel, 12, startIndex );
        startIndex = VoegKolomAanRegelToe( regel, ref nieuweRegel, 12, startIndex );
        startIndex = VoegKolomAanRegelToe( regel, ref nieuweRegel, 12, startIndex );
        // Each line ends with ';', which leaves an empty trailing field beyond the six declared
        // columns.
        textboek.AppendLine( nieuweRegel );
      }
      // Written in code page 1252, matching CharacterSet in Schema.
      File.WriteAllText( volledigPadTijdelijkBestand, textboek.ToString(), Encoding.GetEncoding( 1252 ) );
    }

    public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
    {
      if( string.IsNullOrEmpty( volledigPadExportbestand ) )
        throw new Exception( "volledigPadExportbestand niet gezet." );

      if( !File.Exists( volledigPadExportbestand ) )
        throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );

      // Only .txt is accepted, compared without regard to case.
      if( !Path.GetExtension( volledigPadExportbestand ).Equals( ".txt", StringComparison.CurrentCultureIgnoreCase ) )
        throw new Exception( "Bestand is niet van het correcte type" );

      string volledigPadTijdelijkBestand = Path.Combine( tijdelijkeDirectory, "import.txt" );
      Converteer( volledigPadExportbestand, volledigPadTijdelijkBestand );
      // schema.ini sits next to import.txt in the temporary directory.
      File.WriteAllText( Path.Combine( tijdelijkeDirectory, @"schema.ini" ), Schema );
    }

    public Informer10_txt()
    {
      KolommenOverTeSlaan = new List<string>();
    }

  }
}
