using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace MireRen
{
    /// <summary>
    /// Pre-Converter class
    /// </summary>
    public class REMS_spl : PreConverter
    {
        private int RowCounter = 99900;

        /// <summary>
        /// The semicolon output separator must match Format=DELIMITED(;) in Schema.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Initializes a new instance of the REMS_spl class.
        /// </summary>
        public REMS_spl()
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
            get { return "REMS (.spl)"; }
        }

        /// <summary>
        /// Gets the financieel pakket and type in this format: financieelpakket_type, underscore separated, type is in lowercase
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "REMS_spl"; }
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
                // ColNameHeader=True makes Jet skip the header line Converteer writes. Column
                // names come from Col1..Col7 here, not from that header.
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // The account number is read as DOUBLE, so leading zeros are not kept and ORDER BY
                // sorts it numerically.
                sb.AppendLine("Col1=GrootboekNr DOUBLE");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Debet TEXT");
                sb.AppendLine("Col4=Credit TEXT");
                sb.AppendLine("Col5=ResultRekCredit TEXT");
                sb.AppendLine("Col6=EindBalansDebet TEXT");
                sb.AppendLine("Col7=EindBalansCredit TEXT");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Gets the SQL that we have to use to obtain the grootboek-data from the export-file.
        /// </summary>
        public override string Sql
        {
            // Rows without an account number are dropped; only the first four columns are
            // selected.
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
        /// Converteert het REMS spl-bestand naar totaalgroepen lanlerix
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het te converteren bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het gesconverteerde bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Encoding.Default reads the print file in the system ANSI code page, so its
            // box-drawing bytes map to fixed chars.
            string[] bestand = File.ReadAllLines(volledigpadTeConvBestand, Encoding.Default);

            StringBuilder sb = new StringBuilder();
            // This header line is skipped by Jet because ColNameHeader=True.
            sb.AppendLine("GrootboekNummer;Omschrijving;Debet;Credit");

            foreach (var regel in bestand)
            {
                // Both vertical-bar characters used in the print file are unified to one separator
                // before counting.
                string temp = regel.Replace('\xb3', '\xBA');

                // Only table rows with exactly 13 separators (14 fields) are taken; titles, rulers
                // and wrapped lines are skipped. Field 0 is the text before the first bar.
                if (temp.Count(c => c == '\xBA') == 13)
                {
                    string[] tempsplit = temp.Split('\xBA');

                    string GrootboekNr = tempsplit[1];
                    string Omschrijving = tempsplit[2];
                    // Fields 7 and 8 hold the amounts; they are copied untrimmed, and Jet trims
                    // them in Sql.
                    string Debet = tempsplit[7];
                    string Credit = tempsplit[8];

                    int tester = 0;

                    // A failed parse leaves tester at 0, so non-numeric account numbers and
                    // account 0 are both skipped.
                    int.TryParse(GrootboekNr, out tester);

                    // Descriptions ending in " S1", " S2" or " S3" are excluded, even when the
                    // account number is numeric.
                    if (tester != 0 && (!Omschrijving.EndsWith(" S1") && !Omschrijving.EndsWith(" S2") && !Omschrijving.EndsWith(" S3")))
                    {
                        // The trailing semicolon yields an empty fifth field, which Jet maps to
                        // ResultRekCredit.
                        string tekstRegel = GrootboekNr + ";\"" + Omschrijving.Trim().Replace("\"", "\"\"") + "\";" + Debet + ";" + Credit + ";";

                        sb.AppendLine(tekstRegel);
                    }
                }
            }

            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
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

            if (!System.IO.File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".spl", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The name must be import.txt to match [IMPORT.TXT] in schema.ini and [IMPORT#TXT] in
            // Sql.
            string TempFile = System.IO.Path.Combine(tijdelijkeDirectory, @"import.txt");

            this.Converteer(volledigPadExportbestand, TempFile);

            // Create the schema.ini
            System.IO.File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
    }
}
