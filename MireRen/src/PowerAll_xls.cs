using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;

namespace MireRen
{
    /// <summary>
    /// Bestand voor PowerAll in .xls formaat
    /// </summary>
    public class PowerAll_xls : PreConverter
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
        public override string ConnectionString { get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; } }
        /// <summary>
        /// Geeft aan dat het te converteren exportbestand als datasource kan dienen voor de sql query.
        /// </summary>
        public override bool ExportbestandIsDataSource { get { return false; } }
        /// <summary>
        /// Naam van het financieele pakket, waaruit het export bestand gemaakt is.
        /// </summary>
        public override string FinancieelPakketEnType { get { return "PowerALL (.xls)"; } }
        /// <summary>
        /// Id van het financieele pakket, waaruit het export bestand gemaakt is.
        /// </summary>
        public override string IdFinancieelPakket { get { return "PowerAll_xls"; } }
        /// <summary>
        /// Schema.ini om het geconverteerde exportbestand uit te lezen.
        /// 
        /// Deze moet worden opgeslagen in de directory waar het geconverteerde exportbestand is opgeslagen.
        /// </summary>
        public override string Schema {
            get
            {
                var sb = new StringBuilder();
                // The section name must equal the file name written in ConverteerExportBestand, so
                // the Jet text driver applies these settings to import.txt.
                sb.AppendLine("[IMPORT.TXT]");
                // True matches the header line that Converteer writes first, so the driver takes
                // the column names from that line.
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                // The delimiter here and in Converteer both come from KOLOM_SCHEIDER, so changing
                // the constant keeps them in step.
                sb.AppendLine("Format=DELIMITED(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Debet TEXT");
                sb.AppendLine("Col4=Credit TEXT");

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
                // [IMPORT#TXT] is how the Jet text driver refers to import.txt: the dot in the
                // file name becomes #.
                return @"SELECT " +
                        "   Trim( GrootboekNr ) As GrootboekNr " +
                        " , Trim( Omschrijving ) As Omschrijving " +
                        " , Trim( Debet ) As Debet " +
                        " , Trim( Credit ) As Credit " +
                        " FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public PowerAll_xls()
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
            // open het bestand
            XDocument xmlLoad;
            // The export is read as XML in the Excel 2003 spreadsheet format despite the .xls
            // extension. DTDs are ignored and no resolver is set, so external entities are never
            // fetched.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null, IgnoreWhitespace = true };
            using (var reader = XmlReader.Create(volledigpadTeConvBestand, settings))
                xmlLoad = XDocument.Load(reader);
            // All Row elements in the spreadsheet namespace are taken, across every worksheet in
            // the file.
            var regels = from regel in xmlLoad.Descendants("{urn:schemas-microsoft-com:office:spreadsheet}Row")
                            select regel;

            var sb = new StringBuilder();
            sb.AppendLine("GrootboekNr" + KOLOM_SCHEIDER + "Omschrijving" + KOLOM_SCHEIDER + "Debet" + KOLOM_SCHEIDER + "Credit");
            foreach (var regel in regels)
            {
                var kolommen = regel.Elements("{urn:schemas-microsoft-com:office:spreadsheet}Cell");
                var cellen = new Dictionary<int, XElement>();
                int positie = 0;
                foreach (var cel in kolommen)
                {
                    var indexAttribuut = cel.Attribute("{urn:schemas-microsoft-com:office:spreadsheet}Index");
                    if (indexAttribuut != null)
                        positie = int.Parse(indexAttribuut.Value) - 1;
                    cellen[positie++] = cel;
                }

                // Rows that do not reach the fifth column, such as titles or blank rows, are skipped.
                // Cells are placed by their position, using the Index attribute when cells
                // before them were left out of the XML.
                if (kolommen != null && positie >= 5)
                {
                    var grootboeknr = cellen.ContainsKey(0) ? cellen[0] : null;
                    // Cell index 1 is skipped: the description comes from the third cell.
                    var omschrijving = cellen.ContainsKey(2) ? cellen[2] : null;
                    var debetKolom = cellen.ContainsKey(3) ? cellen[3] : null;
                    var creditKolom = cellen.ContainsKey(4) ? cellen[4] : null;

                    var grootboeknrDataKolom = grootboeknr == null ? null : grootboeknr.Element("{urn:schemas-microsoft-com:office:spreadsheet}Data");
                    var omschrijvingDataKolom = omschrijving == null ? null : omschrijving.Element("{urn:schemas-microsoft-com:office:spreadsheet}Data");
                    var debetDataKolom = debetKolom == null ? null : debetKolom.Element("{urn:schemas-microsoft-com:office:spreadsheet}Data");
                    var creditDataKolom = creditKolom == null ? null : creditKolom.Element("{urn:schemas-microsoft-com:office:spreadsheet}Data");
                    
                    var grootboeknrWaarde = grootboeknrDataKolom == null ? string.Empty : grootboeknrDataKolom.Value;
                    var omschrijvingWaarde = omschrijvingDataKolom == null ? string.Empty : omschrijvingDataKolom.Value;
                    // Missing amounts become "0" and a missing number or description becomes
                    // empty. Rows with an empty ledger number are still written, but the Jet
                    // driver reads the empty field as NULL and the query's IS NULL filter drops
                    // it.
                    var debetWaarde = debetDataKolom == null ? "0" : debetDataKolom.Value;
                    var creditWaarde = creditDataKolom == null ? "0" : creditDataKolom.Value;

                    // The description is quoted, so a ";" inside it does not add an extra column
                    // to that line.
                    string regel2 = string.Format("{1}{0}\"{2}\"{0}{3}{0}{4}", KOLOM_SCHEIDER, grootboeknrWaarde.Trim(), 
                            omschrijvingWaarde.Trim().Replace("\"", "\"\""), debetWaarde.Trim(), creditWaarde.Trim());

                    sb.AppendLine(regel2);
                }
            }

            // The file is written in code page 1252, matching CharacterSet=1252 in the schema.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Een exportbestand moet geconverteerd worden als de ondersteunde connectiestrings niet voldoen.
        /// 
        /// Het te converteren exportbestand staat op het volledigPadExportbestand. 
        /// In de tijdelijk directory, die wordt aangemaakt in de directory van het huidige proces, moet volledigPadGeconverteerdeExportbestand gezet worden.
        /// 
        /// Er wordt in deze methode gechecked dat volledigPadExportbestand is gezet en dat het bestand bestaat. 
        /// Op dit moment wordt er alleen gechecked op .xls.
        /// </summary>
        /// <param name="volledigPadExportbestand">Volledig pad van het bronbestand.</param>
        /// <param name="tijdelijkeDirectory">Er wordt een tijdelijke directory aangemaakt, waar het geconverteerde exportbestand naartoe geconverteerd moet worden. Deze directory kan gebruikt worden als het exportbestand een tekstbestand is en er extra hulpbestanden nodig zijn. Deze directory wordt aangemaakt binnen de directory van het huidige proces.</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // Deze zijn voor elk pakket hetzelfde    
            string bestandsnaam = "import.txt";
            string pad = Path.Combine(tijdelijkeDirectory, bestandsnaam);

            Converteer(volledigPadExportbestand, pad);
            // schema.ini is written after the data file and into the same directory, because the
            // Jet text driver looks for it next to the file it reads.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
