/*
 * Reads an Audition CSV export line by line and keeps the rows that carry a positive account
 * number in their second field. It writes them to import.txt as a four-column semicolon file, with
 * a schema.ini for the Jet text driver. Converteer_CSV splits each line while honouring double
 * quotes. Converteer then picks the account, description and amounts from fixed positions.
 * HaalDebetBedragOp and HaalCreditBedragOp fall back to a second pair of positions when the first
 * is empty. ConverteerExportBestand validates the path and writes schema.ini after import.txt.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace MireRen
{
    public class AuditionRekening_csv : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 7;
        private const int SCHEIDINGSKAR_GRBNR_OMSCHR = 65533;

        public AuditionRekening_csv()
        {
            KolommenOverTeSlaan = new List<string>();
            KolommenOverTeSlaan.Add("SUBTOT");
        }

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
            get { return "Audition Rekeningnummer (.csv)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "AuditionRekening_csv"; }
        }
        public override string Schema
        {
            get
            {
                // Declares nine columns for a file whose rows carry four values and a trailing
                // separator. Sql uses nr, Omschr, Debet and Credit and renames them to the common
                // column names.
                StringBuilder schemaIni = new StringBuilder();
                schemaIni.AppendLine(@"[IMPORT.TXT]");
                schemaIni.AppendLine(@"ColNameHeader=True");
                schemaIni.AppendLine(@"CharacterSet=1252");
                schemaIni.AppendLine(@"DecimalSymbol=.");
                schemaIni.AppendLine(@"Format=Delimited(;)");
                schemaIni.AppendLine(@"DateTimeFormat=yyyy-mm-dd hh:nn");
                schemaIni.AppendLine(@"Col1=nr TEXT");
                schemaIni.AppendLine(@"Col2=Omschr TEXT");
                schemaIni.AppendLine(@"Col3=Debet TEXT");
                schemaIni.AppendLine(@"Col4=Credit TEXT");
                schemaIni.AppendLine(@"Col5=r TEXT");
                schemaIni.AppendLine(@"Col6=Adjustments TEXT");
                schemaIni.AppendLine(@"Col7=EndingBalance TEXT");
                schemaIni.AppendLine(@"Col8=WorkpaperRef TEXT");
                schemaIni.AppendLine(@"Col9=Niks TEXT");
                return schemaIni.ToString();
            }
        }
        public override string Sql
        {
            // nr is TEXT, so ORDER BY nr ASC sorts as text, e.g. "1000" before "200".
            get { return @"SELECT   Trim( nr ) As GrootboekNr , Trim( Omschr )  As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT nr IS NULL ORDER BY nr   ASC"; }
        }
        
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            StringBuilder sbFinaal = new StringBuilder();

            string[] csvInhoud = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            sbFinaal.AppendLine("Nr" + KOLOM_SCHEIDER + "Omschrijving" + KOLOM_SCHEIDER + "Debet" + KOLOM_SCHEIDER + "Credit" + KOLOM_SCHEIDER);
            foreach (string csvRegel in csvInhoud)
            {
                // Every call returns a 25-slot array, so the indexes up to 11 read below stay in
                // range. Slots the line did not reach are null.
                string[] csvRegelCols = Converteer_CSV(csvRegel);

                double _grbNr = 0;
                // The account number sits in the second field. Dots become commas before parsing
                // with the current culture; under a culture with a decimal comma, "4000.0" becomes
                // "4000,0" and parses to 4000. A null field, as on an empty line, becomes an empty
                // string, the parse fails and leaves 0.
                double.TryParse((csvRegelCols[1] ?? string.Empty).Replace(".",","),out _grbNr);

                // Zero, negative and unparsed account numbers skip the row.
                if (_grbNr > 0)
                {
                    // The cast drops any fraction, so 4000.7 is written as "4000".
                    string _grbNrGetal = ((int)_grbNr).ToString();
                    string _omschr = csvRegelCols[3];
                    // These defaults are replaced in both branches below, so a missing field
                    // yields an empty amount rather than 0,00.
                    string _debet = "0,00";
                    string _credit = "0,00";

                    // Rows whose description contains "Tegenrekening resultaat" take their amounts
                    // from indexes 6 and 7. All other rows go through the fallback lookups.
                    if (_omschr.Contains("Tegenrekening resultaat"))
                    {
                        _debet = csvRegelCols[6];
                        _credit = csvRegelCols[7];
                    }
                    else
                    {
                        _debet = HaalDebetBedragOp(csvRegelCols);
                        _credit = HaalCreditBedragOp(csvRegelCols);
                    }
                    sbFinaal.AppendLine(_grbNrGetal + KOLOM_SCHEIDER + _omschr + KOLOM_SCHEIDER + _debet + KOLOM_SCHEIDER + _credit + KOLOM_SCHEIDER);
                }
            }
            File.WriteAllText(volledigPadTijdelijkBestand, sbFinaal.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Splits one line on ';'. A double quote toggles the quoted state and is itself dropped. A
        /// ';' inside quotes becomes a space, so the value stays one column in the output, e.g.
        /// 1;"A;B";3 gives "1", "A B", "3". Fields are trimmed, an empty field between separators
        /// becomes "", and an empty line returns all nulls.
        /// </summary>
        private string[] Converteer_CSV(string regel)
        {
            int aantal = 0;
            string tmpValue = "";
            // Room for 25 fields. A 26th separator, or text after the 25th separator, throws
            // IndexOutOfRangeException.
            string[] velden = new string[25];

            if (string.IsNullOrEmpty(regel))
                return velden;

            bool isBetween = false;
            foreach (char chr in regel)
            {
                if (chr == char.Parse("\""))
                {
                    isBetween = !isBetween;
                    continue;
                }
                if (!isBetween && chr == KOLOM_SCHEIDER[0])
                {
                    velden[aantal] = tmpValue.Trim();
                    aantal++;
                    tmpValue = "";
                }
                else
                {
                    if (chr == KOLOM_SCHEIDER[0])
                        tmpValue += " ";
                    else
                        tmpValue += chr;
                }
            }
            // The last field is stored only when it has text, so a line ending in ';' leaves the
            // following slot null.
            if (!string.IsNullOrEmpty(tmpValue))
                velden[aantal] = tmpValue.Trim();
            return velden;
        }

        /// <summary>
        /// Debit comes from index 8, or from index 10 when index 8 is null or empty. For example,
        /// an empty index 8 and "150.00" at index 10 give "150.00".
        /// </summary>
        private string HaalDebetBedragOp(string[] regel)
        {
            string res = regel[8];
            if (string.IsNullOrEmpty(res))
                res = regel[10];
            return res;
        }

        /// <summary>
        /// Credit mirrors the debit lookup one position further on: index 9, else index 11.
        /// </summary>
        private string HaalCreditBedragOp(string[] regel)
        {
            string res = regel[9];
            if (string.IsNullOrEmpty(res))
                res = regel[11];
            return res;
        }

        /// <summary>
        /// Deze functie schrijft op basis van het volledige pad naar het te converteren bestand een nieuw importbestand naar de tijdelijke directory.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Accepts only the .csv extension, compared without case. Converteer writes import.txt
            // before schema.ini is written.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string import = Path.Combine(tijdelijkeDirectory, @"import.txt");
            Converteer(volledigPadExportbestand, import);

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, @"schema.ini"), Schema);
        }
    }
}
