/*
 * Converts a fixed-width KingDos .dat export into a semicolon-separated import.txt and writes a
 * matching schema.ini, so the Jet text driver can read it through Sql. Converteer pads each line
 * to the total of the Kolombreedtes widths. It then cuts the line into account number,
 * description, debit and credit with four calls to VoegKolomAanRegelToe, and each call returns the
 * start position for the next one. The order of those calls decides where each field is cut. Both
 * the input and the output use code page 1252, which matches CharacterSet in Schema.
 */
using System;
using System.Text;
using System.IO;
using BelvaRix;
using System.Collections.Generic;

namespace MireRen
{
    // Kingdos exporteren naar een csv.  
    public class KingDos_dat : PreConverter
    {
#pragma warning disable 169
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 10;
#pragma warning restore 169

        // Volgorde van kolommen is hier van belang
        private enum Kolombreedtes
        {
            /// <summary>
            /// Field widths in characters, which put the fields at offsets 0, 13, 43 and 56.
            /// </summary>
            AANTAL_KAR_GROOTBOEKNR = 13,
            AANTAL_KAR_OMSCHRIJVING = 30,
            AANTAL_KAR_DEBET = 13,
            AANTAL_KAR_CREDIT = 15
        }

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
            get { return "KingDos (.dat)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "KingDos_dat"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder s = new StringBuilder();
                s.AppendLine(@"[IMPORT.TXT]");
                // ColNameHeader=True makes the driver treat the first line of import.txt, which is
                // the first line of the .dat file, as a header, so that line is never returned as
                // data. Each converted row ends with a separator, which gives an empty fifth
                // column that Col5 covers.
                s.AppendLine(@"ColNameHeader=True");
                s.AppendLine(@"CharacterSet=1252");
                s.AppendLine(@"DecimalSymbol=,");
                s.AppendLine(@"Format=Delimited(;)");
                s.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                s.AppendLine(@"Col1=GrootboekNr TEXT");
                s.AppendLine(@"Col2=Omschrijving TEXT");
                s.AppendLine(@"Col3=Debet TEXT");
                s.AppendLine(@"Col4=Credit TEXT");
                s.AppendLine(@"Col5=null TEXT");
                s.AppendLine(@"Col6=null TEXT");
                return s.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Only the four cut fields are selected, and rows whose account number is empty
                // are left out.
                return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";

            }
        }

        /// <summary>
        /// Appends the trimmed field of kolomBreedte characters that starts at startIndex to
        /// nieuweRegel, followed by a separator, and returns where the next field starts. If the
        /// line is too short for the whole field, only a separator is added and startIndex comes
        /// back unchanged.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex) 
        {
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel += KOLOM_SCHEIDER;
            }
            else
            {
                // A field that holds a ';' is put in quotes so it stays one column.
                string kolom = regel.Substring(startIndex, kolomBreedte).Trim();
                nieuweRegel += (kolom.Contains(KOLOM_SCHEIDER) ? "\"" + kolom.Replace("\"", "\"\"") + "\"" : kolom) + KOLOM_SCHEIDER;
                startIndex = startIndex + kolomBreedte;
            }

            return startIndex;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] geconverteerdeRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            // Stapsgewijs de regels inlezen
            int aantalKarakters = 0;
            // Adds up the widths: 13 + 30 + 13 + 15 = 71 characters.
            foreach ( Kolombreedtes kolombreedte in Enum.GetValues(typeof(Kolombreedtes)))
            {
                aantalKarakters += (int)kolombreedte;
            }

            StringBuilder sb = new StringBuilder();

            string regel = string.Empty;
            int startBedragBalans = 0;

            int k = 0;
            foreach (string geconverteerdeRegel in geconverteerdeRegels)
            {

                // The position restarts at 0 for each line, since every line is cut from its own
                // start.
                startBedragBalans = 0;
                regel = string.Empty;
                // Lines shorter than 71 characters are padded with spaces to 71, so every
                // Substring stays in range; a 50-character line gets 21 spaces. Longer lines are
                // not changed, and anything after the first 71 characters is ignored.
                k  = aantalKarakters  - geconverteerdeRegel.Length;
                string kol =geconverteerdeRegel + "".PadRight(k > 0 ? k : 0);

                // GrootboekNr toevoegen
                startBedragBalans = VoegKolomAanRegelToe(kol, ref regel, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startBedragBalans);

                // Omschrijving toevoegen
                startBedragBalans = VoegKolomAanRegelToe(kol, ref regel, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startBedragBalans);

                // Hyphens are stripped from the account number and the description only, so
                // negative amounts keep their sign.
                regel = regel.Replace("-", "");

                // DEBET s 
                startBedragBalans = VoegKolomAanRegelToe(kol, ref regel, (int)Kolombreedtes.AANTAL_KAR_DEBET, startBedragBalans);

                // ... credit
                startBedragBalans = VoegKolomAanRegelToe(kol, ref regel, (int)Kolombreedtes.AANTAL_KAR_CREDIT, startBedragBalans);

                // A full line comes out as account;description;debit;credit; with a trailing
                // separator.
                sb.AppendLine(regel);
            }
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".dat", StringComparison.CurrentCultureIgnoreCase) )
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt" );
            // Both files go into tijdelijkeDirectory under fixed names, so they replace the files
            // from an earlier run.
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand );


             // Een overeenkomende schemadefinitie aanmaken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema );

        }

        public KingDos_dat()
        {
             KolommenOverTeSlaan = new List<string>();
   
        }
    }

   
}
