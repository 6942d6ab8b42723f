/*
 * Converts a fixed-width Eurodossier text export into a semicolon-delimited import.txt, with a
 * matching schema.ini, so the Jet text driver can read it through Sql. ConverteerExportBestand
 * checks the path and the .txt extension, then calls Converteer. Converteer reads each line as
 * Windows-1252, pads it to the full record width and cuts it into seven columns with
 * VoegKolomAanRegelToe, which carries the running start position from one column to the next.
 * Schema must list the same seven columns, in the same order, that Converteer writes.
 */
using BelvaRix;
using System;
using System.IO;
using System.Text;

namespace MireRen
{

    public class Eurodossier_txt : PreConverter
    {
        /// <summary>
        /// The same separator is used to write import.txt, in the Format line of schema.ini and in
        /// the quoting test of VoegKolomAanRegelToe, so changing it here changes all three.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// These are the source column widths in left-to-right order, so the columns start at 0, 9,
        /// 41, 61, 79, 97 and 115. Converteer adds them up to pad each line and passes them one by
        /// one to VoegKolomAanRegelToe.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 9,
            AANTAL_KAR_OMSCHRIJVING = 32,
            AANTAL_KAR_SALDIBALANS = 20,
            AANTAL_KAR_RESREKDEBET = 18,
            AANTAL_KAR_RESREKCREDIT = 18,
            AANTAL_KAR_EINDBALANSDEBET = 18,
            AANTAL_KAR_EINDBALANSCREDIT = 18
        }

        public override string ConnectionString { get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }

        public override bool ExportbestandIsDataSource { get { return false; } }

        public override string FinancieelPakketEnType { get { return "Eurodossier (.txt)"; } }

        public override string IdFinancieelPakket { get { return "Eurodossier_txt"; } }

        public override string Schema
        {
            get
            {
                var sb = new StringBuilder();
                // The section name [IMPORT.TXT] has to match the file name import.txt that
                // ConverteerExportBestand writes, because the driver applies a schema.ini section
                // only to the file it names.
                sb.AppendLine("[IMPORT.TXT]");
                // With ColNameHeader=True the first converted line is read as a header and is not
                // returned as data.
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=" + 1252);
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Saldibalans TEXT");
                sb.AppendLine("Col4=ResultRekDebet TEXT");
                sb.AppendLine("Col5=ResultRekCredit TEXT");
                sb.AppendLine("Col6=EindBalansDebet TEXT");
                sb.AppendLine("Col7=EindBalansCredit TEXT");
                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // A balance whose upper-cased text contains '- C' is a credit: Debet becomes 0 and
                // Credit gets the text before the marker. For example, '1.234,56 - C' gives Instr
                // 10, so Credit is LEFT(..., 9), which is '1.234,56 ' with a trailing space.
                // Without the marker the whole value goes to Debet and Credit is 0.
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr "
                + ", Trim( Omschrijving ) As Omschrijving "
                + ", IIF( Instr( UCASE( Saldibalans ), '- C' ) > 0, 0, Saldibalans ) AS Debet "
                + ", IIF( Instr( UCASE( Saldibalans ), '- C' ) > 0, LEFT( Saldibalans, Instr( UCASE( Saldibalans ), '- C' ) - 1 ), 0 ) AS Credit "
                + "FROM [IMPORT#TXT] "
                + "WHERE NOT GrootboekNr IS NULL "
                + "ORDER BY GrootboekNr";
            }
        }

        /// <summary>
        /// If regel is too short for the whole field, only the separator is appended and startIndex
        /// comes back unchanged. The column is then empty, and the next field is read from the same
        /// position.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < startIndex + kolomBreedte)
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            else
            {
                string veld = regel.Substring(startIndex, kolomBreedte).Trim();
                // A field holding a semicolon is put in quotes so it stays one column.
                if (veld.Contains(KOLOM_SCHEIDER))
                    veld = "\"" + veld.Replace("\"", "\"\"") + "\"";
                nieuweRegel = nieuweRegel + veld + KOLOM_SCHEIDER;
                startIndex += kolomBreedte;
            }
            return startIndex;
        }
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {

            // Laad het bestand in.
            var lijnen = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            // The total record width is 9 + 32 + 20 + 4 × 18 = 133 characters.
            var totaleBreedteKoloommen = 0;
            foreach (Kolombreedtes kolom in Enum.GetValues(typeof(Kolombreedtes)))
                    totaleBreedteKoloommen += (int) kolom;
            {
                var sb = new StringBuilder();
                // vaste kolommen omzetten naar gescheiden kolommen
                foreach (var lijn in lijnen)
                {
                    var aanvangPositieKolom = 0;
                    var regel = string.Empty;

                    // Let op vul de regel aan indien deze korter is dan de formaatlengte van de regel.
                    var verschil = totaleBreedteKoloommen - lijn.Length;
                    // Padding to 133 spaces keeps every Substring in range. For example, a
                    // 50-character line gets 83 spaces, and its missing columns come out empty.
                    // Characters past 133 on a longer line are never read.
                    var teVerwerkenLijn = lijn + string.Empty.PadRight(verschil > 0 ? verschil : 0);
                    // These calls must follow the enum order, because each one starts where the
                    // previous one ended. Every field is followed by a separator, so each output
                    // line ends with ';'.
                    aanvangPositieKolom = VoegKolomAanRegelToe(teVerwerkenLijn, ref regel, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, aanvangPositieKolom);
                    aanvangPositieKolom = VoegKolomAanRegelToe(teVerwerkenLijn, ref regel, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, aanvangPositieKolom);
                    aanvangPositieKolom = VoegKolomAanRegelToe(teVerwerkenLijn, ref regel, (int) Kolombreedtes.AANTAL_KAR_SALDIBALANS, aanvangPositieKolom);
                    aanvangPositieKolom = VoegKolomAanRegelToe(teVerwerkenLijn, ref regel, (int)Kolombreedtes.AANTAL_KAR_RESREKDEBET, aanvangPositieKolom);
                    aanvangPositieKolom = VoegKolomAanRegelToe(teVerwerkenLijn, ref regel, (int)Kolombreedtes.AANTAL_KAR_RESREKCREDIT, aanvangPositieKolom);
                    aanvangPositieKolom = VoegKolomAanRegelToe(teVerwerkenLijn, ref regel, (int)Kolombreedtes.AANTAL_KAR_EINDBALANSDEBET, aanvangPositieKolom);
                    aanvangPositieKolom = VoegKolomAanRegelToe(teVerwerkenLijn, ref regel, (int) Kolombreedtes.AANTAL_KAR_EINDBALANSCREDIT, aanvangPositieKolom);
                    sb.AppendLine(regel);
                }
                // Bewerkt bestand wegschrijven.
                File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // All three checks run before anything is written, so a bad path or extension throws
            // and the temporary directory stays as it was.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            var volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
            // schema.ini goes into the same directory as import.txt, because that is where the
            // text driver looks for it.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
        public Eurodossier_txt()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }
    }
}
