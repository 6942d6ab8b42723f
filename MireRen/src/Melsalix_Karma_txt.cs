/*
 * Rewrites a comma-separated .txt export as a semicolon-separated import.txt for the Jet text
 * driver, and writes the schema.ini that describes it. ConverteerExportBestand validates the path,
 * calls Converteer to rewrite the file line by line in code page 1252, and then writes Schema next
 * to it. Sql reads the account, name and signed amount columns from [IMPORT#TXT].
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
    public class Melsalix_Karma_txt : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";

        #region Properties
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
            get { return "Melsalix Karma-export (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Melsalix_Karma_txt"; }
        }

        /// <summary>
        /// ColNameHeader=False makes the first line data. All six columns are TEXT, so amounts such
        /// as 10000.0000- keep their trailing minus for Sql to read.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder schema = new StringBuilder();
                schema.AppendLine("[IMPORT.TXT]");
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=Rekening TEXT");
                schema.AppendLine("Col2=Naam TEXT");
                schema.AppendLine("Col3=DebetCredit TEXT");
                schema.AppendLine("Col4=BeginBalansDebetCredit TEXT");
                schema.AppendLine("Col5=CodeBalans TEXT");
                schema.AppendLine("Col6=CodeDebetCredit TEXT");
                return schema.ToString();
            }
        }

        /// <summary>
        /// An amount containing '-' goes to Credit as the trimmed text before that sign, so
        /// 10000.0000- gives Credit 10000.0000 and Debet 0. Without a '-', the trimmed value is
        /// Debet and Credit is 0. [IMPORT#TXT] is the driver's name for import.txt, with # in place
        /// of the dot.
        /// </summary>
        public override string Sql
        {
            get {
                    // LET OP!!!!!
                    // NOTE: In DebetCredit is er géén ' na het minus-tekentje (dus --> 10000.0000- ipv. 10000.0000-')
                    return "SELECT   Trim( Rekening ) As GrootboekNr "
                               + ", Trim( Naam ) As Omschrijving "
                               + ", IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, 0, Trim(DebetCredit) ) AS Debet "
                               + ", IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, Trim(LEFT( DebetCredit, INSTR( DebetCredit, '-' ) - 1 )), 0 ) AS Credit "
                               + "FROM [IMPORT#TXT] WHERE NOT Rekening IS NULL ORDER BY Rekening";
                }
        }
        #endregion Properties

        public Melsalix_Karma_txt()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Splitting on the double quote puts the even-numbered pieces outside quotes and the
        /// odd-numbered ones inside, so commas become ';' only outside quotes. For example,
        /// 4000,"Cash, bank",125.00- splits into 4000, then Cash, bank then ,125.00- and is written
        /// as 4000;Cash, bank;125.00-. Quotes are dropped unless the comment below applies.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Read and later written in code page 1252, matching CharacterSet=1252 in the schema.
            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            string[] regel;
            string inhoud;
            StringBuilder tijdelijkeInhoud = new StringBuilder();
            for (int x = 0; x < regels.Length; x++)
            {
                inhoud = string.Empty;
                regel = regels[x].Split(new string[] { @"""" }, StringSplitOptions.None); 
                for (int y = 0; y < regel.Length; y++)
                { 
                    if (y % 2 == 0)
                        inhoud += regel[y].Replace(",", ";");
                    else
                        // Quoted text holding a ';' keeps its quotes so it stays one column.
                        inhoud += regel[y].Contains(";") ? "\"" + regel[y] + "\"" : regel[y]; 
                }
                tijdelijkeInhoud.AppendLine(inhoud);
            }
            File.WriteAllText(volledigPadTijdelijkBestand, tijdelijkeInhoud.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // The driver matches this file to the [IMPORT.TXT] section of the schema.ini written
            // below, so the two names must stay in step.
            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
