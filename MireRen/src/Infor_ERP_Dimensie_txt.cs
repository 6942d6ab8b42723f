using System.Collections.Generic;
using BelvaRix;
using System.IO;
using System;
using System.Text;

namespace MireRen
{
    /// <summary>
    /// Class voor het converteren van financieel pakket Infor ERP Dimensie naar Lanlerix Balanspakket
    /// </summary>
    public class Infor_ERP_Dimensie_txt : PreConverter
    {
        /// <summary>
        /// Kolomscheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Het aantal kolommen 
        /// </summary>
        private const int AANTAL_KOLOMMEN = 9;

        /// <summary>
        /// Connectionstring
        /// </summary>
        public override string ConnectionString
        {
            // The Data Source holds "@@" where a path goes. The Jet text driver maps the table
            // name [IMPORT#TXT] to the file import.txt in that location.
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
                return "Infor ERP Dimensie (.txt)";
            }
        }

        /// <summary>
        /// Identitier
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "Infor_ERP_Dimensie_txt"; }
        }

        /// <summary>
        /// This text is written as schema.ini next to import.txt. The section name [IMPORT.TXT]
        /// must match that file name, and the column order must match the fields Converteer writes.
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
                // The delimiter here must stay the same as KOLOM_SCHEIDER, or every row is read as
                // a single column.
                strSchema.AppendLine("Format=DELIMITED(;)");
                strSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                strSchema.AppendLine("Col1=GrootboekNr TEXT");
                strSchema.AppendLine("Col2=Tlnv TEXT");
                strSchema.AppendLine("Col3=Omschrijving TEXT");
                strSchema.AppendLine("Col4=BeginSaldo TEXT");
                strSchema.AppendLine("Col5=DebetTmVorigePeriode TEXT");
                strSchema.AppendLine("Col6=CreditTmVorigePeriode TEXT");
                strSchema.AppendLine("Col7=MutatiesPeriodeDebet TEXT");
                strSchema.AppendLine("Col8=MutatiesPeriodeCredit TEXT");
                strSchema.AppendLine("Col9=Eindsaldo TEXT");

                return strSchema.ToString();
            }
        }

        /// <summary>
        /// Eindsaldo is split into Debet and Credit by the position of a minus sign. "1234.50"
        /// gives Debet 1234.50 and Credit 0. "-250.00" gives Debet 0 and Credit "250.00", the text
        /// after the sign. "250.00-" has the sign as its last character, so the length test fails
        /// and Credit takes the text before the sign, "250.00".
        /// </summary>
        public override string Sql
        {
            get
            {
                return "SELECT " +
                        "  Trim( GrootboekNr ) As GrootboekNr " +
                      ", Trim( Omschrijving ) As Omschrijving " +
                      ",  IIF( Instr( UCASE(Eindsaldo ), '-' ) > 0, 0,Eindsaldo ) AS Debet " +
                      ", IIF( Instr( UCASE( TRIM(Eindsaldo ) ), '-' ) > 0 " +
                              "AND LEN( TRIM(Eindsaldo ) ) > Instr( UCASE( TRIM(Eindsaldo) ), '-' ) " +
                              ", TRIM( MID(Eindsaldo, INSTR(Eindsaldo, '-' ) + 1, LEN(Eindsaldo) )) " +
                              ", IIF( Instr( UCASE(Eindsaldo ), '-' ) > 0, MID(Eindsaldo, 1, INSTR( Eindsaldo, '-' )-1), 0 ) " +
                            ") AS Credit " +
                      "FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL " +
                      "ORDER BY GrootboekNr";
            }
        }

        /// <summary>
        /// Het te converteren txt bestand omzetten naar een txt waarvan het scheidingsteken ; is.
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het te converteren txt bestand</param>
        /// <param name="volledigPadTijdelijkBestand">Het tijdelijke txt bestand</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            string[] alleRegels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            StringBuilder sb = new StringBuilder();
            string nieuweRegel = string.Empty;
            foreach (string regel in alleRegels)
            {
                nieuweRegel = string.Empty;
                // Fields are separated by '|'. A line starting with '|' yields an empty first
                // field, so "|100|Kas|" becomes ";100;Kas;;".
                string[] velden = regel.Split(new string[] { "|" }, StringSplitOptions.None);
                foreach (string veld in velden)
                {
                    // Empty fields still emit a separator, so later values keep their column
                    // positions.
                    if (string.IsNullOrEmpty(veld))
                    {
                        nieuweRegel += KOLOM_SCHEIDER;
                    }
                    else
                    {
                        // Only non-empty fields are trimmed. Each field, including the last, is
                        // followed by a separator. A field holding a ';' is put in quotes so it
                        // stays one column.
                        nieuweRegel += (veld.Contains(KOLOM_SCHEIDER) ? "\"" + veld.Trim().Replace("\"", "\"\"") + "\"" : veld.Trim()) + KOLOM_SCHEIDER;
                    }
                }
                sb.AppendLine(nieuweRegel);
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
            // The extension is compared without regard to case, so ".TXT" is accepted.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // The name import.txt is fixed because both the schema section and the query table
            // name refer to it.
            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            //Schema file maken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Infor_ERP_Dimensie_txt()
        {
            // No columns are skipped for this package.
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
