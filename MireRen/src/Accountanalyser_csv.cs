/*
 * Prepares a semicolon-delimited Accountanalyser export for the Jet text driver.
 * ConverteerExportBestand accepts only .csv files, copies the export unchanged to import.txt in
 * the temporary directory and writes schema.ini next to it from Schema. Schema names the columns
 * by position, and Sql turns the single signed Saldo column into separate Debet and Credit values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data.OleDb;

namespace MireRen
{
    public class Accountanalyser_csv : PreConverter
    {
        public override string ConnectionString
        {
            // The text driver treats the Data Source as a folder; the @@ placeholder is not
            // replaced in this class.
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Accountanalyser (.csv)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Accountanalyser_csv"; }
        }

        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 10;

        /// <summary>
        /// The [IMPORT.TXT] section must match the import.txt name used in ConverteerExportBestand,
        /// or the driver ignores these settings. With ColNameHeader=True the first line is taken as
        /// headers and not returned as data.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");

                // Of the ten positional columns, Sql uses only Col1, Col3 and Col9; the others are
                // named only to keep their positions.
                sb.AppendLine("Col1=GrootBoekNr TEXT");
                sb.AppendLine("Col2=niks TEXT");
                sb.AppendLine("Col3=Omschrijving TEXT");
                sb.AppendLine("Col4=niks TEXT");
                sb.AppendLine("Col5=niks TEXT");
                sb.AppendLine("Col6=niks TEXT");
                sb.AppendLine("Col7=niks TEXT");
                sb.AppendLine("Col8=niks TEXT");
                sb.AppendLine("Col9=Saldo TEXT");
                sb.AppendLine("Col10=niks TEXT");

                return sb.ToString();

            }
        }

        public override string Sql
        {
            get
            {
                // A minus anywhere in Saldo makes the row a credit. For example, "-125.50" gives
                // Debet 0 and Credit "125.50", taken by MID from after the minus to the end, while
                // "300.00" gives Debet "300.00" and Credit 0. [IMPORT#TXT] is how the driver
                // refers to import.txt.
                return "SELECT   Trim( GrootBoekNr ) As GrootboekNr " +
                              ", Trim( Omschrijving ) As Omschrijving " +
                              ", IIF( Instr( UCASE( Saldo ), '-' ) > 0, 0, Trim(Saldo) ) AS Debet " +
                              ", IIF( Instr( UCASE( Saldo ), '-' ) > 0, MID(Saldo, INSTR( Saldo, '-' ) + 1, LEN( Saldo )), 0 ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootBoekNr IS NULL ORDER BY GrootBoekNr";
            }
        }

        public Accountanalyser_csv()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Overwrite is true, so an earlier import.txt in the same directory is replaced.
            System.IO.File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
        }

        //Methode die het te Converteren bestand omzet naar een met een voor LanleRix geschikt formaat
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!System.IO.File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            String tijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, tijdelijkBestand);
            // Written after the copy and overwritten on every call, so it always describes the
            // file just copied.
            System.IO.File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
    }
}
