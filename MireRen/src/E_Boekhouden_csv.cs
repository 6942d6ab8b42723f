namespace MireRen
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Preconverter voor E-Boekhouden (.csv)
    /// </summary>
    public class E_Boekhouden_csv : PreConverter
    {
        /// <summary>
        /// Het scheidingsteken
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Het aantal kolommen
        /// </summary>
        private const int AANTAL_KOLOMMEN = 8;

        #region PreConverter overrides
        /// <summary>
        /// ConnectionString om het export.csv bestand te benaderen
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                // Data Source is left as @@ here; the caller fills in the path. The Jet text
                // driver then reads import.txt with the schema.ini written next to it.
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                // False means the query runs against the converted import.txt in the temporary
                // directory, not against the export file itself.
                return false;
            }
        }

        /// <summary>
        /// Naam van het Financiele pakket + hoe je het noemt (bv Triple-M (.csv))
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "E-Boekhouden (.csv)"; }
        }

        /// <summary>
        /// Uniek ID van dit financieel pakket,
        /// Dit ID moet +/- de naam zijn van het financieel pakket + extensie van bestand
        /// het gebruikt niet-toegestande tekens zoals spaties - use your judgement en wees slim
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "E_Boekhouden_csv"; }
        }

        /// <summary>
        /// De scheman.ini (SQL metadata) om het .csv bestand aan te spreken.
        /// E-boekhouden gebruikt een csv bestand als export tool
        /// </summary>
        public override string Schema
        {
            get
            {

                StringBuilder sb = new StringBuilder();
                // The section name has to match the import.txt file that ConverteerExportBestand
                // writes, or the text driver ignores these settings.
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Debet_col TEXT");
                // The leading space in this column definition is part of the line as written; the
                // query refers to the column as Credit_col.
                sb.AppendLine("Col4= Credit_col TEXT");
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
                // IMPORT#TXT is how the Jet text driver names import.txt in a query. The WHERE
                // clause drops lines that have no ledger number.
                return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet_col ) As Debet , Trim( Credit_col ) As Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }

        /// <summary>
        /// Converteert het csv bestand naar een ; gescheiden bestand
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het volledig pad naar het te converteren bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het volledig pad naar het tijdelijk bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Lees bestand in
            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            // Bouw een schoongemaakte file content op
            string[] verdeeldeRegel;
            StringBuilder nieuweInhoud = new StringBuilder();
            string convertedLine;
            foreach (string regel in regels)
            {
                convertedLine = string.Empty;
                // Strips only the outer quotes, so "a","b" becomes a","b and the split on a quote
                // plus a comma then yields the separate fields.
                string trimedRegel = regel.Trim('"');
                verdeeldeRegel = trimedRegel.Split(new string[] { "\"," }, StringSplitOptions.None);
                foreach (string kolom in verdeeldeRegel)
                {
                    if (kolom.IndexOf(@"""") >= 0)
                    {
                        // The field still holds quotes, so quote-comma pairs become separators and
                        // the leftover quotes are removed. The field then ends with a semicolon. A
                        // single quoted field holding a semicolon is put in quotes so it stays one
                        // column.
                        string veld = kolom.Replace(",\"", ";").Trim('"').Replace("\"", "");
                        if (kolom.IndexOf(";") >= 0 && kolom.IndexOf(",\"") < 0)
                            veld = "\"" + veld + "\"";
                        convertedLine += (veld + ";");
                        continue;
                    }

                    if (kolom.IndexOf(",") >= 0)
                    {
                        // An unquoted field that has commas is split on each comma. No semicolon
                        // is added after it, so the next field joins onto the last piece.
                        convertedLine += (kolom.Replace(",", ";"));
                        continue;
                    }

                    convertedLine += (kolom + ";");
                }

                nieuweInhoud.AppendLine(convertedLine);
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
            // import.txt has to exist before the query runs. schema.ini is written next to it so
            // the text driver finds it in the same directory.
            this.Converteer(volledigPadExportbestand, tijdelijkBestand);
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
        #endregion
        public E_Boekhouden_csv()
        {
            this.KolommenOverTeSlaan = new List<String>();
            // Lines marked SUBTOT are excluded from the import through this list.
            this.KolommenOverTeSlaan.Add("SUBTOT");
        }
    }
}
