/*
 * Makes an Afas Profit online .csv export readable through the Jet text provider. The export is
 * copied unchanged to import.txt in the temporary directory, and a schema.ini describing ten
 * ';'-separated columns with a header row and point decimals is written beside it. Sql reads the
 * account number from column 1, the description from column 3 and the balance from column 10, and
 * splits the balance into Debet or Credit by the presence of a '-'. The constructor puts "SUBTOT"
 * in the list of columns to skip.
 */
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace MireRen
{
    public class AfasProfitonline_csv : PreConverter
    {
        const string KOLOM_SCHEIDER = ";";
        const int AANTAL_KOLOMMEN = 10;

        override public string ConnectionString
        {
            get
            {
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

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
                return @"Afas Profit online (.csv)";
            }
        }

        override public string IdFinancieelPakket
        {
            get
            {
                return @"AfasProfitonline_csv";
            }
        }

        /// <summary>
        /// Schema van het te converteren bestand
        /// </summary>
        public override string Schema
        {
            get
            {
                // With ColNameHeader=True the first line is read as column names. The positions
                // matter: Omschrijving is the third field and Saldo the tenth, and every "niks"
                // column is left unused by the query.
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");

                sb.AppendLine("Col1=GrootBoekNr TEXT");
                sb.AppendLine("Col2=niks TEXT");
                sb.AppendLine("Col3=Omschrijving TEXT");
                sb.AppendLine("Col4=niks TEXT");
                sb.AppendLine("Col5=niks TEXT");
                sb.AppendLine("Col6=niks TEXT");
                sb.AppendLine("Col7=niks TEXT");
                sb.AppendLine("Col8=niks TEXT");
                sb.AppendLine("Col9=niks TEXT");
                sb.AppendLine("Col10=Saldo TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // A '-' anywhere in Saldo sends the text after the first '-' to Credit and gives
                // Debet 0. For example "-80.10" gives Debet 0 and Credit "80.10", while "80.10"
                // gives Debet "80.10" and Credit 0.
                string res = @"SELECT " +
                          @"  Trim( GrootBoekNr ) As GrootboekNr " +
                          @" , Trim( Omschrijving ) As Omschrijving " +
                          @", IIF( Instr( UCASE( Saldo ), '-' ) > 0, 0, Trim(Saldo) ) AS Debet " +
                          @", IIF( Instr( UCASE( Saldo ), '-' ) > 0, MID(Saldo, INSTR( Saldo, '-' ) + 1, LEN( Saldo )), 0 ) AS Credit " +
                          @"FROM [IMPORT#TXT]  " +
                          @"WHERE NOT GrootBoekNr IS NULL " +
                          @"ORDER BY GrootBoekNr";

                return res;
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The export is copied unchanged, overwriting any earlier import.txt in the temporary
            // directory.
            File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
        }

        override public void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }
            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception(@"Bestand " + volledigPadExportbestand + @" bestaat niet.");
            }

            // Only a .csv extension is accepted, in any letter case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The name must stay import.txt to match Schema's [IMPORT.TXT] section and the query's
            // [IMPORT#TXT].
            string volLedigPadTeConverterenbestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volLedigPadTeConverterenbestand);
            // schema.ini is written after the copy, into the same directory as import.txt.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        public AfasProfitonline_csv()
        {
            KolommenOverTeSlaan = new List<string>();
            // Of the converters here, this is the only one whose list of columns to skip is not
            // empty.
            KolommenOverTeSlaan.Add("SUBTOT");
        }
    }
}
