/*
 * Prepares an Accountview 9.0 comma-separated export so the Jet text driver can read it.
 * ConverteerExportBestand checks the path, copies the export unchanged to import.txt in the
 * temporary directory, and writes schema.ini beside it from Schema. The caller then reads the copy
 * with Sql through ConnectionString. Sql splits the single signed amount column into Debet and
 * Credit.
 */
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MireRen
{
    /// <summary>
    /// Pre-converter for Accountview 9.0 comma-separated text exports; the file is copied
    /// unchanged.
    /// </summary>
    public class Accountview9_txt : PreConverter
    {
        const string KOLOM_SCHEIDER = ",";
        const int AANTAL_KOLOMMEN = 5;

        override public string ConnectionString
        {
            get
            {
                // The "@@" placeholder is left for the caller to replace with the data source
                // path.
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        /// <summary>
        /// False: the driver reads the copy import.txt and the schema.ini beside it, not the export
        /// itself.
        /// </summary>
        override public bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }

        override public string FinancieelPakketEnType
        {
            get
            {
                return @"Accountview 9.0 (.txt)";
            }
        }

        override public string IdFinancieelPakket
        {
            get
            {
                return @"Accountview9_txt";
            }
        }

        /// <summary>
        /// Schema van het te converteren bestand
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                // The section name must match the "import.txt" file written by
                // ConverteerExportBestand.
                sb.AppendLine("[IMPORT.TXT]");
                // The first line of the export is read as data, not as column names.
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                // Fields are separated by commas, so amounts must use a point as decimal
                // separator.
                sb.AppendLine("Format=Delimited(,)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=fldNummer TEXT");
                sb.AppendLine("Col2=fldOmschrijving TEXT");
                sb.AppendLine("Col3=fldDebetCredit TEXT");
                // PrevYear and Onbekend are declared but not selected.
                sb.AppendLine("Col4=PrevYear TEXT");
                sb.AppendLine("Col5=Onbekend TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // A minus anywhere in the amount makes it a credit. For "-150.00", Instr returns
                // 1, so Debet is 0 and MID from position 2 gives Credit "150.00". For "200.00",
                // Debet is "200.00" and Credit is 0. Because fldNummer is TEXT, ORDER BY sorts as
                // text, so "100" comes before "20".
                string res = @"SELECT " +
                          @"  Trim( fldNummer ) As GrootboekNr " +
                          @" , Trim( fldOmschrijving ) As Omschrijving " +
                          @", IIF( Instr( UCASE( Trim( fldDebetCredit ) ), '-' ) > 0, 0, Trim( fldDebetCredit ) ) AS Debet " +
                          @", IIF( Instr( UCASE( Trim( fldDebetCredit ) ), '-' ) > 0, MID( Trim( fldDebetCredit ), INSTR( Trim( fldDebetCredit ), '-' ) + 1, LEN( Trim( fldDebetCredit ) )), 0 ) AS Credit " +
                          @"FROM [IMPORT#TXT]  " +
                          @"WHERE NOT fldNummer IS NULL " +
                          @"ORDER BY fldNummer";

                return res;
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
        }

        override public void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Each failed check throws a plain Exception with a Dutch message. The extension test
            // ignores case, so ".TXT" is also accepted.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception(@"Bestand " + volledigPadExportbestand + @" bestaat niet.");
            }
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The fixed name must match the [IMPORT.TXT] schema section and the [IMPORT#TXT] table
            // in Sql.
            string volLedigPadTeConverterenbestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            // Overwrites an earlier import.txt in the temporary directory.
            Converteer(volledigPadExportbestand, volLedigPadTeConverterenbestand);
            // Written after the copy. An earlier schema.ini in the same directory is replaced.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        public Accountview9_txt()
        {
            // The list stays empty, so no columns are skipped for this package.
            KolommenOverTeSlaan = new List<string>();
        }
    }
}
