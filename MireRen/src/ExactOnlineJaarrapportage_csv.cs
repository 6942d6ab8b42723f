/*
 * Turns an Exact Online annual report CSV into a semicolon-separated import.txt and writes a
 * matching schema.ini in a temporary directory, so the Jet text driver can query it with Sql.
 * ConverteerExportBestand checks the path and extension, calls Converteer to rewrite each line,
 * and then writes Schema next to the result. Converteer replaces the comma separators with
 * semicolons but keeps quoted descriptions intact. It writes the result in code page 1252, which
 * matches CharacterSet in the schema, and the query keeps only the account number, description,
 * debit and credit.
 */
using System;
using System.Text;
using System.IO;
using BelvaRix;
using System.Collections.Generic;

namespace MireRen
{
    // Exact online jaarrapportage exporteren naar een csv.  
    public class ExactOnlineJaarrapportage_csv : PreConverter
    {
        /// <summary>
        /// Output separator; it matches Format=Delimited(;) in Schema.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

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
            get { return "Exact online jaarraportage (.csv)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExactOnlineJaarrapportage_csv"; }
        }

        /// <summary>
        /// The [IMPORT.TXT] section must match the file name import.txt, since the Jet text driver
        /// looks up a file's format in schema.ini under that file's own name. There is no header
        /// row, so every line is read as data, and columns 3 to 5 and 8 are read but not selected.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder s = new StringBuilder();
                s.AppendLine(@"[IMPORT.TXT]");
                s.AppendLine(@"ColNameHeader=False");
                s.AppendLine(@"CharacterSet=1252");
                s.AppendLine(@"DecimalSymbol=.");
                s.AppendLine(@"Format=Delimited(;)");
                s.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                s.AppendLine(@"Col1=GrootboekNr TEXT");
                s.AppendLine(@"Col2=Omschrijving TEXT");
                s.AppendLine(@"Col3=Niks1 TEXT");
                s.AppendLine(@"Col4=Niks2 TEXT");
                s.AppendLine(@"Col5=Niks3 TEXT");
                s.AppendLine(@"Col6=Debet TEXT");
                s.AppendLine(@"Col7=Credit TEXT");
                s.AppendLine(@"Col8=Saldibalans TEXT");
                return s.ToString();
            }
        }


        public override string Sql
        {
            get
            {
                // Debet and Credit come from columns 6 and 7, and rows whose first column is empty
                // are dropped. All columns are TEXT, so amounts come back as trimmed strings.
                return @"SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) As Debet , Trim( Credit ) As Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";

            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // No encoding is given here, so the file is decoded as UTF-8 unless it has a byte
            // order mark; the output below is written in code page 1252.
            string[] geconverteerdeRegels = File.ReadAllLines(volledigpadTeConvBestand);

            string[] kolom;
            string nieuweRegel;
            StringBuilder sb = new StringBuilder();
            foreach (string actueleRegel in geconverteerdeRegels)
            {

                nieuweRegel = string.Empty;

                // Splitting on a closing quote followed by a comma puts each quoted field in one
                // piece with the plain fields before it. Example: 100,"Kas",0,0 splits into
                // 100,"Kas and 0,0, which become 100;Kas; and 0;0, giving 100;Kas;0;0.
                kolom = actueleRegel.Split(new string[] { "\"," }, StringSplitOptions.None);
                foreach (string actueleKolom in kolom)
                {
                    // The closing quote is trimmed below, so an empty quoted field ("") keeps
                    // its separator.
                    string kolomTrim = actueleKolom;

                    // Steekt een ; midden in de uitschrijving dan een aparte regel "" start  anders stoppen -> rekening houden
                    if (kolomTrim.IndexOf('"') >= 0)
                    {
                        int quotePositie = kolomTrim.IndexOf('"');
                        // Only the part from the first quote on is the value, and Trim strips
                        // quotes at both ends, including the closing quote still left on a quoted
                        // field at the end of the line.
                        string waarde = kolomTrim.Substring(quotePositie).Trim(new char[] { '"' });
                        // A quoted value holding a semicolon keeps its quotes so it stays one column.
                        if (waarde.Contains(KOLOM_SCHEIDER))
                            waarde = "\"" + waarde.Replace("\"", "\"\"") + "\"";
                        // Commas before the quote are plain separators and become semicolons,
                        // while the value keeps its own commas; the appended separator stands in
                        // for the comma consumed by the split.
                        nieuweRegel += kolomTrim.Substring(0, quotePositie).Replace(",", KOLOM_SCHEIDER) + waarde + KOLOM_SCHEIDER;
                    }
                    else
                    {
                        // A piece with no quote holds only unquoted fields, so every comma in it
                        // is a separator.
                        nieuweRegel += kolomTrim.Replace(",", KOLOM_SCHEIDER);
                    }
                }
                sb.AppendLine(nieuweRegel);

            }
            // WriteAllText replaces any import.txt left from an earlier run.
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);


            // Een overeenkomende schemadefinitie aanmaken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);

        }

        /// <summary>
        ///   grootboek/boekscans die niet gebruikt worden niet overnemen
        /// </summary>
        public ExactOnlineJaarrapportage_csv()
        {
            KolommenOverTeSlaan = new List<string>();
            // Unlike the other converters here, this one fills KolommenOverTeSlaan, which the base
            // class holds, with the entry SUBTOT.
            KolommenOverTeSlaan.Add("SUBTOT");

        }
    }
}
