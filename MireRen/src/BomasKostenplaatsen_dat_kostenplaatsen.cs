/*
 * Reads a Bomas .dat export of fixed-width lines into the six-column string DataTable. Each line
 * is padded to 125 characters and cut into Kostenplaats, GrootboekNr, Omschrijving, opening
 * balance and closing balance, and only the closing balance is used for the amounts. A non-zero
 * Kostenplaats number is remembered in kolomInhoud and written into all following rows until
 * another one replaces it.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace MireRen
{
    public class BomasKostenplaatsen_dat_kostenplaatsen : PreConverterKostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get { return "Bomas (.dat)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "BomasKostenplaatsen_dat"; }
        }

        /// <summary>
        /// Returns the trimmed slice of kolomBreedte characters at startIndex and moves startIndex
        /// past it through the ref parameter. If the line is too short, it returns "" and leaves
        /// startIndex as it is.
        /// </summary>
        private string BepaalWaardeVeld(string regel, int kolomBreedte, ref int startIndex)
        {
            String waarde = "";
            if (regel.Length >= startIndex + kolomBreedte)
            {
                waarde = regel.Substring(startIndex, kolomBreedte).Trim();
                startIndex = startIndex + kolomBreedte;
            }
            return waarde;
        }

        /// <summary>
        /// Widths of the five fields read, summing to 12+13+47+34+19 = 125.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_KPL = 12,
            AANTAL_KAR_GROOTBOEKNR = 13,
            AANTAL_KAR_OMSCHRIJVING = 47,
            AANTAL_KAR_SALDOBEGIN = 34,
            AANTAL_KAR_SALDOEIND = 19
        }

        public override DataTable ConverteerExportBestand(string volledigpadTeConvBestand)
        {
            // Kolommen :
            // 1 =	KPLCODE	-- Kostenplaats
            // 2 =	GRBNR	-- Grootboek nummer
            // 3 =	SOORTGB	-- ?
            // 4 =	OMSCHR	-- Omschrijving
            // 5 =	SALBEGIN	-- Openingssaldo
            // 6 =	SALEIND	-- Eindsaldo
            // 7 =	SALDOPM	-- ?

            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Kostenplaatscode", typeof(String)),
                new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });

            String regels = File.ReadAllText(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            StringBuilder nieuwImportbestand = new StringBuilder();
            // Splits only on CR LF, so a file with bare LF line ends arrives as a single line.
            String[] lines = regels.Split(new String[] { "\r\n" }, StringSplitOptions.None);

            // Bepaal de totale record breedte
            int regelBreedte = 0;
            foreach (Kolombreedtes kolombreedte in Enum.GetValues(typeof(Kolombreedtes)))
            {
                regelBreedte += (int)kolombreedte;
            }


            String importRecordIn;
            string padding = String.Empty;
            int startIndex;
            int padLengte;
            String kolomInhoud = "";

            foreach (String regel in lines)
            {
                // Vul regel aan indien nodig.
                padLengte = regelBreedte - regel.Length;
                // Pads with spaces up to 125 characters and leaves longer lines as they are, so
                // every slice fits.
                importRecordIn = regel + padding.PadRight(padLengte > 0 ? padLengte : 0);

                startIndex = 0;
                int kostenplaatscode = 0;
                // A blank or zero Kostenplaats field keeps kolomInhoud from an earlier line. The
                // stored text is the parsed int, so "007" becomes "7".
                int.TryParse(BepaalWaardeVeld(importRecordIn, (int)Kolombreedtes.AANTAL_KAR_KPL, ref startIndex), out kostenplaatscode);
                if (kostenplaatscode != 0)
                {
                    kolomInhoud = kostenplaatscode.ToString();
                }
                String grootboeknr = BepaalWaardeVeld(importRecordIn, (int)Kolombreedtes.AANTAL_KAR_GROOTBOEKNR, ref startIndex);
                String omschrijving = BepaalWaardeVeld(importRecordIn, (int)Kolombreedtes.AANTAL_KAR_OMSCHRIJVING, ref startIndex);
                String openingsSaldo = BepaalWaardeVeld(importRecordIn, (int)Kolombreedtes.AANTAL_KAR_SALDOBEGIN, ref startIndex);
                String eindSaldo = BepaalWaardeVeld(importRecordIn, (int)Kolombreedtes.AANTAL_KAR_SALDOEIND, ref startIndex);

                int iGrootboeknr=0;
                int.TryParse(grootboeknr, out iGrootboeknr);
                // Lines whose GrootboekNr is not a non-zero int are skipped, including header and
                // blank lines.
                if (iGrootboeknr != 0)
                {
                    decimal saldo = 0;
                    // eindSaldo parses with the current culture; a failure gives 0, and then no
                    // row.
                    decimal.TryParse(eindSaldo, out saldo);
                    String debet = "";
                    String credit = "";

                    saldo = Math.Round(saldo, 2);

                    // The sign chooses the column: 250 gives Debet "250" and Credit "", while -40
                    // gives Debet "" and Credit "40".
                    debet = saldo > 0 ? Math.Abs(saldo).ToString() : "";
                    credit = saldo > 0 ? "" : Math.Abs(saldo).ToString();


                    // Geen opneming als dit een lege regel betreft.
                    if (saldo != 0)
                    {
                        // Kostenplaatsomschrijving is always empty for this format.
                        dt.Rows.Add(new object[]{
                            grootboeknr,
                            omschrijving,
                            kolomInhoud,
                            string.Empty,
                            debet,
                            credit
                        });
                    }
                }

            }

            return dt;

        }

    }
}
