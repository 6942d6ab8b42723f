using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data.Odbc;

namespace MireRen
{
    /// <summary>
    /// Converts a fixed-width cost-centre text report into a semicolon file with a header line,
    /// read back through the Jet text driver with schema.ini.
    /// </summary>
    public class syntess_kostenplaats_txt : PreConverter
    {
        #region Variabelen
        //Een kolomscheider is een char waarmee een kolom wordt gescheiden.
        private const string KOLOM_SCHEIDER = ";";
        #endregion

        Int32 RowCounter = 99900;

        public syntess_kostenplaats_txt()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
        }
        // De connection string voor de ODBC verbinding.
        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        /// <summary>
        /// Zegt dat het bestand met de helplijn is te gebruiken
        /// als bron voor de ODBC verbinding.  
        /// </summary>
        override public bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        /// <summary>
        /// Voor de tabel LANLERIX.FILE de velden directory_id of filetype van de te converteren bestanden 
        /// aan of maak nieuwe id's die in de converter en in het registry van de server moeten worden opgenomen 
        /// en aangepast.
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "Syntess kostenplaats (.txt)"; }
        }

        /// <summary>
        /// Voor de kolom IdFinancieelPakket van de tabel LANLERIX.FILE een ID invullen>
        /// waarop het importbestand moet gaan afstemmen.
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "syntess_kostenplaats_txt"; }
        }

        /// <summary>
        /// Zorg ervoor dat het schema klopt met hetgeen wat je naar export wilt converteren
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder Schema = new StringBuilder();
                Schema.AppendLine("[IMPORT.TXT]");
                Schema.AppendLine("ColNameHeader=True"); // Column header
                Schema.AppendLine("CharacterSet=1252");
                Schema.AppendLine("DecimalSymbol=,");
                Schema.AppendLine("Format=DELIMITED(;)");
                Schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                Schema.AppendLine("Col1=GrootboekNr TEXT");
                Schema.AppendLine("Col2=Omschrijving TEXT");
                Schema.AppendLine("Col3=Debet TEXT");
                Schema.AppendLine("Col4=Credit TEXT");
                Schema.AppendLine("Col5=ResultRekCredit TEXT");
                Schema.AppendLine("Col6=EindBalansDebet TEXT");
                Schema.AppendLine("Col7=EindBalansCredit TEXT");
                return Schema.ToString();
            }
        }


        private void Converteer(String volledigpadTeConvBestand, String volledigPadTijdelijkBestand)
        {
            var RegelsInBestand = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            StringBuilder Nieuweinhoud = new StringBuilder();
            // This header is the line skipped by ColNameHeader=True; the driver takes column names
            // from schema.ini.
            Nieuweinhoud.AppendLine("GrootboekNummer;Omschrijving;Debet;Credit");
            string Grootboek_nummer = string.Empty;
            String regel = string.Empty;

            foreach (string Regel in RegelsInBestand)
            {
                // HaalRij reads up to position 36 unconditionally, so shorter lines would throw on
                // Substring and are skipped here.
                if (Regel.Length > 35)
                    HaalRij(Regel, Nieuweinhoud);
            }
            File.WriteAllText(volledigPadTijdelijkBestand, Nieuweinhoud.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Fixed layout: account number in positions 0-5, description 6-35, debit from 44 and
        /// credit from 57, each up to 13 characters.
        /// </summary>
        private void HaalRij(string regel, StringBuilder nieuweInhoud)
        {
            string regelSter = "";
            string grootboek = "";
            string omschrijving = "";
            string debet = "";
            string credit = "";
            Int32 res;

            bool isgrootboek = false;

            omschrijving = regel.Substring(6, 30).Trim();

            // Only lines whose first six characters parse as an integer are account rows; headers
            // and totals are left out. TryParse accepts leading and trailing spaces.
            if (Int32.TryParse(regel.Substring(0, 6), out res))
            {
                grootboek = regel.Substring(0, 6).Trim();
                isgrootboek = true;
            }


            if (isgrootboek)
            {
                // Debit and credit stay empty when the line ends before their column, giving an
                // empty field instead of an exception.
                if (regel.Length > 44)
                    debet = regel.Substring(44, Math.Min(13, regel.Length - 44)).Trim();
                if (regel.Length > 57)
                    credit = regel.Substring(57, Math.Min(13, regel.Length - 57)).Trim();

                // The trailing separator gives a fifth empty field; schema.ini defines seven
                // columns, so absent ones read as empty.
                regelSter = grootboek + KOLOM_SCHEIDER
                         + "\"" + omschrijving.Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER
                         + debet + KOLOM_SCHEIDER
                         + credit + KOLOM_SCHEIDER;
                nieuweInhoud.AppendLine(regelSter);
            }
        }

        #region ConverteerExportBestand

        /// <summary>
        /// konverteert de geëxporteerde database naar Csv 
        /// </summary>
        public override void ConverteerExportBestand
            (String volledigPadExportbestand, String tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string importbestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, importbestand);
            // Jet reads schema.ini from the folder of the text file, so it has to be written next
            // to import.txt before the query runs.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        /// <summary>
        /// De SQL om het exportbestand dat ongewild door het financiele pakket is gewijzigd te converteren naar een bestand
        /// dat alleen gebruik maakt van de tab character als scheidingsteken, alleen gebruik maakt
        /// van dd-mm-yyyy als datumformaat en alleen punten gebruikt worden voor getallen.
        /// </summary>
        public override string Sql
        {
            get { return "SELECT  " +
                        "         Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit " +
                        "FROM [IMPORT#TXT] " +
                        "WHERE NOT GrootboekNr IS NULL " +
                        "ORDER BY GrootboekNr"; }
        }
        #endregion
    }
}
