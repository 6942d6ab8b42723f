/*
 * Rewrites a comma-separated Exact voor DOS export as a semicolon-delimited import.txt, plus a
 * schema.ini, for the Jet text driver. ConverteerExportBestand checks the path and the .csv
 * extension and then calls Converteer. Converteer splits each line on quote-comma, keeps quoted
 * text in quotes and turns the remaining commas into semicolons. Sql then reads column 5 as a
 * signed amount and divides it into debit and credit.
 */
using BelvaRix;
using System;
using System.IO;
using System.Text;

namespace MireRen
{
    public class ExactVoorDOS_csv : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

        public override string ConnectionString { get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }

        public override bool ExportbestandIsDataSource { get { return false; } }

        public override string FinancieelPakketEnType { get { return "Exact voor DOS (.csv)"; } }

        public override string IdFinancieelPakket { get { return "ExactVoorDOS_csv"; } }

        public override string Schema
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                // With ColNameHeader=False every line, the first one included, is read as data.
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=" + 1252);
                // A decimal point is used because amounts keep their point, as in -50.00.
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                // Columns 3, 4, 6 and 7 are named only so that DebetCredit falls in position 5;
                // Sql selects none of them.
                sb.AppendLine("Col3=Niks1 TEXT");
                sb.AppendLine("Col4=Niks2 TEXT");
                sb.AppendLine("Col5=DebetCredit TEXT");
                sb.AppendLine("Col6=Niks3 TEXT");
                sb.AppendLine("Col7=Niks4 TEXT");
                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // A '-' anywhere in DebetCredit makes the row a credit: Debet is 0 and Credit is
                // the text after the first '-'. For '-50.00', Instr gives 1, MID starts at 2 and
                // Credit is '50.00'. A value of '75.00' goes to Debet, with Credit 0.
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr "
                + ", Trim( Omschrijving ) As Omschrijving "
                + ", IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, 0, DebetCredit ) AS Debet "
                + ", IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, MID( DebetCredit, INSTR( DebetCredit, '-' ) + 1, LEN( DebetCredit )), 0 ) AS Credit "
                + "FROM [IMPORT#TXT] "
                + "WHERE NOT GrootboekNr IS NULL "
                + "ORDER BY GrootboekNr"; 
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Laad het bestand in.
            var lijnen = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            string[] fields;
            string regel;
            var sb = new StringBuilder();

            // aanhalingstekens verwijderen en scheidingstekens vervangen
            foreach (var lijn in lijnen)
            {
                regel = string.Empty;
                // Splitting on quote-comma keeps commas inside quoted text intact. For example,
                // "100","Kas, bank",0,0,-50.00 splits into "100 / "Kas, bank / 0,0,-50.00, and the
                // loop below turns that into "100";"Kas, bank";0;0;-50.00, so column 5 holds
                // DebetCredit.
                fields = lijn.Split(new[] { "\"," }, StringSplitOptions.None);
                foreach (var field in fields)
                {
                    // Quoted pieces stay quoted, so a ';' in the text does not start a new
                    // column, and get a separator. Unquoted pieces only have their commas
                    // replaced.
                    int posQuote = field.IndexOf('"');
                    if (posQuote >= 0)
                        regel += field.Substring(0, posQuote).Replace(",", KOLOM_SCHEIDER) + "\"" + field.Substring(posQuote).Trim('"') + "\"" + KOLOM_SCHEIDER;
                    else
                        regel += field.Replace(",", KOLOM_SCHEIDER);
                }
                sb.AppendLine(regel);
            }

            // Bewerkt bestand wegschrijven.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // The checks throw before Converteer runs, so nothing is written when the path or
            // extension is wrong.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            var volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
            // schema.ini is written next to import.txt, where the text driver looks for it.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        public ExactVoorDOS_csv()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
            // SUBTOT is the only entry this converter puts in KolommenOverTeSlaan.
            KolommenOverTeSlaan.Add("SUBTOT");
        }
    }
}
