/*
 * Converts a fixed-width Afas Dos .txt export into a semicolon-separated import.txt with a
 * matching schema.ini in the temporary directory, for the Jet text provider. Converteer pads each
 * line to the total of the Kolombreedtes widths. It then cuts the line into four fields by calling
 * VoegKolomAanRegelToe in column order, each call returning the start of the next field. Sql keeps
 * only rows whose type field is '0' and splits the single signed amount into Debet and Credit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
    public class AfasDos_txt : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 4;
        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Afas Dos (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "AfasDos_txt"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder Schema = new StringBuilder();
                Schema.AppendLine("[IMPORT.TXT]");
                Schema.AppendLine("ColNameHeader=False");
                Schema.AppendLine("CharacterSet=1252");
                // Amounts are read with '.' as the decimal separator.
                Schema.AppendLine("DecimalSymbol=.");
                Schema.AppendLine("Format=Delimited(;)");
                Schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                Schema.AppendLine("Col1=fldNummer TEXT");
                Schema.AppendLine("Col2=fldOmschrijving TEXT");
                Schema.AppendLine("Col3=fldType TEXT");
                Schema.AppendLine("Col4=fldDebetCredit TEXT");
                return Schema.ToString();
            }
        }

        public override string Sql
        {
            // One amount column feeds both outputs. With a '-' anywhere in it, Debet is 0 and
            // Credit is the text after the first '-', so '-250.00' gives Credit '250.00'. Without
            // a '-', '250.00' gives Debet '250.00' and Credit 0.
            get { return @"SELECT   Trim( fldNummer ) As GrootboekNr , Trim( fldOmschrijving ) As Omschrijving , IIF( Instr( UCASE( Trim( fldDebetCredit ) ), '-' ) > 0, 0, Trim( fldDebetCredit ) ) AS Debet , IIF( Instr( UCASE( Trim( fldDebetCredit ) ), '-' ) > 0, MID( Trim( fldDebetCredit ), INSTR( Trim( fldDebetCredit ), '-' ) + 1, LEN( Trim( fldDebetCredit ) )), 0 ) AS Credit FROM [IMPORT#TXT] WHERE NOT fldNummer IS NULL AND fldType='0' ORDER BY fldNummer"; }
        }

        /// <summary>
        /// Field widths in characters, in the order the fields appear on a line. Converteer sums
        /// them to 9 + 28 + 1 + 14 = 52.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 9,
            AANTAL_KAR_OMSCHRIJVING = 28,
            AANTAL_KAR_TYPE = 1,
            AANTAL_KAR_DEBETCREDIT = 14
        }

        /// <summary>
        /// Appends one trimmed field followed by ';' to nieuweRegel and returns where the next
        /// field begins. If the line is too short to hold the whole field, only ';' is appended and
        /// the start position comes back unchanged.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            }
            else
            {
                // A field that holds a ';' is put in quotes so it stays one column.
                string kolom = regel.Substring(startIndex, kolomBreedte).Trim();
                // Quotes inside the field are doubled, so the text a;"b" is written as "a;""b""".
                nieuweRegel = nieuweRegel + (kolom.Contains(KOLOM_SCHEIDER) ? "\"" + kolom.Replace("\"", "\"\"") + "\"" : kolom) + KOLOM_SCHEIDER;
                startIndex = startIndex + kolomBreedte;
            }
            return startIndex;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] Inhoud = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            int Aantalkar = 0;
            foreach (Kolombreedtes Kolom in Enum.GetValues(typeof(Kolombreedtes)))
            {
                Aantalkar = Aantalkar + (Int32)Kolom;
            }
            StringBuilder Regel = new StringBuilder();
            string NieuweRegel = string.Empty;
            string Invoer = string.Empty;
            int StartIndex = 0;
            int AantalLeegEnters = 0;
            foreach (string Regelinvoer in Inhoud)
            {
                StartIndex = 0;
                NieuweRegel = string.Empty;
                // Lines shorter than 52 characters are padded with spaces, so a 40-character line
                // gets 12 spaces and every field can be cut out. Longer lines are not padded, and
                // characters past position 52 are ignored.
                AantalLeegEnters = Aantalkar - Regelinvoer.Length;
                Invoer = Regelinvoer + string.Empty.PadRight(AantalLeegEnters > 0 ? AantalLeegEnters : 0);
                // These calls must follow the column order of the line, because each one starts at
                // the index the previous call returned.
                StartIndex = VoegKolomAanRegelToe(Invoer, ref NieuweRegel, (Int32)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, StartIndex);
                StartIndex = VoegKolomAanRegelToe(Invoer, ref NieuweRegel, (Int32)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, StartIndex);
                StartIndex = VoegKolomAanRegelToe(Invoer, ref NieuweRegel, (Int32)Kolombreedtes.AANTAL_KAR_TYPE, StartIndex);
                StartIndex = VoegKolomAanRegelToe(Invoer, ref NieuweRegel, (Int32)Kolombreedtes.AANTAL_KAR_DEBETCREDIT, StartIndex);
                Regel.AppendLine(NieuweRegel);
            }
            // The output is written in code page 1252, matching CharacterSet=1252 in the schema,
            // and replaces any existing import.txt.
            File.WriteAllText(volledigPadTijdelijkBestand, Regel.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }
            string ImportTxtFile = Path.Combine(tijdelijkeDirectory, @"import.txt");
            this.Converteer(volledigPadExportbestand, ImportTxtFile);
            // schema.ini goes next to import.txt, where the text driver looks for it.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, @"schema.ini"), this.Schema);
        }

        public AfasDos_txt()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
