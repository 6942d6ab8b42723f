/*
 * Reads the first two worksheets of an Abacus .xlsx export through the ACE OLEDB driver and turns
 * their rows into Regel objects, negating the amounts of the second sheet. It then filters out
 * heading and total rows and writes the remaining accounts as semicolon-separated lines to
 * import.txt. A matching schema.ini is written next to it, so the Jet text driver can read the
 * file with the Sql query. ConverteerExportBestand is the entry point: it validates the path, runs
 * Converteer and then writes the schema.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using JetOleDb;
using BelvaRix;
using System.Linq;

namespace MireRen
{
    /// <summary>
    /// importeert abacus .xlsx naar lanlerix
    /// </summary>
    public class Abacus_xlsx : PreConverter
    {
        public Abacus_xlsx()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Must equal the delimiter in the Schema's Format=DELIMITED(;) line, or the text driver
        /// will not split the written lines into four columns.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 4;

        public override string ConnectionString
        {
            // The @@ token marks where the data source path goes, the same convention Converteer
            // fills with Replace for its own connection string.
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            // False because the query reads the converted import.txt in the temp directory, not
            // the .xlsx itself.
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Abacus (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Abacus_xlsx"; }
        }

        public override string Schema
        {
            get
            {
                System.Text.StringBuilder _schema = new System.Text.StringBuilder();
                // The section name must match the import.txt file that ConverteerExportBestand
                // writes. ColNameHeader is False because VerwerkWerkblad writes no header line.
                _schema.AppendLine("[IMPORT.TXT]");
                _schema.AppendLine("ColNameHeader=False");
                _schema.AppendLine("CharacterSet=1252");
                _schema.AppendLine("DecimalSymbol=,");
                _schema.AppendLine("Format=DELIMITED(;)");
                _schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                _schema.AppendLine("Col1=Rekening Text");
                _schema.AppendLine("Col2=Omschrijving TEXT");
                _schema.AppendLine("Col3=Debet TEXT");
                _schema.AppendLine("Col4=Credit TEXT");
                return _schema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // [IMPORT#TXT] is the Jet text driver's table name for import.txt. Rekening is
                // declared as text, so ORDER BY sorts account numbers as strings.
                return "SELECT " +
                        "   Trim( Rekening ) As GrootboekNr , " +
                        "   Trim( Omschrijving ) As Omschrijving , " +
                        "   Trim( Debet ) As Debet , " +
                        "   Trim( Credit ) As Credit " +
                        "FROM [IMPORT#TXT] " +
                        "ORDER BY Rekening";
            }
        }


        public override BronSoort BronSoort
        {
            get
            {
                return BronSoort.Export;
            }
        }


        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            try
            {
                // hdr=No makes the first sheet row an ordinary data row. IMEX=1 reads columns of
                // mixed types as text.
                string _connString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False".Replace("@@", volledigpadTeConvBestand);
                using (OleDbConnection con = new OleDbConnection(_connString))
                {
                    con.Open();
                    // Each row of this schema table names one worksheet. Only the first two rows
                    // are used.
                    DataTable dtSchema = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    // With fewer than two sheets nothing is read, but import.txt is still written,
                    // empty.
                    if (dtSchema.Rows.Count >= 2)
                    {
                        string _sheetrechts = (string)dtSchema.Rows[0]["TABLE_NAME"];
                        string _sheetlinks = (string)dtSchema.Rows[1]["TABLE_NAME"];

                        OleDbCommand cmdRechts = new OleDbCommand(String.Format("SELECT * FROM [{0}]", _sheetrechts), con);
                        // Factor 1 keeps the sign of this sheet's amounts.
                        VerwerkWerkblad(cmdRechts, sb, 1);

                        OleDbCommand cmdLinks = new OleDbCommand(String.Format("SELECT * FROM [{0}]", _sheetlinks), con);
                        // Factor -1 flips this sheet's signs, so a positive 500 becomes -500 and
                        // is later written as debet 0, credit 500.
                        VerwerkWerkblad(cmdLinks, sb, -1);
                    }

                    // Code page 1252 matches CharacterSet=1252 in the Schema.
                    File.WriteAllText(volledigPadTijdelijkBestand, sb.ToString(), System.Text.Encoding.GetEncoding(1252));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads every row of one sheet into a list, then walks that list and appends to the shared
        /// StringBuilder only the rows that pass the heading and total checks, so both sheets end
        /// up in one output.
        /// </summary>
        private void VerwerkWerkblad(OleDbCommand command, System.Text.StringBuilder nieuweinhoud, int factor)
        {
            OleDbDataReader dr = command.ExecuteReader();
            List<Regel> regels = new List<Regel>();

            while (dr.Read())
            {
                // Rows with at most four fields are skipped. Column A is the account, B the
                // description and E (index 4) the amount.
                if (dr.FieldCount > 4)
                {
                    string _grootboe = dr[0].ToString();
                    string _omschrij = dr[1].ToString();
                    string _bedrag = dr[4].ToString().Trim();
                    decimal _getal = 0;
                    // An empty or unparseable amount stays 0. Parsing uses the thread's current
                    // culture.
                    decimal.TryParse(_bedrag, out _getal);

                    regels.Add(new Regel() { GrootboekNr = _grootboe, Omschrijving = _omschrij, Saldo = _getal * factor });
                }
            }
            dr.Close();

            var count = regels.Count();
            //Alleen regels zonder hoofdstuk wegschrijven
            //Eventuele lege rekeningen dienen als controle voor een juiste import ook verwijderd te worden
            int vorigesublengte = 0;
            // Starts at 1, so row 0 is never written. Each step looks up to two rows ahead and may
            // blank their GrootboekNr, which makes those rows fail the write check when the loop
            // reaches them.
            for (int i = 1; i < count; i++)
            {
                // Despite the names, Links is the current row, Huidig the next row and Rechts the
                // row after that.
                string _grootboekLinks = regels[i].GrootboekNr;
                string _grootboekHuidig = i < count - 1 ? regels[i + 1].GrootboekNr : "";
                string _grootboekRechts = i < count - 2 ? regels[i + 2].GrootboekNr : "";

                decimal _saldoHuidig = regels[i].Saldo;
                decimal _saldoRechts = i < count - 1 ? regels[i + 1].Saldo : 0;

                // The current row is skipped outright when the next account number is longer. For
                // example, current "G2000" followed by "G2000.10.10" writes nothing for "G2000".
                if (string.IsNullOrEmpty(_grootboekLinks) || _grootboekHuidig.Length <= _grootboekLinks.Length)
                /*
            Grootboek       Omschrijving            Debet/saldo     Credit          Opmerking
                            Totaal G3000.10.22                                      Moet weg, want niets links en rechts niet gevuld
                G3000.10.23 Ferrari's                   0
                            Totaal G3000.10.23                                      Moet weg, want geen saldo links (gelijk aan grootboekrechts is altijd weg) en rechts vlag van hoofdstuk
                G2000       Tussentotaal            1.000.000
                            Totaal G2000                1.000.000                   Moet blijven, anders niet goed in te lezen
                G2000.10.10 Lamborghini             2.000.000
                */
                {
                    // A shorter account right after a longer one is blanked. For example,
                    // "1000.10" followed by "1000" removes the "1000" row.
                    if (!string.IsNullOrEmpty(_grootboekHuidig) && _grootboekLinks.Length > _grootboekHuidig.Length && i < count - 1)
                    {
                        regels[i + 1].GrootboekNr = "";
                    }

                    // A row repeating the same account number right after a nonzero amount is
                    // blanked as a duplicate.
                    if (_saldoHuidig != 0 && _grootboekLinks == _grootboekHuidig && i < count - 1)
                    {
                        regels[i + 1].GrootboekNr = "";
                    }

                    // Matches an empty row, a filled row, then an empty row. In the embedded table
                    // this is "Totaal G3000.10.22", then G3000.10.23 with 0, then "Totaal
                    // G3000.10.23".
                    if (string.IsNullOrEmpty(_grootboekLinks) && !string.IsNullOrEmpty(_grootboekHuidig) && string.IsNullOrEmpty(_grootboekRechts))
                    {
                        // All three rows are blanked when the middle row's amount is 0, or when it
                        // is nonzero but its account is no longer than the last one recorded here.
                        if (_saldoRechts == 0 || (_saldoRechts != 0 && _grootboekHuidig.Length <= vorigesublengte))
                        {
                            regels[i].GrootboekNr = "";
                            if (i < count - 1)
                            {
                                regels[i + 1].GrootboekNr = "";
                            }
                            if (i < count - 2)
                            {
                                regels[i + 2].GrootboekNr = "";
                            }
                        }
                        // Records the middle row's account length whether or not the rows were
                        // blanked, for use by the next such pattern.
                        vorigesublengte = _grootboekHuidig.Length;
                    }
                    else
                    {
                        int _n = 0;
                        // Only accounts that parse as a nonzero whole number are written. "G2000",
                        // "2000.10", "0" and blanked rows produce no line.
                        int.TryParse(_grootboekLinks, out _n);
                        if (_n != 0)
                        {
                            string debet = _saldoHuidig.ToString();
                            string credit = "0";
                            // A negative amount goes to credit as its absolute value. For example,
                            // -750 gives debet "0" and credit "750". Both use the current
                            // culture's ToString.
                            if (_saldoHuidig < 0)
                            {
                                debet = "0";
                                decimal _getal = Math.Abs(_saldoHuidig);
                                credit = _getal.ToString();
                            }

                            // The field order must match Col1-Col4 in Schema. The description is
                            // quoted, so a ';' in it does not start a new column.
                            string nieuwregel = regels[i].GrootboekNr + KOLOM_SCHEIDER + "\"" + regels[i].Omschrijving.Replace("\"", "\"\"") + "\"" + KOLOM_SCHEIDER + debet + KOLOM_SCHEIDER + credit;
                            nieuweinhoud.AppendLine(nieuwregel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Throws on an empty path, a missing file or an extension other than .xlsx
        /// (case-insensitive). It then writes import.txt and afterwards schema.ini into the same
        /// temporary directory, overwriting earlier copies.
        /// </summary>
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

            if (!(Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase)))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string importTxtTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, importTxtTijdelijkBestand);

            //schema aanmaken
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }

        #region Nested Classes
        /// <summary>
        /// Kept mutable because VerwerkWerkblad clears GrootboekNr on rows it looks ahead to, which
        /// stops them from being written.
        /// </summary>
        public class Regel
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public decimal Saldo { get; set; }
        }

        #endregion
    }
}
