/*
 * Turns a fixed-width .dos export into a semicolon-separated import.txt holding ledger number,
 * description, debit and credit, plus a schema.ini for the Jet text driver. Converteer pads each
 * line to the summed Kolombreedtes widths and reads fields at fixed positions: the number from
 * position 127, the description and debit from the first 29 characters through
 * VoegOmschrijvingenDebetKolomAanRegelToe, and the credit from position 29. Every dash is then
 * removed from the built line before it is written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace MireRen
{
    public class CapInt_dos : PreConverter 
    {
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
            get { return "CapInt (.dos)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "CapInt_dos"; }
        }

        public override string Schema
        {
            get{
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                // The first line of import.txt is read as a header, not as data.
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Debet TEXT");
                sb.AppendLine("Col4=Credit TEXT");
                // The two trailing columns are named null, and Sql selects only the first four.
                sb.AppendLine("Col5=null TEXT");
                sb.AppendLine("Col6=null TEXT");
                return sb.ToString();
        }
        }

        public override string Sql
        {
            get{ return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; }
        }

        /// <summary>
        /// The widths add up to 277, the length each line is padded to. Converteer uses only some
        /// of them as field widths.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 20
            , AANTAL_KAR_OMSCHRIJVING = 19
            , AANTAL_KAR_SALDIDEBER = 30
            , AANTAL_KAR_SALDICREDIT = 30
            , AANTAL_KAR_VJPDEBER = 30
            , AANTAL_KAR_VJPCREDIT = 30
            , AANTAL_KAR_WINST = 30
            , AANTAL_KAR_VERLIES = 30
            , AANTAL_KAR_DEBET = 13
            , AANTAL_KAR_CREDIT = 15
            , AANTAL_KAR_REKENINGNR = 30
        }

        private const string KOLOM_SCHEIDER = ";";

        private const int AANTAL_KOLOMMEN = 10;
    
        public CapInt_dos()
        {
            KolommenOverTeSlaan = new List<string>();
        }
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            // A line that is too short gives only a semicolon, and startIndex comes back
            // unchanged. Otherwise the field is trimmed and startIndex advances by kolomBreedte.
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            }
            else
            {
                nieuweRegel = nieuweRegel + regel.Substring(startIndex, kolomBreedte).Trim() + KOLOM_SCHEIDER;
                startIndex = startIndex + kolomBreedte;
            }
            return startIndex;
        }
        private void VoegOmschrijvingenDebetKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedteDebet, int kolomBreedteOmschrijving, int startIndexDebet, int startIndexOmschrijving)
        {
            // This early return adds one semicolon, where a normal call adds two fields. Lines
            // padded by Converteer are always long enough, so it is not reached from there.
            if (regel.Length < startIndexDebet + kolomBreedteDebet)
            {
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
                return;
            }
            // The amount is looked for in the first 29 characters: the last space in their trimmed
            // text marks where it starts.
            String grootboekNr = regel.Substring(0,29).Trim();
            Int32 posSpace = grootboekNr.LastIndexOf(' ');
            Decimal bedrag = 0;
            String bedragString = String.Empty;
            if (posSpace > 0)
            {
                // The amount is read as kolomBreedteDebet characters, starting at that index in
                // the full line.
                bedragString = regel.Substring(posSpace, kolomBreedteDebet).Trim();
            }
            String omschrijving = regel.Substring( startIndexOmschrijving, kolomBreedteOmschrijving).Trim();
            // Parsing uses the current culture. When it fails, including when no amount was found,
            // debit stays empty and the description widens to all 29 characters. For example,
            // "Omzet" followed only by spaces has no inner space, so posSpace is -1, the amount is
            // empty and the description is "Omzet".
            if (!Decimal.TryParse(bedragString, out bedrag))
            {
                bedragString = String.Empty;
                omschrijving = regel.Substring(startIndexOmschrijving, 29).Trim();
            }
            // A description holding a semicolon is put in quotes so it stays one column.
            if (omschrijving.Contains(KOLOM_SCHEIDER))
                omschrijving = "\"" + omschrijving.Replace("\"", "\"\"") + "\"";
            nieuweRegel = nieuweRegel + omschrijving + KOLOM_SCHEIDER + bedragString + KOLOM_SCHEIDER ;
        }
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            String[] alleRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            int kolomLengte = 0;
            foreach (int intVal in Enum.GetValues(typeof(Kolombreedtes)))
            {
                kolomLengte = kolomLengte + intVal;
            }
            StringBuilder two = new StringBuilder();
            String nieuweRegel = String.Empty;
            String gecorrigeerdeRegel = String.Empty;
            int lengteAanvulling = 0;
            foreach (String regel in alleRegels)
            {
                nieuweRegel = String.Empty;
                lengteAanvulling = kolomLengte - regel.Length;
                gecorrigeerdeRegel = regel + "".PadRight(lengteAanvulling > 0 ? lengteAanvulling : 0);
                // Characters 127 to 146 become GrootboekNr. The returned index is not needed,
                // because the next calls pass their own start positions.
                VoegKolomAanRegelToe(gecorrigeerdeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, 127);
                // 19 serves both as the debit start for the length check and as the description
                // width. The description itself starts at 0.
                VoegOmschrijvingenDebetKolomAanRegelToe(gecorrigeerdeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_DEBET, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, 0);
                // Characters 29 to 43 become Credit.
                VoegKolomAanRegelToe(gecorrigeerdeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_CREDIT, 29);
                // Strips every dash in the built line, from descriptions as well as amounts, so
                // "-12,50" becomes "12,50".
                nieuweRegel = nieuweRegel.Replace("-", "");
                two.AppendLine(nieuweRegel);
            }
            // Output is written in code page 1252, matching CharacterSet in schema.ini.
            File.WriteAllText(volledigPadTijdelijkBestand, two.ToString(), Encoding.GetEncoding(1252));
        }
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw (new Exception("volledigPadExportbestand niet gezet."));
            }
            if (!System.IO.File.Exists(volledigPadExportbestand))
            {
                throw (new Exception("Bestand " + volledigPadExportbestand + " bestaat niet."));
            }
            // Only a .dos extension passes, in any case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".dos", StringComparison.CurrentCultureIgnoreCase))
            {
                throw (new Exception("Bestand is niet van het correcte type"));
            }
            String volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
