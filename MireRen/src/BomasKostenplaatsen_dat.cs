/*
 * Converts a fixed-width .dat export of cost-centre balances into semicolon-separated import.txt
 * rows plus a schema.ini for the Jet text driver. Converteer pads every line to the sum of the
 * Kolombreedtes widths and cuts it into fields with VoegKolomAanRegelToe, which returns the next
 * start position. A line whose first 12 characters hold a whole number sets the current cost
 * centre, which stays in effect for the lines after it. A line whose next 13 characters hold a
 * whole number is a ledger line and is written with that cost centre prefixed. Sql then turns the
 * end balance into a debit or a credit.
 */
namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    public class BomasKostenplaatsen_dat : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 4;

        public override string ConnectionString
        {
            /*Flags met betrekking tot used connection strings: HDR=Yes, IMEX=1, Extended Properties="Text;FMT=Delimited"*/
            get
            {
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }
        public override string FinancieelPakketEnType
        {
            get { return "Bomas Kostenplaatsen (.dat)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "BomasKostenplaatsen_dat"; }
        }


        /// <summary>
        /// ColNameHeader=False because Converteer writes no header row; each row carries four
        /// values, and the Sql uses only GrootboekNr, Omschrijving and Saldieind.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder strSchema = new StringBuilder();

                strSchema.AppendLine(@"[IMPORT.TXT]");
                strSchema.AppendLine(@"ColNameHeader=False");
                strSchema.AppendLine(@"CharacterSet=1252");
                strSchema.AppendLine(@"DecimalSymbol=,");
                strSchema.AppendLine(@"Format=DELIMITED(;)");
                strSchema.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                strSchema.AppendLine(@"Col1=GrootboekNr TEXT");
                strSchema.AppendLine(@"Col2=Omschrijving TEXT");
                strSchema.AppendLine(@"Col3=Saldibegin TEXT");
                strSchema.AppendLine(@"Col4=Saldieind TEXT");
                strSchema.AppendLine(@"Col5=niets1 TEXT");
                strSchema.AppendLine(@"Col6=niets2 TEXT");
                strSchema.AppendLine(@"Col7=niets3 TEXT");

                return strSchema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // An end balance without '-' becomes Debet, with Credit 0. With a minus, Credit is
                // the text before the first '-' and Debet is 0, so "1.250,00-" gives Debet 0 and
                // Credit "1.250,00".
                return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , " +
                                @"IIF(INSTR(Saldieind,'-') < 1, Trim(Saldieind ),0)" + @" AS Debet , " +
                                @"IIF( INSTR( UCASE( Trim(Saldieind ) ), '-' ) > 0, MID( Trim( Saldieind ),1,  INSTR( Trim(Saldieind ), '-' )-1), 0 ) " +
                                @" AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }
        /// <summary>
        /// Widths in characters of the consecutive fields in reading order: cost centre 0-11,
        /// ledger number 12-24, description 25-71, opening balance 72-105, end balance 106-124; 125
        /// in total.
        /// </summary>
        private enum Kolombreedtes
        {
            /// <summary>
            /// 12
            /// </summary>
            AANTAL_KAR_KPL = 12,
            /// <summary>
            /// 13
            /// </summary>
            AANTAL_KAR_GROOTBOEKNR = 13,
            /// <summary>
            /// 47
            /// </summary>
            AANTAL_KAR_OMSCHRIJVING = 47,
            /// <summary>
            /// 34
            /// </summary>
            AANTAL_KAR_SALDOBEGIN = 34,
            /// <summary>
            /// 19
            /// </summary>
            AANTAL_KAR_SALDOEIND = 19
        }

        /// <summary>
        /// Appends the trimmed field of kolomBreedte characters at startIndex plus ';' and returns
        /// the next start; start 12 with width 13 reads characters 12 to 24 and returns 25. On a
        /// too-short line only ';' is appended and startIndex comes back unchanged. Either way the
        /// result ends with ';', which callers strip later.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < (startIndex + kolomBreedte))
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            else
            {
                nieuweRegel = nieuweRegel + regel.Substring(startIndex, kolomBreedte).Trim() + KOLOM_SCHEIDER;
                startIndex = startIndex + kolomBreedte;
            }
            return startIndex;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            /*
             * Ga ervan uit dat de volgorde van de kolommen is:
             * Nulveld, kostenplaats, onduidelijk, grootboeknr, vast, omschrijving, , , , Saldo begin + Saldo eind vanaf aantal -posities
             * - is only a debet-balance of a credit-balance?
             */

            string result = File.ReadAllText(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            StringBuilder sb = new StringBuilder();
            string nieuweRegel = string.Empty;
            // Lines are split on CRLF only; the empty piece after a final CRLF becomes a line of
            // spaces that fails both number tests and is skipped.
            string[] regels = result.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            string line = string.Empty;
            int startIndex = 0;
            int maxLengte = 0;
            int tekensToeTeVoegen;

            // maxLengte becomes 12+13+47+34+19 = 125.
            foreach (Kolombreedtes breedte in Enum.GetValues(typeof(Kolombreedtes)))
            {
                maxLengte = maxLengte + (int)breedte;
            }
            string kostenplaats = string.Empty;
            string kplRegel;
            foreach (string regel in regels)
            {
                // kplRegel and nieuweRegel are reset for each line, but kostenplaats is not, so a
                // cost centre carries on until the next heading line.
                kplRegel = string.Empty;
                startIndex = 0;
                nieuweRegel = string.Empty;
                // Shorter lines are padded with spaces to 125 characters so every Substring stays
                // in range; characters past 125 are ignored.
                tekensToeTeVoegen = maxLengte - regel.Length;
                line = regel + string.Empty.PadRight(tekensToeTeVoegen > 0 ? tekensToeTeVoegen : 0);

                startIndex = VoegKolomAanRegelToe(line, ref kplRegel, (int)Kolombreedtes.AANTAL_KAR_KPL, startIndex);
                //Onderstaande code is bedoelt om het overbodige scheidingsteken aan het einde van de kpl te verwijderen. Er wordt vanuit
                //gegaan dat uiteindelijk een getal overblijft.
                if (kplRegel.Length > 1)
                    kplRegel = kplRegel.Remove(kplRegel.Length - 1);
                startIndex = VoegKolomAanRegelToe(line, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startIndex);
                int tester = 0;
                // A line whose first field parses as a number is only a cost-centre heading and is
                // not written. An empty first field leaves kplRegel as ";", which does not parse,
                // so the ledger test decides.
                if (Int32.TryParse(kplRegel, out tester))
                    kostenplaats = kplRegel;
                else
                {
                    int kostenplaatsNr = 0;
                    // Removing the last character strips the ';' that VoegKolomAanRegelToe always
                    // appends; a blank or non-numeric ledger field drops the line.
                    if (Int32.TryParse(nieuweRegel.Remove(nieuweRegel.Length - 1), out kostenplaatsNr))
                    {
                        // The cost centre is prefixed to the ledger number and to the description.
                        // With cost centre "500" and ledger "8000" the line starts "5008000;"500-".
                        // Lines before the first heading get an empty prefix.
                        nieuweRegel = kostenplaats + nieuweRegel;
                        // The description is built in its own string, starting with the prefix and
                        // a dash, so its trailing ';' can be removed before quoting.
                        string omschrijving = kostenplaats + "-";
                        startIndex = VoegKolomAanRegelToe(line, ref omschrijving, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startIndex);
                        // The description is put in quotes so a semicolon in it stays one column.
                        nieuweRegel = nieuweRegel + "\"" + omschrijving.Remove(omschrijving.Length - 1).Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER;

                        // Both balances are copied as trimmed text; the end balance keeps any
                        // trailing minus for the Sql to split.
                        startIndex = VoegKolomAanRegelToe(line, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDOBEGIN, startIndex);

                        startIndex = VoegKolomAanRegelToe(line, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDOEIND, startIndex);
                        sb.AppendLine(nieuweRegel);
                    }
                }
            }
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }
        #region Overrides

        /// <summary>
        /// Convert file to flatfile so the export can be imported in autoboekenprogramma.
        /// </summary>
        /// <param name="volledigPadExportbestand">Folder en bestandsnaam export.</param>
        /// <param name="tijdelijkeDirectory">Tijdelijke locatie op drive toegankelijk voor gebruiker.</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand,
                                                                  string tijdelijkeDirectory)
        {
            // CONTROLES!
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".dat", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string volledigPadConversieBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            this.Converteer(volledigPadExportbestand, volledigPadConversieBestand);
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
        #endregion

        public BomasKostenplaatsen_dat()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }
    }


}
