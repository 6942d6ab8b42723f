/*
 * Prepares a semicolon-delimited Gravita text export for the Jet text driver.
 * ConverteerExportBestand checks the path and has Converteer copy the export to import.txt in the
 * temporary directory with its line ends adjusted. It then writes schema.ini beside that file from
 * Schema. The driver uses that schema.ini section to name the columns that Sql selects from the
 * table IMPORT#TXT.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.IO;
using BelvaRix;

namespace MireRen {
    public class Gravita_text : PreConverter {

        public Gravita_text () {
            this.KolommenOverTeSlaan = new List<string>();
        }


        /// <summary>
        /// For the Jet text driver, Data Source names a directory. Each file in it is a table whose
        /// name has the dot replaced by '#', so import.txt is read as [IMPORT#TXT].
        /// </summary>
        public override string ConnectionString {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;" +
                  @"Extended Properties=TEXT;Persist Security Info=False"; }
        }


        public override bool ExportbestandIsDataSource {
            get { return false; }
        }

        public override string FinancieelPakketEnType {
            get { return @"Gravita (.text)"; }
        }

        public override string IdFinancieelPakket {
            get { return @"Gravita_text"; }
        }

        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

        public override string Schema {
            get {
                StringBuilder schemaData = new StringBuilder();

                // The [IMPORT.TXT] section applies only to a file named import.txt, which is the
                // name ConverteerExportBestand writes. ColNameHeader=True treats the first line as
                // a header, so it is not returned as data. The Col entries give nine columns their
                // names and the TEXT type.
                schemaData.AppendLine(@"[IMPORT.TXT]");
                schemaData.AppendLine(@"ColNameHeader=True");
                schemaData.AppendLine(@"CharacterSet=1252");
                schemaData.AppendLine(@"DecimalSymbol=.");
                schemaData.AppendLine(@"Format=Delimited(;)");
                schemaData.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                schemaData.AppendLine(@"Col1=nr TEXT");
                schemaData.AppendLine(@"Col2=Omschr TEXT");
                schemaData.AppendLine(@"Col3=SaldiDebet TEXT");
                schemaData.AppendLine(@"Col4=SaldiCredit TEXT");
                schemaData.AppendLine(@"Col5=MutDebet TEXT");
                schemaData.AppendLine(@"Col6=MutCredit TEXT");
                schemaData.AppendLine(@"Col7=Debet TEXT");
                schemaData.AppendLine(@"Col8=Credit TEXT");
                schemaData.AppendLine(@"Col9=Leeg TEXT");

                return schemaData.ToString();
            }
        }

        public override string Sql {
            get {
                // All columns are declared TEXT, so ORDER BY nr sorts as text and '10' comes
                // before '9'. Only the seventh and eighth columns feed Debet and Credit.
                return @"SELECT   Trim( nr ) As GrootboekNr , Trim( Omschr ) " +
                  @" As Omschrijving , Trim( Debet ) AS Debet , " +
                  @"Trim( Credit ) AS Credit FROM [IMPORT#TXT] " +
                  @"WHERE NOT nr IS NULL ORDER BY nr" +
                  @"   ASC";
            }
        }


        private void Converteer ( string volledigpadTeConvBestand,
          string volledigPadTijdelijkBestand) {

            // The file is read and written as code page 1252, matching CharacterSet=1252 in
            // Schema.
            string inhoud = File.ReadAllText( volledigpadTeConvBestand, Encoding.GetEncoding( 1252 ) );
            // Every CR gets an LF after it. A CR-only line end becomes CRLF, while an existing
            // CRLF becomes CR LF LF, which adds an empty line.
            inhoud = inhoud.Replace( "\r", "\r\n" );

            File.WriteAllText( volledigPadTijdelijkBestand, inhoud, Encoding.GetEncoding( 1252 ) );
        }

        public override void ConverteerExportBestand ( string volledigPadExportbestand,
          string tijdelijkeDirectory) {
            if ( string.IsNullOrEmpty( volledigPadExportbestand)) {
                throw new Exception( @"volledigPadExportbestand niet gezet.");
            }

            // A missing file is reported before the extension is checked. Only .text and .txt
            // pass, in any letter case.
            if ( !File.Exists( volledigPadExportbestand)) {
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet.");
            } else if ( !Path.GetExtension( volledigPadExportbestand).Equals( ".text",
              StringComparison.CurrentCultureIgnoreCase) && !Path.GetExtension( volledigPadExportbestand
              ).Equals( ".txt", StringComparison.CurrentCultureIgnoreCase ) ) {
                throw new Exception( @"Bestand is niet van het correcte type" );
            }

            string tijdelijkExportbestand = Path.Combine( tijdelijkeDirectory, "import.txt");
            this.Converteer( volledigPadExportbestand, tijdelijkExportbestand);

            File.WriteAllText( Path.Combine( tijdelijkeDirectory, "schema.ini"), this.Schema);
        }


    }
}
