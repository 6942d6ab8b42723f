/*
 * Converts a Snelstart CSV export line by line into import.txt. A quote-aware splitter breaks each
 * line into parts, and the amounts are parsed in Dutch format. Columns 3 and 5 are summed as debet
 * and columns 4 and 6 as credit, then written with two decimals and a dot. ConverteerExportBestand
 * validates the path, runs the conversion and writes a schema.ini that declares those four columns
 * for the Jet text driver query.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using BelvaRix;

namespace MireRen
{
    /// <summary>
    /// Importeren van Snelstart CSV v2
    /// </summary>
    public class Snelstart_csv_v2 : PreConverter
    {
        public Snelstart_csv_v2()
        {
            KolommenOverTeSlaan = new List<string>();
            KolommenOverTeSlaan.Add("SUBTOT");
        }

        private const string KOLOM_SCHEIDER = ",";
        private const int AANTAL_KOLOMMEN = 10;

        public override string ConnectionString
        {
            // The @@ token marks where the data source path goes.
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Snelstart v2 (.csv)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Snelstart_v2_csv"; }
        }

        public override string Schema
        {
            get
            {
                System.Text.StringBuilder _schema = new System.Text.StringBuilder();
                _schema.AppendLine("[IMPORT.TXT]");
                // With ColNameHeader=True the first written line, which comes from the CSV's first
                // line, is read as a header and not as data. DecimalSymbol=. matches the en-US
                // formatting in Converteer.
                _schema.AppendLine("ColNameHeader=True");
                _schema.AppendLine("CharacterSet=1252");
                _schema.AppendLine("DecimalSymbol=.");
                _schema.AppendLine("Format=Delimited(,)");
                _schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                _schema.AppendLine("Col1=fldNummer TEXT");
                _schema.AppendLine("Col2=fldOmschrijving TEXT");
                _schema.AppendLine("Col3=fldDebet TEXT");
                _schema.AppendLine("Col4=fldCredit TEXT");
                return _schema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // [IMPORT#TXT] is the Jet text driver's name for import.txt. Rows with no account
                // number are left out.
                return "SELECT " +
                        "   Trim( fldNummer ) As GrootboekNr , " +
                        "   Trim( fldOmschrijving ) As Omschrijving , " +
                        "   Trim( fldDebet ) As Debet , " +
                        "   Trim( fldCredit ) As Credit " +
                    "FROM [IMPORT#TXT] " +
                    "WHERE NOT fldNummer IS NULL " +
                    "ORDER BY fldNummer";
            }
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The whole export is read into memory, decoded as code page 1252.
            string[] _regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();

            foreach (string regel in _regels)
            {
                string _kolom1 = "";
                string _kolom2 = "";
                decimal _kolom3 = 0;
                decimal _kolom4 = 0;
                decimal _kolom5 = 0;
                decimal _kolom6 = 0;

                List<string> _delen = BepaalDelen(regel);

                // A line with fewer than two parts is still written, with an empty number and
                // description and zero amounts.
                if (_delen.Count() > 1) { _kolom1 = _delen[0]; _kolom2 = _delen[1]; }
                if (_delen.Count() > 2) { _kolom3 = ConverteerGetal(_delen[2]); }
                if (_delen.Count() > 3) { _kolom4 = ConverteerGetal(_delen[3]); }
                if (_delen.Count() > 4) { _kolom5 = ConverteerGetal(_delen[4]); }
                if (_delen.Count() > 5) { _kolom6 = ConverteerGetal(_delen[5]); }

                // For example, parts "100,00", "0", "25,50", "0" in columns 3 to 6 give debet
                // "125.50" and credit "0.00".
                string _debet = (_kolom3 + _kolom5) .ToString("0.00", new System.Globalization.CultureInfo("en-US"));
                string _credit = (_kolom4 + _kolom6).ToString("0.00", new System.Globalization.CultureInfo("en-US"));
                // The description is quoted, so a comma inside it stays in one column. It can hold
                // no quote, because BepaalDelen never keeps a quote character.
                _sb.AppendLine(_kolom1 + ",\"" + _kolom2 + "\"," + _debet + "," + _credit);
            }

            File.WriteAllText(volledigPadTijdelijkBestand, _sb.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// In principe zijn er genoeg regels met waarden als ""10"","Bedrag wordt overgenomen van...","",0,"",0
        /// Hierdoor worden in VFP de tweede twee (leeg) en 3e (0,00) niet als nieuwe regel behandeld
        /// </summary>
        private List<string> BepaalDelen(string regel)
        {
            // Splits on commas outside quotes. Every '"' toggles the quoted state and is dropped,
            // so ""10"" becomes 10.
            List<string> _lijstuiteinde = new List<string>();
            bool _isAanhalingsteken = false;
            string _deel = "";

            foreach (char tekenTeCheck in regel)
            {
                if (tekenTeCheck == '"' && !_isAanhalingsteken)
                {
                    _isAanhalingsteken = true;
                }
                else if (tekenTeCheck == '"' && _isAanhalingsteken == true)
                {
                    _isAanhalingsteken = false;
                }
                else if (_isAanhalingsteken)
                {
                    _deel += tekenTeCheck;
                }
                else if (tekenTeCheck == ',')
                {
                    // A comma outside quotes ends the part, even an empty one.
                    _lijstuiteinde.Add(_deel);
                    _deel = "";
                }
                else
                {
                    _deel += tekenTeCheck;
                }
            }
            // The last part is added only if it is non-empty, so "a,b," gives two parts, not
            // three.
            if (!string.IsNullOrEmpty(_deel))
            {
                _lijstuiteinde.Add(_deel);
            }
            return _lijstuiteinde;
        }

        private decimal ConverteerGetal(string tekst)
        {
            decimal _bedrag = 0;
            // Dutch format, so "1.234,56" gives 1234.56. Empty or unparseable text stays 0.
            decimal.TryParse(tekst, NumberStyles.Any, new System.Globalization.CultureInfo("nl-NL"), out _bedrag);

            return _bedrag;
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

            // Only .csv is accepted, compared case-insensitively.
            if (!(Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))) 
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string importTxtTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            // import.txt is written first, then schema.ini in the same directory.
            Converteer(volledigPadExportbestand, importTxtTijdelijkBestand);

            //schema aanmaken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
    }
}
