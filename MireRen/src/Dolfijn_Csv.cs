using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace MireRen
{
    /// <summary>
    /// Bestand voor Dolfijn in .csv formaat
    /// </summary>
    public class Dolfijn_csv : PreConverter
    {
        /// <summary>
        /// Deze constante wordt gebruikt als scheidingsteken tussen de kolommen in het geconverteerde bestand. 
        /// 
        /// Momenteel wordt ';' gebruikt. De vraag is of je nog andere tekens wil gebruiken.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Aantal kolommen per regel van het te converteren exportbestand.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 15;

        /// <summary>
        /// Connectiestring voor uitlezen van het geconverteerde exportbestand.
        /// In deze string moet @@ zit staan dat vervangen kan worden door het volledigePadGeconverteerdeExportbestand.
        /// </summary>
        public override string ConnectionString { get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }
        /// <summary>
        /// Geeft aan dat het te converteren exportbestand als datasource kan dienen voor de sql query.
        /// </summary>
        public override bool ExportbestandIsDataSource { get { return false; } }
        /// <summary>
        /// Naam van het financieele pakket, waaruit het export bestand gemaakt is.
        /// </summary>
        public override string FinancieelPakketEnType { get { return "Dolfijn (.csv)"; } }
        /// <summary>
        /// Id van het financieele pakket, waaruit het export bestand gemaakt is.
        /// </summary>
        public override string IdFinancieelPakket { get { return "Dolfijn_csv"; } }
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
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=HoofdGroepID TEXT");
                sb.AppendLine("Col2=RekeningGroepID TEXT");
                sb.AppendLine("Col3=RekeningID TEXT");
                sb.AppendLine("Col4=KostenPlaatsID TEXT");
                sb.AppendLine("Col5=BalansJN TEXT");
                sb.AppendLine("Col6=BeginBalans TEXT");
                sb.AppendLine("Col7=DebetVoorPeriode TEXT");
                sb.AppendLine("Col8=CreditVoorPeriode TEXT");
                sb.AppendLine("Col9=DebetBinnenPeriode TEXT");
                sb.AppendLine("Col10=CreditBinnenPeriode TEXT");
                sb.AppendLine("Col11=NulSaldo TEXT");
                sb.AppendLine("Col12=Omschrijving TEXT");
                sb.AppendLine("Col13=SkipExcel TEXT");
                sb.AppendLine("Col14=Margecode TEXT");
                sb.AppendLine("Col15=CBScode TEXT");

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
                // Debet includes the opening balance: for example BeginBalans 100.004 plus
                // DebetBinnenPeriode 20.5 gives 120.5. Credit uses only the amount within the
                // period. The columns are TEXT, so Round converts them to numbers here.
                return "SELECT "+
                        "   Trim( RekeningID ) As GrootboekNr " +
                        " , Trim( Omschrijving ) As Omschrijving " +
                        " , Trim( Round(DebetBinnenPeriode,2) + Round(BeginBalans,2) ) AS Debet " +
                        " , Trim( Round(CreditBinnenPeriode,2) ) AS Credit " +
                        " FROM [IMPORT#TXT] WHERE NOT RekeningID IS NULL ORDER BY RekeningID";
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public Dolfijn_csv()
        {
            KolommenOverTeSlaan = new List<string>();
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
            string text = File.ReadAllText(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            // Each non-greedy match covers one quoted field. Multiline has no effect without ^ or
            // $. IgnorePatternWhitespace does not touch the literal quotes in this pattern.
            Regex re = new Regex(@"""(.*?)""", RegexOptions.Multiline | RegexOptions.IgnorePatternWhitespace);
            var nwText = re.Replace(text, (m) =>
            {
                // The quotes are removed and any ";" inside the field is deleted, so quoted text
                // never adds a delimiter. For example "a;b" becomes ab. Quoted fields that contain
                // a doubled quote get split wrongly by the non-greedy match.
                return m.Value.Trim(new char[] { '"' }).Replace(";", string.Empty);
            });


            // The result goes to import.txt, which the schema section [IMPORT.TXT] describes with
            // 15 columns.
            File.WriteAllText(volledigPadTijdelijkBestand, nwText, Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Een exportbestand moet geconverteerd worden als de ondersteunde connectiestrings niet voldoen.
        /// 
        /// Het te converteren exportbestand staat op het volledigPadExportbestand. 
        /// In de tijdelijk directory, die wordt aangemaakt in de directory van het huidige proces, moet volledigPadGeconverteerdeExportbestand gezet worden.
        /// 
        /// Er wordt in deze methode gechecked dat volledigPadExportbestand is gezet en dat het bestand bestaat. 
        /// Op dit moment wordt er alleen gechecked op .csv.
        /// </summary>
        /// <param name="volledigPadExportbestand">Volledig pad van het bronbestand.</param>
        /// <param name="tijdelijkeDirectory">Er wordt een tijdelijke directory aangemaakt, waar het geconverteerde exportbestand naartoe geconverteerd moet worden. Deze directory kan gebruikt worden als het exportbestand een tekstbestand is en er extra hulpbestanden nodig zijn. Deze directory wordt aangemaakt binnen de directory van het huidige proces.</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // Deze 2 zijn voor elk pakket hetzelfde            
            string bestandsnaam = "import.txt";       
            string pad = Path.Combine(tijdelijkeDirectory, bestandsnaam);       

            Converteer(volledigPadExportbestand, pad);
            // schema.ini must sit next to import.txt for the Jet text driver to apply the column
            // definitions.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
