using System;
using System.Collections.Generic;
     using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace MireRen
{
    /// <summary>
    /// Deboe converter: turns a text export of quoted, comma-separated values into
    /// semicolon-separated import.txt with a schema.ini.
    /// </summary>
    public class Deboe_txt
        : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 4;

        public Deboe_txt()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Deboe (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Deboe_txt"; }
        }

        public override string Schema
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                sb.AppendLine("[IMPORT.TXT]");
                // The Deboe file has no header line, so Jet names the columns from the Col
                // entries. The order Debet, Credit, Omschrijving must match the order of fields in
                // the file.
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Debet TEXT");
                sb.AppendLine("Col3=Credit TEXT");
                sb.AppendLine("Col4=Omschrijving TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Lines without an account number, such as blank lines, are filtered out by the
                // WHERE clause.
                return "SELECT "
                    + "  TRIM( GrootboekNr ) As GrootboekNr "
                    + " , TRIM( Omschrijving ) As Omschrijving "
                    + " , TRIM( Debet) as Debet "
                    + " , TRIM( Credit) as Credit "
                + "FROM "
                    + "[IMPORT#TXT] "
                + " WHERE "
                    + "NOT GrootboekNr IS NULL "
                + "ORDER BY GrootboekNr";
            }
        }

        #region Privates
        /// <summary>
        /// Konvertiert het bestand met de Deboe data (.txt), met waarden tussen aanhalingstekens en gescheiden door komma's,
        /// naar een tekstbestand (.txt) gescheiden door puntkomma's zodat deze data door Lanlerix ingelezen kan worden.
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het volledige pad en de naam van het bestand dat geconverteerd moet worden</param>
        /// <param name="volledigPadTijdelijkBestand">Het volledige pad en de naam van het bestand waar de geconverteerde data in komt</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] lines = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            var sb = new StringBuilder();
            string readFromFile = string.Empty;
            foreach (string line in lines)
            {
                readFromFile = line;
                // Only the exact sequence "," counts as a separator. For example,
                // "100","5.00","0","Kas" becomes 100;5.00;0;Kas. A comma inside a quoted value is
                // kept, but a quote-comma-quote inside a value would split it.
                readFromFile = readFromFile.Replace("\",\"", KOLOM_SCHEIDER);
                // Removes only the outer quotes at the start and end of the line; unquoted fields
                // are not handled.
                readFromFile = readFromFile.Trim( '\"' );
                sb.AppendLine(readFromFile);
            }

            // Sla het resultaat op in een tijdelijk bestand
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }
        #endregion

        #region Overrides
        /// <summary>
        /// De volledige naam van het te converteren tekst bestand is vereist.
        /// </summary>
        /// <param name="volledigPadExportbestand">Deboe tekst bestand</param>
        /// <param name="tijdelijkeDirectory">Directory voor gebruik van dit programma</param>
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

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // Deze bestand is gelezen vanuit een tijdelijke directory, gebruik deze directory ook voor het wegschrijven van naar import.txt
            string volledigPadTijdelijkBestand = Path.Combine( tijdelijkeDirectory, "import.txt" );

            // schema.ini is written after import.txt; both must be in tijdelijkeDirectory for the
            // Jet connection whose Data Source replaces @@.
            Converteer( volledigPadExportbestand, volledigPadTijdelijkBestand );
            File.WriteAllText(
                Path.Combine(tijdelijkeDirectory, @"schema.ini"),
                this.Schema );
        }
        #endregion
    }
}
