/*
 * Converts a fixed-width .lis text export into a semicolon-delimited import.txt plus a schema.ini,
 * so the Jet text provider can run Sql over it. ConverteerExportBestand validates the file and has
 * Converteer cut each line into eight columns through repeated VoegKolomAanRegelToe calls. It then
 * writes the schema.ini that names and types those columns. The text is read and written in code
 * page 1252, matching the CharacterSet line of the schema.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MireRen
{
    public class METPRO_lis : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

        public override string ConnectionString
        {
            get
            {
                // The Jet text provider takes a folder as Data Source and reads import.txt there
                // as the table [IMPORT#TXT].
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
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
                return "MET-PRO (.lis)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "METPRO_lis";
            }
        }

        public override string Schema
        {
            get
            {
                // The section name must match the file written by ConverteerExportBestand.
                // ColNameHeader=True makes the first converted line the header row, so it is not
                // returned as data, and every column is TEXT so the string functions in Sql apply.
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine("[IMPORT.TXT]");
                stringBuilder.AppendLine("ColNameHeader=True");
                stringBuilder.AppendLine("CharacterSet=1252");
                stringBuilder.AppendLine("DecimalSymbol=.");
                stringBuilder.AppendLine("Format=Delimited(;)");
                stringBuilder.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                stringBuilder.AppendLine("Col1=AccountNumber TEXT");
                stringBuilder.AppendLine("Col2=AccountName TEXT");
                stringBuilder.AppendLine("Col3=BalanceFYE TEXT");
                stringBuilder.AppendLine("Col4=TransactionsPeriodDebet TEXT");
                stringBuilder.AppendLine("Col5=TransactionsPeriodCredit TEXT");
                stringBuilder.AppendLine("Col6=TransactionsYTDDebet TEXT");
                stringBuilder.AppendLine("Col7=TransactionsYTDCredig TEXT");
                stringBuilder.AppendLine("Col8=BalanceYTD TEXT");
                return stringBuilder.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // BalanceYTD carries a trailing minus for credit: "1500.00-" gives Debet 0 and
                // Credit 1500.00, while "1500.00" gives Debet 1500.00 and Credit 0.
                return "SELECT   Trim( AccountNumber ) As GrootboekNr , Trim( AccountName ) As Omschrijving , IIF( Instr( UCASE( BalanceYTD ), '-' ) > 0, 0, BalanceYTD ) AS Debet , IIF( Instr( UCASE( BalanceYTD ), '-' ) > 0, MID( BalanceYTD, 1, INSTR( BalanceYTD, '-' )-1), 0 ) AS Credit FROM [IMPORT#TXT] WHERE NOT AccountNumber IS NULL ORDER BY AccountNumber";
            }
        }

        public METPRO_lis()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Appends the field of kolomBreedte characters starting at startIndex, trimmed and
        /// followed by ';', and returns the index where the next field starts. If the line is too
        /// short, the field is left empty and startIndex comes back unchanged; Converteer pads
        /// every line to the full width first, so that branch does not arise there.
        /// </summary>
        private int VoegKolomAanRegelToe(
          string regel,
          ref string nieuweRegel,
          int kolomBreedte,
          int startIndex)
        {
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel += ";";
            }
            else
            {
                // A field that holds a ';' is put in quotes so it stays one column.
                string kolom = regel.Substring(startIndex, kolomBreedte).Trim();
                nieuweRegel = nieuweRegel + (kolom.Contains(";") ? "\"" + kolom.Replace("\"", "\"\"") + "\"" : kolom) + ";";
                startIndex += kolomBreedte;
            }
            return startIndex;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] regels = System.IO.File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            // The enum widths sum to 127 (11 + 25 + 5 × 15 + 16), the full record width that every
            // line is padded to.
            int totaleBreedte = 0;
            foreach (object kolombreedte in Enum.GetValues(typeof(METPRO_lis.Kolombreedtes)))
                totaleBreedte += (int)kolombreedte;
            StringBuilder stringBuilder = new StringBuilder();
            string nieuweRegel = string.Empty;
            int startIndex = 0;
            foreach (string regel in regels)
            {
                startIndex = 0;
                nieuweRegel = string.Empty;
                // A short or empty line is padded with spaces to 127 characters, so an empty line
                // becomes eight empty fields; characters past position 127 are never read.
                int aantalOntbrekend = totaleBreedte - regel.Length;
                string opgevuldeRegel = regel + string.Empty.PadRight(aantalOntbrekend > 0 ? aantalOntbrekend : 0);
                // The widths passed here must equal the enum values, since the padding above is
                // computed from the enum and not from these literals.
                startIndex = this.VoegKolomAanRegelToe(opgevuldeRegel, ref nieuweRegel, 11, startIndex);
                // At this point nieuweRegel holds only the account number, so only its dashes are
                // removed: "10-200" becomes "10200".
                nieuweRegel = nieuweRegel.Replace("-", "");
                startIndex = this.VoegKolomAanRegelToe(opgevuldeRegel, ref nieuweRegel, 25, startIndex);
                startIndex = this.VoegKolomAanRegelToe(opgevuldeRegel, ref nieuweRegel, 15, startIndex);
                startIndex = this.VoegKolomAanRegelToe(opgevuldeRegel, ref nieuweRegel, 15, startIndex);
                startIndex = this.VoegKolomAanRegelToe(opgevuldeRegel, ref nieuweRegel, 15, startIndex);
                startIndex = this.VoegKolomAanRegelToe(opgevuldeRegel, ref nieuweRegel, 15, startIndex);
                startIndex = this.VoegKolomAanRegelToe(opgevuldeRegel, ref nieuweRegel, 15, startIndex);
                startIndex = this.VoegKolomAanRegelToe(opgevuldeRegel, ref nieuweRegel, 16, startIndex);
                stringBuilder.AppendLine(nieuweRegel);
            }
            // Written in the same code page it was read in.
            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, stringBuilder.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(
          string volledigPadExportbestand,
          string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!System.IO.File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".lis", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");
            // The file is named import.txt, the name used by the schema section and by the
            // [IMPORT#TXT] table in Sql.
            string path = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");
            this.Converteer(volledigPadExportbestand, path);
            string schemaPad = System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini");
            // schema.ini goes next to import.txt, where the Jet text provider looks for it.
            System.IO.File.WriteAllText(schemaPad, this.Schema);
        }

        /// <summary>
        /// Field widths in characters; only their sum is read, in Converteer.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_ACCOUNTNO = 11,
            AANTAL_KAR_ACCOUNTNAME = 25,
            AANTAL_KAR_BALANCEFYE = 15,
            AANTAL_KAR_TRANSACTIONSPERIODDEBET = 15,
            AANTAL_KAR_TRANSACTIONSPERIODCREDIT = 15,
            AANTAL_KAR_TRANSACTIONSYTDDEBET = 15,
            AANTAL_KAR_TRANSACTIONSYTDCREDIT = 15,
            AANTAL_KAR_BALANCEYTD = 16,
        }
    }
}
