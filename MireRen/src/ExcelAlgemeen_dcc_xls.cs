/*
 * Turns the first worksheet of an .xlsx workbook into a semicolon-delimited text file named
 * import.txt plus a schema.ini in a temporary directory, so that Sql can run over [IMPORT#TXT]
 * through the Jet text driver. ConverteerExportBestand checks the path and extension, then
 * Converteer opens the workbook through the ACE provider, reads the sheet that EersteWerkblad
 * names and writes one line per row. schema.ini is written only after that has succeeded. The
 * three subclasses at the end change only the display name, the id and BronSoort.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using JetOleDb;
using System.Collections.Generic;
using BelvaRix;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
namespace MireRen
{
    public class ExcelAlgemeen_dcc_xls : PreConverter
    {
        #region Load Settings

        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 7;

        public override string ConnectionString
        {
            // The @@ marks where the data source path goes, the same placeholder Converteer
            // replaces in its own ACE connection string.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen dcc (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeen_dcc_xls"; }
        }

        public override string Schema
        {
            get
            {
                var sb = new StringBuilder();
                // The section name must match the import.txt file that ConverteerExportBestand
                // writes, and ColNameHeader=False fits Converteer writing no header line; columns
                // are bound by position, so Col1 is the first semicolon-separated field of each
                // line.
                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=Rekening Text");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=ProefDebet TEXT");
                sb.AppendLine("Col4=ProefCredit TEXT");
                sb.AppendLine("Col5=RGSCode TEXT");
                return sb.ToString();
            }
        }


        public override string Sql
        {
            get
            {
                // Debit and credit split: when ProefCredit is null and ProefDebet contains a
                // minus, Debet becomes 0 and Credit is the text after the first minus, so
                // ProefDebet "-125,50" with no credit gives Debet 0 and Credit "125,50"; otherwise
                // both pass through trimmed.
                return "SELECT " +
                        "   Trim( Rekening ) As GrootboekNr , " +
                        " Trim( Omschrijving ) As Omschrijving , " +
                        " Trim( RGSCode ) As RGSCode , " +
                        " IIF( ProefCredit IS NULL, " +
                        "     IIF( Instr( UCASE( ProefDebet ), '-' ) > 0, 0, Trim(ProefDebet) ), " +
                        "     Trim(ProefDebet) ) AS Debet , " +
                        " IIF( ProefCredit IS NULL AND Instr( UCASE( ProefDebet ), '-' ) > 0, MID( ProefDebet, INSTR( ProefDebet, '-' ) + 1, LEN( ProefDebet )), Trim(ProefCredit) ) AS Credit " +

                        "FROM [IMPORT#TXT] " +
                        "ORDER BY Rekening";
            }
        }

        public override BronSoort BronSoort
        {
            get { return BronSoort.Beide; }
        }

        public override bool RGS_Beschikbaar
        {
            get { return true; }
        }

        #endregion

        #region Methodes

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            try
            {
                // hdr=No makes the first sheet row data rather than column names, and IMEX=1 makes
                // the provider read mixed-type columns as text, so values arrive as strings for
                // the trimming below.
                string connectionString =
                    "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
                connectionString = connectionString.Replace("@@", volledigpadTeConvBestand);

                using (var conn = new OleDbConnection(connectionString))
                {
                    conn.Open();

                    var firstSheet = EersteWerkblad(volledigpadTeConvBestand);

                    var cmd = new OleDbCommand(string.Format("SELECT * FROM [{0}]", firstSheet), conn);

                    var xlDataReader = cmd.ExecuteReader();

                    var buffer = new StringBuilder();
                    const string KOLOM_SCHEIDER = ";";

                    while (xlDataReader.Read())
                    {
                        // FieldCount is the column count of the whole result set, so a sheet with
                        // fewer than three columns yields no lines and an empty import.txt.
                        if (xlDataReader.FieldCount >= 3)
                        {
                            var gb = xlDataReader[0].ToString();
                            // The description is wrapped in double quotes with inner quotes
                            // doubled, so a semicolon inside it does not split the field.
                            var om = "\"" + xlDataReader[1].ToString().Replace("\"", "\"\"") + "\"";
                            // Trim removes quotes, currency signs and minus signs only at the
                            // ends, then whitespace: "-€ 12,50" loses the minus and euro sign,
                            // stops at the space, and the final Trim leaves "12,50".
                            var de = xlDataReader[2].ToString().Trim('"', '$', '€', '-').Trim();
                            var cr = "0";
                            if (xlDataReader.FieldCount > 3) cr = xlDataReader[3].ToString().Trim('"', '$', '€', '-').Trim();

                            // A minus anywhere in the raw third cell moves the amount to credit
                            // and overwrites any fourth-column value: "-40" gives debit "0" and
                            // credit "40".
                            if (xlDataReader[2].ToString().Contains('-'))
                            {
                                de = "0";
                                cr = xlDataReader[2].ToString().Trim('"', '$', '€', '-').Trim();
                            }

                            string regel = gb + KOLOM_SCHEIDER + om + KOLOM_SCHEIDER + de + KOLOM_SCHEIDER + cr;

                            // Trimming the whole line also strips leading whitespace from the
                            // account number in the first field and trailing whitespace from the
                            // credit.
                            buffer.AppendLine(regel.Trim());
                        }
                    }

                    // An exception anywhere above is passed on to the caller, so no schema is
                    // written afterwards.
                    File.WriteAllText(volledigPadTijdelijkBestand, buffer.ToString(), Encoding.GetEncoding(1252));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Only an existing file with a .xlsx extension, in any letter case, passes; import.txt is
        /// written before schema.ini, so a failure in Converteer writes no new schema.ini.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand)) throw new Exception("volledigPadExportbestand niet gezet.");
            if (!File.Exists(volledigPadExportbestand)) throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            // Bouw tijdelijk pad
            var tijdelijkBestandsPad = Path.Combine(tijdelijkeDirectory, "import.txt");

            // Converteer bestand naar tijdelijke directory.
            Converteer(volledigPadExportbestand, tijdelijkBestandsPad);

            // Schrijf tijdelijk schema.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        /// <summary>
        /// The table name of the workbook's leftmost sheet, taken from the workbook itself: the
        /// provider's schema table lists sheets and named ranges alphabetically. A "." in the
        /// sheet name is "#" as a table name.
        /// </summary>
        internal static string EersteWerkblad(string volledigpadTeConvBestand)
        {
            // Descendants<Sheet>() follows the order of the workbook's sheet list and First()
            // throws when there is none; a sheet named "Saldi.v2" becomes the table name
            // "Saldi#v2$".
            using (var document = SpreadsheetDocument.Open(volledigpadTeConvBestand, false))
                return document.WorkbookPart.Workbook.Descendants<Sheet>().First().Name.Value.Replace('.', '#') + "$";
        }

        #endregion

        #region Construction

        public ExcelAlgemeen_dcc_xls()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        #endregion
    }

    /// <summary>
    /// Only the display name, the id and BronSoort differ; schema, query and conversion come from
    /// ExcelAlgemeen_dcc_xls.
    /// </summary>
    public class ExcelAlgemeenOper_dcc_xls : ExcelAlgemeen_dcc_xls
    {
        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen Operationeel dcc (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeenOper_dcc_xls"; }
        }

        public override BronSoort BronSoort
        {
            get { return BronSoort.Operationeel; }
        }
    }

    /// <summary>
    /// Same BronSoort as the base class, so it differs from it only in display name and id.
    /// </summary>
    public class ExcelAlgemeenBalOper_dcc_xls : ExcelAlgemeen_dcc_xls
    {
        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen Financieel en Operationeel dcc (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeenBalOper_dcc_xls"; }
        }

        public override BronSoort BronSoort
        {
            get { return BronSoort.Beide; }
        }
    }

    public class ExcelAlgemeenBal_dcc_xls : ExcelAlgemeen_dcc_xls
    {
        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen Financieel dcc (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeenBal_dcc_xls"; }
        }

        public override BronSoort BronSoort
        {
            get { return BronSoort.Balans; }
        }
    }
}
