/*
 * Filters a semicolon-separated Wintree export down to the lines with exactly six fields and
 * writes them, unchanged, to import.txt with a schema.ini for the Jet text driver.
 * ConverteerExportBestand checks the path and extension, and Converteer does the filtering in code
 * page 1252. schema.ini then names the six columns so Sql can take Debet and Credit from the saldo
 * columns. As in Quickbooks_uk_txt, "SUBTOT" is listed in KolommenOverTeSlaan.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;

namespace MireRen
{
    /// <summary>
    /// Keeps only Wintree lines with exactly six semicolon-separated fields and writes them
    /// unchanged to import.txt.
    /// </summary>
    public class Wintree_csv : PreConverter
    {
        #region Private

        const string KOLOM_SCHEIDER = ";";
        const int AANTAL_KOLOMMEN = 8;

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
                return "Wintree (.csv)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Wintree_csv";
            }
        }

        /// <summary>
        /// Six columns match the six-field filter in Converteer; with ColNameHeader=False, a
        /// six-field header line would pass that filter and be read as data.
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
                schema.AppendLine("Col3=ProefDebet TEXT");
                schema.AppendLine("Col4=ProefCredit TEXT");
                schema.AppendLine("Col5=SaldoDebet TEXT");
                schema.AppendLine("Col6=SaldoCredit TEXT");

                return schema.ToString();
            }
        }

        /// <summary>
        /// Ordering compares GrootboekNr as text, so "10000" sorts before "2000".
        /// </summary>
        public override string Sql
        {
            get
            {
                // Debet and Credit come from the saldo columns (5 and 6); the proef columns 3 and
                // 4 are read but not selected.
                return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( SaldoDebet ) AS Debet , Trim( SaldoCredit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }

        #endregion

        #region Public methods

        public Wintree_csv()
        {
            this.KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
            this.KolommenOverTeSlaan.Add("SUBTOT");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Double quotes are left in place here, unlike the MPlus and QuickBooks converters, which
        /// strip them.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            StringBuilder sb = new StringBuilder();
            foreach (string r in regels)
            {
                //EERST even checken of het aatal ; een ander is dan verwacht. Zoja, skippen de regel
                string[] splitted = r.Split( new string[] {";"}, StringSplitOptions.None );
                // Lines with any other field count, such as headers or totals with a different
                // layout, are dropped; a ';' inside a field also drops the line.
                if ( splitted.Length == 6 )
                {
                    // Joining with the same separator the split used, without dropping empty
                    // entries, rebuilds the line exactly as read, so combined equals r.
                    string combined = string.Join(";", splitted);
                    // AppendLine ends each kept line with Environment.NewLine, whatever line
                    // ending the source used.
                    sb.AppendLine(combined);
                }                
            }
            // If no line has six fields, import.txt is still written, empty, replacing any earlier
            // one.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {

            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception(string.Format("Bestand {0} bestaat niet.", volledigPadExportbestand));

            // Only .csv is accepted, case-insensitively; each failing check throws a plain
            // Exception before anything is written.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // Written after import.txt into the same directory, replacing any existing schema.ini,
            // so the driver applies the six column definitions.
            File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        #endregion
    }
}
