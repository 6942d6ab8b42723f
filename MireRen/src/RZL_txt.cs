/*
 * Prepares a semicolon-delimited RZL text export for the Jet text driver. ConverteerExportBestand
 * checks that the path is set and exists, and Converteer copies the file unchanged to import.txt
 * in the temporary directory. A schema.ini built by Schema is then written beside it, so the
 * driver can name the columns that Sql reads from [IMPORT#TXT]. Unlike the other text converters
 * here, no file extension is checked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.IO;
using BelvaRix;

namespace MireRen {
    public class RZL_txt : PreConverter {

        public RZL_txt () {
            this.KolommenOverTeSlaan = new List<string>();
        }


        public override string ConnectionString {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;" +
                  @"Extended Properties=TEXT;Persist Security Info=False"; }
        }


        public override bool ExportbestandIsDataSource {
            get { return false; }
        }

        public override string FinancieelPakketEnType {
            get { return @"RZL (.txt)"; }
        }

        public override string IdFinancieelPakket {
            get { return @"RZL_txt"; }
        }

        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

        public override string Schema {
            get {
                StringBuilder schemaData = new StringBuilder();

                // The section name matches the import.txt file. With ColNameHeader=True the first
                // line is skipped as a header, and the eight Col entries name the columns, all as
                // TEXT.
                schemaData.AppendLine(@"[IMPORT.TXT]");
                schemaData.AppendLine(@"ColNameHeader=True");
                schemaData.AppendLine(@"CharacterSet=1252");
                schemaData.AppendLine(@"DecimalSymbol=.");
                schemaData.AppendLine(@"Format=Delimited(;)");
                schemaData.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                schemaData.AppendLine(@"Col1=nr TEXT");
                schemaData.AppendLine(@"Col2=Omschr TEXT");
                schemaData.AppendLine(@"Col3=Beginbalans TEXT");
                schemaData.AppendLine(@"Col4=MaandDebet TEXT");
                schemaData.AppendLine(@"Col5=MaandCredit TEXT");
                schemaData.AppendLine(@"Col6=SomDebet TEXT");
                schemaData.AppendLine(@"Col7=SomCredit TEXT");
                schemaData.AppendLine(@"Col8=Saldo TEXT");

                return schemaData.ToString();
            }
        }

        public override string Sql {
            get {
                // Debet and Credit both come from Saldo. '-250.00' has a minus at position 1, so
                // Debet is '0' and Credit is the trimmed text after the minus, '250.00'. '300.00'
                // has none, so INSTR returns 0, Debet is '300.00' and Credit is '0'. A trailing
                // minus, as in '250.00-', leaves an empty Credit.
                return @"SELECT   Trim( nr ) As GrootboekNr , Trim( Omschr ) " +
                  @" As Omschrijving , IIF( INSTR( Saldo, '-'), '0',  Trim( Saldo ) ) AS Debet , " +
                  @"IIF( INSTR( Saldo, '-'),  Trim ( " +
                  @"MID(Saldo, INSTR( Saldo, '-' ) + 1, LEN( Saldo ) ) ), '0' ) AS Credit FROM [IMPORT#TXT] " +
                  @"WHERE NOT nr IS NULL ORDER BY nr ASC";
            }
        }


        private void Converteer ( string volledigpadTeConvBestand,
          string volledigPadTijdelijkBestand) {

            // Overwrite is on, so an import.txt left by an earlier run is replaced.
            File.Copy( volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);

        }

        public override void ConverteerExportBestand ( string volledigPadExportbestand,
          string tijdelijkeDirectory) {
            if ( string.IsNullOrEmpty( volledigPadExportbestand)) {
                throw new Exception( @"volledigPadExportbestand niet gezet.");
            }

            if ( !File.Exists( volledigPadExportbestand)) {
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            string tijdelijkExportbestand = Path.Combine( tijdelijkeDirectory, "import.txt");
            this.Converteer( volledigPadExportbestand, tijdelijkExportbestand);

            // schema.ini is written after the data file and also replaces an earlier copy.
            File.WriteAllText( Path.Combine( tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
    }
}
