namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    public class BomasProefsaldi_dat : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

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
            get { return "Bomas Proefsaldi (.dat)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "BomasProefsaldi_dat"; }
        }


        public override string Schema
        {
            get
            {
                StringBuilder strSchema = new StringBuilder();

                strSchema.AppendLine(@"[IMPORT.TXT]");
                // ColNameHeader=True makes Jet treat the first converted line of the export as
                // column names rather than data.
                strSchema.AppendLine(@"ColNameHeader=True");
                strSchema.AppendLine(@"CharacterSet=1252");
                strSchema.AppendLine(@"DecimalSymbol=,");
                strSchema.AppendLine(@"Format=DELIMITED(;)");
                strSchema.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                strSchema.AppendLine(@"Col1=GrootboekNr TEXT");
                strSchema.AppendLine(@"Col2=Omschrijving TEXT");
                strSchema.AppendLine(@"Col3=Beginbalans TEXT");
                strSchema.AppendLine(@"Col4=ProefbalansDebet TEXT");
                strSchema.AppendLine(@"Col5=ProefbalansCredit TEXT");
                strSchema.AppendLine(@"Col6=SaldibalansDebet TEXT");
                strSchema.AppendLine(@"Col7=SaldibalansCredit TEXT");

                return strSchema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Debit and credit come from the saldibalans columns; the begin and proefbalans
                // columns are not selected.
                return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , " +
                                @"Trim( SaldibalansDebet ) AS Debet , Trim( SaldibalansCredit ) AS Credit " +
                            @"FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }
        /// <summary>
        /// The values are the character counts actually cut from each line, read one after another
        /// with no gaps. Together they give offsets 0, 9, 39, 65, 75, 93 and 108, and a total width
        /// of 122.
        /// </summary>
        private enum Kolombreedtes
        {
            /// <summary>
            /// 12 waarvan 9 voor GrootboekNr
            /// </summary>
            AANTAL_KAR_GROOTBOEKNR = 9,
            /// <summary>
            /// 41 waarvan 30 voor Omschrijving
            /// </summary>
            AANTAL_KAR_OMSCHRIJVING = 30,
            /// <summary>
            /// 37 waarvan 26 voor begin balans
            /// </summary>
            AANTAL_KAR_BEGINBALANS = 26,
            /// <summary>
            /// 11 waarvan 10 voor de balans debet
            /// </summary>
            AANTAL_KAR_PROEFBALANSDEBET = 10,
            /// <summary>
            /// 19 waarvan 18 voor de balans credit
            /// </summary>
            AANTAL_KAR_PROEFBALANSCREDIT = 18,
            /// <summary>
            /// 16 waarvan 15 voor de saldo balans debet
            /// </summary>
            AANTAL_KAR_SALDIBALANSDEBET = 15,
            /// <summary>
            /// 15 waarvan 14 voor de saldo balans credit
            /// </summary>
            AANTAL_KAR_SALDIBALANSCREDIT = 14
        }

        /// <summary>
        /// Cuts kolomBreedte characters at startIndex, trims them and appends them plus ';'. If the
        /// line is too short, only ';' is appended and startIndex is returned unchanged, so the
        /// next column reads from the same position.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < (startIndex + kolomBreedte))
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            else
            {
                string veld = regel.Substring(startIndex, kolomBreedte).Trim();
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
            // The file is read and written as code page 1252, the CharacterSet that Schema tells Jet.
            string result = File.ReadAllText(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            StringBuilder sb = new StringBuilder();
            string nieuweRegel = string.Empty;
            // Only "\r\n" splits lines. A trailing line break gives a final empty element, which
            // becomes a row of empty fields that the WHERE in Sql filters out.
            string[] regels = result.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            //Deze format van de Bomas-file is als volgt:
            //GrootboekNr (12 waarvan 9 belangrijk)
            //Omschrijving (41 waarvan 30 belangrijk)            
            //Begin balans (37 waarvan 26 belangrijk)
            //Proefbalans Debet (11 waarvan 10 belangrijk)
            //Proefbalans Credit (19 waarvan 18 belangrijk)
            //Saldiblalans Debet (16 waarvan 15 belangrijk)
            //Saldibalans Credit (15 waarvan 14 belangrijk)
            //Per element staat aangegeven wat de breedte is van het vakje dat ermee gevuld kan worden. In dit bestand worden
            //meerdere spaties gebruikt om 16 te krijgen.

            string line = string.Empty;
            int startIndex = 0;
            int maxLengte = 0;
            int tekensToeTeVoegen;

            // Sum of all widths: 9+30+26+10+18+15+14 = 122.
            foreach (Kolombreedtes breedte in Enum.GetValues(typeof(Kolombreedtes)))
            {
                maxLengte = maxLengte + (int)breedte;
            }

            foreach (string regel in regels)
            {
                startIndex = 0;
                nieuweRegel = string.Empty;
                // Each line is padded with spaces to at least 122 characters. Every Substring then
                // fits, and short lines yield empty fields instead of throwing.
                tekensToeTeVoegen = maxLengte - regel.Length;
                line = regel + string.Empty.PadRight(tekensToeTeVoegen > 0? tekensToeTeVoegen:0);

                // The calls must stay in this order; each returned startIndex is the start of the
                // next column.
                startIndex = VoegKolomAanRegelToe(line, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startIndex);

                startIndex = VoegKolomAanRegelToe(line, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startIndex);

                startIndex = VoegKolomAanRegelToe(line, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_BEGINBALANS, startIndex);

                startIndex = VoegKolomAanRegelToe(line, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_PROEFBALANSDEBET, startIndex);

                startIndex = VoegKolomAanRegelToe(line, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_PROEFBALANSCREDIT, startIndex);

                startIndex = VoegKolomAanRegelToe(line, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDIBALANSDEBET, startIndex);

                startIndex = VoegKolomAanRegelToe(line, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDIBALANSCREDIT, startIndex);

                sb.AppendLine(nieuweRegel);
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

        public BomasProefsaldi_dat()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }
    }


}
