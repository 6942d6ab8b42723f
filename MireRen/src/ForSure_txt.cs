/*
 * Converts a fixed-width accounting text export into a semicolon-delimited import.txt, plus a
 * matching schema.ini, so that the Jet text driver can run Sql over it. ConverteerExportBestand
 * checks the path and the .txt extension, calls Converteer, and only then writes Schema into the
 * same directory. Converteer pads each code-page-1252 line to the summed width of Kolombreedtes
 * and cuts the account number, description and seven amount fields at fixed offsets. It then folds
 * four of the amounts into a debit and a credit total. Each output line has four fields: account
 * number, quoted description, debit and credit.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using BelvaRix;
using System.Collections.Generic;

namespace MireRen
{
    // For sure exporteren naar een csv.  
    public class ForSure_txt : PreConverter
    {
#pragma warning disable 169
        /// <summary>
        /// The separator must match Format=Delimited(;) in Schema, so changing one means changing
        /// the other.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;
#pragma warning restore 169

        // Volgorde van kolommen is hier van belang
        private enum Kolombreedtes
        {
            /// <summary>
            /// The widths are in characters. Converteer takes them in this order from position 0,
            /// so the account number is 0–13, the description 14–48, and the 17-wide fields start
            /// at 49, 66, 83, 100, 117 and 134.
            /// </summary>
            AANTAL_KAR_GROOTBOEKNR = 14,
            AANTAL_KAR_OMSCHRIJVING = 35,
            AANTAL_KAR_BEGINBALANS_DEBET = 17,
            AANTAL_KAR_BEGINBALANS_KREDIT = 17,
            AANTAL_KAR_VERLIES_DEBET = 17,
            AANTAL_KAR_VERLIES_KREDIT = 17,
            AANTAL_KAR_EINDBALANSCREDIT = 17,
            AANTAL_KAR_BALANS_DEBET = 17,
            /// <summary>
            /// Converteer never slices this last width (positions 151–167), but it still counts
            /// toward the padded length.
            /// </summary>
            AANTAL_KAR_BALANS_KREDIT = 17
        }

        /// <summary>
        /// With Extended Properties=TEXT, Jet treats Data Source as a folder and reads import.txt
        /// from it using schema.ini; ConverteerExportBestand writes both files into one directory.
        /// </summary>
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
            get { return "For Sure (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ForSure_txt"; }
        }

        public override string Schema
        {
            // The section name [IMPORT.TXT] must match the file name written by
            // ConverteerExportBestand. ColNameHeader=False makes every converted line a data row,
            // including any heading lines in the export.
            get {
                StringBuilder s = new StringBuilder();
                s.AppendLine(@"[IMPORT.TXT]");
                s.AppendLine(@"ColNameHeader=False");
                s.AppendLine(@"CharacterSet=1252");
                s.AppendLine(@"DecimalSymbol=,");
                s.AppendLine(@"Format=Delimited(;)");
                s.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                s.AppendLine(@"Col1=GrootboekNr TEXT");
                s.AppendLine(@"Col2=Omschrijving TEXT");
                // Only four columns are written, so Col5 to Col8 stay empty in the output.
                s.AppendLine(@"Col3=Debet TEXT");
                s.AppendLine(@"Col4=Credit TEXT");
                s.AppendLine(@"Col5=LEEG TEXT");
                s.AppendLine(@"Col6=LEEG TEXT");
                s.AppendLine(@"Col7=LEEG TEXT");
                s.AppendLine(@"Col8=LEEG TEXT");
                return s.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // [IMPORT#TXT] is Jet's way of naming import.txt. Lines whose first 14 characters
                // were blank produce an empty account number, which Jet reads as NULL, so the
                // WHERE clause drops them.
                return      @"SELECT   Trim( GrootboekNr ) As GrootboekNr  , Trim( Omschrijving ) As Omschrijving, Trim( Debet ) As Debet  , Trim( Credit ) As Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr ";
            }
        }

        /// <summary>
        /// This helper is not called in this class. A column that does not fit leaves startIndex
        /// unchanged.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel += KOLOM_SCHEIDER;
            }
            else
            {
                // For example, with startIndex 14 and width 35 this takes characters 14 to 48 and
                // returns 49.
                nieuweRegel +=  regel.Substring(startIndex, kolomBreedte).Trim() + KOLOM_SCHEIDER;
                startIndex = startIndex + kolomBreedte;
            }

            return startIndex;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The whole file is read into memory with code page 1252, matching the
            // CharacterSet=1252 that Schema declares for the output.
            string[] geconverteerdeRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            // The padded length is 5 plus the sum of the widths: 5 + 14 + 35 + 7×17 = 173. The
            // slicing reads the padded copy kol, so a trimmed line still fills every column.
            int aantalKarakters = 5;
            // Enum.GetValues returns one entry per named constant, so all seven widths of 17 are
            // counted even though they share a value.
            foreach ( Kolombreedtes kolombreedte in Enum.GetValues(typeof(Kolombreedtes)))
            {
                aantalKarakters += (int)kolombreedte;
            }
        
            StringBuilder sb = new StringBuilder();
            
            string regel = string.Empty;

            string col_1_grootboek = string.Empty;
            string col_2_omschr = string.Empty;
            string col_3_bb_deb = string.Empty;
            string col_4_bb_cre = string.Empty;
            string col_5_vw_deb = string.Empty;
            string col_6_vw_cre = string.Empty;
            string col_7_was_cre = string.Empty;
            string col_8_was_deb = string.Empty;
            
            int k = 0;
            
            foreach (string ruweRegel in geconverteerdeRegels)
            {
                regel = string.Empty;

                // For a line longer than 173 characters, k is negative and no padding is added;
                // the extra tail is simply never sliced.
                k = aantalKarakters - ruweRegel.Length;
                string kol = ruweRegel + "".PadRight(k > 0 ? k : 0);
                // Both names refer to the same padded string; all slicing below reads from it.
                string geconverteerdeRegel = kol;

                int pointerGeconverteerdeRegel = 0;
                col_1_grootboek = string.Empty;
                // Each column is taken only if the line is long enough for its full width.
                // Otherwise that column stays empty and the pointer stops, so every later column
                // is also empty; the padding lets a trimmed last field keep its value.
                if (geconverteerdeRegel.Length >= pointerGeconverteerdeRegel + (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_GROOTBOEKNR)
                {
                    // Trim removes the fixed-width space padding, so a blank account field becomes
                    // an empty string.
                    col_1_grootboek = geconverteerdeRegel.Substring(pointerGeconverteerdeRegel, (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_GROOTBOEKNR).Trim();
                    pointerGeconverteerdeRegel += (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_GROOTBOEKNR;
                }

                col_2_omschr = string.Empty;
                if (geconverteerdeRegel.Length >= pointerGeconverteerdeRegel + (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_OMSCHRIJVING)
                {
                    col_2_omschr = geconverteerdeRegel.Substring(pointerGeconverteerdeRegel, (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_OMSCHRIJVING).Trim();
                    pointerGeconverteerdeRegel += (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_OMSCHRIJVING;
                }

                col_3_bb_deb = string.Empty;
                if (geconverteerdeRegel.Length >= pointerGeconverteerdeRegel + (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_BEGINBALANS_DEBET)
                {
                    col_3_bb_deb = geconverteerdeRegel.Substring(pointerGeconverteerdeRegel, (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_BEGINBALANS_DEBET).Trim();
                    pointerGeconverteerdeRegel += (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_BEGINBALANS_DEBET;
                }

                col_4_bb_cre = string.Empty;
                if (geconverteerdeRegel.Length >= pointerGeconverteerdeRegel + (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_BEGINBALANS_KREDIT)
                {
                    col_4_bb_cre = geconverteerdeRegel.Substring(pointerGeconverteerdeRegel, (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_BEGINBALANS_KREDIT).Trim();
                    pointerGeconverteerdeRegel += (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_BEGINBALANS_KREDIT;
                }

                col_5_vw_deb = string.Empty;
                if (geconverteerdeRegel.Length >= pointerGeconverteerdeRegel + (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_VERLIES_DEBET)
                {
                    col_5_vw_deb = geconverteerdeRegel.Substring(pointerGeconverteerdeRegel, (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_VERLIES_DEBET).Trim();
                    pointerGeconverteerdeRegel += (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_VERLIES_DEBET;
                }

                col_6_vw_cre = string.Empty;
                if (geconverteerdeRegel.Length >= pointerGeconverteerdeRegel + (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_VERLIES_KREDIT)
                {
                    col_6_vw_cre = geconverteerdeRegel.Substring(pointerGeconverteerdeRegel, (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_VERLIES_KREDIT).Trim();
                    pointerGeconverteerdeRegel += (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_VERLIES_KREDIT;
                }

                col_7_was_cre = string.Empty;
                if (geconverteerdeRegel.Length >= pointerGeconverteerdeRegel + (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_EINDBALANSCREDIT)
                {
                    col_7_was_cre = geconverteerdeRegel.Substring(pointerGeconverteerdeRegel, (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_EINDBALANSCREDIT).Trim();
                    pointerGeconverteerdeRegel += (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_EINDBALANSCREDIT;
                }


                col_8_was_deb =string.Empty;
                if (geconverteerdeRegel.Length >= pointerGeconverteerdeRegel + (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_BALANS_DEBET)
                {
                    col_8_was_deb = geconverteerdeRegel.Substring(pointerGeconverteerdeRegel, (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_BALANS_DEBET).Trim();
                    pointerGeconverteerdeRegel += (int)ForSure_txt.Kolombreedtes.AANTAL_KAR_BALANS_DEBET;
                }

                
                double totaalCredit = 0;
                // Any minus sign anywhere in the field makes the value negative. Text that does
                // not parse, including the empty string, counts as 0. TryParse uses the current
                // culture, so the decimal separator depends on the machine.
                if (!double.TryParse(col_5_vw_deb.Replace("-", ""), out totaalCredit))
                {
                    totaalCredit = 0;
                }
                // The sign is checked on the untrimmed-of-minus text, so a trailing sign counts
                // too. Under a comma-decimal culture, "1.234,56-" becomes 1234.56 and is then
                // negated to -1234.56.
                if (col_5_vw_deb.Contains('-'))
                {
                    totaalCredit *= -1;
                }

                double totaalDebet = 0;
                if (!double.TryParse(col_6_vw_cre.Replace("-", ""), out totaalDebet))
                {
                    totaalDebet = 0;
                }
                if (col_6_vw_cre.Contains('-'))
                {
                    totaalDebet *= -1;
                }

                // The same parse-then-negate steps repeat for the fields that feed the debit and
                // credit totals.
                double totaalNegatief = 0;
                if (!double.TryParse(col_7_was_cre.Replace("-", ""), out totaalNegatief))
                {
                    totaalNegatief = 0;
                }
                if (col_7_was_cre.Contains('-'))
                {
                    totaalNegatief *= -1;
                }

                double totaal = 0;
                if (!double.TryParse(col_8_was_deb.Replace("-", ""), out totaal))
                {
                    totaal = 0;
                }
                if (col_8_was_deb.Contains('-'))
                {
                    totaal *= -1;
                }


                // Debit is the column-7 value plus the column-5 value, and credit is the column-8
                // value plus the column-6 value. For example, 100 and 25 give a debit of 125.
                double debet = totaalNegatief + totaalCredit;
                // Columns 3 and 4 are read but left out of both totals, so only the last four
                // amount fields reach the output.
                double credit = totaal + totaalDebet;

                // double.ToString uses the current culture, so the schema's decimal comma only
                // matches on comma-decimal cultures. The description is quoted, so a ';' in it
                // does not start a new column.
                regel = col_1_grootboek + KOLOM_SCHEIDER + "\"" + col_2_omschr.Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER + debet.ToString() 
                    + KOLOM_SCHEIDER + 
                    credit.ToString();

                // One output line is written for every input line. A blank input line becomes an
                // empty account number, a quoted empty description and 0;0, and the WHERE clause
                // in Sql then filters it out.
                sb.AppendLine(regel);
            }
            // Any existing import.txt at this path is replaced, and the same code page used for
            // reading is used for writing.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // The checks run in order: a missing path, then a file that does not exist, then a
            // wrong extension. Each failure throws a plain Exception with a Dutch message before
            // any file is written.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // The comparison ignores case, so ".TXT" is accepted, but ".text" or a file with no
            // extension is rejected.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The fixed name ties together the [IMPORT.TXT] section in Schema and the [IMPORT#TXT]
            // table in Sql.
            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            // schema.ini is written only after Converteer returns, so if the conversion throws, no
            // schema file is created for a partial import.txt.
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);


            // Een overeenkomende schemadefinitie aanmaken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);

        }

        public ForSure_txt()
        {
            // No entries are added, so this converter asks for nothing to be skipped.
            // ExactOnlineJaarrapportage_csv, by contrast, adds SUBTOT.
            KolommenOverTeSlaan = new List<string>();

        }
    }

}
