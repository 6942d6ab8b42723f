/*
 * Rewrites a comma-separated Kleisteen .csv export as a semicolon-separated import.txt and writes
 * a 16-column schema.ini for the Jet text driver. Converteer walks each line from quote to quote,
 * turning commas outside quotes into ';' and copying quoted text without its quotes, so decimal
 * commas inside quotes stay within one field. ConverteerExportBestand validates the path and
 * extension before converting, then writes the schema.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
  public class Kleisteen_csv : PreConverter
  {
    private const string KOLOM_SCHEIDER = ";";

    public override string ConnectionString => "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";

    public override bool ExportbestandIsDataSource => false;

    public override string FinancieelPakketEnType => "Kleisteen (.csv)";

    public override string IdFinancieelPakket => "Kleisteen_csv";

    public override string Schema
    {
      get
      {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("[IMPORT.TXT]");
        // The first converted line serves as the header row.
        sb.AppendLine("ColNameHeader=True");
        sb.AppendLine("CharacterSet=1252");
        sb.AppendLine("DecimalSymbol=,");
        sb.AppendLine("Format=Delimited(;)");
        sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
        sb.AppendLine("Col1=Getal TEXT");
        sb.AppendLine("Col2=GrootboekNr TEXT");
        sb.AppendLine("Col3=Omschrijving TEXT");
        sb.AppendLine("Col4=BTW TEXT");
        sb.AppendLine("Col5=Groep TEXT");
        sb.AppendLine("Col6=GroepOmschrijving TEXT");
        sb.AppendLine("Col7=LegeKolom TEXT");
        sb.AppendLine("Col8=BeginSaldoDebet TEXT");
        sb.AppendLine("Col9=BeginSaldoCredit TEXT");
        sb.AppendLine("Col10=BalansMutatiesDebet TEXT");
        sb.AppendLine("Col11=BalansMutatiesCredit TEXT");
        sb.AppendLine("Col12=WinstVerliesDebet TEXT");
        sb.AppendLine("Col13=WinstVerliesCredit TEXT");
        sb.AppendLine("Col14=TotaalMutaties TEXT");
        sb.AppendLine("Col15=EindSaldoDebet TEXT");
        sb.AppendLine("Col16=EindSaldoCredit TEXT");
        return sb.ToString();
      }
    }

    /// <summary>
    /// Of the sixteen declared columns, only the second, the third and the last two are read.
    /// </summary>
    public override string Sql => "SELECT  "
      + " Trim( GrootboekNr ) As GrootboekNr "
      + ", Trim( Omschrijving ) As Omschrijving "
      + ", Trim( EindSaldoDebet ) As Debet "
      + ", Trim( EindSaldoCredit ) As Credit "
      + "FROM [IMPORT#TXT] "
      + "WHERE NOT GrootboekNr IS NULL "
      + "ORDER BY GrootboekNr";

    private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
    {
      string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
      StringBuilder textboek = new StringBuilder();

      foreach (string n in regels)
      {
        //Vervang alles dat tussen " staht. Omdat daar wel een , in kan staan.
        int p = n.IndexOf("\"");
        // Index of the last closing quote handled; -1 means none yet, so the first unquoted
        // stretch starts at index 0.
        int pLast = -1;

        while ((p >= 0))
        {
          // Copies the unquoted text between the previous closing quote and this opening quote,
          // with commas turned into ';'.
          textboek.Append(n.Substring(pLast + 1, p - pLast - 1).Replace(",", KOLOM_SCHEIDER));
          // The next quote after an opening quote is taken as its closing quote.
          pLast = n.IndexOf("\"", p + 1);
          // Quoted text is copied without its quotes and with its commas intact, e.g. a,"1,5",b
          // becomes a;1,5;b. Quoted text holding a ';' keeps its quotes so it stays one column.
          string tekst = n.Substring(p + 1, pLast - p - 1);
          textboek.Append(tekst.Contains(KOLOM_SCHEIDER) ? "\"" + tekst + "\"" : tekst);
          // When the closing quote is the last character, the loop stops without another search.
          if (n.Length > pLast + 1)
          {
            p = n.IndexOf("\"", pLast + 1);
          }
          else
          {
            //Alles gereed.
            p = -1;
          }
        }
        // Handles the tail after the last closing quote, or the whole line when it has no quotes.
        if (n.Length > pLast + 1)
        {
          textboek.AppendLine(n.Substring(pLast + 1).Replace(",", KOLOM_SCHEIDER));
        }
        else if (pLast >= 0)
        {
          // A line ending in a closing quote gets its line break here. An empty line appends
          // nothing at all and so is dropped from the output.
          textboek.AppendLine();
        }
      }

      // Written in code page 1252, the encoding it was read with and the one Schema declares.
      File.WriteAllText(volledigPadTijdelijkBestand, textboek.ToString(), Encoding.GetEncoding(1252));

    }

    public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
    {
      if( string.IsNullOrEmpty( volledigPadExportbestand ) )
        throw new Exception( "volledigPadExportbestand niet gezet." );

      if( !File.Exists( volledigPadExportbestand ) )
        throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );

      // Only .csv is accepted, compared without regard to case.
      if( !Path.GetExtension( volledigPadExportbestand ).Equals( ".csv", StringComparison.CurrentCultureIgnoreCase ) )
        throw new Exception( "Bestand is niet van het correcte type" );

      string volledigPadTijdelijkBestand = Path.Combine( tijdelijkeDirectory, "import.txt" );
      Converteer( volledigPadExportbestand, volledigPadTijdelijkBestand );
      File.WriteAllText( Path.Combine( tijdelijkeDirectory, @"schema.ini" ), Schema );
    }

    public Kleisteen_csv()
    {
      KolommenOverTeSlaan = new List<string>();
    }

  }
}
