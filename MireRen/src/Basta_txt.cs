/*
 * Checks that the Basta export is an existing .txt file and copies its text unchanged to
 * import.txt in the temporary directory. It then writes schema.ini beside that copy so Jet's TEXT
 * driver reads each tab-separated line as 18 named columns. Sql takes the account, description and
 * closing balance from that table and splits the signed balance into Debet and Credit.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data.OleDb;

namespace MireRen
{
    /// <summary>
    /// The tab-separated Basta export is copied as text to import.txt and read through an 18-column
    /// schema.
    /// </summary>
    public class Basta_txt : PreConverter
    {
        /// <summary>
        /// The "@@" placeholder is returned as is; unlike the Excel converters, this class never
        /// replaces it.
        /// </summary>
        public override string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Basta (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Basta_txt"; }
        }

        private const string KOLOM_SCHEIDER = "\t";
        /// <summary>
        /// Matches the 18 ColN entries that Schema declares.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 18;

        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Jet applies this section only to a file named import.txt, which is the name
                // ConverteerExportBestand writes.
                sb.AppendLine("[IMPORT.TXT]");
                // With no header row, the export's first line is read as data, not as column
                // names.
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                // The delimiter is a tab, matching KOLOM_SCHEIDER.
                sb.AppendLine("Format=Delimited(\t)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");

                sb.AppendLine("Col1=Rekeningnr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=F3 TEXT");
                sb.AppendLine("Col4=F4 TEXT");
                sb.AppendLine("Col5=F5 TEXT");
                sb.AppendLine("Col6=F6 TEXT");
                sb.AppendLine("Col7=F7 TEXT");
                sb.AppendLine("Col8=F8 TEXT");
                sb.AppendLine("Col9=F9 TEXT");
                sb.AppendLine("Col10=F10 TEXT");
                sb.AppendLine("Col11=F11 TEXT");
                sb.AppendLine("Col12=F12 TEXT");
                sb.AppendLine("Col13=F13 TEXT");
                sb.AppendLine("Col14=F14 TEXT");
                sb.AppendLine("Col15=F15 TEXT");
                sb.AppendLine("Col16=F16 TEXT");
                // Column 17 holds the closing balance used for debit and credit.
                sb.AppendLine("Col17=Eindsaldo TEXT");
                sb.AppendLine("Col18=F18 TEXT");

                return sb.ToString();

            }
        }

        /// <summary>
        /// Rekeningnr is TEXT, so ORDER BY sorts as text: "100" comes before "20".
        /// </summary>
        public override string Sql
        {
            get
            {
                // The balance is trimmed before the '-' test, so "-45.00" gives Credit "45.00" and
                // Debet 0.
                return   "SELECT   Trim( Rekeningnr ) As GrootboekNr " +
                              ", Trim( Omschrijving ) As Omschrijving " +
                              ", IIF( Instr( UCASE( Trim( Eindsaldo ) ), '-' ) > 0, 0, Trim( Eindsaldo ) ) AS Debet " +
                              ", IIF( Instr( UCASE( Trim( Eindsaldo ) ), '-' ) > 0, MID( Trim( Eindsaldo ), INSTR( Trim( Eindsaldo ), '-' ) + 1, LEN( Trim( Eindsaldo ) )), 0 ) AS Credit " +
                         "FROM [IMPORT#TXT] WHERE NOT Rekeningnr IS NULL ORDER BY Rekeningnr";
            }
        }

        public Basta_txt()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Reading and writing with code page 1252 keeps the characters and line breaks as they
        /// were, with no splitting or filtering. Rows are only selected later, by the WHERE in Sql.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            //Haal de inhoud uit het bestand om te converteren
            string retval = System.IO.File.ReadAllText(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            //Schrijf het bestand weg
            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, retval, Encoding.GetEncoding(1252));

        }

        //Methode die het te Converteren bestand omzet naar een met een voor LanleRix geschikt formaat
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // The checks run in order: a null or empty path, then a missing file, then the
            // extension. Each failure throws before anything is written.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!System.IO.File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            // The extension test ignores case, so ".TXT" passes, but ".csv" throws.
            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The fixed name overwrites any import.txt left in the directory by an earlier run.
            String tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, tijdelijkBestand);
            // schema.ini is written after the copy and replaces any existing one in that
            // directory.
            System.IO.File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
    }
}
