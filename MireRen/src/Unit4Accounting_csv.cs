/*
 * Turns a comma-separated ledger export into a semicolon-delimited import.txt plus a matching
 * schema.ini in a temporary directory, so the Jet text driver named in ConnectionString can read
 * it with the Sql query. ConverteerExportBestand checks the path, calls Converteer to rewrite each
 * line, then writes the Schema text. The schema section name, the written file name and the
 * [IMPORT#TXT] table name in Sql must all agree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
    public class Unit4Accounting_csv : PreConverter
    {
        /// <summary>
        /// Separator written into import.txt by Converteer and declared in the Format line of
        /// Schema; both must use the same value or the driver splits the columns differently.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        public Unit4Accounting_csv()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        /// <summary>
        /// Returns false; ConverteerExportBestand produces a converted import.txt and schema.ini
        /// instead of reading the export file as it is.
        /// </summary>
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
                return "Unit4Accounting (.csv)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Unit4Accounting_csv";
            }
        }

        /// <summary>
        /// Builds schema.ini for the Jet text driver: the [IMPORT.TXT] section applies to
        /// import.txt, there is no header row, text is code page 1252, a point is the decimal
        /// symbol, and five columns are declared in order.
        /// </summary>
        public override string Schema
        {
            get
            {
                var builder = new StringBuilder();

                builder.AppendLine("[IMPORT.TXT]");
                builder.AppendLine("ColNameHeader=False");
                builder.AppendLine("CharacterSet=1252");
                builder.AppendLine("DecimalSymbol=.");
                builder.AppendLine("Format=Delimited(" + KOLOM_SCHEIDER + ")");
                builder.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                builder.AppendLine("Col1=GrootboekNr TEXT");
                builder.AppendLine("Col2=Omschrijving TEXT");
                builder.AppendLine("Col3=Debet Double");
                builder.AppendLine("Col4=Credit Double");
                builder.AppendLine("Col5=niks Double");

                return builder.ToString();
            }
        }

        /// <summary>
        /// Reads import.txt through the Jet table name [IMPORT#TXT], where the dot of the file name
        /// becomes '#'. It trims the first four columns and leaves the fifth out. GrootboekNr is
        /// TEXT, so sorting is textual.
        /// </summary>
        public override string Sql
        {
            get
            {
                return "SELECT " +
                "  Trim( GrootboekNr ) As GrootboekNr " +
                ", Trim( Omschrijving ) As Omschrijving " +
                ", Trim( Debet ) AS Debet " +
                ", Trim( Credit ) AS Credit " +
                "FROM [IMPORT#TXT] " +
                "ORDER BY GrootboekNr";
            }
        }

        /// <summary>
        /// Rewrites every line, read and written as code page 1252, into semicolon form and strips
        /// '-' and '.' from the first column only. For example "100.01",Kas,12.50,0 splits on the
        /// quote-comma pair into "100.01 and Kas,12.50,0. That becomes 100.01;Kas;12.50;0 and is
        /// written as 10001;Kas;12.50;0.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            var regels = System.IO.File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            string[] aKolom;
            string sRegel;
            StringBuilder builder = new StringBuilder();
            string sKolomNaarNul;

            foreach (var sBrontRegel in regels)
            {
                sRegel = string.Empty;

                //eerst alles wat tussen quotes staat "...," -> split met ,
                aKolom = sBrontRegel.Split(new string[] { "\",", }, StringSplitOptions.None);

                foreach (var sBroneKolom in aKolom)
                {
                    // A piece containing a quote is kept as one field, so commas inside it
                    // survive. Trim removes quotes only at its ends, and a ';' is appended even
                    // when it is the last piece of the line.
                    if (sBroneKolom.IndexOf('\"') >= 0)
                        sRegel += sBroneKolom.Trim('\"') + KOLOM_SCHEIDER;
                    else
                        //bij een eerste kolom kan aleen de tekst met valuta opgehaald worden
                        sRegel += sBroneKolom.Replace(",", KOLOM_SCHEIDER);
                }

                // Splitting again only locates the first column; the rest of sRegel is copied
                // unchanged after it.
                aKolom = sRegel.Split(new string[] { KOLOM_SCHEIDER }, StringSplitOptions.None);

                // Verwijder de punten uit de grootboekrekeningnummers
                sKolomNaarNul = aKolom[0].Replace("-", "");
                sKolomNaarNul = sKolomNaarNul.Replace(".", "");

                // Vervang de oude tekststring door de nieuwe met de aangepaste grootboekrekening.
                builder.AppendLine(sKolomNaarNul + sRegel.Substring(aKolom[0].Length));
            }

            // Overwrites any existing file at the temporary path.
            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, builder.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Checks run in order: empty path, missing file, then a .csv extension compared
        /// case-insensitively. Each failure throws a plain Exception before anything is written.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The name import.txt is what the [IMPORT.TXT] schema section and the [IMPORT#TXT]
            // table in Sql refer to.
            var tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, tijdelijkBestand);

            // Written next to import.txt in the same directory, which is where the Jet text driver
            // looks for schema.ini.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
