/*
 * Turns a fixed-width text export into a semicolon-separated import.txt plus a schema.ini in the
 * temporary directory for the Jet text driver. Converteer reads each line in code page 1252, pads
 * it to the summed widths in Kolombreedtes and cuts it into seven fields with
 * VoegKolomAanRegelToe. Along the way it rebuilds the dotted ledger number and drops lines whose
 * number field is blank. Sql then puts Saldibalans into Debet or into Credit, depending on a "- C"
 * marker.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace MireRen
{
    public class Bis_txt : PreConverter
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
            get { return "Bis (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Bis_txt"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                // With ColNameHeader=True the first line of import.txt is read as a header, not as
                // data. Amounts use a comma as the decimal symbol.
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Hoofdomschrijving TEXT");
                sb.AppendLine("Col3=Subomschrijving TEXT");
                sb.AppendLine("Col4=Debet TEXT");
                sb.AppendLine("Col5=Credit TEXT");
                sb.AppendLine("Col6=Saldibalans TEXT");
                sb.AppendLine("Col7=SaldiSymbool TEXT");
                return sb.ToString();
            }
        }

        public override string Sql
        {
            // A Saldibalans containing "- C", in any case, counts as credit. "1234,56 - C" gives
            // Debet 0 and Credit "1234,56 ", the eight characters before the marker, while
            // "500,00" gives Debet "500,00" and Credit 0.
            get { return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Hoofdomschrijving ) As Omschrijving , " +
                                          "IIF( Instr( UCASE( Saldibalans ), '- C' ) > 0, 0, Saldibalans ) AS Debet , " +
                                          "IIF( Instr( UCASE( Saldibalans ), '- C' ) > 0, LEFT( Saldibalans, Instr( UCASE( Saldibalans ), '- C' ) - 1 ), 0 ) AS Credit " +
                                          "FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; }
        }

        /// <summary>
        /// Field widths in order across a line. They add up to 131, the length each line is padded
        /// to.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 15,
            AANTAL_KAR_HOOFDOMSCHRIJVING = 47,
            AANTAL_KAR_SUBOMSCHRIJVING = 15,
            AANTAL_KAR_DEBET = 17,
            AANTAL_KAR_CREDIT = 18,
            AANTAL_KAR_SALDIBALANS = 18,
            AANTAL_KAR_SALDISYMBOOL = 1
        }

        const string KOLOM_SCHEIDER = ";";
        const string GROOTBOEKNR_SCHEIDER = ".";

        public Bis_txt()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Takes exactly kolomBreedte untrimmed characters from startIndex and returns the next
        /// start. If the line is too short, it appends only a semicolon and returns startIndex
        /// unchanged. With widths 15 and 47, the fields start at 0 and 15, and the next one at 62.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            }
            else
            {
                string veld = regel.Substring(startIndex, kolomBreedte);
                // A field holding a semicolon is put in quotes so it stays one column.
                if (veld.Contains(KOLOM_SCHEIDER))
                    veld = "\"" + veld.Replace("\"", "\"\"") + "\"";
                nieuweRegel = nieuweRegel + veld + KOLOM_SCHEIDER;
                startIndex = startIndex + kolomBreedte;
            }
            return startIndex;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            String[] alleRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            int kolomLengte = 0;
            // Sums every member, including equal values such as the two 15s, which gives 131.
            foreach (int intVal in Enum.GetValues(typeof(Kolombreedtes)))
            {
                kolomLengte = kolomLengte + intVal;
            }
            StringBuilder two = new StringBuilder();
            String[] verdeling = null;
            String nieuweRegel = String.Empty;
            String gecorrigeerdeRegel = String.Empty;
            String omschr1 = String.Empty;
            String omschr2 = String.Empty;
            String omschr3 = String.Empty;
            int lengteAanvulling = 0;
            int deleteStart = 0;
            foreach (String regel in alleRegels)
            {
                deleteStart = 0;
                nieuweRegel = String.Empty;
                lengteAanvulling = kolomLengte - regel.Length;
                // A negative shortfall means the line is longer than 131 characters; such a line
                // is left as it is and never cut.
                gecorrigeerdeRegel = regel + "".PadRight(lengteAanvulling > 0 ? lengteAanvulling : 0);
                deleteStart = VoegKolomAanRegelToe(gecorrigeerdeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, deleteStart);
                // nieuweRegel still ends with the semicolon, so the last part carries it:
                // "1.20.300" padded to 15 characters splits into "1", "20" and "300       ;".
                verdeling = nieuweRegel.Split(GROOTBOEKNR_SCHEIDER.ToCharArray()[0]);
                if (verdeling.Length == 3)
                {
                    omschr1 = verdeling[0].Trim();
                    omschr2 = verdeling[1].Trim();
                    omschr3 = verdeling[2].Trim();
                }
                else if (verdeling.Length == 2)
                {
                    // omschr1 and omschr2 are not cleared between lines, so a shorter number
                    // inherits the leading parts of the line before it. After "1.20.300", the
                    // number "21.301" becomes "1.21.301" and "302" becomes "1.21.302".
                    omschr2 = verdeling[0].Trim();
                    omschr3 = verdeling[1].Trim();
                }
                else if (verdeling.Length == 1)
                {
                    omschr3 = verdeling[0].Trim();
                }
                // A blank number field splits into a single part that trims to just ";", so such
                // lines are left out of import.txt.
                if (!omschr3.Equals(KOLOM_SCHEIDER))//n.a.v. opmerking klant, regels met alleen een getal in deze kolom verwijderen
                {
                    // The number is always rebuilt with both dots, so on the first line "300"
                    // alone becomes "..300".
                    nieuweRegel = omschr1 + GROOTBOEKNR_SCHEIDER + omschr2 + GROOTBOEKNR_SCHEIDER + omschr3;
                    deleteStart = VoegKolomAanRegelToe(gecorrigeerdeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_HOOFDOMSCHRIJVING, deleteStart);
                    deleteStart = VoegKolomAanRegelToe(gecorrigeerdeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SUBOMSCHRIJVING, deleteStart);
                    deleteStart = VoegKolomAanRegelToe(gecorrigeerdeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_DEBET, deleteStart);
                    deleteStart = VoegKolomAanRegelToe(gecorrigeerdeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_CREDIT, deleteStart);
                    deleteStart = VoegKolomAanRegelToe(gecorrigeerdeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDIBALANS, deleteStart);
                    // The symbol field is cut from the unpadded line, so it is filled only when
                    // the original line reaches 131 characters. Otherwise only a semicolon is
                    // added.
                    VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDISYMBOOL, deleteStart);
                    two.AppendLine(nieuweRegel);
                }
            }
            // Overwrites import.txt. The output is written in code page 1252, as schema.ini
            // declares.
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
            // Only a .txt extension passes, in any case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw (new Exception("Bestand is niet van het correcte type"));
            }
            String volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // schema.ini is written after import.txt and beside it, where the text driver looks
            // for it.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
