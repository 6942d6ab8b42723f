/*
 * Converts a fixed-width text report into a semicolon-delimited import.txt and writes a schema.ini
 * beside it, so the Jet text driver can read it through Sql as [IMPORT#TXT].
 * ConverteerExportBestand checks the path and extension, then calls Converteer. Converteer reads
 * every line in code page 1252 and keeps the lines that are at least 110 characters long and start
 * with an integer ledger number. Schema describes the four columns that the header row names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace MireRen
{
    public class minipakpro_txt : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 10;


        private enum Kolombreedtes : int
        { AANTAL_KAR_GROOTBOEKNR = 6
        , AANTAL_KAR_OMSCHRIJVING = 52
        , AANTAL_KAR_PROEFBALANSDEBET = 90
        , AANTAL_KAR_PROEFBALANSCREDIT = 105
        } ;

        public minipakpro_txt()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            // The text provider takes a directory as its data source and finds import.txt there
            // through the table name [IMPORT#TXT].
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }


        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false ;
            }
        }

        public override string FinancieelPakketEnType
        {
            get
            {
                return "Minipak Pro (.txt)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "minipakpro_txt";
            }
        }

        public override string Schema
        {
            get
            {
                StringBuilder buffer = new StringBuilder();
                buffer.AppendLine("[IMPORT.TXT]");
                buffer.AppendLine("ColNameHeader=True");
                buffer.AppendLine("CharacterSet=1252");
                buffer.AppendLine("DecimalSymbol=,");
                buffer.AppendLine("Format=Delimited(;)");
                buffer.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                buffer.AppendLine("Col1=GrootboekNr TEXT");
                buffer.AppendLine("Col2=Omschrijving TEXT");
                buffer.AppendLine("Col3=Debet TEXT");
                buffer.AppendLine("Col4=Credit TEXT");
                return buffer.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                return @"SELECT " +
                    "  Trim( GrootboekNr ) As GrootboekNr " +
                    ", Trim( Omschrijving ) As Omschrijving " +
                    ", Trim( Debet ) AS Debet " +
                    ", Trim( Credit ) AS Credit " +
                    "FROM [IMPORT#TXT] " +
                    "WHERE NOT GrootboekNr IS NULL " +
                    "ORDER BY GrootboekNr";
            }
        }

        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            }
            else
            {
                nieuweRegel = nieuweRegel + regel.Substring(startIndex, kolomBreedte).Trim() + KOLOM_SCHEIDER;
                startIndex = startIndex + kolomBreedte;
            }
            return startIndex;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] txtRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            int aantalOmrekenKolommen = 0;

            foreach (Kolombreedtes dezeBreedte in Enum.GetValues(typeof(Kolombreedtes)))
                aantalOmrekenKolommen += (int)dezeBreedte;

            StringBuilder nieuweInhoud = new StringBuilder();
            nieuweInhoud.AppendLine("GrootboekNr;Omschrijving;Debet;Credit;");

            int grootboekNr;
            foreach (string regel in txtRegels)
            {
                // 110 characters cover every Substring below. The description ends at index 51 and
                // the debit starts 30 from the end, so shorter lines are skipped.
                if (regel.Length >= 110)
                {
                    grootboekNr = 0;
                    // int.TryParse accepts surrounding spaces, so a number padded with spaces in
                    // the first six characters still parses. Lines whose first six characters are
                    // not a number are skipped.
                    if (int .TryParse(regel.Substring(0, 6), out grootboekNr))
                    {
                        // The amounts are taken from the end of the line. For a 120-character line
                        // the credit is characters 108 to 119 and the debit is 90 to 102, and the
                        // five characters in between are ignored.
                        string credit = regel.Substring(regel.Length - 12, 12).Trim();
                        string debet = regel.Substring(regel.Length - 30, 13).Trim();
                        // The description is 46 characters long and starts at index 6, right after
                        // the six-character ledger number.
                        string omschrijving = regel.Substring(6, 46).Trim();
                        string grootboekNrAsText = regel.Substring(0, 6).Trim();
                        // The amounts are copied as trimmed text, with their separators unchanged.
                        // Quoting the description and doubling its quotes keeps a ';' or '"'
                        // inside it from breaking the row.
                        nieuweInhoud.AppendLine(grootboekNrAsText + ";\"" + omschrijving.Replace("\"", "\"\"") + "\";" + debet + ";" + credit + ";");
                    }
                }
            }

            // Code page 1252 matches both the read above and CharacterSet=1252 in Schema.
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweInhoud.ToString(), Encoding.GetEncoding(1252));
        }
                
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");
            
            string tijdelijkbestand =Path.Combine (tijdelijkeDirectory, "import.txt") ;
            Converteer(volledigPadExportbestand, tijdelijkbestand);
            // schema.ini has to sit in the same directory as import.txt for the text driver to
            // apply it.
            File.WriteAllText (Path.Combine (tijdelijkeDirectory , "schema.ini") , Schema);
        }
    }
}
