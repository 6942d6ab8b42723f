/*
 * Turns a fixed-width trial balance text export into a semicolon-delimited import.txt and a
 * schema.ini in a temporary directory, so the Jet text provider can run Sql over it.
 * ConverteerExportBestand checks the path, that the file exists and that it ends in .txt.
 * Converteer then reads every line in code page 1252 and pads it to the summed Kolombreedtes
 * width. It cuts eight columns through VoegKolomAanRegelToe, which passes the running start offset
 * from one call to the next. The six amount columns lose their inner spaces before each line is
 * written, and Sql keeps the account number, description and the SaldiBalans pair as Debet and
 * Credit.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace MireRen
{
    public class AgroIT_txt : PreConverter
    {
        /// <summary>
        /// Used both to build and to split each output line, and must match Format=Delimited(;) in
        /// Schema.
        /// </summary>
        private const String KOLOM_SCHEIDER = ";";
        private const Int32 AANTAL_KOLOMMEN = 10;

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
            get { return "Agro IT (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "AgroIT_txt"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder tekst = new StringBuilder();
                // The section names the file that ConverteerExportBestand writes, import.txt,
                // which Sql addresses as [IMPORT#TXT].
                tekst.AppendLine("[IMPORT.TXT]");
                // False, because Converteer writes no header line; the first output line is data.
                tekst.AppendLine("ColNameHeader=False");
                tekst.AppendLine("CharacterSet=1252");
                tekst.AppendLine("DecimalSymbol=.");
                tekst.AppendLine("Format=Delimited(;)");
                tekst.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // All eight columns are typed TEXT, so amounts reach Sql as unparsed strings.
                tekst.AppendLine("Col1=GrootboekNr TEXT");
                tekst.AppendLine("Col2=Omschrijving TEXT");
                tekst.AppendLine("Col3=BeginBalansDebet TEXT");
                tekst.AppendLine("Col4=BeginBalansCredit TEXT");
                tekst.AppendLine("Col5=ProefBalansDebet TEXT");
                tekst.AppendLine("Col6=ProefBalansCredit TEXT");
                tekst.AppendLine("Col7=SaldiBalansDebet TEXT");
                tekst.AppendLine("Col8=SaldiBalansCredit TEXT");
                return tekst.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Only columns 1, 2, 7 and 8 are read, and rows without a GrootboekNr are dropped
                // by the NULL test. Because GrootboekNr is TEXT, ORDER BY sorts as text, so "1000"
                // comes before "200".
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( SaldiBalansDebet ) AS Debet , Trim( SaldiBalansCredit ) AS Credit " +
                             "FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        } 

        /// <summary>
        /// Appends one column of width kolomBreedte, starting at startIndex, to nieuweRegel along
        /// with a separator, and returns the start of the next column. On a line too short for the
        /// column it appends only the separator and returns startIndex unchanged. Converteer first
        /// pads every line to 131 characters, so from there every column is cut.
        /// </summary>
        private Int32 VoegKolomAanRegelToe(String regel, ref String nieuweRegel, Kolombreedtes kolomBreedte, Int32 startIndex)
        {

            if (regel.Length < startIndex + (Int32)kolomBreedte)
            {
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            }
            else
            {
                // Only a complete column of the enum width is cut out. Each column's start is the
                // sum of the widths before it, so the second column starts at offset 7. A field
                // that holds a ';' or a quote is put in quotes so it stays one column.
                String kolom = regel.Substring(startIndex, (Int32)kolomBreedte).Trim();
                // Trim runs before the quote test, so fixed-width padding never reaches the
                // output. A field a"b is written as "a""b" followed by ';'.
                nieuweRegel = nieuweRegel + (kolom.Contains(KOLOM_SCHEIDER) || kolom.Contains("\"") ? "\"" + kolom.Replace("\"", "\"\"") + "\"" : kolom) + KOLOM_SCHEIDER;
                // Advances only after a real cut: 0 + 7 = 7 after GrootboekNr, then 7 + 35 = 42
                // after Omschrijving.
                startIndex = startIndex + (Int32)kolomBreedte;
            }
            return startIndex;
        }

        private void Converteer(String volledigpadTeConvBestand, String volledigPadTijdelijkBestand)
        {
            String[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            Int32 totaleBreedte = 0;
            // Sums every enum width: 7 + 35 + 14 + 15 × 5 = 131, the offset where the last column
            // ends.
            foreach (Kolombreedtes en in Enum.GetValues(typeof(Kolombreedtes)))
            {
                totaleBreedte = totaleBreedte + (Int32)en;
            }

            String[] kolommen;
            StringBuilder tekstNieuwBestand = new StringBuilder();

            String nieuweRegel = String.Empty;
            String oudeRegel = String.Empty;
            Int32 startIndex = 0;
            Int32 toeTeVoegenSpaties = 0;

            foreach (String regel in regels)
            {
                startIndex = 0;
                nieuweRegel = String.Empty;

                // A 100-character line gets 31 spaces and reaches 131. A line of 131 or more
                // characters gets none, and anything past offset 131 is never cut.
                toeTeVoegenSpaties = totaleBreedte - regel.Length;
                oudeRegel = regel + "".PadRight(toeTeVoegenSpaties > 0 ? toeTeVoegenSpaties : 0 );

                // The call order sets the column order of the output and must follow the field
                // order of the export. Each call takes the offset the previous one returned.
                startIndex = VoegKolomAanRegelToe(oudeRegel, ref nieuweRegel, Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startIndex);
                startIndex = VoegKolomAanRegelToe(oudeRegel, ref nieuweRegel, Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startIndex);
                startIndex = VoegKolomAanRegelToe(oudeRegel, ref nieuweRegel, Kolombreedtes.AANTAL_KAR_BEGINBALANSDEBET, startIndex);
                startIndex = VoegKolomAanRegelToe(oudeRegel, ref nieuweRegel, Kolombreedtes.AANTAL_KAR_BEGINBALANSCREDIT, startIndex);
                startIndex = VoegKolomAanRegelToe(oudeRegel, ref nieuweRegel, Kolombreedtes.AANTAL_KAR_PROEFBALANSDEBET, startIndex);
                startIndex = VoegKolomAanRegelToe(oudeRegel, ref nieuweRegel, Kolombreedtes.AANTAL_KAR_PROEFBALANSCREDIT, startIndex);
                startIndex = VoegKolomAanRegelToe(oudeRegel, ref nieuweRegel, Kolombreedtes.AANTAL_KAR_SALDIBALANSDEBET, startIndex);
                startIndex = VoegKolomAanRegelToe(oudeRegel, ref nieuweRegel, Kolombreedtes.AANTAL_KAR_SALDIBALANSCREDIT, startIndex);

                // Eight columns, each ending in a separator, give nine pieces, the last one empty.
                // Indexes 0 to 7 therefore always exist, and the empty piece keeps a trailing ';'
                // after the join. A ';' inside a quoted field does not split it.
                kolommen = System.Text.RegularExpressions.Regex.Split(nieuweRegel, KOLOM_SCHEIDER + "(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                // Indexes 2 to 7 are the six amounts, and removing every space turns "1 234.50"
                // into "1234.50". The account and description at indexes 0 and 1 keep their inner
                // spaces.
                kolommen[2] = kolommen[2].Replace(" ", "");
                kolommen[3] = kolommen[3].Replace(" ", "");
                kolommen[4] = kolommen[4].Replace(" ", "");
                kolommen[5] = kolommen[5].Replace(" ", "");
                kolommen[6] = kolommen[6].Replace(" ", "");
                kolommen[7] = kolommen[7].Replace(" ", "");

                nieuweRegel = String.Join(KOLOM_SCHEIDER, kolommen);
                // No header line is written, so the schema says ColNameHeader=False.
                tekstNieuwBestand.AppendLine(nieuweRegel);
            }
            // Written in 1252 to match CharacterSet=1252 in Schema.
            File.WriteAllText(volledigPadTijdelijkBestand, tekstNieuwBestand.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Checks in this order: a null or empty path, a missing file, then an extension other than
        /// .txt. The extension test ignores case, so IMPORT.TXT passes. Each failure throws a plain
        /// Exception before anything is written.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand) == true)
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (File.Exists(volledigPadExportbestand) == false)
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase) == false)
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The name must be import.txt so the [IMPORT.TXT] schema section and the [IMPORT#TXT]
            // table in Sql refer to it.
            String volledigPadGewijzigdDocument = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadGewijzigdDocument);
            // The Jet text provider reads schema.ini from the directory that holds the data file,
            // so it is written next to import.txt.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        public AgroIT_txt()
        {
            // Starts empty, so this converter lists no columns to skip.
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Widths in characters of the fixed columns. Converteer sums every member to get the
        /// padding width but cuts only the members it names, so a new member changes the padding
        /// without producing a column.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 7,
            AANTAL_KAR_OMSCHRIJVING = 35,
            AANTAL_KAR_BEGINBALANSDEBET = 14,
            AANTAL_KAR_BEGINBALANSCREDIT = 15,
            AANTAL_KAR_PROEFBALANSDEBET = 15,
            AANTAL_KAR_PROEFBALANSCREDIT = 15,
            AANTAL_KAR_SALDIBALANSDEBET = 15,
            AANTAL_KAR_SALDIBALANSCREDIT = 15
        }
    }
}
