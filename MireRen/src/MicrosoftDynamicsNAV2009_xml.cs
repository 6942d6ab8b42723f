/*
 * Turns a Microsoft Dynamics NAV 2009 export in Excel XML spreadsheet format into a
 * semicolon-separated import.txt with a header line, plus a schema.ini, for the Jet text driver.
 * From each spreadsheet row with more than four cells, Converteer takes the first, second and
 * fifth cell. It rounds the fifth to two decimals when it parses as a number.
 * ConverteerExportBestand validates the input and calls Converteer before writing schema.ini. Sql
 * then splits that single balance into debit and credit by its minus sign.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Linq;
using System.Globalization;


namespace MireRen
{
    /// <summary>
    /// Microsoft Dynamics NAV 2009 .xml
    /// </summary>
    public class MicrosoftDynamicsNAV2009_xml : PreConverter
    {

        /// <summary>
        /// Written between the three fields of each output line, matching Format=DELIMITED(;) in
        /// Schema.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 3;

        #region ConnectionString
        public override string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }
        #endregion ConnectionString

        #region ExportbestandIsDataSource
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }
        #endregion ExportbestandIsDataSource

        #region FinancieelPakketEnType
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Microsoft Dynamics NAV 2009 (.xml)";
            }
        }
        #endregion FinancieelPakketEnType

        #region IdFinancieelPakket
        public override string IdFinancieelPakket
        {
            get
            {
                return "MicrosoftDynamicsNAV2009_xml";
            }
        }
        #endregion IdFinancieelPakket

        #region Schema
        public override string Schema
        {
            get
            {
                StringBuilder schema = new StringBuilder();

                schema.AppendLine("[IMPORT.TXT]");
                // ColNameHeader=True: the first line of import.txt, which Converteer writes, is
                // the header. The three Col entries name the same three columns in the same order.
                schema.AppendLine("ColNameHeader=True");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=DELIMITED(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=GrootboekNr TEXT");
                schema.AppendLine("Col2=Omschrijving TEXT");
                schema.AppendLine("Col3=Saldo TEXT");

                return schema.ToString();
            }
        }
        #endregion Schema

        #region SQL
        public override string Sql
        {
            get
            {
                // Splits the trimmed Saldo into two columns. If it contains '-' anywhere, Debet is
                // 0 and Credit is the text after the first '-'. Otherwise Debet is the trimmed
                // Saldo and Credit is 0. Example: '-1234,57' gives Debet 0 and Credit '1234,57'.
                // Rows with an empty ledger number are dropped, and sorting is on GrootboekNr as
                // text.
                return "(SELECT   Trim( GrootboekNr ) AS GrootboekNr , Trim( Omschrijving ) As Omschrijving , IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, 0, Trim( Saldo ) ) AS Debet , IIF( Instr( UCASE( Trim( Saldo ) ), '-' ) > 0, MID( Trim( Saldo ), INSTR( Trim( Saldo ), '-' ) + 1, LEN( Trim( Saldo ) )), 0 ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr)";
            }
        }
        #endregion SQL


        #region Converteer
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Loads the whole XML file into memory. If the file is not well-formed XML, Load
            // throws and no import.txt is written.
            XDocument sheet = XDocument.Load(volledigpadTeConvBestand);

            var regels = from regel in sheet.Descendants("{urn:schemas-microsoft-com:office:spreadsheet}Row")         // in xml-bestand zijn regels te herkennen aan "{urn:schemas-microsoft-com:office:spreadsheet}Row"
                         where regel.Elements().Count() > 4                                                             // kolommen in regels te herkennen aan bijbehorende element
                         select new
                         {
                             // Cells are taken by their position among the row's child elements.
                             // Element returns null when a cell has no Data child, and the loop
                             // below turns that into an empty field.
                             GrootboekNr = regel.Elements().ElementAt(0).Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),               // Kolom A GrootboekNr
                             Omschrijving = regel.Elements().ElementAt(1).Element("{urn:schemas-microsoft-com:office:spreadsheet}Data"),              // Kolom B OMSCHRIJVING
                             Saldo = regel.Elements().ElementAt(4).Element("{urn:schemas-microsoft-com:office:spreadsheet}Data")                      // Kolom E Totaal US Dollars / SALDO
                         };

            StringBuilder nieuwBestand = new StringBuilder();
            string nieuweRegel = string.Empty;
            // ColNameHeader=True means Jet reads this header line as column names, so it is not
            // returned as a data row.
            nieuwBestand.AppendLine("GrootboekNr;Omschrijving;Saldo");

            foreach (var regel in regels)
            {

                // If the first, second or fifth cell has no Data element, an empty value is used.
                string saldo = regel.Saldo != null ? regel.Saldo.Value : string.Empty;
                // Example with a current culture whose decimal separator is ',': '-1234.567'
                // becomes '-1234,567', parses to -1234.567, is rounded to -1234.57 and is written
                // as '-1234,57'. Math.Round on decimal rounds a midpoint to even, so 2.345 becomes
                // 2.34.
                saldo = saldo.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                decimal result = 0;

                // If the text does not parse, for instance when it is empty, saldo keeps its text
                // with '.' already replaced and is written as is.
                if (decimal.TryParse(saldo, System.Globalization.NumberStyles.Any, CultureInfo.CurrentCulture, out result))
                {
                    decimal afgerondResult = Math.Round(result, 2);
                    saldo = afgerondResult.ToString();
                }
                
                // The description is quoted, so a ';' in it does not start a new column.
                nieuweRegel = (regel.GrootboekNr != null ? regel.GrootboekNr.Value : string.Empty) + KOLOM_SCHEIDER + "\"" + (regel.Omschrijving != null ? regel.Omschrijving.Value : string.Empty).Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER + saldo;

                nieuwBestand.AppendLine(nieuweRegel);
            }


            // Overwrites any existing import.txt. Code page 1252 matches CharacterSet in Schema.
            File.WriteAllText(volledigPadTijdelijkBestand, nieuwBestand.ToString(), Encoding.GetEncoding(1252)); // schrijf naar nieuw tekstbestand
        }
        #endregion Converteer

        #region ConverteerExportBestand
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Checks run in this order: path set, file present, extension .xml compared without
            // case. Each failure throws a plain Exception before anything is written.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xml", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // bestand dat voor Import.mdb wordt aangemaakt
            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

            //converteer het exportbestand
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // maak schema.ini
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
        #endregion  ConverteerExportBestand

        #region Ctor
        public MicrosoftDynamicsNAV2009_xml()
            : base()
        {
            this.KolommenOverTeSlaan = new List<string>();

        }
        #endregion Ctor
    }
}
