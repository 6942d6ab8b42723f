/*
 * Turns a quoted, comma-separated King balance export into a semicolon-delimited import.txt, and
 * writes a schema.ini beside it so that the Jet text driver can read the file with Sql.
 * ConverteerExportBestand checks the path and extension, has Converteer rewrite each line into
 * import.txt, and then writes Schema to schema.ini in the same temporary directory. Converteer
 * splits each line on a closing quote followed by a comma, so commas inside quoted text survive,
 * and then strips dots from the account number in the first column. The schema names 25 text
 * columns, and Sql returns the account, the name and the SaldiBalans debit and credit, sorted by
 * account.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace MireRen
{
    /// <summary>
    /// Same quoted-CSV rewrite as for Exact voor Windows, but dots are also removed from the
    /// account number and the remaining quotes become apostrophes.
    /// </summary>
    public class KingBalans_csv : PreConverter
    {
        /// <summary>
        /// The separator written between columns in import.txt is also named in Format=Delimited(;)
        /// of the schema, so both places use the same character.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        #region Properties

        #region ConnectionString

        public override string ConnectionString
        {
            // The Data Source is left as the "@@" marker, and this class does not replace it.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        #endregion

        #region ExportbestandIsDataSource

        public override bool ExportbestandIsDataSource
        {
            // Returns false because Sql reads the rewritten import.txt rather than the export
            // itself.
            get { return false; }
        }
        #endregion


        #region FinancieelPakketEnType

        public override string FinancieelPakketEnType
        {
            get { return "KingBalans (.csv)"; }
        }

        #endregion

        #region IdFinancieelPakket

        public override string IdFinancieelPakket
        {
            get { return "KingBalans_csv"; }
        }

        #endregion

        #region Schema

        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[IMPORT.TXT]");
                // The first line of import.txt is taken as the header and never returned as a row,
                // even though Converteer rewrites it like every other line.
                sb.AppendLine("ColNameHeader=True");
                sb.AppendLine("CharacterSet=1252");
                // Every column is declared TEXT, so the decimal symbol does not convert the
                // amounts; they reach the query as trimmed text.
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(" + KOLOM_SCHEIDER + ")");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=Rekening TEXT");
                sb.AppendLine("Col2=Naam TEXT");
                sb.AppendLine("Col3=Zoekcode TEXT");
                sb.AppendLine("Col4=Valutacode TEXT");
                sb.AppendLine("Col5=BeginBalansDebet TEXT");
                sb.AppendLine("Col6=BeginBalansCredit TEXT");
                sb.AppendLine("Col7=BeginBalansSaldo TEXT");
                sb.AppendLine("Col8=VorigBalansDebet TEXT");
                sb.AppendLine("Col9=VorigBalansCredit TEXT");
                sb.AppendLine("Col10=VorigBalansSaldo TEXT");
                sb.AppendLine("Col11=HuidigBalansDebet TEXT");
                sb.AppendLine("Col12=HuidigBalansCredit TEXT");
                sb.AppendLine("Col13=HuidigBalansSaldo TEXT");
                sb.AppendLine("Col14=ProefBalansDebet TEXT");
                sb.AppendLine("Col15=ProefBalansCredit TEXT");
                sb.AppendLine("Col16=ProefBalansSaldo TEXT");
                sb.AppendLine("Col17=SaldiBalansDebet TEXT");
                sb.AppendLine("Col18=SaldiBalansCredit TEXT");
                sb.AppendLine("Col19=SaldiBalansSaldo TEXT");
                sb.AppendLine("Col20=Verlies TEXT");
                sb.AppendLine("Col21=Winst TEXT");
                sb.AppendLine("Col22=ResultaatSaldo TEXT");
                sb.AppendLine("Col23=EindDebet TEXT");
                sb.AppendLine("Col24=EindCredit TEXT");
                sb.AppendLine("Col25=EindSaldo TEXT");
                return sb.ToString();
            }
        }

        #endregion

        #region Sql

        public override string Sql
        {
            get
            {
                // Debet and credit come from the SaldiBalans columns (17 and 18) of the 25 defined
                // in the schema.
                return "SELECT " +
                   "   Trim( Rekening ) As GrootboekNr , " +
                   "   Trim( Naam ) As Omschrijving , " +
                   "   Trim( SaldiBalansDebet ) As Debet , " +
                   "   Trim( SaldiBalansCredit ) As Credit " +
                   "FROM [IMPORT#TXT] WHERE NOT Rekening IS NULL ORDER BY Rekening";
            }
        }

        #endregion

        #endregion Properties

        #region Private Methodes

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Reading and writing with code page 1252 matches CharacterSet=1252 in the schema.
            string[] geconvbestand = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            string[] arrLine;
            string strLine;

            StringBuilder tekstuiobestand = new StringBuilder();
            foreach (string str in geconvbestand)
            {
                strLine = string.Empty;
                // Example: "1.000","Kas, bank",10.00,0.00 splits into three parts, which become
                // 1.000;Kas, bank;10.00;0.00 and, after the dot removal below, 1000;Kas,
                // bank;10.00;0.00.
                arrLine = str.Split(new string[] { "\",", }, StringSplitOptions.None);
                foreach (string str2 in arrLine)
                {
                    if (str2.IndexOf('"') >= 0)
                    {
                        // Quotes left inside the field become apostrophes, which the text driver
                        // reads as plain characters. A field holding a ';' is put in quotes so it
                        // stays one column.
                        string veld = str2.Trim('"').Replace("\"", "'");
                        strLine = strLine + (veld.Contains(KOLOM_SCHEIDER) ? "\"" + veld + "\"" : veld) + KOLOM_SCHEIDER;
                    }
                    else
                    {
                        // An unquoted part has its commas turned into separators and gets no
                        // separator added after it, so an empty input line stays empty.
                        strLine = strLine + str2.Replace(",", KOLOM_SCHEIDER);
                    }
                }

                int posPuntKomma = strLine.IndexOf(KOLOM_SCHEIDER);
                // A line that begins with a separator has an empty account number, and nothing is
                // changed for it.
                if (posPuntKomma > 0)
                {
                    // The substring ends at the same first separator that was found above; a line
                    // with no separator at all gives -1 there and is left unchanged.
                    string grootboekNr = strLine.Substring(0, strLine.IndexOf(KOLOM_SCHEIDER));
                    // Only the account number at the start of the line is stripped of dots.
                    // Example: "1.000" becomes "1000", and "1.000" inside a later column stays as
                    // it is.
                    strLine = grootboekNr.Replace(".", "") + strLine.Substring(grootboekNr.Length);
                }
                // Each input line produces exactly one output line, including the header line and
                // empty lines.
                tekstuiobestand.AppendLine(strLine);
            }

            File.WriteAllText(volledigPadTijdelijkBestand, tekstuiobestand.ToString(), Encoding.GetEncoding(1252));
        }
        #endregion
        
        #region Public Methodes

        public KingBalans_csv()
        {
            // The skip list starts empty and, unlike in the Exact voor Windows converter, nothing
            // is added to it.
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }
        /// <summary>
        /// Converteer writes import.txt before schema.ini is written, and both overwrite any file
        /// of the same name in tijdelijkeDirectory.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand)) throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            // Both .txt and .csv extensions are accepted; the content is processed the same way.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase) &&
                !Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The fixed name import.txt matches the [IMPORT.TXT] section of the schema and the
            // [IMPORT#TXT] table in Sql.
            string tijdelijkeExportbestandPad = Path.Combine(tijdelijkeDirectory, "import.txt");

            this.Converteer(volledigPadExportbestand, tijdelijkeExportbestandPad);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema );

        }

        #endregion
    }
}
