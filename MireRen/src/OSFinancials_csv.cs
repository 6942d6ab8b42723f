/*
 * Converts a tab-separated export into semicolon-separated rows in import.txt, and supplies a
 * schema.ini and Sql for the Jet text driver to read them. Converteer keeps only lines with at
 * least six tab fields whose second field, minus its first character, parses as an integer. For
 * each such line it writes that number, the quoted description, and the debit and credit fields
 * unchanged. The constructor adds "SUBTOT" to KolommenOverTeSlaan, the only entry it receives
 * here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace MireRen {
    public class OSFinancials_csv:PreConverter {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 10;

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
                return "OsFinancials (.csv)";
            }
        }

        public override string IdFinancieelPakket {
            get {
                return "OSFinancials_csv";
            }
        }

        /// <summary>
        /// ColNameHeader=False matches Converteer, which writes no header line. Each row gets only
        /// four fields, so Col5 to Col10 have no data in import.txt.
        /// </summary>
        public override string Schema {
            get {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");

                sb.AppendLine("Col1=GrootBoekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Debet TEXT");
                sb.AppendLine("Col4=Credit TEXT");
                sb.AppendLine("Col5=niks TEXT");
                sb.AppendLine("Col6=niks TEXT");
                sb.AppendLine("Col7=niks TEXT");
                sb.AppendLine("Col8=niks TEXT");
                sb.AppendLine("Col9=niks TEXT");
                sb.AppendLine("Col10=Saldo TEXT");

                return sb.ToString();
            }
        }

        /// <summary>
        /// Values are selected without Trim, so spaces around the fields reach the result. ORDER BY
        /// on the TEXT column sorts account numbers as text.
        /// </summary>
        public override string Sql {
            get {
                return "SELECT   GrootBoekNr, Omschrijving, Debet , Credit " +
                       "FROM [IMPORT#TXT] WHERE NOT GrootBoekNr IS NULL " +
                       "ORDER BY GrootBoekNr";
            }
        }
        #endregion

        #region private methods

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand) {
            StringBuilder nieuweInhoud = new StringBuilder();
            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            foreach (string regel in regels) {
                // Splits on tabs even though the file is checked for a .csv extension. A line with
                // fewer than six fields is skipped.
                string[] delen = regel.Split('\t');
                int grootboeknummer = 0;
                if (delen.Count() >= 6) {
                    string grootboeknummerTekst = string.Empty;
                    // The first character of the second field is dropped before parsing, so a
                    // five-character field yields its last four. A field of one character or none
                    // leaves the text empty; TryParse then fails and the line is skipped.
                    if (delen[1].Count() > 1) {
                        grootboeknummerTekst = delen[1].Substring(1);
                    }
                    if (Int32.TryParse(grootboeknummerTekst, out grootboeknummer)) {
                        string omschrijving = delen[2];
                        string debet = delen[4];
                        string credit = delen[5];
                        // The text is written rather than the parsed int, so leading zeros stay.
                        // Doubled quotes keep a quote in the description from ending the quoted
                        // field. Unlike the other converters, no trailing separator is added.
                        nieuweInhoud.AppendLine(grootboeknummerTekst + ";\"" + omschrijving.Replace("\"", "\"\"") + "\";" + debet + ";" + credit);
                    }
                }
            }
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoud.ToString(), Encoding.GetEncoding(1252));
        }
        #endregion
        #region Methods
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory) {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }
            if (!File.Exists(volledigPadExportbestand)) {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }
            string extensie = Path.GetExtension(volledigPadExportbestand);
            // Path.GetExtension cannot return null here because the path was already checked to be
            // non-empty. A file without an extension yields "" and is rejected.
            if (!extensie.Equals(".csv", StringComparison.CurrentCultureIgnoreCase)) {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
        #endregion

        public OSFinancials_csv()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
            KolommenOverTeSlaan.Add("SUBTOT");
        }
    }
}
