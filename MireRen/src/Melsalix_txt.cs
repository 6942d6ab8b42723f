using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace MireRen
{
    /// <summary>
    /// Converter for Melsalix text exports. It uses the same quote-aware comma-to-semicolon rewrite
    /// as the David converter.
    /// </summary>
    public class Melsalix_txt : PreConverter
    {
        /// <summary>
        /// De kolomscheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Connectiestring
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }


        /// <summary>
        /// Geeft aan of het exportbestand als datasource dient voor de export
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Naam van het financieel pakket en type bestand (ten behve van de gebruikersinterface)
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Melsalix (.txt)";
            }
        }


        /// <summary>
        /// De id van het financieel pakket
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "Melsalix_txt";
            }
        }


        /// <summary>
        /// Het schema bestand (schema.ini)
        /// </summary>
        public override string Schema
        {
            get
            {
                var schema = new StringBuilder();

                schema.AppendLine("[IMPORT.TXT]");
                // The file has no header row, so every line is read as data.
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=Rekening TEXT");
                schema.AppendLine("Col2=Naam TEXT");
                schema.AppendLine("Col3=Debet TEXT");
                schema.AppendLine("Col4=Credit TEXT");
                schema.AppendLine("Col5=SaldiBalansDebet TEXT");
                schema.AppendLine("Col6=SaldiBalansCredit TEXT");
                schema.AppendLine("Col7=Code TEXT");

                return schema.ToString();
            }
        }


        /// <summary>
        /// De Sql
        /// </summary>
        public override string Sql
        {
            get
            {
                // Reads the Debet and Credit columns (3 and 4), not the SaldiBalans columns.
                return "SELECT   Trim( Rekening ) As GrootboekNr , Trim( Naam ) As Omschrijving , Trim( Debet ) As Debet , Trim( Credit ) As Credit FROM [IMPORT#TXT] WHERE NOT Rekening IS NULL ORDER BY Rekening";
            }
        }


        /// <summary>
        /// Converteert het te converteren naar een bestand dat Lanlerix kan inlezen (Access)
        /// </summary>
        /// <param name="volledigpadTeConvBestand"></param>
        /// <param name="volledigPadTijdelijkBestand"></param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            var regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            var sb = new StringBuilder();

            foreach (var regel in regels)
            {
                // Text inside double quotes keeps its commas. Only commas outside quotes become
                // separators, and the quotes themselves are removed.
                var elementen = regel.Split(new[] { "\"" }, StringSplitOptions.None);
                var element = string.Empty;

                for (int k = 0; k < elementen.Length; k++)
                {
                    if (k % 2 == 0)
                    {
                        element = element + elementen[k].Replace(",", ";");
                    }
                    else
                    {
                        // Quoted text holding a ';' keeps its quotes so it stays one column.
                        element = element + (elementen[k].Contains(";") ? "\"" + elementen[k] + "\"" : elementen[k]);
                    }
                }

                sb.AppendLine(element);
            }

            // Schrijf weg naar een nieuw bestand
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }


        /// <summary>
        /// Converteert het te converteren bestand naar een bestand dat in de tijdelijke directory staat en geschikt is om te converteren
        /// </summary>
        /// <param name="volledigPadExportbestand">Het volledigpath naar het te converteren bestand</param>
        /// <param name="tijdelijkeDirectory">De naam van de directory naar waarvan het geconverteerde bestand wordt weggeschreven</param>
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

            // Only ".txt" is accepted, compared case-insensitively.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public Melsalix_txt()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();	
        }
    }
}
