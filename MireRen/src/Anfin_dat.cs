/*
 * Converts a fixed-width Anfin .dat export into a semicolon-separated import.txt and a schema.ini
 * in the temporary directory, for the Jet text provider. Converteer reads the whole file and turns
 * each carriage return plus form feed into a normal line break before splitting on CRLF. It then
 * cuts each line into seven fields with VoegKolomAanRegelToe. Sql takes the account, the
 * description and the two saldibalans columns as Debet and Credit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
    public class Anfin_dat : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;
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
            get { return "Anfin (.dat)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Anfin_dat"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder Schema = new StringBuilder();
                Schema.AppendLine("[IMPORT.TXT]");
                // With ColNameHeader=True the text driver takes the first line of import.txt as
                // the header row and does not return it as data.
                Schema.AppendLine("ColNameHeader=True");
                Schema.AppendLine("CharacterSet=1252");
                // Amounts are read with ',' as the decimal separator.
                Schema.AppendLine("DecimalSymbol=,");
                Schema.AppendLine("Format=DELIMITED(;)");
                Schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                Schema.AppendLine("Col1=GrootboekNr TEXT");
                Schema.AppendLine("Col2=Omschrijving TEXT");
                Schema.AppendLine("Col3=Beginbalans TEXT");
                Schema.AppendLine("Col4=ProefbalansDebet TEXT");
                Schema.AppendLine("Col5=ProefbalansCredit TEXT");
                Schema.AppendLine("Col6=SaldibalansDebet TEXT");
                Schema.AppendLine("Col7=SaldibalansCredit TEXT");
                return Schema.ToString();
            }
        }

        public override string Sql
        {
            // Only the saldibalans pair feeds Debet and Credit; Beginbalans and the proefbalans
            // columns are converted but not selected.
            get { return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( SaldibalansDebet ) AS Debet , Trim( SaldibalansCredit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; }
        }

        /// <summary>
        /// Widths in characters, in line order, summing to 9 + 30 + 26 + 16 + 17 + 15 + 15 = 128.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 9,
            AANTAL_KAR_OMSCHRIJVING = 30,
            AANTAL_KAR_BEGINBALANS = 26,
            AANTAL_KAR_PROEFBALANSDEBET = 16,
            AANTAL_KAR_PROEFBALANSCREDIT = 17,
            AANTAL_KAR_SALDIBALANSDEBET = 15,
            AANTAL_KAR_SALDIBALANSCREDIT = 15
        }

        /// <summary>
        /// Appends one trimmed field plus ';' and returns the next start position. A field that
        /// does not fit gets the text that remains (possibly empty), and the start still advances
        /// by the field width.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            // A field that holds a ';' is put in quotes so it stays one column.
            string kolom = startIndex < regel.Length ? regel.Substring(startIndex, Math.Min(kolomBreedte, regel.Length - startIndex)).Trim() : string.Empty;
            // Example: the text 5%;btw is written as "5%;btw", and any quote inside such a field
            // is doubled.
            nieuweRegel = nieuweRegel + (kolom.Contains(KOLOM_SCHEIDER) ? "\"" + kolom.Replace("\"", "\"\"") + "\"" : kolom) + KOLOM_SCHEIDER;
            return startIndex + kolomBreedte;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The whole file is read as one string in code page 1252, so the form-feed replacement
            // below can act across line ends.
            string Invoer = File.ReadAllText(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            // A carriage return followed by a form feed becomes CRLF. A record ending that way is
            // then split off like any other, instead of running into the next record on the same
            // line.
            while (Invoer.IndexOf("\r\f") >= 0)
            {
                Invoer = Invoer.Replace("\r\f", "\r\n");
            }
            StringBuilder Regel = new StringBuilder();
            string NieuweRegel = string.Empty;
            // If the text ends with CRLF, Split yields a final empty string, which becomes a line
            // of seven bare ';' separators in the output.
            string[] Inhoud = Invoer.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            int StartIndex = 0;
            // Lines are not padded. For example, a 20-character line yields the account number
            // and the rest of the line as description, followed by five empty fields.
            foreach (string Regelinvoer in Inhoud)
            {
                StartIndex = 0;
                NieuweRegel = string.Empty;
                StartIndex = VoegKolomAanRegelToe(Regelinvoer, ref NieuweRegel, (Int32)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, StartIndex);
                StartIndex = VoegKolomAanRegelToe(Regelinvoer, ref NieuweRegel, (Int32)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, StartIndex);
                StartIndex = VoegKolomAanRegelToe(Regelinvoer, ref NieuweRegel, (Int32)Kolombreedtes.AANTAL_KAR_BEGINBALANS, StartIndex);
                StartIndex = VoegKolomAanRegelToe(Regelinvoer, ref NieuweRegel, (Int32)Kolombreedtes.AANTAL_KAR_PROEFBALANSDEBET, StartIndex);
                StartIndex = VoegKolomAanRegelToe(Regelinvoer, ref NieuweRegel, (Int32)Kolombreedtes.AANTAL_KAR_PROEFBALANSCREDIT, StartIndex);
                StartIndex = VoegKolomAanRegelToe(Regelinvoer, ref NieuweRegel, (Int32)Kolombreedtes.AANTAL_KAR_SALDIBALANSDEBET, StartIndex);
                StartIndex = VoegKolomAanRegelToe(Regelinvoer, ref NieuweRegel, (Int32)Kolombreedtes.AANTAL_KAR_SALDIBALANSCREDIT, StartIndex);
                // Each output line ends with ';' after the seventh field.
                Regel.AppendLine(NieuweRegel);
            }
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
            // The check ignores case, so '.DAT' is accepted too.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".dat", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }
            string ImportTxtFile = Path.Combine(tijdelijkeDirectory, @"import.txt");
            this.Converteer(volledigPadExportbestand, ImportTxtFile);
            // schema.ini is placed next to import.txt, where the Jet text driver looks for it.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, @"schema.ini"), this.Schema);
        }

        public Anfin_dat()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
