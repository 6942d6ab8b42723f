/*
 * Supports a tab-separated Microsoft Dynamics AX 2009 .txt export through the Jet text driver.
 * ConverteerExportBestand copies the export to import.txt in the temporary directory and writes
 * schema.ini next to it from Schema. The driver uses that file to split the columns and name them.
 * Sql then reads the copy and splits the signed closing balance into debit and credit. Unlike the
 * Excel converters, this class does not fill "@@" into ConnectionString itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace MireRen
{
    public class MicrosoftDynamicsAX2009_txt : PreConverter
    {
        /// <summary>
        /// The tab character, placed inside Delimited( ) in schema.ini.
        /// </summary>
        private const string KOLOM_SCHEIDER = "\t";

        public MicrosoftDynamicsAX2009_txt()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            // Extended Properties=TEXT selects the text driver. Its Data Source is the directory
            // holding the file and schema.ini, while the file itself is named in the FROM clause
            // of Sql.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            // Returns false, whereas the Excel converters return true.
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return @"Microsoft Dynamics AX 2009 (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return @"MicrosoftDynamicsAX2009_txt"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                // The section name must match the copied file name import.txt, or the driver will
                // not use these settings for it.
                sb.AppendLine(@"[IMPORT.TXT]");
                sb.AppendLine(@"ColNameHeader=False");
                sb.AppendLine(@"CharacterSet=1252");
                sb.AppendLine(@"DecimalSymbol=.");
                sb.AppendLine(@"Format=Delimited(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                // All seven columns are read as TEXT, so amounts reach Sql as strings and the
                // minus sign can be found with Instr.
                sb.AppendLine(@"Col1=Rekening TEXT");
                sb.AppendLine(@"Col2=Naam TEXT");
                sb.AppendLine(@"Col3=Beginsaldo TEXT");
                sb.AppendLine(@"Col4=Debet TEXT");
                sb.AppendLine(@"Col5=Credit TEXT");
                sb.AppendLine(@"Col6=Nettovershil TEXT");
                sb.AppendLine(@"Col7=Eindsaldo TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            // The text driver spells the file name import.txt as IMPORT#TXT. For Eindsaldo
            // "-1500.25", Debet is 0 and Credit is "1500.25". For "300", Debet is "300" and Credit
            // is 0. Rows without a Rekening are skipped.
            get { return "SELECT   Trim( Rekening ) As GrootboekNr "
                + ", Trim( Naam ) As Omschrijving "
                + ", IIF( Instr( UCASE( Eindsaldo ), '-' ) > 0, 0, Eindsaldo ) AS Debet "
                + ", IIF( Instr( UCASE( Eindsaldo ), '-' ) > 0, MID( Eindsaldo, INSTR( Eindsaldo, '-' ) + 1, LEN( Eindsaldo )), 0 ) AS Credit "
                + "FROM [IMPORT#TXT] WHERE NOT Rekening IS NULL ORDER BY Rekening"; }
        }

        public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // Only a ".txt" extension is accepted, in any case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The copy always gets this fixed name, so it matches both the [IMPORT.TXT] section
            // and the FROM clause.
            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

            // Kopieer het te converteren bestand naar de tijdelijke directory naam import.txt
            File.Copy(volledigPadExportbestand, volledigPadTijdelijkBestand, true);

            // Het schema bestand zal op een vast pad staan.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
    }
}
