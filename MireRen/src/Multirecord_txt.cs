/*
 * Turns a fixed-width text export into a semicolon-separated import.txt and a schema.ini for the
 * Jet text driver named in ConnectionString, and supplies the Sql that reads them.
 * ConverteerExportBestand checks the path and extension. Converteer then reads the export in code
 * page 1252, writes a header line and hands every line longer than 80 characters to HaalRij.
 * HaalRij writes rows whose first seven characters parse as an integer and puts the balance in the
 * debit or credit column according to its sign. The balance position lives in saldoStartIndex,
 * which a column header line can move for the rows after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace MireRen {
    public class Multirecord_txt : PreConverter {
        private const string KOLOM_SCHEIDER = ";";
        private const int SALDOKOLOMBREEDTE = 11;

        /// <summary>
        /// Start of the 11-character balance column, shared by all HaalRij calls. It is not reset
        /// between conversions, so a second file converted by the same instance starts from the
        /// position the previous file left.
        /// </summary>
        private int saldoStartIndex = 107;

        #region properties
        public override string ConnectionString {
            get {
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
                return "Multirecord (.txt)";
            }
        }

        public override string IdFinancieelPakket {
            get {
                return "Multirecord_txt";
            }
        }

        /// <summary>
        /// With ColNameHeader=True the first line, the header that Converteer writes, is read as
        /// column names rather than data. The section name matches the import.txt written by
        /// ConverteerExportBestand.
        /// </summary>
        public override string Schema {
            get {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");


                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Debet TEXT");
                sb.AppendLine("Col4=Credit TEXT");
                return sb.ToString();
            }
        }

        /// <summary>
        /// The Jet text driver exposes import.txt as the table [IMPORT#TXT]. GrootboekNr is
        /// declared TEXT, so ORDER BY sorts account numbers as text: "100" comes before "20".
        /// </summary>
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
            // Shorter lines are dropped, which also keeps the fixed Substring calls in HaalRij
            // inside the line.
            foreach (var regel in regels.Where(regel => regel.Length > 80)) {
                HaalRij(regel, nieuweInhoud);
            }
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoud.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Returns the amount unless it holds a minus: "12.50" stays "12.50", while "-12.50" gives
        /// "". Together with GetCreditAmount, at most one of the two columns gets an amount.
        /// </summary>
        private static string GetDebetAmount(string bedrag) {
            string result = "";
            if (!bedrag.Contains("-")) {
                result = bedrag;
            }
            return result;
        }


        /// <summary>
        /// Substring(1) drops the first character, which is the sign when the minus leads: "-12.50"
        /// becomes "12.50".
        /// </summary>
        private static string GetCreditAmount(string bedrag) {
            string result = "";
 
            if (bedrag.Contains("-")) {
                var correctBedrag = bedrag.Substring(1);
                result = correctBedrag;
            }
 
            return result;
        }


        /// <summary>
        /// Only a line that holds all of Reknr, Omschrijving, Debet, Credit and Saldo moves the
        /// position; other lines and null keep the current index. The column becomes the 11
        /// characters that end where the last "Saldo" ends: "Saldo" at index 113 gives 113 + 5 - 11
        /// = 107, the initial value.
        /// </summary>
        private static int GeefSaldoStartIndex(string regel, int huidigeStartIndex) {
            if (regel == null)
                return huidigeStartIndex;

            int result = huidigeStartIndex;
            if (regel.Contains("Reknr") && regel.Contains("Omschrijving") && regel.Contains("Debet") && regel.Contains("Credit") && regel.Contains("Saldo")) {
                int saldoIndex = regel.LastIndexOf("Saldo");
                result = saldoIndex + 5 - SALDOKOLOMBREEDTE; // "Saldo" is lengte 5

                if (saldoIndex < 0) {
                    result = huidigeStartIndex;
                }
            }
            return result;
        }

        private void HaalRij(String regel, StringBuilder nieuweInhoud) {
            string strReknr = "";
            int iReknr;
            bool geldigeRij = false;
            // A line whose first seven characters do not parse, such as the column header, writes
            // no row but still reaches GeefSaldoStartIndex below.
            if (int.TryParse(regel.Substring(0, 7), out iReknr)) {
                strReknr = regel.Substring(0, 7).Trim();
                geldigeRij = true;
            }
            string strOmschrijving = regel.Substring(8, 25).Trim();
            
            // Must run before the amount is cut out, so a header line resets the position before
            // any data row that follows it. Lines shorter than the new start plus 11 are padded
            // with spaces.
            saldoStartIndex = GeefSaldoStartIndex(regel, saldoStartIndex);

            if (geldigeRij) {
                // With the start at 107, the balance is characters 107 to 117, trimmed before its
                // sign is tested.
                string strBedrag = regel.PadRight(saldoStartIndex + SALDOKOLOMBREEDTE).Substring(saldoStartIndex, SALDOKOLOMBREEDTE).Trim();
                string strDebet = GetDebetAmount(strBedrag);
                string strCredit = GetCreditAmount(strBedrag);
                // The trailing separator gives each row a fifth, empty field beyond the four
                // columns in the schema.
                // The description is quoted, so a ';' in it does not start a new column.
                string resultaat = strReknr + KOLOM_SCHEIDER + "\"" + strOmschrijving.Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER + strDebet + KOLOM_SCHEIDER + strCredit + KOLOM_SCHEIDER;
                nieuweInhoud.AppendLine(resultaat);
            }
        }
        #endregion

        #region MEthods
        /// <summary>
        /// Throws before writing anything for an empty or missing path, or for an extension other
        /// than .txt in any letter case. A name without an extension yields "" and is rejected.
        /// Both output files overwrite any files of the same name already in tijdelijkeDirectory.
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

        public Multirecord_txt()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
        }
    }
}
