/*
 * Reads a Cash DOS .dat export and keeps its account lines. It writes them to import.txt as a
 * four-column semicolon file, with a matching schema.ini for the Jet text driver. Each kept line
 * gives an account number, a description and one signed amount, which GetDebetAmount and
 * GetCreditAmount split into a debit or a credit. ConverteerExportBestand checks the path before
 * Converteer runs and writes schema.ini after it.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace MireRen
{
    public class CashDOS_dat : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

        public CashDOS_dat()
        {
            KolommenOverTeSlaan = new List<string>();
        }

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
            get { return "Cash DOS (.dat)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "CashDOS_dat"; }
        }
        public override string Schema
        {
            get
            {
                // These column names match the header line Converteer writes. All columns are TEXT
                // with '.' as the decimal symbol, so amounts pass through as written.
                StringBuilder schemaIni = new StringBuilder();
                schemaIni.AppendLine(@"[IMPORT.TXT]");
                schemaIni.AppendLine(@"ColNameHeader=True");
                schemaIni.AppendLine(@"CharacterSet=1252");
                schemaIni.AppendLine(@"DecimalSymbol=.");
                schemaIni.AppendLine(@"Format=Delimited(;)");
                schemaIni.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                schemaIni.AppendLine(@"Col1=GrootboekNr TEXT");
                schemaIni.AppendLine(@"Col2=Omschrijving TEXT");
                schemaIni.AppendLine(@"Col3=Debet TEXT");
                schemaIni.AppendLine(@"Col4=Credit TEXT");
                return schemaIni.ToString();
            }
        }
        public override string Sql
        {
            // GrootboekNr is TEXT, so ORDER BY sorts as text, e.g. "1000" before "200".
            get { return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) As Debet , Trim( Credit ) As Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; }
        }
       
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            StringBuilder sbFinaal = new StringBuilder();
            // The header and the rows both have four fields and no trailing separator, matching
            // the four columns in Schema.
            sbFinaal.AppendLine("GrootboekNr;Omschrijving;Debet;Credit");

            string[] datInhoud = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            foreach (string datRegel in datInhoud)
            {
                // Double quotes become spaces before splitting, so a quoted value keeps blanks
                // around it, e.g. "1000" becomes " 1000 ". A ';' inside quotes still splits the
                // field.
                string[] velden = datRegel.Replace('"', ' ').Split(new char[] { ';' });
                string grbNr = "";
                string omschr = "";
                int i = 0;

                // int.TryParse accepts surrounding spaces, so " 1000 " passes. Lines need at least
                // ten fields because the amount sits at index 9. The description comes from index
                // 2 and is copied untrimmed.
                if (int.TryParse(velden[0], out i) && velden.Length >= 10)
                {
                    grbNr = velden[0].Trim();
                    omschr = velden[2];
                    // Both helpers get the same field. One of them returns the value, and the
                    // other returns an empty string.
                    sbFinaal.AppendLine(grbNr + ";" + omschr + ";" + GetDebetAmount(velden[9]) + ";" + GetCreditAmount(velden[9]));
                }
            }
            File.WriteAllText(volledigPadTijdelijkBestand, sbFinaal.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Returns the amount unchanged when it has no '-', else an empty string.
        /// </summary>
        private string GetDebetAmount(string bedrag)
        {
            string res = "";
            if (!bedrag.Contains("-"))
                res = bedrag;
            return res;
        }

        /// <summary>
        /// For an amount containing '-', drops the first character; for "-125.50" that is the sign,
        /// giving "125.50". Without '-', it returns an empty string.
        /// </summary>
        private string GetCreditAmount(string bedrag)
        {
            string res = "";
            if (bedrag.Contains("-"))
                res = bedrag.Substring(1);
            return res;
        }

        /// <summary>
        /// Deze functie schrijft op basis van het volledige pad naar het te converteren bestand een nieuw importbestand naar de tijdelijke directory.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Only the .dat extension is accepted, compared without case. Each failed check throws
            // before any file is written.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".dat", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string import = Path.Combine(tijdelijkeDirectory, @"import.txt");
            Converteer(volledigPadExportbestand, import);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, @"schema.ini"), Schema);
        }
    }
}
