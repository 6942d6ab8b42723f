/*
 * Reads an Agrovision .csv export into the six-column string DataTable. Each line is split at
 * every comma that is followed by a quote, and then stripped of quotes. A line naming both "debet"
 * and "credit" sets the field positions of the amounts, and later lines with a whole number in
 * field 2 become rows. The amount positions are state kept between lines, so data lines before
 * such a header line get no amounts and are dropped.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;

namespace MireRen
{
    public class Agrovision_Vermogenscode_csv_kostenplaatsen : PreConverterKostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get { return "Agrovision (.csv)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "Agrovision_Vermogenscode_csv"; }
        }

        private enum AmountType
        {
            Debet = 0,
            Credit = 1
        }

        public override DataTable ConverteerExportBestand(string volledigpadTeConvBestand)
        {
            DataTable dt = new DataTable();

            // Original structure (translate to lower case!)
            // "grootboek","omschrijving","kostenplaats","omschrijving kostenplaats",
            // debet,credit
            // 4410,"Advieskosten",0,"",1.75,0.00
            // 4410,"Advieskosten",2,"Aardgrond",248.00,0.00

            dt.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Kostenplaatscode", typeof(String)),
                new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });



            String[] regels = File.ReadAllLines(volledigpadTeConvBestand, System.Text.Encoding.GetEncoding(1252));


            int debetPos = 0;
            int creditPos = 0;
            // The loop stops before the last element of regels, so the file's last line is never
            // read.
            for (int i = 0; i < regels.Length - 1; i++)
            {
                // The pattern is the literal pair comma-quote, so a comma not followed by a quote
                // stays inside a field.
                String[] ruweVelden = Regex.Split(regels[i], Regex.Escape(",\""));
                string[] velden = CleanUp(ruweVelden);

                int dummy;

                //detectie of de positie van debet en credit aangegeven wordt
                if (IsAmountPositionColumn(velden))
                {
                    // Each position is the index of the last field equal to that word. Both stay
                    // in effect for all following lines until another header line.
                    debetPos=GetAmountPosition(velden, AmountType.Debet);
                    creditPos = GetAmountPosition(velden, AmountType.Credit);
                }
                else if (velden.Length > 2 && Int32.TryParse(velden[2], out dummy))
                {
                    if (velden.Length > creditPos + 1)
                    {
                        String grootboeknr = velden[2].Trim();
                        String omschrijving = velden[4].Trim();
                        String kostenplaatsnummer = velden[5];
                        String debet = string.Empty;
                        String credit = string.Empty;


                        //ophalen debet en credit samengevoegd
                        if (debetPos != 0 && creditPos != 0)
                        {
                            for (int al = debetPos; al < creditPos; al++)
                            {
                                debet = debet + velden[al];
                            }
                            for (int nb = creditPos; nb < velden.Length; nb++)
                            {
                                credit = credit + velden[nb];
                            }
                        }

                        decimal tempDebet = 0;
                        // A failed parse leaves 0, and parsing uses the invariant culture.
                        decimal.TryParse(debet, NumberStyles.Number, CultureInfo.InvariantCulture, out tempDebet);

                        decimal tempCredit = 0;
                        decimal.TryParse(credit, NumberStyles.Number, CultureInfo.InvariantCulture, out tempCredit);

                        // Rounded to two decimals, then turned back into text with ToString, which
                        // uses the current culture.
                        tempDebet = Math.Round(tempDebet, 2);
                        tempCredit = Math.Round(tempCredit, 2);

                        debet = tempDebet.ToString();
                        credit = tempCredit.ToString();

                        // A row is added only when debit plus credit is not zero; for example,
                        // 1.75 and 0.00 sum to 1.75 and add a row.
                        if (tempDebet + tempCredit != 0)
                        {
                            dt.Rows.Add(new object[]{
                                grootboeknr,
                                kostenplaatsnummer,
                                omschrijving,
                                string.Empty,
                                debet,
                                credit
                            });
                        }
                    }

                }
            }
            return dt;
        }

        /// <summary>
        /// Each quote becomes a space before trimming, so quotes at either end vanish and inner
        /// quotes turn into spaces.
        /// </summary>
        private string[] CleanUp(string[] input)
        {
            List<String> regel = new List<string>();
            foreach (string data in input)
            {
                regel.Add(data.Replace('\"', ' ').Trim());
            }
            return regel.ToArray();
        }

        /// <summary>
        /// Compares each field lowercased and trimmed. The last match wins, and 0 means no match,
        /// which ConverteerExportBestand treats as unset.
        /// </summary>
        private int GetAmountPosition(string[] data, AmountType type)
        {
            int result = 0;
            String omschrijvingType =string.Empty;
            switch (type)
            {
                case AmountType.Credit:
                    omschrijvingType = "credit";
                    break;
                case AmountType.Debet:
                    omschrijvingType = "debet";
                    break;
            }
            if(omschrijvingType!=string.Empty)
            for (int i = 0; i < data.Length; i++)
            {
                string field = data[i];
                if (field.ToLower().Trim().Equals(omschrijvingType))
                {
                    result = i;
                }
            }

            return result;
        }

        /// <summary>
        /// True when at least one field is "debet" and at least one is "credit", ignoring case and
        /// surrounding spaces.
        /// </summary>
        private bool IsAmountPositionColumn(string[] fields)
        {
            bool result = false;
            int helpCount = 0;
            int helpCount2 = 0;

            for (int i = 0; i < fields.Length; i++)
            {
                string field = fields[i];

                if (field.ToLower().Trim().Equals("credit"))
                {
                    helpCount2++;
                }
                if (field.ToLower().Trim().Equals("debet"))
                {
                    helpCount++;
                }
            }
            if ((helpCount > 0) && (helpCount2>0))
                result = true;

            return result;
        }
    }
}
