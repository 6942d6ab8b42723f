using System.Collections.Generic;
using BelvaRix;
using System.IO;
using System;
using System.Text;

namespace MireRen
{
    /// <summary>
    /// Class voor het converteren van financieel pakket Infor ERP naar Lanlerix Balanspakket
    /// </summary>
    public class Infor_ERP_txt : PreConverter
    {
        /// <summary>
        /// Kolomscheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Het aantal kolommen 
        /// </summary>
        private const int AANTAL_KOLOMMEN = 4;

        /// <summary>
        /// Connectionstring
        /// </summary>
        public override string ConnectionString
        {
            // The text driver reads import.txt through [IMPORT#TXT]; schema.ini in the same
            // directory supplies its layout.
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        /// <summary>
        /// Geeft aan of het bestand voor de conversie als data source kan worden gebruikt
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        /// <summary>
        /// Naam van het financieelpakket incl type
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Infor ERP (.txt)";
            }
        }

        /// <summary>
        /// Identitier
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "Infor_ERP_txt"; }
        }

        /// <summary>
        /// The four columns correspond to the four widths in kolommen, in the same order.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder strSchema = new StringBuilder();
                strSchema.AppendLine("[IMPORT.TXT]");
                strSchema.AppendLine("ColNameHeader=False");
                strSchema.AppendLine("CharacterSet=1252");
                strSchema.AppendLine("DecimalSymbol=.");
                strSchema.AppendLine("Format=DELIMITED(;)");
                strSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                strSchema.AppendLine("Col1=GrootboekNr TEXT");
                strSchema.AppendLine("Col2=Omschrijving TEXT");
                strSchema.AppendLine("Col3=Saldo TEXT");
                strSchema.AppendLine("Col4=SaldoVJ TEXT");
                return strSchema.ToString();
            }
        }

        /// <summary>
        /// Same sign split as the other text converters. "-80.00" gives Debet 0 and Credit "80.00";
        /// "80.00-" gives Credit "80.00".
        /// </summary>
        public override string Sql
        {
            get
            {
                return "SELECT " +
                        "  Trim( GrootboekNr ) As GrootboekNr " +
                      ", Trim( Omschrijving ) As Omschrijving " +
                      ",  IIF( Instr( UCASE(Saldo ), '-' ) > 0, 0,Saldo ) AS Debet " +
                      ", IIF( Instr( UCASE( TRIM(Saldo ) ), '-' ) > 0 " +
                              "AND LEN( TRIM(Saldo ) ) > Instr( UCASE( TRIM(Saldo) ), '-' ) " +
                              ", TRIM( MID(Saldo, INSTR(Saldo, '-' ) + 1, LEN(Saldo) )) " +
                              ", IIF( Instr( UCASE(Saldo ), '-' ) > 0, MID(Saldo, 1, INSTR( Saldo, '-' )-1), 0 ) " +
                            ") AS Credit " +
                      "FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL " +
                      "ORDER BY GrootboekNr";
            }
        }

        /// <summary>
        /// Het te converteren txt bestand met vaste kolombreedtes omzetten naar een txt waarvan het scheidingsteken ; is.
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het te converteren txt bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het tijdelijke txt bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The input is fixed-width. kolommen gives each column's width in order, and a
            // negative width marks an amount column.
            string[] alleRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            StringBuilder sb = new StringBuilder();

            foreach (string regel in alleRegels)
            {
                int startPos = 0;
                // With widths 13, 39, -16 and -22, a line occupies 90 characters: account at 0-12,
                // description at 13-51, and the two amounts at 52-67 and 68-89.
                foreach (int kolom in kolommen)
                {
                    // A column that runs past the end of the line stops the line there. A line of
                    // 60 characters yields only the first two columns.
                    if (regel.Length < startPos + Math.Abs(kolom))
                        break;

                    string value = regel.Substring(startPos, Math.Abs(kolom));
                    // An amount containing a comma is parsed to a decimal. It is then written back
                    // with the invariant culture, so its separator is a dot.
                    if (kolom < 0 && value.Contains(","))
                    {
                        decimal decValue = DataConverter.ConvertTextToAmount(value);
                        value = decValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // A field holding a ';' is put in quotes so it stays one column.
                    if (value.Contains(KOLOM_SCHEIDER))
                        value = "\"" + value.Replace("\"", "\"\"") + "\"";
                    sb.Append(value + KOLOM_SCHEIDER);
                    startPos += Math.Abs(kolom);
                }
                // A line shorter than the first column (13 characters) writes nothing, and no
                // empty line is added for it.
                if(startPos != 0)
                    sb.AppendLine();
            }

            File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Het te converteren txt bestand omzetten naar een txt waarvan het scheidingsteken ;
        /// </summary>
        /// <param name="volledigPadExportbestand"></param>
        /// <param name="tijdelijkeDirectory"></param>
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
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // import.txt must match the schema section [IMPORT.TXT] and the query table
            // [IMPORT#TXT].
            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            //Schema file maken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        //Kolommen: lengte per kolom, negatief voor bedragen
        List<int> kolommen = new List<int> {13, 39, -16, -22};

        /// <summary>
        /// Constructor
        /// </summary>
        public Infor_ERP_txt()
        {
            // No columns are skipped for this package.
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
