namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.IO;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Preconverter voor FIS-DFR (.csv)
    /// </summary>
    public class FIS_DFR_csv : PreConverter
    {
        /// <summary>
        /// Het scheidingsteken
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Het aantal kolommen
        /// </summary>
        private const int AANTAL_KOLOMMEN = 4;

        #region PreConverter overrides
        /// <summary>
        /// ConnectionString om het export.csv bestand te benaderen
        /// </summary>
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

        /// <summary>
        /// Naam van het Financiele pakket + hoe je het noemt (bv Triple-M (.csv))
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "FIS-DFR (.csv)"; }
        }

        /// <summary>
        /// Uniek ID van dit financieel pakket,
        /// Dit ID moet +/- de naam zijn van het financieel pakket + extensie van bestand
        /// het gebruikt niet-toegestande tekens zoals spaties - use your judgement en wees slim
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "FIS_DFR_csv"; }
        }

        /// <summary>
        /// De scheman.ini (SQL metadata) om het .csv bestand aan te spreken.
        /// FIS-DFR gebruikt een csv bestand als export tool
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                // The converted file starts with a header line that Converteer writes, so the
                // column names are taken from it. Col3 is Credit and Col4 is Debet in the header.
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Credit TEXT");
                sb.AppendLine("Col4=Debet TEXT");
                return sb.ToString();
            }
        }

        /// <summary>
        /// De SQL om velden die nodig zijn om in User#XSet.txt te schrijven aan te roepen
        /// Dwz dat ze gemapped worden naar de velden uit de Bedrijf#txt.txt (Deze aanroep gebeurt in de C# code)
        /// </summary>
        public override string Sql
        {
            get
            {
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) As Debet , Trim( Credit ) As Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }

        /// <summary>
        /// Converteert het csv bestand naar een ; gescheiden bestand
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het volledig pad naar het te converteren bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het volledig pad naar het tijdelijk bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            StringBuilder nieuweInhoud = new StringBuilder();
            // The export is read as code page 1252, matching CharacterSet=1252 in the schema.
            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            // The order here is Credit then Debet, but the values appended below go debit third
            // and credit fourth. The header names decide which column gets which name.
            nieuweInhoud.AppendLine("Nr;Omschrijving;Credit;Debet");
            // Starts at 1, which skips the export's own header line.
            for (int i = 1; i < regels.Length; i++)
            {
                var regel = regels[i];
                // Fields are split on "",""; only lines that give exactly 25 pieces are used, and
                // all other lines are dropped silently.
                string[] arrRegel = Regex.Split(regel,"\"\",\"\"");
                if (arrRegel.Length == 25)
                {
                    string debet = "0";
                    string credit = "0";
                    // Field 19 is the balance. When it contains a minus, the amount is stored
                    // without the minus in debet. Otherwise it is stored in credit. Commas become
                    // dots to match DecimalSymbol=.
                    if (arrRegel[19].Contains("-"))
                    {
                        debet = arrRegel[19].Replace('"', ' ').Replace('-',' ').Trim().Replace(',','.');
                    }
                    else
                    {
                        credit = arrRegel[19].Replace('"', ' ').Trim().Replace(',', '.');
                    }

                    // Fields 5 and 6 hold the ledger number and the description. The description
                    // is quoted, so a ';' in it does not start a new column.
                    nieuweInhoud.Append(arrRegel[5].Trim() + ";");
                    nieuweInhoud.Append("\"" + arrRegel[6].Trim().Replace("\"", "\"\"") + "\";");
                    nieuweInhoud.Append(debet + ";");
                    nieuweInhoud.Append(credit);
                    nieuweInhoud.Append("\r\n");
                }
            }

            // Schrijf de schoongemaakte file content als tijdelijk bestand weg
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoud.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // check parameters
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            // controleer of bestand bestaat
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // controleer type bestand
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // converteer bestand en schryf schema.ini
            string tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            this.Converteer(volledigPadExportbestand, tijdelijkBestand);
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
        #endregion
        public FIS_DFR_csv()
        {
            this.KolommenOverTeSlaan = new List<String>();
        }
    }
}
