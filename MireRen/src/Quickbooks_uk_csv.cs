namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Preconverter voor Quickbooks UK (.csv)
    /// </summary>
    public class Quickbooks_uk_csv : PreConverter
    {
        /// <summary>
        /// Het scheidingsteken
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Het aantal kolommen
        /// </summary>
        private const int AANTAL_KOLOMMEN = 7;

        /// <summary>
        /// De waarde van het scheidingsteken tussen grootboeknummer en omschrijving
        /// </summary>
        private const int SCHEIDINGSKAR_GRBNR_OMSCHR = 65533;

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
            get { return "Quickbooks UK (.csv)"; }
        }

        /// <summary>
        /// Uniek ID van dit financieel pakket,
        /// Dit ID moet +/- de naam zijn van het financieel pakket + extensie van bestand
        /// het gebruikt niet-toegestande tekens zoals spaties - use your judgement en wees slim
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "Quickbooks_uk_csv"; }
        }

        /// <summary>
        /// De scheman.ini (SQL metadata) om het .csv bestand aan te spreken.
        /// Quickbooks UK gebruikt een csv bestand als export tool
        /// </summary>
        public override string Schema
        {
            get
            {

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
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
        /// De SQL om velden die nodig zijn om in User#XSet.txt te schrijven aan te roepen
        /// Dwz dat ze gemapped worden naar de velden uit de Bedrijf#txt.txt (Deze aanroep gebeurt in de C# code)
        /// </summary>
        public override string Sql
        {
            get
            {
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }

        /// <summary>
        /// Converteert het csv bestand naar een ; gescheiden bestand
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het volledig pad naar het te converteren bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het volledig pad naar het tijdelijk bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Lees bestand in, skip eerste 2 header regels en laatste regel
            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            
            // Bouw een schoongemaakte file content op
            string regel;
            StringBuilder nieuweInhoud = new StringBuilder();
            // Starts at index 2 and stops before the last element, which skips the two header
            // lines and the trailing line. With fewer than 3 lines nothing is written.
            for (int i = 2; i < regels.Length - 1; i++)
            {
                regel = regels[i];
                // Thousands separators in quoted amounts like "1,250.00" are removed first, then all
                // quotes are removed before the split on commas.
                regel = Regex.Replace(regel, "\"-?\\d{1,3}(,\\d{3})+(\\.\\d+)?\"", m => m.Value.Replace(",", ""));
                regel = regel.Replace("\"", "");
                string[] arrRegel = Regex.Split(regel, ",");
                if (arrRegel.Length < 3)
                {
                    continue;
                }
                // The first field holds the ledger number and description separated by spaces. The
                // number is the first word.
                string[] arrGrbNrOmschr = arrRegel[0].Split(new char[] { ' ' });
                string grbNr = arrGrbNrOmschr[0];
                arrGrbNrOmschr[0] = "";
                // The second word is cleared when present. The remaining words are joined with
                // spaces.
                if (arrGrbNrOmschr.Length > 1)
                {
                    arrGrbNrOmschr[1] = "";
                }
                string omschr = String.Join(" ", arrGrbNrOmschr).Trim();
                // Empty amounts become 0.00, so the schema's dot decimal symbol always gets a
                // number.
                string debet = "0.00";
                if (arrRegel[1].Length > 0)
                {
                    debet = arrRegel[1];
                }
                string credit = "0.00";
                if (arrRegel[2].Length > 0)
                {
                    credit = arrRegel[2];
                }
                // The description is quoted, so a ';' in it does not start a new column.
                nieuweInhoud.AppendLine(grbNr + ";\"" + omschr + "\";" + debet + ";" + credit);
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
        public Quickbooks_uk_csv()
        {
            this.KolommenOverTeSlaan = new List<String>();
            // Lines marked SUBTOT are excluded from the import through this list.
            this.KolommenOverTeSlaan.Add("SUBTOT");
        }
    }
}
