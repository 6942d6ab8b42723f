namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Pre-Converter class
    /// </summary>
    public class SAPV4_dat : PreConverter
    {
        /// <summary>
        /// The separator must match Format=Delimited(;) in Schema.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// This declares the four fields written per account, matching Col1..Col4.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 4;

        /// <summary>
        /// Initializes a new instance of the SAPV4_dat class.
        /// </summary>
        public SAPV4_dat()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Gets the conenction string that we have to use to open the export-file.
        /// </summary>
        public override string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        /// <summary>
        /// Gets a value indicating whether the exportbestand is the actual datasource to which we can connect, or that it is a file IN a datasource.
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the actual financieel pakket as displayed in the drop-down, and the filetype 
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "SAP v4.0 (.dat)"; }
        }

        /// <summary>
        /// Gets the financieel pakket and type in this format: financieelpakket_type, underscore separated, type is in lowercase
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "SAPV4_dat"; }
        }

        /// <summary>
        /// Gets the schema.ini info for the given SQL.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                // ColNameHeader=False because Converteer writes no header, so the first line
                // is already an account.
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Debet TEXT");
                sb.AppendLine("Col4=Credit TEXT");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Gets the SQL that we have to use to obtain the grootboek-data from the export-file.
        /// </summary>
        public override string Sql
        {
            get { return "SELECT " +
                                "  Trim( GrootboekNr ) As GrootboekNr " +
                                ", Trim( Omschrijving ) As Omschrijving " +
                                ", Trim( Debet ) AS Debet " +
                                ", Trim( Credit ) AS Credit " +
                                "FROM [IMPORT#TXT] " +
                                "WHERE NOT GrootboekNr IS NULL " +
                                "ORDER BY GrootboekNr"; }
        }

        /// <summary>
        /// Converteert het SAP v4.0 dat bestand naar totaalgroepen lanlerix
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het te converteren bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het gesconverteerde bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Read with code page 1252 to match CharacterSet in Schema. Lines pair up as account
            // line then amount line; an odd final line is never written.
            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            StringBuilder sb = new StringBuilder();

            string grootboekNr = string.Empty;
            string omschrijving = string.Empty;
            string debet = string.Empty;
            string credit = string.Empty;

            // Elke rekening beslaat twee regels: eerst nummer en omschrijving, daarna de bedragen
            bool isEersteRegel = true;

            foreach (string regel in regels)
            {
                if (isEersteRegel)
                {
                    // Padding to 100 keeps Substring from throwing on short lines. Characters 1–12
                    // hold the account number, character 0 is skipped, and the description runs
                    // from 13 to the end of the padded line.
                    grootboekNr = regel.PadRight(100).Substring(1, 12).Trim();
                    omschrijving = regel.PadRight(100).Substring(13).Trim();
                    isEersteRegel = false;
                }
                else
                {
                    // Padding to 150 covers the amount columns: debit at characters 99–114 and
                    // credit at 115–130. Thousand commas are removed and the point becomes a
                    // comma, so "1,234.56" becomes "1234,56" to match DecimalSymbol=,.
                    debet = regel.PadRight(150).Substring(99, 16).Trim().Replace(",", "").Replace('.', ',');
                    credit = regel.PadRight(150).Substring(115, 16).Trim().Replace(",", "").Replace('.', ',');

                    string tekstRegel = grootboekNr + ";\"" + omschrijving.Replace("\"", "\"\"") + "\";" + debet + ";" + credit;
                    sb.AppendLine(tekstRegel);
                    // This resets to expect an account line, so an extra or missing line shifts
                    // the pairing for the rest of the file.
                    isEersteRegel = true;
                }
            }

            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Converteert het export-bestand (.txt, .ssv, .csv, etc) of directory (.mdb, etc) naar een formaat welke door het vgc-xml formaat gebruikt kan worden (lanlerix-xml).
        /// De originele inhoud moet gevonden kunnen worden door middel van de SQL (zie "Sql" property) en de verbindingsstring (zie "ConnectionString" property).
        /// </summary>
        /// <param name="volledigPadExportbestand">Het volledige pad en bestandsnaam naar het export-bestand.</param>
        /// <param name="tijdelijkeDirectory">De directory waarin de geconverteerde gegevens bewaard moet worden.</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".dat", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The name must be import.txt to match [IMPORT.TXT] in schema.ini and [IMPORT#TXT] in
            // Sql.
            string TempFile = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            this.Converteer(volledigPadExportbestand, TempFile);

            // Create the schema.ini
            System.IO.File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
    }
}
