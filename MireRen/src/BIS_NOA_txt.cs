/*
 * Rewrites a semicolon-separated BIS NOA export into an eight-column import.txt for the Jet text
 * driver. Converteer keeps only lines with at least twelve fields and a non-empty second field. It
 * joins fields 1 to 3 into one zero-padded account number and fields 4 to 6 into a description,
 * and copies fields 0 and 7 to 11 through unchanged. ConverteerExportBestand accepts .csv or .txt,
 * runs Converteer and writes schema.ini, whose Col1 to Col8 match the eight fields written. Sql
 * then splits fldSaldo into Debet and Credit by its minus sign.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data.OleDb;

namespace MireRen
{
    public class BIS_NOA_txt : PreConverter
    {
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
            get { return "BIS NOA (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "BIS_NOA_txt"; }
        }

        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 7;

        /// <summary>
        /// ColNameHeader=False makes every written line data. Col2 is the joined number, Col3 the
        /// joined description, and Col8 holds kolommen[11], the balance.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");

                sb.AppendLine("Col1=fldGegevens TEXT");
                sb.AppendLine("Col2=fldNummer TEXT");
                sb.AppendLine("Col3=fldOmschrijving TEXT");
                sb.AppendLine("Col4=fldOpenDebet TEXT");
                sb.AppendLine("Col5=fldOpenCredit TEXT");
                sb.AppendLine("Col6=fldDebet TEXT");
                sb.AppendLine("Col7=fldCredit TEXT");
                sb.AppendLine("Col8=fldSaldo TEXT");

                return sb.ToString();

            }
        }

        public override string Sql
        {
            get
            {
                // For fldSaldo "-12.50", INSTR finds the minus at 1, so Debet is 0 and Credit is
                // "12.50". Without a minus, Debet takes the whole value and Credit is 0.
                return "SELECT   Trim( fldNummer ) As GrootboekNr " +
                              ", Trim( fldOmschrijving ) As Omschrijving " +
                              ", IIF( Instr( UCASE( fldSaldo ), '-' ) > 0, 0, fldSaldo ) AS Debet " +
                              ", IIF( Instr( UCASE( fldSaldo ), '-' ) > 0, MID( fldSaldo, INSTR( fldSaldo, '-' ) + 1, LEN( fldSaldo )), 0 ) AS Credit " +
                         "FROM [IMPORT#TXT] " +
                                "WHERE NOT fldNummer IS NULL ORDER BY fldNummer";
            }
        }

        public BIS_NOA_txt()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Takes kolomBreedte characters from startIndex, trims them, turns double quotes into
        /// single quotes and appends the field with a separator. For example, regel "ABCDEFG" with
        /// startIndex 2 and width 3 appends "CDE;" and returns 5. If the line is too short, only
        /// the separator is appended and startIndex comes back unchanged.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel += KOLOM_SCHEIDER;
            }
            else
            {
                nieuweRegel += regel.Substring(startIndex, kolomBreedte).Trim().Replace('"', '\'') + KOLOM_SCHEIDER;
                startIndex += kolomBreedte;
            }

            return startIndex;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            //Haal de inhoud uit het bestand om te converteren
            string[] retval = System.IO.File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            StringBuilder sb = new StringBuilder();

            string newRow = string.Empty;

            foreach (string eenRegel in retval)
            {
                newRow = string.Empty;

                // StringSplitOptions.None keeps empty fields, so "a;;b" gives three entries and
                // the indexes stay aligned with the export's columns.
                string[] kolommen = eenRegel.Split(new string[] { KOLOM_SCHEIDER }, StringSplitOptions.None);

                // Lines with fewer than twelve fields are skipped; fields after index 11 are not
                // written.
                if (kolommen.Length >= 12)
                {
                    if (string.IsNullOrEmpty(kolommen[1]))
                        continue;

                    // Catches a second field that holds only quotes or spaces. For example, "\"\""
                    // trims to an empty string, and the line is skipped.
                    if (kolommen[1].Trim().Trim('"').Length <= 0)
                        continue;

                    // Copied as it stands, including any quotes.
                    newRow += kolommen[0];

                    newRow += KOLOM_SCHEIDER;
                    // Quotes are removed and each part is padded to four digits. For example, "1",
                    // "20" and "300" become "000100200300". A part longer than four characters is
                    // kept whole.
                    newRow += kolommen[1].Trim('"').PadLeft(4, '0') + kolommen[2].Trim('"').PadLeft(4, '0') + kolommen[3].Trim('"').PadLeft(4, '0');
                    newRow += KOLOM_SCHEIDER;
                    // For example, A, B and C become "A - B - C".
                    newRow += string.Format("{0} - {1} - {2}", kolommen[4].Trim('"'), kolommen[5].Trim('"'), kolommen[6].Trim('"'));
                    newRow += KOLOM_SCHEIDER;
                    newRow += kolommen[7];
                    newRow += KOLOM_SCHEIDER;
                    newRow += kolommen[8];
                    newRow += KOLOM_SCHEIDER;
                    newRow += kolommen[9];
                    newRow += KOLOM_SCHEIDER;
                    newRow += kolommen[10];
                    newRow += KOLOM_SCHEIDER;
                    newRow += kolommen[11];

                    sb.AppendLine(newRow);
                }

            }

            //Schrijf het bestand weg
            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        //Methode die het te Converteren bestand omzet naar een met een voor LanleRix geschikt formaat
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!System.IO.File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase)
                && !System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The name matches the [IMPORT.TXT] section of Schema.
            String tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, tijdelijkBestand);
            System.IO.File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
    }
}
