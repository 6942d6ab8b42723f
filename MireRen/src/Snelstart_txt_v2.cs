/*
 * Cuts each line of a fixed-width Snelstart export into quoted, semicolon-separated columns and
 * writes them to import.txt with a schema.ini for the Jet text driver. Converteer pads each line
 * to the summed record length. It then calls VoegKolomAanRegelToe once per column in record order,
 * threading the start index and the growing output line through every call. Nine columns are
 * written; the RUBRIEKID width counts toward the record length but is never cut out. Sql then
 * reads account, description, debit and credit from the result.
 */
using System;
using System.IO;
using System.Text;

namespace MireRen
{
    /// <summary>
    /// Cuts a fixed-width Snelstart export into semicolon-separated columns using the widths in
    /// Kolombreedtes.
    /// </summary>
    public class Snelstart_txt_v2 : PreConverter
    {
        /// <summary>
        /// Widths in characters, in record order; their sum (194) is the length each line is padded
        /// to.
        /// </summary>
        private enum Kolombreedtes
        {
            /// <summary>
            /// Several members share the value 16, so the enum serves as a set of named widths
            /// rather than distinct values; Converteer cuts columns in the order its calls name
            /// them.
            /// </summary>
            AANTAL_KAR_GROOTBOEKNR = 16,
            AANTAL_KAR_OMSCHRIJVING = 50,
            AANTAL_KAR_REKCODE = 15,
            AANTAL_KAR_DEBET = 16,
            AANTAL_KAR_CREDIT = 16,
            AANTAL_KAR_VWDEBET = 16,
            AANTAL_KAR_VWCREDIT = 16,
            AANTAL_KAR_EINDDEBET = 16,
            AANTAL_KAR_EINDCREDIT = 16,
            AANTAL_KAR_RUBRIEKID = 17
        }
        #region Private

        /// <summary>
        /// Matches Format=Delimited(;) in Schema; it is appended after every column, including the
        /// last.
        /// </summary>
        const string KOLOM_SCHEIDER = ";";
        const int AANTAL_KOLOMMEN = 10;

        #endregion

        #region Public

        public override string ConnectionString
        {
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
            get
            {
                return "Snelstart (.txt) v2";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Snelstart_txt_v2";
            }
        }

        /// <summary>
        /// Nine columns are declared, one per column Converteer cuts; all are TEXT, so amounts pass
        /// through as the trimmed strings.
        /// </summary>
        public override string Schema
        {

            get
            {
                StringBuilder schema = new StringBuilder();
                schema.AppendLine("[IMPORT.TXT]");
                // ColNameHeader=True makes the driver treat the first converted line as column
                // names, so the first line of the export is not imported as data.
                schema.AppendLine("ColNameHeader=True");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=fldNummer TEXT");
                schema.AppendLine("Col2=fldOmschrijving TEXT");
                schema.AppendLine("Col3=fldRekeningcode TEXT");
                schema.AppendLine("Col4=fldDebet TEXT");
                schema.AppendLine("Col5=fldCredit TEXT");
                schema.AppendLine("Col6=fldVWDebet TEXT");
                schema.AppendLine("Col7=fldVWCredit TEXT");
                schema.AppendLine("Col8=fldEindDebet TEXT");
                schema.AppendLine("Col9=fldEindCredit TEXT");
                return schema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Only four of the nine columns are selected; the rekeningcode and the VW and Eind
                // columns are read but ignored.
                return @"SELECT   Trim( fldNummer ) As GrootboekNr , Trim( fldOmschrijving ) As Omschrijving , Trim( fldDebet ) AS Debet , Trim( fldCredit ) AS Credit FROM [IMPORT#TXT] WHERE NOT fldNummer IS NULL ORDER BY fldNummer";
            }
        }

        #endregion

        #region Public methods

        public Snelstart_txt_v2()
        {
            this.KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Appends the trimmed column and a separator and returns the next start index. If the line
        /// is too short the column stays empty and the start index does not advance.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            // E.g. startIndex 16, width 50, line length 60: 60 < 66, so only ";" is appended and
            // 16 is returned, and the next column is cut from position 16 again.
            if (regel.Length < startIndex + kolomBreedte)
                nieuweRegel += KOLOM_SCHEIDER;
            else
            {
                // Trimming removes the fixed-width padding; inner quotes are doubled so the driver
                // reads the value back as one field, e.g. ab"c is written as "ab""c".
                nieuweRegel += "\"" + regel.Substring(startIndex, kolomBreedte).Trim().Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER;
                startIndex += kolomBreedte;
            }
            return startIndex;
        }

        private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
        {
            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            int recordLengte = 0;
            // Sums all ten widths, giving 194, including RUBRIEKID, which is not cut out below.
            foreach (Kolombreedtes kb in Enum.GetValues(typeof(Kolombreedtes)))
                recordLengte += (int)kb;
            
            StringBuilder sb = new StringBuilder();
            string nieuweRegel = string.Empty;
            {
                string regel;
                string blanken;
                int startIndex = 0;
                foreach (string r in regels)
                {
                    // Both are reset per line because VoegKolomAanRegelToe appends to nieuweRegel
                    // by ref and the index carries over between calls.
                    startIndex = 0;
                    nieuweRegel = string.Empty;
                    regel = r;
                    // Padding to the full record length lets short lines still yield all columns,
                    // as empty values.
                    int aantalBlanken = recordLengte - regel.Length;
                    // Lines longer than the record length give a negative count, clamped to 0
                    // because PadRight throws on a negative width; e.g. a 150-character line gets
                    // 44 spaces.
                    blanken = string.Empty.PadRight(aantalBlanken > 0 ? aantalBlanken : 0);
                    regel += blanken;

                    //GRB nummer
                    startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startIndex);
                    //Omschrijving
                    startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startIndex);
                    //RekCode
                    startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_REKCODE, startIndex);
                    //Debet
                    startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_DEBET, startIndex);
                    //Credit
                    startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_CREDIT, startIndex);

                    //VWDebet
                    startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_VWDEBET, startIndex);
                    //VWCredit
                    startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_VWCREDIT, startIndex);
                    //EindDebet
                    startIndex = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_EINDDEBET, startIndex);
                    //EindCredit
                    VoegKolomAanRegelToe(r, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_EINDCREDIT, startIndex);

                    // The EindCredit column above is cut from the unpadded r, so it is filled only
                    // when the original line is at least 177 characters long (161 + 16); every
                    // output line ends in a separator.
                    sb.AppendLine(nieuweRegel);
                }
                // Written in one call in code page 1252, as Schema declares, overwriting any
                // earlier import.txt.
                File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory )
        {

            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception(string.Format("Bestand {0} bestaat niet.", volledigPadExportbestand));

            // Only a .txt extension is accepted, case-insensitively; each failing check throws a
            // plain Exception before any file is written.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // Placed next to import.txt, replacing any existing schema.ini, so the driver uses
            // ColNameHeader=True and the nine column names.
            File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        #endregion
    }
}
