/*
 * Turns a fixed-width Facom .prn ledger export into a semicolon-delimited import.txt and a
 * matching schema.ini, so the Jet text driver can read it through Sql. ConverteerExportBestand
 * checks the path and extension and then calls Converteer. Converteer uses HaalUitKolom to cut
 * each line into account number, description, begin balance and end balance at fixed offsets. It
 * keeps only the lines whose account number parses as an integer. A line whose text at offset 19
 * reads "resultaat lopend boekjaar" also yields a record from a different layout. The file name,
 * code page and delimiter in Schema must match what Converteer writes and what Sql queries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
    public class Facon_Prn : PreConverter
    {
        const string KOLOM_SCHEIDER = ";";
        const int AANTAL_KOLOMMEN = 4;


        public override string ConnectionString
        {
            // Data Source holds the @@ placeholder, which this class leaves as it is.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }


        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Facom (.prn)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Facom_prn"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder Sb = new StringBuilder();
                Sb.AppendLine("[IMPORT.TXT]");
                Sb.AppendLine("ColNameHeader=False");
                Sb.AppendLine("CharacterSet=1252");
                Sb.AppendLine("DecimalSymbol=,");
                Sb.AppendLine("Format=DELIMITED(;)"); // NET gaat niet om met de scheider Tabulator
                Sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Seven columns are declared, but Converteer writes four fields per line, so
                // niets1 to niets3 stay empty.
                Sb.AppendLine("Col1=GrootboekNr TEXT");
                Sb.AppendLine("Col2=Omschrijving TEXT");
                Sb.AppendLine("Col3=Saldibegin TEXT");
                Sb.AppendLine("Col4=Saldieind TEXT");
                Sb.AppendLine("Col5=niets1 TEXT");
                Sb.AppendLine("Col6=niets2 TEXT");
                Sb.AppendLine("Col7=niets3 TEXT");
                return Sb.ToString();

            }
        }

        public override string Sql
        {
            // The begin balance is exposed as Debet and the end balance as Credit, and rows
            // without an account number are dropped.
            get { return "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Saldibegin ) AS Debet , Trim( Saldieind  ) AS Credit" +
                        " FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; }
        }

        public Facon_Prn()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        private string HaalUitKolom(string regel, int startIndex, int kolomBreedte)
        {
            string HuidigeWaarde = string.Empty;

            // A line too short for the whole column gives an empty value, not a partial one. For
            // example, on a 60-character line the begin balance at 50 with width 12 needs 62
            // characters, so it comes back empty.
            if (kolomBreedte + startIndex <= regel.Length)
            {
                HuidigeWaarde = regel.Substring(startIndex, kolomBreedte); // haal de waarde uit de regel
            }
      
            return HuidigeWaarde;

        }


        /// <summary>
        /// Converteert een PRN bestand, en slaat het wel in een maak CSV (doorslag) op.
        /// </summary>
        /// <param name="volledigpadTeConvBestand"></param>
        /// <param name="volledigPadTijdelijkBestand"></param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string InhoudPrn = System.IO.File.ReadAllText(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            // Only CRLF separates lines. A trailing CRLF leaves a last empty element, which fails
            // the number test and writes nothing.
            string[] RegelsPrn = InhoudPrn.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            string sTeschrijven = string.Empty;

            StringBuilder RegelBuilder = new StringBuilder();
            string GrootboekRekNr = string.Empty;
            string Omschrijving = string.Empty;
            string BeginSaldo = string.Empty;
            string EindSaldo = string.Empty;
            int nGrootboekRekNr=0;

            const int STARTINDEX_GROOTBOEK = 0;
            // The columns cover characters 0-5, 7-31, 50-61 and 62-75, so a line needs at least 76
            // characters for its end balance to be read.
            const int STARTINDEX_OMSCHRIJVING = 7;
            const int STARTINDEX_BEGINSALDO = 50;
            const int STARTINDEX_EINDSALDO = 62;
            const int KOLOMGROOTBOEK_BREEDTE = 6;
            const int KOLOMOMSCHR_BREEDTE = 25;
            const int KOLOM_BEGINSALDO_BREEDTE = 12;
            const int KOLOM_EINDSALDO_BREEDTE = 14;

            // Lanlerix wilt een csv bestand hebben met kolommen seperated by ;
            // ldif een prn bestand.. gescheiden met niets eigenlijk.
            // we bouwen dit bestand: 'doorslag csv'
            // opgemaakt als:
            // Grootboeknr;Omschrijving;Beginsaldo;Eindsaldo

            bool nextOk = false; 
            foreach ( string regel in RegelsPrn )
            { 
            // Haal het gb uit de regel;
                GrootboekRekNr = HaalUitKolom(regel, STARTINDEX_GROOTBOEK, KOLOMGROOTBOEK_BREEDTE);
                Omschrijving = HaalUitKolom(regel, STARTINDEX_OMSCHRIJVING, KOLOMOMSCHR_BREEDTE);
                BeginSaldo = HaalUitKolom(regel, STARTINDEX_BEGINSALDO, KOLOM_BEGINSALDO_BREEDTE);
                EindSaldo = HaalUitKolom(regel, STARTINDEX_EINDSALDO, KOLOM_EINDSALDO_BREEDTE);

                GrootboekRekNr = GrootboekRekNr.Trim();
                Omschrijving = Omschrijving.Trim();
                BeginSaldo = BeginSaldo.Trim();
                EindSaldo = EindSaldo.Trim();

                // Header, blank and text lines fail this parse and are skipped. For example, "
                // 1000" trims to "1000" and passes.
                nextOk = int.TryParse(GrootboekRekNr, out nGrootboekRekNr);
                // Embedded quotes are doubled, so Kas "A" is written as "Kas ""A""".
                if ( nextOk )
                {
                    // The description is quoted, so a ';' in it does not start a new column.
                    RegelBuilder.AppendLine(GrootboekRekNr + ";\"" + Omschrijving.Replace("\"", "\"\"") + "\";" + BeginSaldo + ";" + EindSaldo);
                }

                // This check runs on every line, whatever the parse above returned.
                Omschrijving = HaalUitKolom(regel, 19, 30);
                Omschrijving = Omschrijving.Trim();
                if ( Omschrijving.ToLower().Equals("resultaat lopend boekjaar"))
                {
                    // This record takes a three-character account number at offset 15, and its end
                    // balance is 12 wide instead of 14.
                    GrootboekRekNr = HaalUitKolom(regel, 15, 3);
                    Omschrijving = HaalUitKolom(regel, 19, 30);
                    BeginSaldo = HaalUitKolom(regel, 50, 12);
                    EindSaldo = HaalUitKolom(regel, 62, 12);

                    GrootboekRekNr = GrootboekRekNr.Trim();
                    Omschrijving = Omschrijving.Trim();
                    BeginSaldo = BeginSaldo.Trim();
                    EindSaldo = EindSaldo.Trim();

                    // The description is not quoted here because it can only equal the matched
                    // phrase, which holds no ';'.
                    RegelBuilder.AppendLine(GrootboekRekNr + ";" + Omschrijving + ";" + BeginSaldo + ";" + EindSaldo);

                }
            }


            // Code page 1252 matches CharacterSet=1252 in Schema.
            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, RegelBuilder.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Converteert een PRN bestand, en slaat het wel in een maak CSV (doorslag) op.
        /// </summary>
        /// <param name="volledigPadExportbestand"></param>
        /// <param name="tijdelijkeDirectory"></param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (File.Exists(volledigPadExportbestand) == false)
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            // The extension test ignores case, so ".PRN" is accepted.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".prn", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The name import.txt matches the [IMPORT.TXT] section of Schema, and the Jet text
            // driver refers to it as [IMPORT#TXT] in Sql.
            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

            // If Converteer throws, schema.ini is not written.
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // Schrijf nu het schema bestand
            System.IO.File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);

        }
    }
}
