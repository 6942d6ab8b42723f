using System.Collections.Generic;
using BelvaRix;
using System.IO;
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace MireRen
{
    /// <summary>
    /// Class voor het converteren van financieel pakket TradeApps naar Lanlerix Balanspakket
    /// </summary>
    public class TradeApps_csv : PreConverter
    {
        /// <summary>
        /// Kolomscheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Het aantal kolommen 
        /// </summary>
        private const int AANTAL_KOLOMMEN = 9;

        /// <summary>
        /// Connectionstring
        /// </summary>
        public override string ConnectionString
        {
            // The text driver reads import.txt through [IMPORT#TXT], using schema.ini.
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        /// <summary>
        /// Geeft aan of het bestand voor de conversie als data source kan worden gebruikt
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        /// <summary>
        /// Naam van het financieelpakket incl type
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "TradeApps (.csv)";
            }
        }

        /// <summary>
        /// Identitier
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "TradeApps_csv"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder strSchema = new StringBuilder();
                strSchema.AppendLine("[IMPORT.TXT]");
                strSchema.AppendLine("ColNameHeader=False");
                strSchema.AppendLine("CharacterSet=1252");
                strSchema.AppendLine("DecimalSymbol=.");
                strSchema.AppendLine("Format=Delimited(;)");
                strSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // The account column is called Rekening here. The query renames it to GrootboekNr.
                strSchema.AppendLine("Col1=Rekening TEXT");
                strSchema.AppendLine("Col2=Omschrijving TEXT");
                strSchema.AppendLine("Col3=Soort TEXT");
                strSchema.AppendLine("Col4=BeginBalans TEXT");
                strSchema.AppendLine("Col5=MutatiesDBPeriode TEXT");
                strSchema.AppendLine("Col6=MutatiesCRPeriode TEXT");
                strSchema.AppendLine("Col7=MutatiesDBTM TEXT");
                strSchema.AppendLine("Col8=MutatiesCRTM TEXT");
                strSchema.AppendLine("Col9=Eindbalans TEXT");
                return strSchema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // A minus in Eindbalans makes the row a credit. "-75.25" gives Debet 0 and Credit
                // "75.25".
                return "SELECT " +
                        "  Trim( Rekening ) As GrootboekNr " +
                      ", Trim( Omschrijving ) As Omschrijving " +
                      ", IIF( Instr( UCASE( Eindbalans ), '-' ) > 0, 0, Eindbalans ) AS Debet " +
                      ", IIF( Instr( UCASE( Eindbalans ), '-' ) > 0, MID( Eindbalans, INSTR( Eindbalans, '-' ) + 1, LEN( Eindbalans )), 0 ) AS Credit " +
                      "FROM [IMPORT#TXT] WHERE NOT Rekening IS NULL " +
                      "ORDER BY Rekening";
            }
        }

        /// <summary>
        /// Het te converteren csv bestand omzetten naar een txt waarin aanhalingstekens en ; binnen tekstvelden zijn verwijderd.
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het te converteren csv bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het tijdelijke txt bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string fileContent = File.ReadAllText(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            // The lazy pattern matches each quoted span separately. "." does not match a newline,
            // so a quoted value spanning lines is left unchanged.
            Regex regex = new Regex("\"(.*?)\"", RegexOptions.IgnorePatternWhitespace | RegexOptions.Multiline);

            string fileResult = regex.Replace(fileContent, delegate(Match m)
            {
                // Removing the quotes and any ';' inside a quoted value keeps its text in one
                // column. "\"Kas; bank\"" becomes "Kas bank".
                return m.Value.Trim(new char[] { '"' }).Replace(";", "");
            });

            // Apart from the quoted values, the file is copied unchanged, so the source must
            // already be ';'-delimited.
            File.WriteAllText(volledigPadTijdelijkBestand, fileResult, Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Het te converteren csv bestand omzetten naar een txt waarvan het scheidingsteken ;
        /// </summary>
        /// <param name="volledigPadExportbestand"></param>
        /// <param name="tijdelijkeDirectory"></param>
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
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // import.txt must match the schema section and query table name.
            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            //Schema file maken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TradeApps_csv()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
