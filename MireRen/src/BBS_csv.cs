/*
 * Copies a comma-separated export unchanged to import.txt in the temporary directory and writes a
 * schema.ini beside it, so the Jet text driver can read the file as a table with nine headerless
 * columns. Sql then reads that table and returns the trimmed ledger number, description, debit and
 * credit for each row whose first column is not null. ConverteerExportBestand is the entry point:
 * it validates the path, calls Converteer to make the copy and only then writes schema.ini.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
    public class BBS_csv : PreConverter 
    {     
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
            get { return "BBS (.csv)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "BBS_csv"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The section name must match the data file's name, so this block applies to the
                // import.txt that ConverteerExportBestand writes. ColNameHeader=False makes the
                // first line a data row.
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(,)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=nr TEXT");
                sb.AppendLine("Col2=Omschr TEXT");
                // Columns 3, 4, 7, 8 and 9 share the name Niks and Sql never selects them, so only
                // columns 1, 2, 5 and 6 reach the result.
                sb.AppendLine("Col3=Niks TEXT");
                sb.AppendLine("Col4=Niks TEXT");
                sb.AppendLine("Col5=Debet TEXT");
                sb.AppendLine("Col6=Credit TEXT");
                sb.AppendLine("Col7=Niks TEXT");
                sb.AppendLine("Col8=Niks TEXT");
                sb.AppendLine("Col9=Niks TEXT");
                return sb.ToString();
            }
        }

        public override string Sql
        {
            // Jet names text tables with # in place of the file name's dot. nr is a TEXT column,
            // so ORDER BY sorts it as text: "10" comes before "9".
            get { return "SELECT   Trim( nr ) As GrootboekNr , Trim( Omschr )  As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT]  WHERE NOT nr IS NULL ORDER BY nr   ASC"; }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The last argument lets the copy overwrite an import.txt left by an earlier run.
            System.IO.File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
        }
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Each failed check throws a plain Exception before anything is written to the
            // temporary directory.
            if (String.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw (new Exception("volledigPadExportbestand niet gezet."));
            }
            if (!System.IO.File.Exists(volledigPadExportbestand))
            {
                throw (new Exception("Bestand " + volledigPadExportbestand + " bestaat niet."));
            }
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
            {
                throw (new Exception("Bestand is niet van het correcte type"));
            }
            String volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // schema.ini goes in the same directory as import.txt, because the text driver looks
            // for it beside the data file.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        const string KOLOM_SCHEIDER = ",";

        const Int32 AANTAL_KOLOMMEN = 7;

        const int SCHEIDINGSKAR_GRBNR_OMSCHR = 0xFFFD;
    
        public BBS_csv()
        {
            KolommenOverTeSlaan = new List<string>();
            // Replaces the inherited KolommenOverTeSlaan with a new list whose only entry is
            // SUBTOT.
            KolommenOverTeSlaan.Add("SUBTOT");
        }
    }
}
