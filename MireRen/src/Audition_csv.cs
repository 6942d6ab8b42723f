/*
 * Rewrites an Audition semicolon-separated .csv export into a comma-delimited import.txt with a
 * header line, plus a schema.ini, for the Jet text provider. Converteer skips the first and last
 * input lines and any short line. It numbers each written row with a five-digit counter and joins
 * fields 2 and 3 into one quoted description. Debit and credit are picked by how many fields the
 * line has. Sql reads the first four columns in file order, without filter or sort.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
    public class Audition_csv : PreConverter
    {
        private const String KOLOM_SCHEIDER = ",";
        private const Int32 AANTAL_KOLOMMEN = 7;
        private const Int32 SCHEIDINGSKAR_GRBNR_OMSCHR = 65533;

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
            get { return "Audition (.csv)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Audition_csv"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder tekst = new StringBuilder();
                tekst.AppendLine("[IMPORT.TXT]");
                // True makes the provider take the first line, the header Converteer writes, as
                // names rather than data.
                tekst.AppendLine("ColNameHeader=True");
                tekst.AppendLine("CharacterSet=1252");
                tekst.AppendLine("DecimalSymbol=.");
                tekst.AppendLine("Format=Delimited(,)");
                tekst.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Col1 to Col4 match the four fields Converteer writes per line and give the names
                // Sql selects: nr, Omschr, Debet and Credit.
                tekst.AppendLine("Col1=nr TEXT");
                tekst.AppendLine("Col2=Omschr TEXT");
                tekst.AppendLine("Col3=Debet TEXT");
                tekst.AppendLine("Col4=Credit TEXT");
                tekst.AppendLine("Col5=r TEXT");
                tekst.AppendLine("Col6=Adjustments TEXT");
                tekst.AppendLine("Col7=EndingBalance TEXT");
                tekst.AppendLine("Col8=WorkpaperRef TEXT");
                tekst.AppendLine("Col9=Niks TEXT");
                return tekst.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // With no WHERE or ORDER BY, rows arrive in counter order, from 00001 upward.
                return "SELECT   Trim( nr ) As GrootboekNr , Trim( Omschr )  As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit " +
                             "FROM [IMPORT#TXT] ";
            }
        } 


        private void Converteer(String volledigpadTeConvBestand, String volledigPadTijdelijkBestand)
        {
            StringBuilder tekst = new StringBuilder();
            // Read in 1252, matching CharacterSet=1252.
            String[] bestand = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            tekst.AppendLine("Nr,Omschrijving,Debet,Credit");
            Int32 teller = 1;
            // Starts at 1 and stops before the last index, so the first and last lines are never
            // converted. In a 10-line file, indexes 1 to 8 are converted.
            for (int i = 1; i < bestand.Length - 1; i++)
            {
                String eenRegel = bestand[i];
                // Every double quote is removed before the split on ';', so the quoted description
                // written below never holds an inner quote.
                String zonderAanhalingsteken = eenRegel.Replace("\"", "");
                String[] verdeeldOpKolom = zonderAanhalingsteken.Split(Convert.ToChar(";"));
                // A blank or short line, with no account and description, is skipped.
                if (verdeeldOpKolom.Length < 4)
                {
                    continue;
                }

                // The counter grows only for written rows, so a skipped line takes no number, and
                // 1 is written as 00001. Fields "8000" and "Sales" give the description
                // "8000|Sales".
                tekst.Append(String.Format("{0:00000}", teller))
                     .Append(",")
                     .Append("\"" + verdeeldOpKolom[2].Trim()+ "|" + verdeeldOpKolom[3].Trim() + "\"")
                     .Append(",");

                // The account is trimmed for this test, but the description is compared as read.
                // This branch reads field 7, so such a line needs at least eight fields. Its
                // amount goes to Credit, with Debet 0.
                if (verdeeldOpKolom[2].Trim() == "xresult" && verdeeldOpKolom[3] =="Tegenrekening resultaat")
                {
                    tekst.Append("0").Append(",").Append(verdeeldOpKolom[7].Replace(',', '.'));
                } 
                else
                {
                    tekst.Append(HaalDebetBedragOp(verdeeldOpKolom))
                         .Append(",")
                         .Append(HaalCreditBedragOp(verdeeldOpKolom));
                }
                
                tekst.Append("\r\n");
                teller = teller + 1;
            }
            File.WriteAllText(volledigPadTijdelijkBestand, tekst.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Takes the debit from field 8 of a 10-field line or field 10 of a 12-field line; any
        /// other count gives an empty string. A comma decimal becomes a dot, so "1234,56" becomes
        /// "1234.56", matching DecimalSymbol=. in Schema.
        /// </summary>
        private String HaalDebetBedragOp(String[] regel)
        {
            String debet = "";
            if (regel.Length == 10)
            {
                debet = regel[8];
            }
            else if (regel.Length == 12)
            {
                debet = regel[10];
            }
            
            return debet.Replace(',', '.');

        }

        /// <summary>
        /// Follows the same field-count rule as HaalDebetBedragOp, one field further on: 9 for a
        /// 10-field line, 11 for a 12-field line.
        /// </summary>
        private String HaalCreditBedragOp(String[] regel)
        {
            String credit = "";
            if (regel.Length == 10)
            {
                credit = regel[9];
            }
            else if (regel.Length == 12)
            {
                credit = regel[11];
            }

            return credit.Replace(',', '.');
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

            // The comparison ignores case, so .CSV passes.
            if (Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase) == false)
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // Named import.txt, although the input is .csv, so the [IMPORT.TXT] section and the
            // [IMPORT#TXT] table refer to it.
            String volledigPadGewijzigdDocument = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadGewijzigdDocument);
            // Written next to import.txt, where the text provider looks for schema.ini.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
            
        }

        public Audition_csv()
        {

            // Holds one entry, SUBTOT, while the other converters here start with empty lists.
            KolommenOverTeSlaan = new List<string>();
            KolommenOverTeSlaan.Add("SUBTOT");

        }
    }
}
