using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace MireRen
{
    /// <summary>
    /// Bestand voor Informer in .txt formaat
    /// </summary>
    public class InformerVWB_txt : PreConverter
    {
        /// <summary>
        /// Deze constante wordt gebruikt als scheidingsteken tussen de kolommen in het geconverteerde bestand. 
        /// 
        /// Momenteel wordt ';' gebruikt. De vraag is of je nog andere tekens wil gebruiken.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Connectiestring voor uitlezen van het geconverteerde exportbestand.
        /// In deze string moet @@ zit staan dat vervangen kan worden door het volledigePadGeconverteerdeExportbestand.
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                // For the Jet text driver, Data Source is the directory that holds import.txt and
                // schema.ini.
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }
        /// <summary>
        /// Geeft aan dat het te converteren exportbestand als datasource kan dienen voor de sql query.
        /// </summary>
        public override bool ExportbestandIsDataSource { get { return false; } }
        /// <summary>
        /// Naam van het financieele pakket, waaruit het export bestand gemaakt is.
        /// </summary>
        public override string FinancieelPakketEnType { get { return "Informer W&V + Balans (.txt)"; } }
        /// <summary>
        /// Id van het financieele pakket, waaruit het export bestand gemaakt is.
        /// </summary>
        public override string IdFinancieelPakket { get { return "InformerVWB_txt"; } }
        /// <summary>
        /// Schema.ini om het geconverteerde exportbestand uit te lezen.
        /// 
        /// Deze moet worden opgeslagen in de directory waar het geconverteerde exportbestand is opgeslagen.
        /// </summary>
        public override string Schema {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                // The export has no header line, so the columns get their names only from the Col
                // entries below.
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                // The amount columns are CURRENCY so that the query can add them numerically
                // instead of joining them as text.
                sb.AppendLine("Col3=WVDebet CURRENCY");
                sb.AppendLine("Col4=WVCredit CURRENCY");
                sb.AppendLine("Col5=BalansDebet CURRENCY");
                sb.AppendLine("Col6=BalansCredit CURRENCY");

                return sb.ToString();
            }
        }
        /// <summary>
        /// Sql om het geconverteerde exportbestand uit te lezen.
        /// 
        /// Deze sql query moet voldoen aan de volgende voorwaarden:
        /// - Ten hoogste 4 kolommen van het geconverteerde exportbestand uitlezen.
        /// - Op de eerste kolom moet alias GrootboekNr gebruikt worden. Deze moet gevuld worden met het grootboeknummer.
        /// - Op de 2e kolom moet alias Omschrijving gebruikt worden. Deze moet gevuld worden met de omschrijving.
        /// - Op de 3e kolom moet alias Debet gebruikt worden. Deze moet gevuld worden met de saldo's (deels of geheel) omzetten naar debet.
        /// - Op de 4e kolom moet alias Credit gebruikt woorden. Deze moet gevuld worden met de saldo's (deels of geheel) omzetten naar credit.
        /// </summary>
        public override string Sql {
            get
            {
                // The result and balance amounts are added per side. For example, WVDebet 100.00
                // plus BalansDebet 25.50 gives Debet 125.5. An empty (NULL) field counts as no
                // amount; only when both fields are NULL is the result NULL.
                return "SELECT "+
                        "   Trim( GrootboekNr ) As GrootboekNr " +
                        " , Trim( Omschrijving ) As Omschrijving " +
                        " , Trim( IIf( IsNull( WVDebet ), BalansDebet, IIf( IsNull( BalansDebet ), WVDebet, WVDebet + BalansDebet ) ) ) AS Debet " +
                        " , Trim( IIf( IsNull( WVCredit ), BalansCredit, IIf( IsNull( BalansCredit ), WVCredit, WVCredit + BalansCredit ) ) ) AS Credit " +
                        " FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public InformerVWB_txt()
        {
            KolommenOverTeSlaan = new List<string>();
            // Columns named SALDO are listed here so they are skipped during further processing.
            KolommenOverTeSlaan.Add("SALDO");
        }
        
        /// <summary>
        /// Dit is een hulp methode, die is gebruikt om het bronbestand te converteren.
        /// 
        /// Deze hulp methode wordt gebruikt door de overschreven methode ConverteerExportBestand.
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Pad naar het te converteren exportbestand.</param>
        /// <param name="volledigPadTijdelijkBestand">Pad waar het geconverteerde exportbestand naartoe geschreven moet worden.</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string lines = File.ReadAllText(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            // Every tab becomes ";", including tabs inside text fields. A field that already
            // holds a ";" is put in quotes first, so it stays one column.
            lines = Regex.Replace(lines, "[^\t\r\n]*;[^\t\r\n]*", m => m.Value.StartsWith("\"") ? m.Value : "\"" + m.Value.Replace("\"", "\"\"") + "\"");
            string nwText = lines.Replace("\t", KOLOM_SCHEIDER);

            File.WriteAllText(volledigPadTijdelijkBestand, nwText, Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Een exportbestand moet geconverteerd worden als de ondersteunde connectiestrings niet voldoen.
        /// 
        /// Het te converteren exportbestand staat op het volledigPadExportbestand. 
        /// In de tijdelijk directory, die wordt aangemaakt in de directory van het huidige proces, moet volledigPadGeconverteerdeExportbestand gezet worden.
        /// 
        /// Er wordt in deze methode gechecked dat volledigPadExportbestand is gezet en dat het bestand bestaat. 
        /// Op dit moment wordt er alleen gechecked op .txt.
        /// </summary>
        /// <param name="volledigPadExportbestand">Volledig pad van het bronbestand.</param>
        /// <param name="tijdelijkeDirectory">Er wordt een tijdelijke directory aangemaakt, waar het geconverteerde exportbestand naartoe geconverteerd moet worden. Deze directory kan gebruikt worden als het exportbestand een tekstbestand is en er extra hulpbestanden nodig zijn. Deze directory wordt aangemaakt binnen de directory van het huidige proces.</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // Deze zijn voor elk pakket hetzelfde            
            string bestandsnaam = "import.txt";
            string pad = Path.Combine(tijdelijkeDirectory, bestandsnaam);

            Converteer(volledigPadExportbestand, pad);
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
