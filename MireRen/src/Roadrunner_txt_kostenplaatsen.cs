/*
 * Converts a semicolon-separated text export, read with code page 1252, into the shared six-column
 * table. Each line with exactly six fields becomes at most one row. The first field is the cost
 * centre, the second the ledger number, the third the description and the fifth the signed amount.
 * The signed amount is split into a debit or a credit value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace MireRen
{
    public class Roadrunner_txt_kostenplaatsen : PreConverterKostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get { return "Roadrunner (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Roadrunner_txt"; }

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

            // The whole file is loaded into memory before processing.
            string[] data_series = File.ReadAllLines(volledigpadTeConvBestand, System.Text.Encoding.GetEncoding(1252));
            foreach (string line in data_series)
            {
                string[] data_values = line.Split(';');

                // Every field is trimmed first, so the emptiness check on the ledger number
                // ignores padding spaces.
                for (int i = 0; i < data_values.Count(); i++)
                {
                    data_values[i] = data_values[i].Trim();
                }

                #region Alle benodigde informatie
                // Lines with any other field count are skipped. The cost centre description column
                // is left empty.
                if (data_values.Count() == 6)
                {
                    string Grootboek = data_values[1];
                    string Kostenplaats = data_values[0];
                    string Omschrijving = data_values[2];
                    string Bedrag = data_values[4];
                    decimal bedragNummer = 0;
                    // The amount is parsed with en-US rules, so "1,234.567" gives 1234.567, which
                    // rounds to 1234.57. Unparsable text leaves 0.
                    decimal.TryParse(Bedrag, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"), out bedragNummer);
                    bedragNummer = Math.Round(bedragNummer, 2);
                    // A positive amount fills debit and sets credit to 0; otherwise credit gets
                    // the absolute value, so "-80.5" gives debit 0 and credit 80.5.
                    decimal debNummer = bedragNummer > 0 ? bedragNummer : 0;
                    decimal credNummer = bedragNummer > 0 ? 0 : Math.Abs(bedragNummer);

                    // The amounts are written back with the current culture, which may use a comma
                    // as decimal separator.
                    string debet = debNummer.ToString();
                    string credit = credNummer.ToString();
                    // Lines without a ledger number, and amounts that round to zero, are dropped.
                    if (!string.IsNullOrEmpty(Grootboek) && debNummer + credNummer != 0)
                    {

                        dt.Rows.Add(new object[]
                    {
                        Grootboek,
                        Omschrijving,
                        Kostenplaats,
                        "",
                        debet,
                        credit
                    });
                    }
                }
                #endregion Alle benodigde informatie
            }
            return dt;
        }

    }
}
