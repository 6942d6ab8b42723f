/*
 * Copies an Asperion CSV export unchanged into the temporary directory as import.txt and writes a
 * schema.ini beside it, so the Jet text driver reads the file as it is. Because nothing is
 * rewritten, the export must already use ';' between fields, a comma as decimal symbol, a header
 * row and the column order given in Schema.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
    public class Asperion_csv : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";

        private int RowCounter = 99900;

        public Asperion_csv()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }
        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }
        public override string FinancieelPakketEnType
        {
            get { return "Asperion (.csv)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "Asperion_txt"; }
        }
        public override string Schema
        {
            get
            {
                // GrootboekNr is read as DOUBLE while the amounts stay TEXT. DecimalSymbol=, tells
                // the driver the export uses decimal commas. Kostenplaatsnr and Kostenplaatsnaam
                // are declared so that Debet and Credit land in columns five and six.
                StringBuilder schemaIni = new StringBuilder();
                schemaIni.AppendLine(@"[IMPORT.TXT]");
                schemaIni.AppendLine(@"ColNameHeader=True");
                schemaIni.AppendLine(@"CharacterSet=1252");
                schemaIni.AppendLine(@"DecimalSymbol=,");
                schemaIni.AppendLine(@"Format=DELIMITED(;)");
                schemaIni.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                schemaIni.AppendLine(@"Col1=GrootboekNr DOUBLE");
                schemaIni.AppendLine(@"Col2=Omschrijving TEXT");
                schemaIni.AppendLine(@"Col3=Kostenplaatsnr TEXT");
                schemaIni.AppendLine(@"Col4=Kostenplaatsnaam TEXT");
                schemaIni.AppendLine(@"Col5=Debet TEXT");
                schemaIni.AppendLine(@"Col6=Credit TEXT");
                return schemaIni.ToString();
            }
        }
        public override string Sql
        {
            // Only four of the six columns are selected, and rows whose GrootboekNr is empty are
            // skipped.
            get { return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; }
        }
       
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The third argument lets the copy overwrite an import.txt left by an earlier run
            // instead of throwing.
            File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
        }

        /// <summary>
        /// Deze functie kopieert het te converteren bestand als importbestand naar de tijdelijke directory.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Accepts only the .csv extension, compared without case. The Jet text driver reads a
            // file only with its schema.ini in the same directory, so schema.ini is written after
            // the copy.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string import = Path.Combine(tijdelijkeDirectory, @"import.txt");
            Converteer(volledigPadExportbestand, import);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, @"schema.ini"), Schema);
            
        }
    }
}
