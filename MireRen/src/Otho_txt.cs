/*
 * Converts an Otho fixed-width text export into a semicolon-separated import.txt and writes a
 * matching schema.ini for the Jet text driver. Converteer pads each line to the total of the
 * Kolombreedtes widths and cuts it into nine fields in a fixed order. It calls
 * VoegKolomAanRegelToe once per field; that method appends the field and returns where the next
 * one starts. Sql then takes the ledger number, the description and the SaldoDebet and SaldoCredit
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using System.IO;

namespace MireRen
{
    /// <summary>
    /// Otho (.txt)
    /// </summary>
    public class Otho_txt : PreConverter
    {
        /// <summary>
        /// Separator between output fields, matching Format=DELIMITED(;) in Schema.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        #region ConnectionString
        public override string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }
        #endregion ConnectionString

        #region ExportbestandIsDataSource
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }
        #endregion ExportbestandIsDataSource

        #region FinancieelPakketEnType
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Otho (.txt)";
            }
        }
        #endregion FinancieelPakketEnType

        #region IdFinancieelPakket
        public override string IdFinancieelPakket
        {
            get
            {
                return "Otho_txt";
            }
        }
        #endregion IdFinancieelPakket

        #region Schema
        public override string Schema
        {
            get
            {
                StringBuilder schema = new StringBuilder();

                schema.AppendLine("[IMPORT.TXT]");
                // ColNameHeader=True: the first line of import.txt, cut into fields like any other
                // line, is taken as the header and is not returned as data. The nine Col entries
                // follow the order of the VoegKolomAanRegelToe calls in Converteer.
                schema.AppendLine("ColNameHeader=True");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=,");
                schema.AppendLine("Format=DELIMITED(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=GrootboekNr TEXT");
                schema.AppendLine("Col2=Omschrijving TEXT");
                schema.AppendLine("Col3=PeriodeDebet TEXT");
                schema.AppendLine("Col4=PeriodeCredit TEXT");
                schema.AppendLine("Col5=CumDebet TEXT");
                schema.AppendLine("Col6=CumCredit TEXT");
                schema.AppendLine("Col7=SaldoDebet TEXT");
                schema.AppendLine("Col8=SaldoCredit TEXT");
                schema.AppendLine("Col9=Budget TEXT");

                return schema.ToString();
            }
        }
        #endregion Schema

        #region SQL
        public override string Sql
        {
            get
            {
                // Alle niet lege records ophalen in volgorde van grootboeknummer

                return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( SaldoDebet ) AS Debet , Trim( SaldoCredit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }
        #endregion SQL


        /// <summary>
        /// Field widths in characters, in the order the fields appear in a source line. Their sum
        /// is 10+28+13+13+14+14+16+14+10 = 132. The fields therefore start at 0, 10, 38, 51, 64,
        /// 78, 92, 108 and 122.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 10,
            AANTAL_KAR_OMSCHRIJVING = 28,
            AANTAL_KAR_PERIODEDEBET = 13,
            AANTAL_KAR_PERIODEKREDIT = 13,
            AANTAL_KAR_CUMDEBET = 14,
            AANTAL_KAR_CUMKREDIT = 14,
            AANTAL_KAR_SALDODEBET = 16,
            AANTAL_KAR_SALDOKREDIT = 14,
            AANTAL_KAR_BUDGET = 10,
        }

        /// <summary>
        /// Appends one field to nieuweRegel and returns the start of the next field. If regel is
        /// shorter than startIndex + kolomBreedte, only a ';' is appended and startIndex comes back
        /// unchanged. Otherwise the substring is trimmed, followed by ';', and the returned index
        /// moves on by kolomBreedte. Example: startIndex 0 and width 10 on '  1200    Kas' appends
        /// '1200;' and returns 10.
        /// </summary>
        private int VoegKolomAanRegelToe (string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            // check of er nog genoeg karakters in regel zitten om kolom te vullen

            if (regel.Length < startIndex + kolomBreedte)
            {
                // Controle gefaald. Voeg puntkomma toe aan nieuweRegel en ga verder naar volgende kolom
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            }
            else
            {
                // Controle niet gefaald. Voeg kolominhoud toe; a field that holds a ';' is put in
                // quotes so it stays one column.
                string kolom = regel.Substring(startIndex, kolomBreedte).Trim();
                nieuweRegel = nieuweRegel + (kolom.Contains(KOLOM_SCHEIDER) ? "\"" + kolom.Replace("\"", "\"\"") + "\"" : kolom) + KOLOM_SCHEIDER;

                // eerstvolgende kolom begint na kolomBreedte karakters (startIndex)
                startIndex = startIndex + kolomBreedte;

            }

            return startIndex;
        }



        #region Converteer
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The whole source file is read into memory as code page 1252 lines.
            string[] txTRegels = System.IO.File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            int kolomBreedteTotaal = 0;
            // kolombreedtes optellen
            foreach (Kolombreedtes waarde in Enum.GetValues(typeof(Kolombreedtes)))
            {
                // Enum.GetValues returns one entry per member, including members with equal
                // widths, so the total is 132.
                kolomBreedteTotaal = kolomBreedteTotaal + (int)waarde;
            }

            StringBuilder nieuwBestand = new StringBuilder();
            string nieuweRegel = string.Empty;
            string eersteLijn = string.Empty;
            int startPositieKar = 0, verschil = 0;

            foreach (var regel in txTRegels)
            {
                startPositieKar = 0;
                nieuweRegel = string.Empty;
                // Lines shorter than 132 characters are padded with spaces to 132, and longer
                // lines are left as they are. After padding, the first eight fields, 122
                // characters in all, always fit.
                verschil = kolomBreedteTotaal - regel.Length;
                eersteLijn = regel + "".PadRight(verschil > 0 ? verschil : 0);

                startPositieKar = VoegKolomAanRegelToe(eersteLijn, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startPositieKar);
                startPositieKar = VoegKolomAanRegelToe(eersteLijn, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startPositieKar);
                startPositieKar = VoegKolomAanRegelToe(eersteLijn, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_PERIODEDEBET, startPositieKar);
                startPositieKar = VoegKolomAanRegelToe(eersteLijn, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_PERIODEKREDIT, startPositieKar);
                startPositieKar = VoegKolomAanRegelToe(eersteLijn, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_CUMDEBET, startPositieKar);
                startPositieKar = VoegKolomAanRegelToe(eersteLijn, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_CUMKREDIT, startPositieKar);
                startPositieKar = VoegKolomAanRegelToe(eersteLijn, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDODEBET, startPositieKar);
                startPositieKar = VoegKolomAanRegelToe(eersteLijn, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDOKREDIT, startPositieKar);
                // The budget field is cut from the unpadded regel, so it is filled only when the
                // original line has at least 132 characters; otherwise an empty field is written.
                startPositieKar = VoegKolomAanRegelToe(regel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_BUDGET, startPositieKar);

                // Each output line has nine fields, each followed by ';'. An empty source line
                // becomes nine empty fields, which the WHERE in Sql then drops.
                nieuwBestand.AppendLine(nieuweRegel);
            }

            // Overwrites any existing import.txt, in code page 1252 to match CharacterSet in
            // Schema.
            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, nieuwBestand.ToString(), Encoding.GetEncoding(1252)); // schrijf naar nieuw tekstbestand

        }
        #endregion Converteer

        #region ConverteerExportBestand
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Checks run in this order: path set, file present, extension .txt compared without
            // case. Each failure throws a plain Exception before anything is written.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!System.IO.File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // bestand dat voor Import.mdb wordt aangemaakt
            string volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            //converteer het exportbestand
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // maak schema.ini
            System.IO.File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
        #endregion  ConverteerExportBestand



        #region Ctor
        public Otho_txt()
            : base()
        {

            this.KolommenOverTeSlaan = new List<string>();

        }
        #endregion Ctor
    }
}
