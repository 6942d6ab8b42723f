/*
 * Converts an Anfin fixed-width .dat column balance into a ';'-separated import.txt plus
 * schema.ini, so the Jet text provider can read it with the query in Sql. Converteer reads the
 * whole file and turns each "\r\f" into a line break. It splits the text into lines and cuts every
 * line into eight fields whose widths come from Kolombreedtes, in declared order.
 * VoegKolomAanRegelToe appends one field at a time and hands back the offset where the next field
 * starts. Schema names the eight resulting columns, and Sql keeps only the account number, the
 * description and the saldibalans debet and credit.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace MireRen
{
    public class Anfin_KolommenBalans_dat : PreConverter
    {
        const string KOLOM_SCHEIDER = ";";
        const int AANTAL_KOLOMMEN = 8;

        /// <summary>
        /// Field widths in characters, in the order the fields appear on a line; together they span
        /// 130 characters. The offsets run GrootboekNr 0–8, Omschrijving 9–38, saldibalans debet
        /// 39–53, saldibalans credit 54–69, the two VW fields 70–84 and 85–100, and the two eind
        /// fields 101–115 and 116–129.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 9,
            AANTAL_KAR_OMSCHRIJVING = 30,
            AANTAL_KAR_SALDIBALANSDEBET = 15,
            AANTAL_KAR_SALDIBALANSCREDIT = 16,
            AANTAL_KAR_VWBALANSDEBET = 15,
            AANTAL_KAR_VWBALANSCREDIT = 16,
            AANTAL_KAR_EINDBALANSDEBET = 15,
            AANTAL_KAR_EINDBALANSCREDIT = 14
        }

        override public string ConnectionString
        {
            get
            {
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        override public bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }

        override public string FinancieelPakketEnType
        {
            get
            {
                return @"Anfin KolommenBalans (.dat)";
            }
        }

        override public string IdFinancieelPakket
        {
            get
            {
                return @"Anfin_KolommenBalans_dat";
            }
        }

        /// <summary>
        /// Schema van het te converteren bestand
        /// </summary>
        public override string Schema
        {
            get
            {
                // ColNameHeader=True makes the provider take the first converted line as column
                // names. The decimal symbol is a comma, and the eight columns match the eight
                // fields each line gets.
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=SaldibalansDebet TEXT");
                sb.AppendLine("Col4=SaldibalansCredit TEXT");
                sb.AppendLine("Col5=VWbalansDebet TEXT");
                sb.AppendLine("Col6=VWbalansCredit TEXT");
                sb.AppendLine("Col7=EindbalansDebet TEXT");
                sb.AppendLine("Col8=EindbalansCredit TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Only the saldibalans pair becomes Debet and Credit; the VW and eind balance
                // columns are not selected.
                string res = @"SELECT " +
                          @"  Trim( GrootboekNr ) As GrootboekNr " +
                          @" , Trim( Omschrijving ) As Omschrijving " +
                          @", Trim( SaldibalansDebet ) AS Debet " +
                          @", Trim( SaldibalansCredit ) AS Credit " +
                          @"FROM [IMPORT#TXT]  " +
                          @"WHERE NOT GrootboekNr IS NULL " +
                          @"ORDER BY GrootboekNr";

                return res;
            }
        }


        /// <summary>
        /// Appends one fixed-width field plus a separator and returns the start of the next field.
        /// If the line is too short, the remaining text (possibly empty) is added and startIndex
        /// still advances by the field width.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            // A field that holds a ';' is put in quotes so it stays one column.
            string kolom = startIndex < regel.Length ? regel.Substring(startIndex, Math.Min(kolomBreedte, regel.Length - startIndex)).Trim() : string.Empty;
            // For example a;b becomes "a;b", and x"y;z becomes "x""y;z". Quotes in fields without
            // a ';' are passed on unchanged.
            nieuweRegel = nieuweRegel + (kolom.Contains(KOLOM_SCHEIDER) ? "\"" + kolom.Replace("\"", "\"\"") + "\"" : kolom) + KOLOM_SCHEIDER;
            return startIndex + kolomBreedte;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {

            // The file is read in code page 1252, the same page used for writing and declared as
            // CharacterSet in Schema.
            string content = File.ReadAllText(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            // Without this step a form feed after a carriage return would begin the next line and
            // shift every fixed-width offset on it by one.
            while (content.IndexOf("\r\f") >= 0)
            {
                content = content.Replace("\r\f", "\r\n");
            }
   
            StringBuilder sb = new StringBuilder();
            string nieuweRegel = string.Empty;
            int startIndex = 0;

            // "\r\n" is listed first so that a CRLF counts as one break rather than two.
            // StringSplitOptions.None keeps empty lines, including the one after a final line
            // break.
            string[] alleRegels = content.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);

            foreach (string regel in alleRegels)
            {

                // Offset and output are reset for each line, so nothing carries over between
                // lines.
                startIndex = 0;
                nieuweRegel = string.Empty;

                // Voeg kolommen toe
                startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startIndex);
                // The calls must follow the field order in the file, because each one starts where
                // the previous one ended. After the 9-character GrootboekNr this one starts at 9,
                // and the saldibalans debet then starts at 39.
                startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startIndex);
                startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDIBALANSDEBET, startIndex);
                startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDIBALANSCREDIT, startIndex);
                startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_VWBALANSDEBET, startIndex);
                startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_VWBALANSCREDIT, startIndex);
                startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_EINDBALANSDEBET, startIndex);
                startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_EINDBALANSCREDIT, startIndex);

                // Every output line has eight separators, so even a blank source line becomes
                // ";;;;;;;;".
                sb.AppendLine(nieuweRegel);

            }

            // Schrijf nieuwe tekst in nieuw te converteren bestand.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        override public void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception(@"Bestand " + volledigPadExportbestand + @" bestaat niet.");
            }
            // Only a .dat extension is accepted, in any letter case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".dat", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The name must stay import.txt to match Schema's [IMPORT.TXT] section and the query's
            // [IMPORT#TXT].
            string volLedigPadTeConverterenbestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volLedigPadTeConverterenbestand);
            // schema.ini is written after conversion, into the same directory as import.txt.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        public Anfin_KolommenBalans_dat()
        {
            // This format skips no columns.
            KolommenOverTeSlaan = new List<string>();
        }
    }
}
