/*
 * Makes an ADME Audition .adt export readable through the Jet text provider. The file is copied
 * unchanged to import.txt in the temporary directory, and a schema.ini describing eight
 * ';'-separated columns with no header row and point decimals is written beside it. Sql takes the
 * account number, the name and a signed amount from the first three columns. A trailing minus in
 * the amount sends the value to Credit, and any other value goes to Debet.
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
    public class Adme_Audition_adt : PreConverter
    {
        const string KOLOM_SCHEIDER = ";";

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
                return @"ADME Audition (.adt)";
            }
        }

        override public string IdFinancieelPakket
        {
            get
            {
                return @"Adme_Audition_adt";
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

                // ColNameHeader=False means the first line of the export is read as data. Only
                // Rekening, Naam and DebetCredit are used by Sql; the remaining columns just give
                // the other fields names.
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=Rekening TEXT");
                sb.AppendLine("Col2=Naam TEXT");
                sb.AppendLine("Col3=DebetCredit TEXT");

                sb.AppendLine("Col4=Bedrag1 TEXT");
                sb.AppendLine("Col5=Bedrag2 TEXT");
                sb.AppendLine("Col6=Bedrag3 TEXT");
                sb.AppendLine("Col7=Bedrag4 TEXT");
                sb.AppendLine("Col8=Niks5 TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Credit drops the last character of DebetCredit, which assumes the minus is at
                // the end. For example "150.00-" gives Debet 0 and Credit "150.00", while "150.00"
                // gives Debet "150.00" and Credit 0. Debet is passed on untrimmed.
                string res = @"SELECT " +
                          @"  Trim( Rekening ) As GrootboekNr " +
                          @" , Trim( Naam ) As Omschrijving " +
                          @", IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, 0, DebetCredit ) AS Debet " +
                          @", IIF( Instr( UCASE( DebetCredit ), '-' ) > 0, MID( DebetCredit, 1, LEN( DebetCredit ) -1), 0 ) AS Credit " +
                          @"FROM [IMPORT#TXT]  " +
                          @"WHERE NOT Rekening IS NULL " +
                          @"ORDER BY Rekening";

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

            // Only an .adt extension is accepted, in any letter case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".adt", StringComparison.CurrentCultureIgnoreCase))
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

        public Adme_Audition_adt()
        {
            // This format skips no columns.
            KolommenOverTeSlaan = new List<string>();
        }
    }
}
