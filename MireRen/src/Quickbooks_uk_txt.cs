/*
 * Turns a tab-separated QuickBooks UK report into import.txt plus a matching schema.ini in a
 * temporary directory, so the fixed Sql can read it through the Jet text driver.
 * ConverteerExportBestand checks the path and extension, then Converteer reads the report in code
 * page 1252. Converteer drops the first two lines and the last line, and rewrites each row with at
 * least three tab fields as account;"description";debit;credit. Schema describes those four
 * columns as text, and Sql selects them trimmed and skips rows without an account number.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace MireRen
{
    /// <summary>
    /// Converts a tab-separated QuickBooks UK report to account;description;debit;credit.
    /// </summary>
    public class Quickbooks_uk_txt : PreConverter
    {
        #region Private

        /// <summary>
        /// Must equal the separator in Schema's Format=Delimited(;) for the driver to split the
        /// written lines into columns.
        /// </summary>
        const string KOLOM_SCHEIDER = ";";
        const int AANTAL_KOLOMMEN = 7;
        const int SCHEIDINGSKAR_GRBNR_OMSCHR = 65533;

        #endregion

        #region Public

        /// <summary>
        /// The "@@" placeholder is returned unchanged; this class never fills it in itself.
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        /// <summary>
        /// Sql reads the converted import.txt rather than the report itself.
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
                return "Quickbooks UK (.txt)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Quickbooks_uk_txt";
            }
        }

        /// <summary>
        /// The section name [IMPORT.TXT] ties these settings to the file ConverteerExportBestand
        /// writes; all four columns are TEXT, so amounts such as "0,00" reach the query as the
        /// strings written.
        /// </summary>
        public override string Schema
        {

            get
            {
                StringBuilder schema = new StringBuilder();
                schema.AppendLine("[IMPORT.TXT]");
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=GrootboekNr TEXT");
                schema.AppendLine("Col2=Omschrijving TEXT");
                schema.AppendLine("Col3=Debet TEXT");
                schema.AppendLine("Col4=Credit TEXT");

                return schema.ToString();
            }
        }

        /// <summary>
        /// IMPORT#TXT is the Jet text driver's name for import.txt; sorting is on a text column, so
        /// "10000" comes before "2000".
        /// </summary>
        public override string Sql
        {
            get
            {
                return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }

        #endregion

        #region Public methods

        public Quickbooks_uk_txt()
        {
            // Unlike Eva_xlsx and MPlus_csv, this class lists "SUBTOT" in KolommenOverTeSlaan.
            this.KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
            this.KolommenOverTeSlaan.Add("SUBTOT");
        }
    
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the whole output in memory and writes it in one call, overwriting any earlier
        /// import.txt.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            string regel;
            StringBuilder sb = new StringBuilder();
            // Skips the first two lines and the last line; a file of three lines or fewer produces
            // an empty import.txt.
            for (int i = 2; i < regels.Length - 1; i++)
            {
                // Split on the tabs only, so a ';' in the description stays in its field.
                regel = regels[i];
                // Removing all double quotes first means the quotes added around the description
                // on output are the only ones in the line.
                regel = regel.Replace( "\"", "");
                string[] velden = Regex.Split(regel, "\t" );
                if (velden.Length < 3)
                {
                    continue;
                }
                // The first field starts with the account number followed by a space; elements 0
                // and 1 are blanked and the rest joined with spaces, e.g. "4000 x Sales Income"
                // gives "Sales Income". A first field without a space gives an empty description.
                string[] elementen = velden[0].Split(' ');
                // The account number is the text before the first space; a first field that starts
                // with a space gives an empty account number.
                string subvelden1 = elementen[0];
                elementen[0] = "";
                if (elementen.Length > 1)
                    elementen[1] = "";
                string GRB_velden = string.Join(" ", elementen).Trim();

                // Empty debit or credit fields become "0,00"; lines with fewer than three fields,
                // such as blank lines, are skipped above.
                string subvelden3 = "0,00";
                if (velden[1].Length > 0)
                    subvelden3 = velden[1];

                string subvelden4 = "0,00";
                if (velden[2].Length > 0)
                    subvelden4 = velden[2];

                // The description is quoted so a ';' inside it stays one column, e.g. fields "4000
                // x Sales Income", "", "1200.00" give 4000;"Sales Income";0,00;1200.00.
                sb.AppendLine(subvelden1 + KOLOM_SCHEIDER + "\"" + GRB_velden + "\"" + KOLOM_SCHEIDER + subvelden3 + KOLOM_SCHEIDER + subvelden4);
            }
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {

            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception(string.Format("Bestand {0} bestaat niet.", volledigPadExportbestand));

            // The extension test ignores case, so ".TXT" also passes; each failing check throws a
            // plain Exception before any file is written.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // schema.ini goes into the same directory as import.txt, replacing any file of that
            // name, so the driver applies these column definitions.
            File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        #endregion
    }
}
