/*
 * Turns a fixed-width text export into a semicolon-delimited import.txt plus a schema.ini, so the
 * Jet OLEDB text driver can read it with the Sql query. ConverteerExportBestand checks the input
 * path and then calls Converteer. Converteer pads each line to the 132-character record and cuts
 * it into eight fields through VoegKolomAanRegelToe. It reuses the previous record's number and
 * description when both are blank, and drops total lines. Schema must list the same eight columns
 * in the same order that Converteer writes. Sql then splits the balance into Debet and Credit by
 * the D/C flag.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using MireRen;
using System.Linq;

namespace MireRen
{
    /// <summary>
    /// Unit4Agresso_txt
    /// </summary>
    public class Unit4Agresso_txt : PreConverter
    {
        #region Fields

        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Equals the number of Kolombreedtes members and of the Col entries in Schema.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 8;

        /// <summary>
        /// Field widths in characters, left to right. Their sum, 9+30+16+3+17+19+19+19 = 132, is
        /// the record length that Converteer pads each line to.
        /// </summary>
        enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 9,
            AANTAL_KAR_OMSCHRIJVING = 30,
            AANTAL_KAR_SALDIBALANS = 16,
            AANTAL_KAR_DC = 3,
            AANTAL_KAR_RESULTDEBET = 17,
            AANTAL_KAR_RESULTCREDIT = 19,
            AANTAL_KAR_EINDDEBET = 19,
            AANTAL_KAR_EINDCREDIT = 19,
        };

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// Unit4Agresso_txt
        /// </summary>
        public Unit4Agresso_txt()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// ConnectionString
        /// </summary>
        public override string ConnectionString
        {
            // Extended Properties=TEXT selects the Jet text driver, which reads the text file
            // using the schema.ini in the same folder.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        /// <summary>
        /// ExportbestandIsDataSource
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        /// <summary>
        /// FinancieelPakketEnType
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "Unit4Agresso Wholesale (.txt)"; }
        }


        /// <summary>
        /// IdFinancielePakket
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "Unit4Agresso_txt"; }
        }

        /// <summary>
        /// Schema
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder schemaString = new StringBuilder();

                // The section name matches the file name import.txt written by
                // ConverteerExportBestand; otherwise these settings would not apply to that file.
                schemaString.AppendLine("[IMPORT.TXT]");
                schemaString.AppendLine("ColNameHeader=False");
                // Matches code page 1252, which Converteer uses to read and write the file.
                schemaString.AppendLine("CharacterSet=1252");
                schemaString.AppendLine("DecimalSymbol=.");
                // The delimiter must equal KOLOM_SCHEIDER.
                schemaString.AppendLine("Format=Delimited(;)");
                schemaString.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Every column is TEXT, so amounts keep their text form until Sql trims and places
                // them; column order matches the order in which Converteer appends fields.
                schemaString.AppendLine("Col1=fldNummer TEXT");
                schemaString.AppendLine("Col2=fldOmschrijving TEXT");
                schemaString.AppendLine("Col3=fldSaldiBalans TEXT");
                schemaString.AppendLine("Col4=fldDC TEXT");
                schemaString.AppendLine("Col5=fldResultDebet TEXT");
                schemaString.AppendLine("Col6=fldResultCredit TEXT");
                schemaString.AppendLine("Col7=fldEindDebet TEXT");
                schemaString.AppendLine("Col8=fldEindCredit TEXT");


                return schemaString.ToString();

            }
        }

        /// <summary>
        /// The SQL used to import.
        /// </summary>
        public override string Sql
        {
            get
            {
                // IMPORT#TXT is how the text driver names import.txt. Example: a row with fldDC
                // 'C' and balance '1250.00' gives Debet '0' and Credit '1250.00'; any other flag
                // puts the balance in Debet. Rows without an account number are left out.
                return "SELECT   Trim( fldNummer ) As GrootboekNr , Trim( fldOmschrijving ) As Omschrijving , IIF( fldDC = 'C', '0', Trim(fldSaldiBalans)) AS Debet , IIF( fldDC = 'C', Trim(fldSaldiBalans), '0') AS Credit FROM [IMPORT#TXT] WHERE NOT fldNummer IS NULL ORDER BY fldNummer";
            }
        }

        #endregion Properties



        #region Methods


        /// <summary>
        /// Voegt kolom toe aan regel met CSV format
        /// </summary>
        /// <param name="regel"></param>
        /// <param name="nieuweRegel"></param>
        /// <param name="kolomBreedte"></param>
        /// <param name="startIndex"></param>
        /// <returns>nieuwe startIndex</returns>
        int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            // If the line is too short for this field, only an empty field is written and
            // startIndex stays unchanged. Lines padded by Converteer always reach 132 characters,
            // so there every field is cut.
            if (regel.Length < (startIndex + kolomBreedte))
            {
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            }
            else
            {
                // Trim removes the fixed-width padding. Double quotes become single quotes so the
                // text driver does not read them as field quotes.
                nieuweRegel = nieuweRegel + regel.Substring(startIndex, kolomBreedte).Trim().Replace("\"", "'") + KOLOM_SCHEIDER;
                startIndex += kolomBreedte;
            }
            return startIndex;
        }

        /// <summary>
        /// Converteer fixed length in CSV file
        /// </summary>
       void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The whole file is read into memory at once.
            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            StringBuilder nieuweBestandStr = new StringBuilder();
            string nieuweRegel = string.Empty;
            // Omschrijving is leeg: vul met omschrijving uit vorige record
            string vorigeOmschrijving = string.Empty;
            // voor reference
            string vorigeRegel = string.Empty;
            int startIndex = 0;

            // Adds up all Kolombreedtes values to get 132.
            int recordLengte = 0;
            foreach (Kolombreedtes kolombreedte in Enum.GetValues(typeof(Kolombreedtes)))
            {
                recordLengte += (int)kolombreedte;
            }

            foreach (string regel in regels)
            {
                startIndex = 0;
                nieuweRegel = string.Empty;

                // This value is negative for lines longer than 132; those get no padding, and
                // characters past position 132 are never read.
                var padr = recordLengte - regel.Length;
                // vul de lengte van de regel aan tot de recordlengte met spaties
                vorigeRegel = (regel + "".PadRight(padr > 0 ? padr : 0));
                // Replacing each semicolon with a space keeps the line length, so field offsets
                // stay valid and stray semicolons cannot create extra output columns.
                vorigeRegel = vorigeRegel.Replace(KOLOM_SCHEIDER, " ");

                // Grootboeknummer
                startIndex = VoegKolomAanRegelToe(vorigeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, startIndex);

                // Omschrijving (30)
                startIndex = VoegKolomAanRegelToe(vorigeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, startIndex);
                // At this point nieuweRegel is "number;description;". It equals ";;" only when
                // both are blank, and then the previous record's prefix is reused and this line's
                // amounts are appended to it. A line with a number but a blank description keeps
                // its own prefix.
                if (nieuweRegel != (KOLOM_SCHEIDER + KOLOM_SCHEIDER))
                {
                    vorigeOmschrijving = nieuweRegel;

                }
                else
                {
                    nieuweRegel = vorigeOmschrijving;
                }
                // SaldiBalans (16)
                startIndex = VoegKolomAanRegelToe(vorigeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_SALDIBALANS, startIndex);
                //DC (3)
                startIndex = VoegKolomAanRegelToe(vorigeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_DC, startIndex);
                //ResultDebet (17)
                startIndex = VoegKolomAanRegelToe(vorigeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_RESULTDEBET, startIndex);
                //ResultCredit (19)
                startIndex = VoegKolomAanRegelToe(vorigeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_RESULTCREDIT, startIndex);
                //EindDebet (19)
                startIndex = VoegKolomAanRegelToe(vorigeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_EINDDEBET, startIndex);
                //EindCredit (19)
                startIndex = VoegKolomAanRegelToe(vorigeRegel, ref nieuweRegel, (int)Kolombreedtes.AANTAL_KAR_EINDCREDIT, startIndex);


                // 39 = 9 + 30, so this is the text after the number and description fields; after
                // padding the line always has at least that length.
                string eintotaalString = vorigeRegel.Length >= 39 ? vorigeRegel.Substring(39) : string.Empty;

                // Totaalregels (streepjes rechts in de regel) worden overgeslagen
                if (!eintotaalString.Contains("---"))
                {
                    // A line whose amount area holds a dashed underline such as "-----" is not
                    // written.
                    nieuweBestandStr.AppendLine(nieuweRegel);
                }

            }

            // Any existing file at the target path is overwritten.
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweBestandStr.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Converteer exportbestand voordat dit in de database geimporteerd kan worden.
        /// Het exportbestand wordt omgezet in (het algemene) CSV-fromaat en 
        /// de omgezette gegevens worden in de tijdelijke directory geplaatst.
        /// </summary>
        /// <param name="volledigPadExportbestand">het volledige pad naar het exportbestand.</param>
        /// <param name="tijdelijkeDirectory">de tijdelijke directory waarin het bestand geplaatst moet worden</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            string tijdelijkbestandPad;

            // A null or empty path is rejected before any file access.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // The extension check ignores case, so ".TXT" is accepted; any other extension throws.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // This file name must stay import.txt to match the [IMPORT.TXT] section in Schema and
            // IMPORT#TXT in Sql.
            tijdelijkbestandPad = Path.Combine(tijdelijkeDirectory, "import.txt");

            Converteer(volledigPadExportbestand, tijdelijkbestandPad);

            // schema.ini is written next to import.txt in the same directory, overwriting any
            // earlier copy.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);


        }

        #endregion Methods
    }
}
