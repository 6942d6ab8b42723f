/*
 * Turns a Yardi XML export into a semicolon-delimited import.txt and a schema.ini in the temporary
 * directory, so that the Jet text driver can run Sql over it. ConverteerExportBestand checks the
 * path, then calls Converteer, and writes schema.ini only after that succeeds. Converteer reads
 * each Balance element and writes one line per balance with four fields: account, quoted
 * description, debit and credit. Sql then reads those lines back through the columns that Schema
 * declares.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;

namespace MireRen
{
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml;

    /// <summary>
    /// Class voor conversie van Yardi (xml)
    /// </summary>
    public class Yardi_xml : PreConverter
    {
        #region Constants

        /// <summary>
        /// Yardi kolom scheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        #endregion // Constants

        
        #region Properties

        /// <summary>
        /// De te vullen connectiestring afgeleid klassen
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        /// <summary>
        /// Bool die bepaalt of het exportbestand de datasource van de query is
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;  
            }
        }

        /// <summary>
        /// Naam van het financieel pakket inclusief export type
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Yardi (.xml)";
            }
        }

        /// <summary>
        /// Id van het financieel pakket
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "Yardi_xml";
            }
        }

        /// <summary>
        /// Schema bestand
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder schema = new StringBuilder();

                schema.AppendLine("[IMPORT.TXT]");
                // Converteer writes no header line, so the first line is already a balance.
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=,");
                schema.AppendLine("Format=DELIMITED(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=Rekening Text");
                schema.AppendLine("Col2=Omschrijving TEXT");
                schema.AppendLine("Col3=ProefDebet TEXT");
                schema.AppendLine("Col4=ProefCredit TEXT");
                // Each line carries only four fields, so this fifth column is read as empty.
                schema.AppendLine("Col5=ProefSaldo TEXT");

                return schema.ToString();
            }
        }

        /// <summary>
        /// Sql voor conversie
        /// </summary>
        public override string Sql
        {
            get
            {
                // Rekening becomes GrootboekNr. There is no WHERE clause, so every line is
                // returned. When ProefCredit is null and ProefDebet contains a minus, Debet
                // becomes 0 and Credit takes the text after the minus: ProefDebet "-12,50" gives
                // Debet 0 and Credit "12,50". Otherwise both columns are passed on trimmed.
                return @"SELECT    Trim( Rekening ) As GrootboekNr 
                                 ,  Trim( Omschrijving ) As Omschrijving 
                                 ,  IIF( ProefCredit IS NULL, 
                                                IIF( Instr( UCASE( ProefDebet ), '-' ) > 0, 0, Trim(ProefDebet) ), 
                                                Trim(ProefDebet) ) AS Debet 
                                 ,  IIF( ProefCredit IS NULL AND Instr( UCASE( ProefDebet ), '-' ) > 0, MID( ProefDebet, INSTR( ProefDebet, '-' ) + 1, LEN( ProefDebet )), Trim(ProefCredit) ) AS Credit
                         FROM [IMPORT#TXT] 
                         ORDER BY Rekening";
            }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Conversie van Yardi
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            try
            {
                var xdoc = new XmlDocument();
                xdoc.Load(volledigpadTeConvBestand);

                var sb = new StringBuilder();
                // The unprefixed XPath matches only Balance elements that have no namespace, at
                // any depth and in document order. The final order comes from ORDER BY in Sql.
                var balances = xdoc.SelectNodes("//Balance");
                foreach (XmlNode balance in balances)
                {
                    // Each Balance needs AccountId, AccountDescription and YtdBalance children; if
                    // one is missing, the indexer returns null and the InnerText access throws.
                    var grootboek = balance["AccountId"].InnerText;
                    if (grootboek.Contains('-'))
                    {
                        // Only the part before the first dash is kept: "4000-10" becomes "4000".
                        grootboek = grootboek.Split('-').First();
                    }
                    var omschrijving = balance["AccountDescription"].InnerText;
                    var bedrag = 0.0M;
                    // Commas are dropped as thousands separators before the en-US parse:
                    // "1,234.56" becomes 1234.56. NumberStyles.Any also accepts "(250.00)" as
                    // -250. A failed parse leaves bedrag at 0.
                    decimal.TryParse(balance["YtdBalance"].InnerText.Replace(",", ""), NumberStyles.Any, new CultureInfo("en-US"), out bedrag);
                    // Uses the default banker's rounding, so 2.345 becomes 2.34.
                    bedrag = Math.Round(bedrag, 2);

                    var debet = "0";
                    var credit = "0";
                    // Only positive amounts go to debit. Zero gives "0" in both columns, and
                    // -250.00 gives credit "250.00". ToString uses the current culture's decimal
                    // separator, while the schema declares ",".
                    if (bedrag > 0)
                        debet = bedrag.ToString();
                    else 
                    {
                        var creditBedrag = Math.Abs(bedrag);
                        credit = creditBedrag.ToString();
                    }

                    // The description is quoted with inner quotes doubled, so a ';' or '"' in it
                    // stays inside the second column.
                    var regel = grootboek + KOLOM_SCHEIDER + "\"" + omschrijving.Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER + debet + KOLOM_SCHEIDER + credit;
                    sb.AppendLine(regel.Trim());
                }

                // Code page 1252 matches CharacterSet=1252 in the schema. The file is written only
                // after all balances are read, so an exception earlier in the loop writes nothing.
                System.IO.File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
            }
            catch 
            {
                throw;
            }
        }

        /// <summary>
        /// Omzetting van het ingelezen bestand naar een bestand bruikbaar door de SQL string
        /// </summary>
        /// <param name="volledigPadExportbestand">Bestand met volledig pad te converteren bestand</param>
        /// <param name="tijdelijkeDirectory">Tijdelijke directory voor werk bestanden</param>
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

            // The extension is compared without regard to case; only .xml passes.
            if ( !Path.GetExtension( volledigPadExportbestand ).Equals( ".xml", StringComparison.CurrentCultureIgnoreCase ) )
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The name matches the [IMPORT.TXT] section in schema.ini and the [IMPORT#TXT] table
            // in Sql.
            string volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            this.Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // If Converteer throws, no schema.ini is written.
            File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }

        #endregion // Methods


		/// <summary>
		/// Constructor
		/// </summary>
		public Yardi_xml()
		{
			// Starts with an empty list rather than null.
			this.KolommenOverTeSlaan = new List<string>();
		}
	}
}
