using System;
using System.Collections.Generic;
using System.Data;
using JetOleDb;
using System.Text;
using System.IO;
using BelvaRix;

namespace MireRen
{
    /// <summary>
    /// Class voor conversie van PowerAll v19 (xlsx)
    /// </summary>
    public class PowerAll_v19_xls : PreConverter
    {
        #region Constants

        /// <summary>
        /// PowerAll kolom scheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        #endregion // Constants

        /// <summary>
        /// Constructor
        /// </summary>
        public PowerAll_v19_xls()
        {
            // Empty list: no columns are skipped for this export.
            this.KolommenOverTeSlaan = new List<string>();
        }

        #region Properties

        /// <summary>
        /// De te vullen connectiestring afgeleid klassen
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                // The @@ placeholder is replaced by the caller; with the TEXT driver it points at
                // the work directory holding import.txt and schema.ini.
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        /// <summary>
        /// Bool die bepaalt of het exportbestand de datasource van de query is
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get
            {
                // The query reads the generated import.txt rather than the original workbook.
                return false;
            }
        }

        /// <summary>
        /// Naam van het financieel pakket inclusief export type
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "PowerALL v19 (.xlsx)";
            }
        }

        /// <summary>
        /// Id van het financieel pakket
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "PowerAll_v19_xlsx";
            }
        }

        /// <summary>
        /// Schema bestand
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder schema = new StringBuilder();

                // The section name must match the file name import.txt written by
                // ConverteerExportBestand, or the text driver ignores this schema.
                schema.AppendLine("[IMPORT.TXT]");
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                // A point as decimal symbol; the amounts are written as the workbook cell text,
                // without any culture conversion.
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=DELIMITED(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // The four columns match the order grootboek;omschrijving;debet;credit written in
                // Converteer.
                schema.AppendLine("Col1=GrootboekNr TEXT");
                schema.AppendLine("Col2=Omschrijving TEXT");
                schema.AppendLine("Col3=Debet TEXT");
                schema.AppendLine("Col4=Credit TEXT");

                return schema.ToString();
            }
        }

        /// <summary>
        /// Sql voor conversie
        /// </summary>
        public override string Sql
        {
            get
            {
                // IMPORT#TXT is the text driver's name for import.txt, since the dot in a file
                // name is written as #.
                return @"SELECT   Trim( GrootboekNr ) As GrootboekNr 
                                , Trim( Omschrijving ) As Omschrijving 
                                , Trim( Debet ) As Debet 
                                , Trim( Credit ) As Credit 
                         FROM [IMPORT#TXT] 
                         WHERE NOT GrootboekNr IS NULL 
                         ORDER BY GrootboekNr";
            }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Conversie van PowerAll
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            OleDbDataReader reader = null;
            // hdr=No makes the first row a data row named F1, F2 and so on; IMEX=1 reads
            // mixed-type columns as text, so account numbers and amounts arrive as strings.
            string connectString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
            try
            {
                connectString = connectString.Replace("@@", volledigpadTeConvBestand);
                using (OleDbConnection cn = new OleDbConnection(connectString))
                {
                    cn.Open();

                    DataTable dtSchema = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    // Only the first table returned by the schema query is read; any other sheets
                    // or named ranges are ignored.
                    string worksheet = (string)dtSchema.Rows[0]["TABLE_NAME"];

                    OleDbCommand cmd = new OleDbCommand(string.Format("SELECT * FROM [{0}]", worksheet), cn);
                    reader = cmd.ExecuteReader();
                    var sb = new StringBuilder();
                    while (reader.Read())
                    {
                        // The FieldCount checks allow short rows; a missing column gives an empty
                        // string instead of an index exception.
                        var grootboek = reader.FieldCount > 0 ? reader[0].ToString() : "";
                        var omschrijving = reader.FieldCount > 2 ? reader[2].ToString() : "";
                        // Quotes and currency signs are trimmed from both ends; a minus sign is
                        // kept, so a negative amount keeps its sign.
                        var debetDezeReeks = reader.FieldCount > 5 ? reader[5].ToString().Trim('\"', '$', '€').Trim() : "";
                        var creditDezeReeks = reader.FieldCount > 6 ? reader[6].ToString().Trim('\"', '$', '€').Trim() : "";
                        var debetEindeReeks = reader.FieldCount > 7 ? reader[7].ToString().Trim('\"', '$', '€').Trim() : "";
                        var creditEindeReeks = reader.FieldCount > 8 ? reader[8].ToString().Trim('\"', '$', '€').Trim() : "";
                        // By default columns 7 and 8 are used; the columns 5 and 6 pair is used
                        // instead as soon as either of them is non-empty.
                        var debet = debetEindeReeks;
                        var credit = creditEindeReeks;
                        if ((!String.IsNullOrEmpty(debetDezeReeks)) || (!String.IsNullOrEmpty(creditDezeReeks)))
                        {
                            debet = debetDezeReeks;
                            credit = creditDezeReeks;
                        }

                        int test = 0;
                        // Rows whose first cell is not an integer, such as headers, totals or
                        // blanks, parse to 0 and are skipped. Account number 0 is therefore also
                        // dropped.
                        int.TryParse(grootboek, out test);
                        if (test != 0)
                        {
                            // The description is quoted, so a ';' in it does not start a new column.
                            string s = grootboek + KOLOM_SCHEIDER + "\"" + omschrijving.Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER + debet + KOLOM_SCHEIDER + credit;
                            sb.AppendLine(s.Trim());
                        }
                    }

                    // Written with code page 1252, matching the CharacterSet=1252 in the schema.
                    File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding(1252));
                }
            }
            catch
            {
                // Any failure removes a partial import.txt and is passed on to the caller.
                if (File.Exists(volledigPadTijdelijkBestand))
                {
                    File.Delete(volledigPadTijdelijkBestand);
                }
                throw;
            }
        }

        /// <summary>
        /// Omzetting van het ingelezen bestand naar een bestand bruikbaar door de SQL string
        /// </summary>
        /// <param name="volledigPadExportbestand">Bestand met volledig pad te converteren bestand</param>
        /// <param name="tijdelijkeDirectory">Tijdelijke directory voor werk bestanden</param>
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

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            this.Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // schema.ini is written after the data file; a failed conversion throws before it.
            File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }

        #endregion // Methods
    }
}
