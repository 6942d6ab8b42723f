/*
 * Prepares a semicolon-separated export for the Jet text driver by copying it unchanged to
 * import.txt in a temporary directory and writing a matching schema.ini beside it. Sql then reads
 * the three positional columns and splits the single signed balance into Debet and Credit.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Text;
namespace MireRen
{
    public class KB_WinFin_csv : PreConverter
    {
        #region Load Settings

        private const string KOLOM_SCHEIDER = ";";

        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "KB WinFin (.csv)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "KB_WinFin_csv"; }
        }

        public override string Schema
        {
            get
            {
                var sb = new StringBuilder();
                // The section name matches the import.txt copy, and DecimalSymbol=. means balances
                // use a point as decimal separator.
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Saldo TEXT");
                return sb.ToString();
            }
        }


        public override string Sql
        {
            // Filter eventuele REC - wort periode - doelperiode col(1) niet mee genomen, deze zijn 100% blanco
            get
            {
                // Jet's IIF treats any non-zero Instr position as true, so a Saldo of "-250.00"
                // gives Debet 0 and Credit "250.00", while "250.00" gives Debet "250.00" and
                // Credit 0; rows with an empty first column are dropped.
                return "(SELECT " +
                        "  Trim( GrootboekNr ) AS GrootboekNr , " +
                        "Trim( Omschrijving ) AS Omschrijving , " +
                        "IIF( Instr( UCASE( Saldo ), '-' ) , 0, Saldo) AS Debet , " +
                        "IIF( Instr( UCASE( Saldo ), '-' ) , MID(Saldo, INSTR(Saldo, '-' ) + 1, LEN(Saldo)), 0 ) AS Credit " +
                        "FROM [IMPORT#TXT] " +
                        "WHERE NOT GrootboekNr IS NULL " +
                    "ORDER BY GrootboekNr ASC) ";
            }
        }

        #endregion

        #region Methodes

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The copy overwrites any earlier import.txt and changes no content, so the export
            // must already be semicolon-separated with account, description and balance in that
            // order.
            File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Only an existing file with a .csv extension, in any letter case, is accepted.
            if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand)) throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // Bouw tijdelijk pad
            var tijdelijkBestandsPad = Path.Combine(tijdelijkeDirectory, "import.txt");

            // Converteer bestand naar tijdelijke directory.
            Converteer(volledigPadExportbestand, tijdelijkBestandsPad);

            // Schrijf tijdelijk schema.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        #endregion

        #region Construction

        public KB_WinFin_csv()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        #endregion
    }
}
