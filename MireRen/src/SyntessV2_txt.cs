/*
 * Converts a fixed-width text export into semicolon-separated rows in import.txt plus a
 * schema.ini. It follows the same path as Multirecord_txt: validation, a header line, and HaalRij
 * for every line longer than 80 characters. Here the positions are fixed: the account number in
 * the first seven characters, the description at 7 to 36 and the balance at 75 to 86. The
 * balance's sign decides between the debit and credit columns. Account text passes through
 * GrootboekMapper before it is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace MireRen {
    public class SyntessV2_txt : PreConverter {
        private const string KOLOM_SCHEIDER = ";";

        #region properties

        public override string ConnectionString {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        public override bool ExportbestandIsDataSource {
            get {
                return false;
            }
        }

        public override string FinancieelPakketEnType {
            get {
                return "Syntess Prisma 5.2V2 (.txt)";
            }
        }

        public override string IdFinancieelPakket {
            get {
                return "SyntessV2_txt";
            }
        }

        /// <summary>
        /// With ColNameHeader=True, the driver reads the header line from Converteer as names.
        /// Seven columns are declared, but rows carry five fields, the fifth empty, so Col6 and
        /// Col7 get no data.
        /// </summary>
        public override string Schema {
            get {
                StringBuilder sb = new StringBuilder();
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
                sb.AppendLine("Col5=ResultRekCredit TEXT");
                sb.AppendLine("Col6=EindBalansDebet TEXT");
                sb.AppendLine("Col7=EindBalansCredit TEXT");
                return sb.ToString();
            }
        }

        public override string Sql {
            get {
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }
        #endregion

        #region private methods

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand) {
            var nieuweInhoud = new StringBuilder();
            var regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            nieuweInhoud.AppendLine("GrootboekNummer;Omschrijving;Debet;Credit");
            // The 80-character minimum keeps the Substring calls in HaalRij within the line.
            foreach (var regel in regels.Where(regel => regel.Length > 80)) {
                HaalRij(regel, nieuweInhoud);
            }
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoud.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// "12.50" is returned as it is; an amount with a minus anywhere in it gives "".
        /// </summary>
        private static string GetDebetAmount(string bedrag) {
            string result = "";
            if (!bedrag.Contains("-")) {
                result = bedrag;
            }
            return result;
        }

 
        /// <summary>
        /// When a minus is present, drops the first character: "-12.50" becomes "12.50", the amount
        /// for the credit column.
        /// </summary>
        private static string GetCreditAmount(string bedrag) {
            string result = "";
 
            if (bedrag.Contains("-")) {
                var correctBedrag = bedrag.Substring(1);
                result = correctBedrag;
            }
 
            return result;
        }

        private void HaalRij(String regel, StringBuilder nieuweInhoud) {
            int iGrootboek;
            GrootboekMapper gbm = new GrootboekMapper();
            string nummerKandidaat = regel.Substring(0, 7).Trim();
            // The line is skipped only when the first seven characters neither parse as an integer
            // nor are accepted by gbm.komtVoor. TryParse gets the untrimmed text but also accepts
            // surrounding spaces.
            if (!Int32.TryParse(regel.Substring(0, 7), out iGrootboek) && !gbm.komtVoor(nummerKandidaat)) {
                return;
            }
            // Whichever check let the line through, the account number written is what gbm.Vertaal
            // returns for the trimmed text.
            nummerKandidaat = gbm.Vertaal(nummerKandidaat);
            // Description is at positions 7 to 36. The balance is at 75 to 86; on lines shorter
            // than 87 characters the part of it that is present is used.
            string strOmschrijving = regel.Substring(7, 30).Trim();
            // Converteer passes only lines over 80 characters, so at least 6 characters are read:
            // an 81-character line gives Substring(75, 6).
            string strBedrag = regel.Substring(75, Math.Min(12, regel.Length - 75)).Trim();
            string strDebet = GetDebetAmount(strBedrag);
            string strCredit = GetCreditAmount(strBedrag);
            string resultaat = nummerKandidaat + KOLOM_SCHEIDER + "\"" + strOmschrijving.Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER + strDebet + KOLOM_SCHEIDER + strCredit + KOLOM_SCHEIDER;
            nieuweInhoud.AppendLine(resultaat);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Rejects an empty or missing path and any extension other than .txt in any letter case.
        /// It then writes import.txt and schema.ini into tijdelijkeDirectory, replacing any files
        /// of the same name already there.
        /// </summary>
        public override void ConverteerExportBestand(String volledigPadExportbestand, String tijdelijkeDirectory) {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }
            if (!File.Exists(volledigPadExportbestand)) {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }
            string extensie = Path.GetExtension(volledigPadExportbestand);
            if (extensie != null && !extensie.Equals(".txt", StringComparison.CurrentCultureIgnoreCase)) {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
        #endregion

        public SyntessV2_txt()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
        }
    }
}
