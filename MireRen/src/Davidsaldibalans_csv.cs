using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace MireRen
{
    /// <summary>
    /// Converter for David trial-balance CSV files that use commas with quoted fields. It rewrites
    /// them as semicolon files for Jet.
    /// </summary>
    public class Davidsaldibalans_csv : PreConverter
    {
        /// <summary>
        /// De kolomscheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Connectiestring
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }


        /// <summary>
        /// Geeft aan of het exportbestand als datasource dient voor de export
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Naam van het financieel pakket en type bestand (ten behve van de gebruikersinterface)
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "David saldibalans (.csv)";
            }
        }


        /// <summary>
        /// De id van het financieel pakket
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "Davidsaldibalans_csv";
            }
        }


        /// <summary>
        /// Het schema bestand (schema.ini)
        /// </summary>
        public override string Schema
        {
            get
            {
                var schema = new StringBuilder();

                schema.AppendLine("[IMPORT.TXT]");
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=Tekst1 TEXT");
                schema.AppendLine("Col2=Tekst2 TEXT");
                schema.AppendLine("Col3=Tekst3 TEXT");
                schema.AppendLine("Col4=Tekst4 TEXT");
                schema.AppendLine("Col5=Tekst5 TEXT");
                schema.AppendLine("Col6=Tekst6 TEXT");
                schema.AppendLine("Col7=Tekst7 TEXT");
                schema.AppendLine("Col8=Tekst8 TEXT");
                schema.AppendLine("Col9=Tekst9 TEXT");
                schema.AppendLine("Col10=Tekst10 TEXT");
                schema.AppendLine("Col11=Tekst11 TEXT");
                schema.AppendLine("Col12=Tekst12 TEXT");
                schema.AppendLine("Col13=Tekst13 TEXT");
                schema.AppendLine("Col14=Tekst14 TEXT");
                // Only columns 15, 16, 20 and 21 are used by the query. The other entries keep the
                // positions of the columns.
                schema.AppendLine("Col15=Rekening TEXT");
                schema.AppendLine("Col16=Naam TEXT");
                schema.AppendLine("Col17=Bedrag1 TEXT");
                schema.AppendLine("Col18=Bedrag2 TEXT");
                schema.AppendLine("Col19=Bedrag3 TEXT");
                schema.AppendLine("Col20=DebetCredit1 TEXT");
                schema.AppendLine("Col21=DebetCredit2 TEXT");
                schema.AppendLine("Col22=Tekst15 TEXT");
                schema.AppendLine("Col23=Getal1 TEXT");
                schema.AppendLine("Col24=Getal2 TEXT");
                schema.AppendLine("Col25=Getal3 TEXT");
                schema.AppendLine("Col26=Getal4 TEXT");
                schema.AppendLine("Col27=Getal5 TEXT");
                schema.AppendLine("Col28=Getal6 TEXT");
                schema.AppendLine("Col29=Leeg1 TEXT");
                schema.AppendLine("Col30=Leeg2 TEXT");
                schema.AppendLine("Col31=Tekst16 TEXT");
                schema.AppendLine("Col32=Tekst17 TEXT");

                return schema.ToString();
            }
        }


        /// <summary>
        /// De Sql
        /// </summary>
        public override string Sql
        {
            get
            {
                // DebetCredit1 and DebetCredit2 are first cut at the first ")". If the rest
                // contains "(", the part after "(" gets a leading "-". Example: "(125.50)" gives
                // "-125.50" and "80.00" stays "80.00". The same expression is applied to both
                // columns.
                return "SELECT   Trim( Rekening ) As GrootboekNr , Trim( Naam ) As Omschrijving , IIF( Instr( IIF( Instr( UCASE( DebetCredit1 ), ')' ) > 0, LEFT( DebetCredit1, INSTR( DebetCredit1, ')' ) - 1), DebetCredit1 ), '(' ) > 0, '-' + MID( IIF( Instr( UCASE( DebetCredit1 ), ')' ) > 0, LEFT( DebetCredit1, INSTR( DebetCredit1, ')' ) - 1), DebetCredit1 ), INSTR( IIF( Instr( UCASE( DebetCredit1 ), ')' ) > 0, LEFT( DebetCredit1, INSTR( DebetCredit1, ')' ) - 1), DebetCredit1 ), '(' ) + 1, LEN( IIF( Instr( UCASE( DebetCredit1 ), ')' ) > 0, LEFT( DebetCredit1, INSTR( DebetCredit1, ')' ) - 1), DebetCredit1 ) )),IIF( Instr( UCASE( DebetCredit1 ), ')' ) > 0, LEFT( DebetCredit1, INSTR( DebetCredit1, ')' ) - 1), DebetCredit1 )) AS Debet , IIF( Instr( IIF( Instr( UCASE( DebetCredit2 ), ')' ) > 0, LEFT( DebetCredit2, INSTR( DebetCredit2, ')' ) - 1), DebetCredit2 ), '(' ) > 0, '-' + MID( IIF( Instr( UCASE( DebetCredit2 ), ')' ) > 0, LEFT( DebetCredit2, INSTR( DebetCredit2, ')' ) - 1), DebetCredit2 ), INSTR( IIF( Instr( UCASE( DebetCredit2 ), ')' ) > 0, LEFT( DebetCredit2, INSTR( DebetCredit2, ')' ) - 1), DebetCredit2 ), '(' ) + 1, LEN( IIF( Instr( UCASE( DebetCredit2 ), ')' ) > 0, LEFT( DebetCredit2, INSTR( DebetCredit2, ')' ) - 1), DebetCredit2 ) )),IIF( Instr( UCASE( DebetCredit2 ), ')' ) > 0, LEFT( DebetCredit2, INSTR( DebetCredit2, ')' ) - 1), DebetCredit2 )) AS Credit FROM [IMPORT#TXT] WHERE NOT Rekening IS NULL ORDER BY Rekening";
            }
        }


        /// <summary>
        /// Converteert het te converteren naar een bestand dat Lanlerix kan inlezen (Access)
        /// </summary>
        /// <param name="volledigpadTeConvBestand"></param>
        /// <param name="volledigPadTijdelijkBestand"></param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The whole file is read into memory with encoding detection, and falls back to code page 1252
            // when there is no byte order mark.
            var regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            var sb = new StringBuilder();

            foreach (var regel in regels)
            {
                // Splitting on double quotes makes even indexes outside quotes and odd indexes
                // inside quotes. Example: a,"x,y",b becomes a;x,y;b. Commas inside quotes are
                // kept.
                var elementen = regel.Split(new[] { "\"" }, StringSplitOptions.None);
                var element = string.Empty;

                for (int k = 0; k < elementen.Length; k++)
                {
                    if (k % 2 == 0)
                    {
                        element = element + elementen[k].Replace(",", ";");
                    }
                    else
                    {
                        // The quote characters are dropped, except around a value holding a ';', so
                        // it stays one column. An unbalanced quote shifts the parity for the rest of
                        // the line.
                        element = element + (elementen[k].Contains(KOLOM_SCHEIDER) ? "\"" + elementen[k] + "\"" : elementen[k]);
                    }
                }

                // AppendLine gives every line a line break, including the last one.
                sb.AppendLine(element);
            }

            // Schrijf weg naar een nieuw bestand
            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }


        /// <summary>
        /// Converteert het te converteren bestand naar een bestand dat in de tijdelijke directory staat en geschikt is om te converteren
        /// </summary>
        /// <param name="volledigPadExportbestand">Het volledigpath naar het te converteren bestand</param>
        /// <param name="tijdelijkeDirectory">De naam van de directory naar waarvan het geconverteerde bestand wordt weggeschreven</param>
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

            // Always named import.txt to match the [IMPORT.TXT] section of the schema.
            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public Davidsaldibalans_csv()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();	
        }
    }
}
