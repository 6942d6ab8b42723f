/*
 * Converts a Mil7 HTML report into a semicolon-delimited import.txt with a header line, plus a
 * schema.ini, for the Jet text provider. Converteer cuts out the text between the first <thead>
 * and </thead> and removes line breaks. SkipHeaders then drops the title row, and
 * ConvertTDElements strips the styled cell tags so the rest parses as XML. XDocument then yields
 * each tr, from which the first two cells and the sixth cell are written out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace MireRen
{
    public class Mil7_html
        : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";

        public Mil7_html()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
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
            get { return "Mil7 (.html)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Mil7_html"; }
        }

        /// <summary>
        /// ColNameHeader=True matches the "GrootboekNr;Omschrijving;Debet;Credit" line that
        /// Converteer writes first.
        /// </summary>
        public override string Schema
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Debet TEXT");
                sb.AppendLine("Col4=Credit TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                return "SELECT "
                    + "   Trim( GrootboekNr ) As GrootboekNr "
                    + " , Trim( Omschrijving ) As Omschrijving "
                    + " , Trim( Debet ) As Debet "
                    + " , Trim( Credit ) As Credit "
                + "FROM "
                    + "[IMPORT#TXT] "
                + "WHERE "
                + "NOT GrootboekNr IS NULL "
                + "ORDER BY GrootboekNr";
            }
        }

        #region Privates
        /// <summary>
        /// Returns the text after the first &lt;/tr&gt; that follows the first "&lt;td class=Tit"
        /// cell, which drops that title row. If either marker is missing it returns an empty
        /// string.
        /// </summary>
        private string SkipHeaders( string line )
        {
            string l = line;

            string tdToFind = @"<td class=Tit";
            string trSkip = @"</tr>";

            int foundTD = line.IndexOf( tdToFind );
            if ( foundTD == -1 )
            {
                return String.Empty;
            }

            l = l.Substring( foundTD );

            int found = l.IndexOf( trSkip );
            if ( found != -1 )
            {
                l = l.Substring( found + trSkip.Length );
            }
            else
            {
                l = String.Empty;
            }

            return l.Trim();
        }

        private string ConvertTDElements( string fileContents )
        {
            string result = String.Empty;

            string start = fileContents;
            int found = -1;
            var sb = new StringBuilder();

            // Copies the text before each "<td style=" and skips past the "'>" that closes its
            // opening tag. A plain "<td>" is written only when another styled cell follows, so the
            // text from the last styled cell's tag onward is not copied.
            while ( (found = start.IndexOf( "<td style=" )) != -1 )
            {
                sb.Append( start.Substring( 0, found ) );
                start = start.Substring( found );

                int tdFound = start.IndexOf( "'>" );
                start = start.Substring( tdFound + "'>".Length );

                if ( start.IndexOf( "<td style=" ) != -1 )
                {
                    sb.Append( @"<td>" );
                }
            }

            result = sb.ToString().Trim();
            // Drops the last four characters, which the code takes to be the "<tr>" that opens the
            // row the loop did not copy, leaving only complete rows.
            result = result.Substring( 0, result.Length - "<tr>".Length );
            result = result.Trim().Replace( @"&nbsp;", " " );
            // The <thead> wrapper gives XDocument.Parse the single root element it requires.
            result = String.Format( "<thead>{0}</thead>", result );
            // Escaping runs after &nbsp; has been replaced and &amp; has been reduced to a plain
            // &, so those entities are not double-escaped; every other & is escaped so the XML
            // parser accepts it.
            result = result.Replace( @"&amp;", @"&" ).Replace( @"&", @"&amp;" );

            return result;
        }

        private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
        {
            string fileContents = String.Empty;
            string result = String.Empty;

            using ( StreamReader sr = new StreamReader( volledigpadTeConvBestand ) )
            {
                string tableStart = @"<thead>";
                fileContents = sr.ReadToEnd();
                // The offset is moved past "<thead>" so the substring begins inside the element.
                int start = fileContents.IndexOf( tableStart ) + tableStart.Length;
                int end = fileContents.IndexOf( @"</thead>" );
                fileContents = fileContents.Substring( start, end - start );
                // Removing CRLF keeps tags together on one line so the IndexOf searches in
                // SkipHeaders and ConvertTDElements can match them.
                fileContents = fileContents.Replace( "\r\n", string.Empty );
                fileContents = SkipHeaders( fileContents );
                fileContents = ConvertTDElements( fileContents );
            }

            // XDocument gaat over de xml in het head gedeelte
            XDocument doc = XDocument.Parse( fileContents );
            var result2 = doc.Descendants( "tr" ).Select( regel => regel );
            StringBuilder sb = new StringBuilder();
            sb.AppendLine( "GrootboekNr;Omschrijving;Debet;Credit" );
            foreach ( var regel in result2 )
            {
                int telTD = 1;
                StringBuilder sbR = new StringBuilder();
                bool volleRegel = false;
                foreach ( var item in regel.Elements( "td" ) )
                {
                    string waarde = item.Value.Trim();
                    if ( volleRegel )
                    {
                        continue;
                    }
                    // An empty first cell marks the whole row for skipping. Its remaining cells
                    // are ignored, and an empty line is still appended for it.
                    if ( telTD == 1 && string.IsNullOrEmpty( waarde ) )
                    {
                        volleRegel = true;
                        continue;
                    }

                    switch ( telTD )
                    {
                        case 1:
                            // Grootboeknummer
                            sbR.Append( waarde + KOLOM_SCHEIDER );
                            break;
                        case 2:
                            // Omschrijving, quoted so a ';' in it does not start a new column
                            sbR.Append( "\"" + waarde.Replace( "\"", "\"\"" ) + "\"" + KOLOM_SCHEIDER );
                            break;
                        // Cells 3 to 5 are passed over. The signed balance in cell 6 is split into
                        // two columns: "-1234.56" becomes "0;1234.56" (Debet 0, Credit 1234.56),
                        // and "1234.56" becomes "1234.56;0".
                        case 6:
                            // Saldo
                            bool isNegatief = waarde.StartsWith( "-" );
                            var s = isNegatief ? waarde.Trim( '-' ) : waarde;
                            if ( isNegatief )
                            {
                                sbR.Append( "0" + KOLOM_SCHEIDER + s );
                            }
                            else
                            {
                                sbR.Append( s + KOLOM_SCHEIDER + "0" );
                            }
                            break;
                    }
                    telTD++;
                }
                sb.AppendLine( sbR.ToString() );
            }
            // Sla het resultaat op in een tijdelijk bestand
            File.WriteAllText( volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding( 1252 ) );
        }
        #endregion

        #region Overridden methods
        /// <summary>
        /// De volledige naam van het te converteren .html bestand is vereist.
        /// </summary>
        /// <param name="volledigPadExportbestand">Mil7 html bestand</param>
        /// <param name="tijdelijkeDirectory">Directory voor gebruik van dit programma</param>
        public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
        {
            if ( string.IsNullOrEmpty( volledigPadExportbestand ) )
            {
                throw new Exception( "volledigPadExportbestand niet gezet." );
            }

            if ( !File.Exists( volledigPadExportbestand ) )
            {
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
            }

            if ( ! Path.GetExtension(volledigPadExportbestand).Equals(".htm", StringComparison.CurrentCultureIgnoreCase) &&
                ! Path.GetExtension(volledigPadExportbestand).Equals(".html", StringComparison.CurrentCultureIgnoreCase) )
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // Deze bestand is gelezen vanuit een tijdelijke directory, gebruik deze directory ook voor het wegschrijven van naar import.txt
            string volledigPadTijdelijkBestand = Path.Combine( tijdelijkeDirectory, "import.txt" );

            Converteer( volledigPadExportbestand, volledigPadTijdelijkBestand );

            // schema.ini goes into the same directory as import.txt, where the Jet text driver
            // reads it.
            File.WriteAllText(
                Path.Combine(tijdelijkeDirectory, @"schema.ini"),
                this.Schema );
        }
        #endregion
    }
}
