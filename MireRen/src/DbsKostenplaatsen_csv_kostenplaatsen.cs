/*
 * Turns a semicolon-separated text export, read with code page 1252, into a six-column table of
 * ledger number, text, cost centre code and description, debit and credit. The file groups ledger
 * lines under cost centre lines. A line whose first field is an integer sets the current cost
 * centre, and the lines after it inherit that cost centre until the next such line. Only lines
 * with exactly eight fields and an integer ledger number in the fourth field produce rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace MireRen
{
    public class DbsKostenplaatsen_csv_kostenplaatsen : PreConverterKostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get { return "DBS (.csv)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "DbsKostenplaatsen_csv"; }
        }

        public override DataTable ConverteerExportBestand(string volledigpadTeConvBestand)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {new DataColumn("GrootboekNr", typeof(string)),
            new DataColumn("Omschrijving", typeof(string)),
            new DataColumn("Kostenplaatscode", typeof(string)),
            new DataColumn("Kostenplaatsomschrijving", typeof(string)),
            new DataColumn("Debet", typeof(string)),
            new DataColumn("Credit", typeof(string))
            });

            // The whole file is read into memory at once, one array entry per line.
            string[] data_series = File.ReadAllLines(volledigpadTeConvBestand, System.Text.Encoding.GetEncoding(1252));
            string KostenplaatsCode = "";
            string KostenplaatsOmschrijving = "";
            int reknr = 0;
            foreach (string line in data_series)
            {
                var data_values = line.Split(';');
                // Lines with any other field count, such as blank or summary lines, are skipped
                // entirely.
                if (data_values.Length == 8)
                {

                    // The cost centre is deliberately not reset per line, so it carries over to
                    // every following ledger line until another numeric first field appears.
                    if (int.TryParse(data_values[0], out reknr) && data_values[0].Length > 0)
                    {
                        KostenplaatsCode = data_values[0].Trim();
                        KostenplaatsOmschrijving = data_values[1].Trim();
                    }

                    string GrootboekRaw = data_values[3];
                    int grootboekNumber = 0;

                    if (int.TryParse(GrootboekRaw, out grootboekNumber))
                    {
                        // The fifth field goes into the Omschrijving column unchanged.
                        string Bedrag = data_values[4];

                        // The sign of the eighth field decides the side: "-25" gives Debet "25"
                        // and Credit "", while "40" gives Debet "" and Credit "40".
                        string Debet = IsDebet(data_values[7]);
                        string Credit = IsCredit(data_values[7]);

                        decimal debNummer = 0;
                        // Parsing uses the current culture; an empty or unparsable text leaves 0.
                        decimal.TryParse(Debet, out debNummer);
                        decimal credNummer = 0;
                        decimal.TryParse(Credit, out credNummer);

                        debNummer = Math.Round(debNummer, 2);
                        credNummer = Math.Round(credNummer, 2);

                        // After this the empty side holds "0" rather than an empty string.
                        Debet = debNummer.ToString();
                        Credit = credNummer.ToString();
                        // Lines whose amount rounds to zero are dropped.
                        if (debNummer + credNummer != 0)
                        {
                            dt.Rows.Add(new object[]
                    {
                        GrootboekRaw,
                        Bedrag,
                        KostenplaatsCode,
                        KostenplaatsOmschrijving,
                        Debet,
                        Credit
                    });
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the text after its first character when it contains a minus sign, otherwise an
        /// empty string.
        /// </summary>
        string IsDebet(string bedrag)
        {
            string bedr = "";
            if (bedrag.Contains("-"))
            {
                bedr=bedrag.Substring(1);
            }
            return bedr;
        }

        /// <summary>
        /// Returns the text unchanged when it has no minus sign, otherwise an empty string.
        /// </summary>
        string IsCredit(string bedrag)
        {
            string bedr = "";
            if(!bedrag.Contains("-"))
            {
                bedr = bedrag;
            }
            return bedr;
        }

    }
}
