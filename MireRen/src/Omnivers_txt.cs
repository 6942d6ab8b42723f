/*
 * Prepares an Omnivers fixed-width .txt export for reading through the Jet OLEDB text driver.
 * ConverteerExportBestand checks the input, then has Converteer rewrite each line as seven
 * semicolon-separated fields into import.txt in the temporary directory. It also writes the Schema
 * text next to that file as schema.ini. The driver reads import.txt under that schema, and the Sql
 * query splits Saldibalans into Debet and Credit. The names must agree: [IMPORT.TXT] in schema.ini
 * and [IMPORT#TXT] in the query both refer to import.txt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
    public class Omnivers_txt : PreConverter
    {
        /// <summary>
        /// Separator written by Converteer and declared in the schema's Format line; the two must
        /// match.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        public Omnivers_txt()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// The Jet text driver treats the Data Source as a folder and each file in it as a table,
        /// which is why the query names [IMPORT#TXT].
        /// </summary>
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
            get
            {
                return "Omnivers (.txt)";
            }
        }

        public override string IdFinancieelPakket
        {
            get { return "Omnivers_txt"; }
        }

        /// <summary>
        /// The first line of import.txt is read as column headers, not data. Text is code page 1252
        /// with a comma decimal symbol, and all seven columns are typed TEXT, so the query handles
        /// amounts as strings.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder resultaat = new StringBuilder();
                resultaat.AppendLine("[IMPORT.TXT]");
                resultaat.AppendLine("ColNameHeader=True");
                resultaat.AppendLine("CharacterSet=1252");
                resultaat.AppendLine("DecimalSymbol=,");
                resultaat.AppendLine("Format=DELIMITED(" + KOLOM_SCHEIDER + ")");
                resultaat.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                resultaat.AppendLine("Col1=GrootboekNr TEXT");
                resultaat.AppendLine("Col2=Omschrijving TEXT");
                resultaat.AppendLine("Col3=Saldibalans TEXT");
                resultaat.AppendLine("Col4=ResultRekDebet TEXT");
                resultaat.AppendLine("Col5=ResultRekCredit TEXT");
                resultaat.AppendLine("Col6=EindBalansDebet TEXT");
                resultaat.AppendLine("Col7=EindBalansCredit TEXT");
                return resultaat.ToString();
            }
        }

        /// <summary>
        /// When Saldibalans contains a C in any case, Credit is the text before the first C and
        /// Debet is 0; otherwise Debet is the whole Saldibalans and Credit is 0. For example,
        /// "1250,00C" gives Credit "1250,00", while "1250,00" gives Debet "1250,00". Lines without
        /// a GrootboekNr value are left out.
        /// </summary>
        public override string Sql
        {
            get { return "SELECT  " +
                             "Trim( GrootboekNr ) As GrootboekNr , " +
                             "Trim( Omschrijving ) As Omschrijving , " +
                             "IIF( Instr( UCASE( Saldibalans ), 'C' ) > 0, 0, Saldibalans ) AS Debet , " +
                             "IIF( Instr( UCASE( Saldibalans ), 'C' ) > 0, LEFT( Saldibalans, Instr( UCASE( Saldibalans ), 'C' ) - 1 ), 0 ) AS Credit " +
                         "FROM [IMPORT#TXT] " +
                         "WHERE NOT GrootboekNr IS NULL " +
                         "ORDER BY GrootboekNr"; }
        }

        /// <summary>
        /// Appends the trimmed slice at startIndex plus ';' and returns the next start. A slice
        /// past the end of the line appends only the separator, giving an empty field, and leaves
        /// startIndex unchanged. Inner quotes of a quoted value are doubled, so A;B"C becomes
        /// "A;B""C".
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
                // Geen uitvoer van kolom omdat kolom buiten de mogelijke lengte valt. 
                // De velden zijn gevuld met spaties zodat een foutmelding
                // wordt voorkomen.
            }
            else
            {
                // nieuw samengestelde regel = regel + kolom
                // A field that holds a ';' is put in quotes so it stays one column.
                string kolom = regel.Substring(startIndex, kolomBreedte).Trim();
                nieuweRegel = nieuweRegel + (kolom.Contains(KOLOM_SCHEIDER) ? "\"" + kolom.Replace("\"", "\"\"") + "\"" : kolom) + KOLOM_SCHEIDER;
                startIndex += kolomBreedte;
            }
            return startIndex;
        }

        /// <summary>
        /// Widths sum to 9+30+19+19+19+19+17 = 132.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 9,
            AANTAL_KAR_OMSCHRIJVING = 30,
            AANTAL_KAR_SALDIBALANS = 19,
            AANTAL_KAR_RESREKDEBET = 19,
            AANTAL_KAR_RESREKCREDIT = 19,
            AANTAL_KAR_EINDBALANSDEBET = 19,
            AANTAL_KAR_EINDBALANSCREDIT = 17

        }

        /// <summary>
        /// Pads each line to 132 characters so all seven slices fit, then appends the rebuilt line
        /// to the output, written in code page 1252. A blank input line comes out as seven empty
        /// fields.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            String[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            // Bepaal de totale record breedte
            int regelBreedte = 0;
            foreach (Kolombreedtes kolombreedte in Enum.GetValues(typeof(Kolombreedtes)))
            {
                regelBreedte += (int)kolombreedte;
            }

            StringBuilder nieuwImportbestand = new StringBuilder();
            String importRecordIn = String.Empty;
            String importRecordUit = String.Empty;
            string padding = String.Empty;
            int startIndex = 0;
            int padLengte = 0;
            foreach (String regelIn in regels)
            {
                startIndex = 0;
                importRecordUit = String.Empty;
                padLengte = regelBreedte - regelIn.Length;
                importRecordIn = regelIn + padding.PadRight(padLengte > 0 ? padLengte : 0);
                startIndex = VoegKolomAanRegelToe(importRecordIn, ref importRecordUit, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startIndex);
                startIndex = VoegKolomAanRegelToe(importRecordIn, ref importRecordUit, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startIndex);
                startIndex = VoegKolomAanRegelToe(importRecordIn, ref importRecordUit, (int)Kolombreedtes.AANTAL_KAR_SALDIBALANS, startIndex);
                startIndex = VoegKolomAanRegelToe(importRecordIn, ref importRecordUit, (int)Kolombreedtes.AANTAL_KAR_RESREKDEBET, startIndex);
                startIndex = VoegKolomAanRegelToe(importRecordIn, ref importRecordUit, (int)Kolombreedtes.AANTAL_KAR_RESREKCREDIT, startIndex);
                startIndex = VoegKolomAanRegelToe(importRecordIn, ref importRecordUit, (int)Kolombreedtes.AANTAL_KAR_EINDBALANSDEBET, startIndex);
                startIndex = VoegKolomAanRegelToe(importRecordIn, ref importRecordUit, (int)Kolombreedtes.AANTAL_KAR_EINDBALANSCREDIT, startIndex);
                nieuwImportbestand.AppendLine(importRecordUit);
            }
            File.WriteAllText(volledigPadTijdelijkBestand, nieuwImportbestand.ToString(), Encoding.GetEncoding(1252));
        }

        #region PreConverter Members

        /// <summary>
        /// Throws for an empty path, a missing file, or an extension other than .txt (in any case).
        /// It then writes import.txt and schema.ini into tijdelijkeDirectory, replacing any files
        /// with those names.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand)) throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase)) throw new Exception("Bestand is niet van het correcte type");

            // Instellen bron master tabel
            String masterBestandsnaam = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, masterBestandsnaam);

            // Schema bestand aanmaken
            string tijdelijkSchemaBestandsnaam = Path.Combine(tijdelijkeDirectory, "schema.ini");
            String schemaText = Schema;
            File.WriteAllText(tijdelijkSchemaBestandsnaam, schemaText);
        }
        #endregion
    }
}
