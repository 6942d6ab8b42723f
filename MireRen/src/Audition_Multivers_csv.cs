/*
 * Each line of a comma-separated export is read in code page 1252, and the digits of its first
 * field are kept while '-' and '.' are removed. The result is written as import.txt, with a
 * matching schema.ini, into the temporary directory. ConverteerExportBestand checks the path, that
 * the file exists and its extension before it converts. The Jet text driver then reads import.txt
 * through Sql, using the eight columns that Schema declares.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace MireRen
{
    /// <summary>
    /// Strips '-' and '.' from account numbers and writes the lines back unchanged otherwise, as
    /// import.txt with a schema that has no header row.
    /// </summary>
    public class Audition_Multivers_csv : PreConverter
    {
        private const String KOLOM_SCHEIDER = ",";
        private const Int32 AANTAL_KOLOMMEN = 8;

        public override string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Multivers Audition (.csv)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Audition_Multivers_csv"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder tekst = new StringBuilder();
                tekst.AppendLine("[IMPORT.TXT]");
                // False because Converteer copies every line as it is and adds no header, so the
                // first line of import.txt is read as data.
                tekst.AppendLine("ColNameHeader=False");
                tekst.AppendLine("CharacterSet=1252");
                tekst.AppendLine("DecimalSymbol=.");
                tekst.AppendLine("Format=Delimited(,)");
                tekst.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Only the first four columns are selected in Sql. Col5 to Col8 only give names to
                // any further comma fields on a line.
                tekst.AppendLine("Col1=GrootboekNr TEXT");
                tekst.AppendLine("Col2=Omschrijving TEXT");
                tekst.AppendLine("Col3=Debet_col TEXT");
                tekst.AppendLine("Col4=Credit_col TEXT");
                tekst.AppendLine("Col5=niks TEXT");
                tekst.AppendLine("Col6=niks2 TEXT");
                tekst.AppendLine("Col7=niks3 TEXT");
                tekst.AppendLine("Col8=niks4 TEXT");
                return tekst.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Rows whose first field is empty are dropped. GrootboekNr is TEXT, so ORDER BY
                // sorts as text: "10" comes before "9".
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet_col ) As Debet , Trim( Credit_col ) As Credit " +
                             "FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        } 

        private void Converteer(String volledigpadTeConvBestand, String volledigPadTijdelijkBestand)
        {
            String[] bestand = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            StringBuilder tekst = new StringBuilder();

            String[] regel;
            String rekeningnummer;

            foreach(String eenRegel in bestand)
            {
                // The split ignores quotes, so regel[0] is everything before the first comma, or
                // the whole line if there is none. An empty line gives "" and is written back as
                // an empty line.
                regel = eenRegel.Split(',');
                // An account number such as "12-34.5" becomes "12345".
                rekeningnummer = regel[0].Replace("-", "");
                rekeningnummer = rekeningnummer.Replace(".", "");
                // Only the first field is replaced; the rest of the line stays as it was.
                tekst.AppendLine(rekeningnummer + eenRegel.Substring(regel[0].Length));
            }
            // Code page 1252 here matches CharacterSet=1252 in Schema.
            File.WriteAllText(volledigPadTijdelijkBestand, tekst.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand) == true)
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (File.Exists(volledigPadExportbestand) == false)
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // The comparison ignores case, so ".CSV" is accepted too.
            if (Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase) == false)
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The name import.txt must match the [IMPORT.TXT] section in Schema and the
            // [IMPORT#TXT] table in Sql.
            String volledigPadGewijzigdDocument = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadGewijzigdDocument);
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        public Audition_Multivers_csv()
        {
            KolommenOverTeSlaan = new List<string>();
            KolommenOverTeSlaan.Add("SUBTOT");
        }
    }
}
