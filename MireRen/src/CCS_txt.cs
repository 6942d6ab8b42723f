/*
 * Converts a fixed-width CCS report into a semicolon-delimited import.txt for the Jet text driver.
 * Converteer pads each line to the total width of the Kolombreedtes members, 127 characters. It
 * then cuts eight fields in a fixed order with VoegKolomAanRegelToe, each call returning the start
 * position of the next field. ConverteerExportBestand accepts only .txt, runs Converteer and
 * writes schema.ini from Schema. Sql uses the account, the description and the two closing balance
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data.OleDb;

namespace MireRen
{
    public class CCS_txt : PreConverter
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
            get { return "CCS (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "CCS_txt"; }
        }

        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

        /// <summary>
        /// DecimalSymbol is a comma here, and Format is built from KOLOM_SCHEIDER, so the schema
        /// and the separator Converteer writes stay the same. With ColNameHeader=False every line
        /// of the report, including any heading lines, is read as data.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");

                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Bedrijfstotaal TEXT");
                sb.AppendLine("Col4=ProefDebet TEXT");
                sb.AppendLine("Col5=ProefCredit TEXT");
                sb.AppendLine("Col6=SaldiDebet TEXT");
                sb.AppendLine("Col7=SaldiCredit TEXT");
                sb.AppendLine("Col8=Precentage TEXT");

                return sb.ToString();

            }
        }

        public override string Sql
        {
            get
            {
                // Only Col1, Col2, Col6 and Col7 are used; SaldiDebet and SaldiCredit go straight
                // to Debet and Credit, trimmed.
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr " +
                              ", Trim( Omschrijving ) As Omschrijving " +
                              ", Trim( SaldiDebet ) AS Debet " +
                              ", Trim( SaldiCredit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }

        public CCS_txt()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Cuts kolomBreedte characters at startIndex, trims them and appends the field with a
        /// separator, returning the next start. A field holding ';' becomes quoted, with inner
        /// quotes doubled; for example, a;b becomes "a;b". If the line is shorter than startIndex +
        /// kolomBreedte, only the separator is added and startIndex is returned unchanged.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel += KOLOM_SCHEIDER;
            }
            else
            {
                string veld = regel.Substring(startIndex, kolomBreedte).Trim();
                // A field holding a semicolon is put in quotes so it stays one column.
                if (veld.Contains(KOLOM_SCHEIDER))
                    veld = "\"" + veld.Replace("\"", "\"\"") + "\"";
                nieuweRegel += veld + KOLOM_SCHEIDER;
                startIndex += kolomBreedte;
            }

            return startIndex;
        }

        /// <summary>
        /// The character widths of the report columns. The call order in Converteer fixes where
        /// each field is cut, and the member values are also summed to get the total line width.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 9,
            AANTAL_KAR_OMSCHRIJVING = 26,
            AANTAL_KAR_BEDRIJFSTOTAAL = 17,
            AANTAL_KAR_PROEFDEBET = 16,
            AANTAL_KAR_PROEFCREDIT = 16,
            AANTAL_KAR_SALDIDEBET = 16,
            AANTAL_KAR_SALDICREDIT = 16,
            AANTAL_KAR_PRECENTAGE = 11
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            //Haal de inhoud uit het bestand om te converteren
            string[] retval = System.IO.File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            int totaleBreedte = 0;

            // Enum.GetValues returns each member, including those with equal values, so the sum is
            // 9 + 26 + 17 + 16 + 16 + 16 + 16 + 11 = 127.
            foreach (Kolombreedtes eenKolom in Enum.GetValues(typeof(Kolombreedtes)))
                totaleBreedte += (int)eenKolom;

            StringBuilder sb = new StringBuilder();

            string newRow = string.Empty;
            string oldRow = string.Empty;

            int startIndex = 0;

            int padRightIndex = 0;

            foreach (string eenRegel in retval)
            {
                startIndex = 0;
                newRow = string.Empty;

                padRightIndex = totaleBreedte - eenRegel.Length;

                // A 100-character line gets 27 spaces, making 127, so the first seven cuts always
                // find enough characters. A line of 127 or more characters gets no padding.
                oldRow = eenRegel + "".PadRight(padRightIndex > 0 ? padRightIndex : 0);

                // The offsets follow from the widths: 0, 9, 35, 52, 68, 84, 100 and 116.
                startIndex = VoegKolomAanRegelToe(oldRow, ref newRow, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startIndex);
                startIndex = VoegKolomAanRegelToe(oldRow, ref newRow, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startIndex);
                startIndex = VoegKolomAanRegelToe(oldRow, ref newRow, (int)Kolombreedtes.AANTAL_KAR_BEDRIJFSTOTAAL, startIndex);
                startIndex = VoegKolomAanRegelToe(oldRow, ref newRow, (int)Kolombreedtes.AANTAL_KAR_PROEFDEBET, startIndex);
                startIndex = VoegKolomAanRegelToe(oldRow, ref newRow, (int)Kolombreedtes.AANTAL_KAR_PROEFCREDIT, startIndex);
                startIndex = VoegKolomAanRegelToe(oldRow, ref newRow, (int)Kolombreedtes.AANTAL_KAR_SALDIDEBET, startIndex);
                startIndex = VoegKolomAanRegelToe(oldRow, ref newRow, (int)Kolombreedtes.AANTAL_KAR_SALDICREDIT, startIndex);
                // This cut uses the unpadded line, so the percentage is taken only when the
                // original line reaches 127 characters. For example, on a 120-character line, 116
                // + 11 > 120, and only a separator is written.
                startIndex = VoegKolomAanRegelToe(eenRegel, ref newRow, (int)Kolombreedtes.AANTAL_KAR_PRECENTAGE, startIndex);

                sb.AppendLine(newRow);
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

            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            String tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, tijdelijkBestand);
            // Overwritten on every call, in the same directory as import.txt.
            System.IO.File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
    }
}
