/*
 * Rewrites an Exact voor Windows comma-separated export into a semicolon-separated import.txt and
 * writes a schema.ini beside it, so the Jet text driver can run the query in Sql.
 * ConverteerExportBestand validates the path and the .csv extension, Converteer rewrites each line
 * in code page 1252, and the schema is written last. The schema reads the first line as a header
 * row and uses a point as decimal symbol.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace MireRen
{
    public class ExactVoorWindows_csv : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

        #region Properties

        #region ConnectionString

        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        #endregion

        #region ExportbestandIsDataSource

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        #endregion ExportbestandIsDataSource

        #region FinancieelPakketEnType

        public override string FinancieelPakketEnType
        {
            get { return "Exact voor Windows (.csv)"; }
        }

        #endregion

        #region IdFinancieelPakket

        public override string IdFinancieelPakket
        {
            get { return "ExactVoorWindows_csv"; }
        }

        #endregion

        #region Schema

        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                // With ColNameHeader=True the first line of import.txt is taken as the header row,
                // not as data.
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=GrootboekNr TEXT");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=Niks1 TEXT");
                sb.AppendLine("Col4=Niks2 TEXT");
                sb.AppendLine("Col5=Niks3 TEXT");
                // Sql reads only Col1, Col2, Col6 and Col7; the Niks columns and Saldibalans keep
                // the positions aligned.
                sb.AppendLine("Col6=Debet TEXT");
                sb.AppendLine("Col7=Credit TEXT");
                sb.AppendLine("Col8=Saldibalans TEXT");
                return sb.ToString();
            }
        }

        #endregion
          
        #region Sql

        public override string Sql
        {
            get
            {
                // WHERE NOT GrootboekNr IS NULL drops rows whose first field is empty.
                return "SELECT " +
                   "   Trim( GrootboekNr ) As GrootboekNr , " +
                   "   Trim( Omschrijving ) As Omschrijving , " +
                   "   Trim( Debet ) As Debet , " +
                   "   Trim( Credit ) As Credit " +
                   "FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }

        #endregion

        #endregion Properties

        #region Private Methodes

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] geconvbestand = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            string[] arrLine;
            string strLine;

            StringBuilder tekstuiobestand = new StringBuilder();
            foreach (string str in geconvbestand)
            {
                strLine = string.Empty;
                // Splitting on a closing quote followed by a comma isolates quoted fields:
                // 1000,"Kas",0,0 splits into 1000,"Kas and 0,0, which the loop turns into
                // 1000;"Kas"; and 0;0, giving 1000;"Kas";0;0.
                arrLine = str.Split(new string[] { "\",", }, StringSplitOptions.None );
                foreach (string str2 in arrLine)
                {
                    int posQuote = str2.IndexOf('"');
                    // The part before the first quote holds only unquoted fields, so only its
                    // commas become separators; commas inside the quoted text are left alone.
                    if (posQuote >= 0)
                    {
                        // A quoted part is closed with a separator here because the split removed
                        // the comma that followed it. It stays quoted, so a ';' in the text does
                        // not start a new column.
                        strLine = strLine + str2.Substring(0, posQuote).Replace(",", KOLOM_SCHEIDER) + "\"" + str2.Substring(posQuote).Trim('"') + "\"" + KOLOM_SCHEIDER;
                    }
                    else
                    { 
                        // A piece without quotes, such as the tail after the last quoted field,
                        // has all its commas turned into separators; a line with no quoted field
                        // at all stays one piece and is converted this way.
                        strLine = strLine + str2.Replace(",", KOLOM_SCHEIDER);
                    }
                }

                tekstuiobestand.AppendLine(strLine);
            }

            File.WriteAllText(volledigPadTijdelijkBestand, tekstuiobestand.ToString(), Encoding.GetEncoding(1252));
        }
        #endregion
        
        #region Public Methodes

        public ExactVoorWindows_csv()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
            // Adds "SUBTOT" to the base type's KolommenOverTeSlaan list; the other converters
            // shown leave that list empty.
            base.KolommenOverTeSlaan.Add("SUBTOT");
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand)) throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string tijdelijkeExportbestandPad = Path.Combine(tijdelijkeDirectory, "import.txt");

            this.Converteer(volledigPadExportbestand, tijdelijkeExportbestandPad);

            // schema.ini is written next to import.txt so the text driver finds the column
            // definitions for that file.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema );

        }
        #endregion
    }
}
