/*
 * Converts a fixed-width Multivers text export into a semicolon-delimited import.txt, plus a
 * schema.ini, for the Jet text driver. ConverteerExportBestand checks the path and the .txt
 * extension, then calls Converteer. Converteer pads each Windows-1252 line to the record width,
 * cuts it into six columns with VoegKolomAanRegelToe and removes every hyphen. Sql reads the
 * account, the description and the saldi balance debit and credit columns as they are.
 */
using BelvaRix;
using System;
using System.IO;
using System.Text;

namespace MireRen
{
    public class Multivers_txt : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 10;
        /// <summary>
        /// Widths are listed in left-to-right order, so columns start at 0, 55, 198, 227, 260 and
        /// 288, and a full record is 307 characters.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 55,
            AANTAL_KAR_OMSCHRIJVING = 143,
            AANTAL_KAR_PROEFBALANSDEBET = 29,
            AANTAL_KAR_PROEFBALANSCREDIT = 33,
            AANTAL_KAR_SALDIBALANSDEBET = 28,
            AANTAL_KAR_SALDIBALANSCREDIT = 19
        }

        public override string ConnectionString { get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }

        public override bool ExportbestandIsDataSource { get { return false; } }

        public override string FinancieelPakketEnType { get { return "Multivers (.txt)"; } }

        public override string IdFinancieelPakket { get { return "Multivers_txt"; } }

        public override string Schema
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                // With ColNameHeader=True the first converted line is read as a header, not as
                // data.
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=" + 1252);
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=Delimited(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=ProefBalansDebet TEXT");
                sb.AppendLine("Col4=ProefBalansCredit TEXT");
                sb.AppendLine("Col5=SaldiBalansDebet TEXT");
                sb.AppendLine("Col6=SaldiBalansCredit TEXT");
                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Debit and credit come from separate columns, so no sign parsing is needed. The
                // proefbalans columns are converted but not selected.
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr "
                + ", Trim( Omschrijving ) As Omschrijving "
                + ", Trim( SaldiBalansDebet ) AS Debet "
                + ", Trim( SaldiBalansCredit ) AS Credit "
                + "FROM [IMPORT#TXT] "
                + "WHERE NOT GrootboekNr IS NULL "
                + "ORDER BY GrootboekNr";
            }
        }
        /// <summary>
        /// Neem de kolom met vaste breedte uit de regel over in de te vormen regel, gevolgd door het scheidingsteken,
        /// en bepaal de aanvang van de volgende kolom.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            // If the field does not fit, only the separator is appended and startIndex is not
            // advanced, so the next field is read from the same position.
            if (regel.Length < startIndex + kolomBreedte)
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            else
            {
                // A field that holds a ';' is put in quotes so it stays one column.
                string kolom = regel.Substring(startIndex, kolomBreedte).Trim();
                // For example, the field A;B becomes "A;B"; with any quotes inside it doubled, so
                // the driver reads it as one column.
                nieuweRegel = nieuweRegel + (kolom.Contains(KOLOM_SCHEIDER) ? "\"" + kolom.Replace("\"", "\"\"") + "\"" : kolom) + KOLOM_SCHEIDER;
                startIndex += kolomBreedte;
            }
            return startIndex;
        }
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {

            // Laad het bestand in.
            var lijnen = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            // Bepaal de totale breedte van de kolommen.
            var totaleBreedteKoloommen = 0;
            // The sum is 55 + 143 + 29 + 33 + 28 + 19 = 307.
            foreach (Kolombreedtes kolom in Enum.GetValues(typeof(Kolombreedtes)))
                    totaleBreedteKoloommen += (int) kolom;

            var sbMulti = new StringBuilder();
            // vaste kolommen omzetten naar gescheiden kolommen
            foreach (var lijn in lijnen)
            {
                var aanvangPositieKolom = 0;
                var regelMulti = string.Empty;
                var regel = string.Empty;

                // Let op vul de regel aan indien deze korter is dan de formaatlengte van de regel.
                var verschil = totaleBreedteKoloommen - lijn.Length;
                // A 200-character line gets 107 spaces, so every Substring fits and missing
                // trailing columns come out empty. Characters past 307 are never read.
                regel = lijn + string.Empty.PadRight(verschil > 0 ? verschil : 0);
                // The six calls must keep the enum order, because each starts where the previous
                // one ended. Every field is followed by a separator, so each line ends with ';'.
                aanvangPositieKolom = VoegKolomAanRegelToe(regel, ref regelMulti, (int) Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, aanvangPositieKolom);
                aanvangPositieKolom = VoegKolomAanRegelToe(regel, ref regelMulti, (int) Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, aanvangPositieKolom);
                aanvangPositieKolom = VoegKolomAanRegelToe(regel, ref regelMulti, (int) Kolombreedtes.AANTAL_KAR_PROEFBALANSDEBET, aanvangPositieKolom);
                aanvangPositieKolom = VoegKolomAanRegelToe(regel, ref regelMulti, (int) Kolombreedtes.AANTAL_KAR_PROEFBALANSCREDIT, aanvangPositieKolom);
                aanvangPositieKolom = VoegKolomAanRegelToe(regel, ref regelMulti, (int) Kolombreedtes.AANTAL_KAR_SALDIBALANSDEBET, aanvangPositieKolom);
                aanvangPositieKolom = VoegKolomAanRegelToe(regel, ref regelMulti, (int) Kolombreedtes.AANTAL_KAR_SALDIBALANSCREDIT, aanvangPositieKolom);
                // Every '-' in the converted line is removed, in the description as well as in the
                // amounts, before the line is added.
                regelMulti = regelMulti.Replace("-", string.Empty);
                sbMulti.AppendLine(regelMulti);
            }

            // Bewerkt bestand wegschrijven.
            File.WriteAllText(volledigPadTijdelijkBestand, sbMulti.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // The checks throw before Converteer runs, so nothing is written when the path or
            // extension is wrong.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            var volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
            // schema.ini is written next to import.txt, where the text driver looks for it.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        public Multivers_txt()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }
    }
}
