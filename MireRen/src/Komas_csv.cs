/*
 * Passes a Komas CSV export to the Jet text driver unchanged: the file is copied to import.txt in
 * the temporary directory, and a schema.ini is written next to it. The field separator in that
 * schema is taken from the current culture's list separator, so it follows the regional settings.
 * For example, a culture whose list separator is ';' splits on semicolons, and en-US splits on
 * commas. Sql then selects the account number, description, debit and credit.
 */
using System;
using System.Text;
using System.IO;
using BelvaRix;
using System.Collections.Generic;
using System.Globalization;

namespace MireRen
{
    public class Komas_csv : PreConverter
    {
        private const string KOLOM_SCHEIDER = ",";
        private const int AANTAL_KOLOMMEN = 7;
        private const int SCHEIDINGSKAR_GRBNR_OMSCHR = 65533;

        public override string ConnectionString
        {
            get
            {
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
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
                return "Komas (.csv)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Komas_csv";
            }
        }

        public override string Schema
        {
            get
            {
                StringBuilder s = new StringBuilder();
                s.AppendLine(@"[IMPORT.TXT]");
                s.AppendLine(@"ColNameHeader=False");
                s.AppendLine(@"CharacterSet=1252");
                s.AppendLine(@"DecimalSymbol=.");
                // CurrentCulture belongs to the calling thread, so the separator reflects that
                // thread's culture at the moment Schema is read.
                s.AppendLine(@"Format=Delimited(" + CultureInfo.CurrentCulture.TextInfo.ListSeparator + ")");
                s.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                s.AppendLine(@"Col1=nr TEXT");
                s.AppendLine(@"Col2=Omschr TEXT");
                s.AppendLine(@"Col3=Debet TEXT");
                s.AppendLine(@"Col4=Credit TEXT");
                s.AppendLine(@"Col5=r TEXT");
                s.AppendLine(@"Col6=Adjustments TEXT");
                s.AppendLine(@"Col7=EndingBalance TEXT");
                s.AppendLine(@"Col8=WorkpaperRef TEXT");
                // Nine columns are declared; the query selects only the first four.
                s.AppendLine(@"Col9=Niks TEXT");

                return s.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Rows with an empty first column are skipped, and sorting is on the account
                // number as text, so 1000 comes before 200.
                return @"SELECT   Trim( nr ) As GrootboekNr , Trim( Omschr )  As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT nr IS NULL ORDER BY nr   ASC";

            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The third argument lets Copy overwrite an import.txt from an earlier run; the
            // content reaches the driver unchanged.
            File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
        }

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

            // Only the extension is checked, ignoring case; the content is not inspected before it
            // is copied.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // Een overeenkomende schemadefinitie aanmaken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);

        }

        public Komas_csv()
        {
            KolommenOverTeSlaan = new List<string>();
        }
    }
}
