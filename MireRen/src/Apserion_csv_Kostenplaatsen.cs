/*
 * Reads a semicolon-separated Asperion .csv export into the six-column string DataTable. Quotes
 * are dropped, and fields 0 to 5 map in order onto the table's columns. Only lines whose first
 * field is a non-zero integer and that carry a non-zero debit or credit become rows.
 */
using System;
using System.Data;
using System.IO;

namespace MireRen
{
    public class Apserion_csv_Kostenplaatsen : PreConverterKostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get { return "Asperion (.csv)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "Asperion_csv"; }
        }

        public override DataTable ConverteerExportBestand(string volledigpadTeConvBestand)
        {
            DataTable dt = new DataTable();

            dt.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Kostenplaatscode", typeof(String)),
                new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });

            // Read with code page 1252, the ANSI code page the export is written in.
            String[] regels = File.ReadAllLines(volledigpadTeConvBestand, System.Text.Encoding.GetEncoding(1252));

            foreach (String regel in regels)
            {
                // Quotes are removed before splitting, so a ';' inside a quoted value still splits
                // the field.
                String[] velden = regel.Replace("\"", "").Split(new char[] { ';' });

                // A line with fewer than six fields is skipped.
                if (velden.Length < 6)
                {
                    continue;
                }
                String nummer = velden[0].Trim();
                String omschrijving = velden[1].Trim();
                String lege_kolom = velden[2].Trim();
                String nietLegeKolom = velden[3].Trim();
                String debet = velden[4].Trim();
                String credit = velden[5].Trim();

                // A non-numeric or zero number leaves iNummer at 0 and skips the line, as with a
                // header line.
                int iNummer = 0;
                //alleen ints
                int.TryParse(nummer, out iNummer);
                if (iNummer != 0)
                {

                    decimal tempDebet = 0;
                    decimal tempCredit = 0;

                    // Both parse with the current culture, and a failed parse leaves 0. After
                    // rounding, the stored text is the parsed value rather than the original
                    // field.
                    decimal.TryParse(debet, out tempDebet);
                    decimal.TryParse(credit, out tempCredit);

                    tempDebet = Math.Round(tempDebet, 2);
                    tempCredit = Math.Round(tempCredit, 2);

                    debet = tempDebet.ToString();
                    credit = tempCredit.ToString();

                    // Geen opneming als dit een lege regel betreft.
                    if (tempDebet != 0 || tempCredit != 0)
                    {
                        dt.Rows.Add(new object[]{
                            nummer,
                            omschrijving,
                            lege_kolom,
                            nietLegeKolom,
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
