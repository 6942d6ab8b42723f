using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace MireRen
{
    /// <summary>
    /// Reads the King CSV export; only lines that split into exactly 25 fields are used.
    /// </summary>
    public class King_csv_kostenplaatsen : PreConverterKostenplaatsen
    {
        public override string FinancieelPakketEnType
        {
            get { return "King (.csv)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "King_csv"; }
        }

        public override DataTable ConverteerExportBestand(string volledigpadTeConvBestand)
        {
            DataTable dataTable = new DataTable();

            // Origineel formaat :
            // 
            // "Code/grootboek/sub","Omschrijving grootboekrek/btw-code","Txt cat","Naam Kostenplaats","Omschrijving Inkoopfactuurregel","Kwantiteit","Waarde","Eenheidsprijs","Extra kg","Extra bedrag","Sub waarde","Debet","Credit","Datum","Factuurnummer","Periode","Grootboekrekeningdebetnummer","Grootboekrekeningdebetomschrijving","Grootboekrekeningcreditnummer","Grootboekrekeningcredietomschrijving","BtwCode","Siercultuur activiteit code","Siercultuur activiteit omschrijving","Siercultuur eenheid code","Siercultuur eenheid omschrijving"
            // "4400.50/      / ","Verkoop eieren",""," ","EIEREN KLASSE2  ",291270,29127,0.0999938,29127,0,0.0099999,"      0.00","  29127.00","01-01-1900",,1,,,"0914","Verkoop eieren  ","  ",3,3.
            //
            // Uitkomst

            // GrootboekNr
            // 4400.50; Verkoop eieren

            dataTable.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Kostenplaatscode", typeof(String)),
                new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });

            String[] regels = File.ReadAllLines(volledigpadTeConvBestand, System.Text.Encoding.GetEncoding(1252));

            foreach (String regel in regels)
            {
                // Splits on "," (quote, comma, quote): only a line whose 25 fields are all quoted
                // gives 25 parts, in the header's column order; the amount indexes below depend on
                // this.
                String[] velden = regel.Split(new String[] { "\",\"" }, StringSplitOptions.None);

                if (velden.Count() != 0)
                {
                    velden[0] = velden[0].Replace("\"", "");
                    velden[velden.Count() - 1] = velden[velden.Count() - 1].Replace("\"", "");
                }

                if (velden.Count() == 25)
                {
                    String nummer = velden[0];
                    String omschrijving = velden[1];
                    String kostenplaatsomschrijving = String.Empty;
                    String Kostenplaatscode = String.Empty;

                    // "4400.50" gives ledger 4400 and cost centre 50. An "a/b" description is
                    // split into ledger description and cost-centre description.
                    if (nummer.Contains('.'))
                    {
                        String[] importVelden = nummer.Split('.');
                        if (importVelden.Count() == 2)
                        {
                            nummer = importVelden[0].Trim();
                            Kostenplaatscode = importVelden[1].Trim();
                            kostenplaatsomschrijving = omschrijving;

                            if (omschrijving.Contains('/'))
                            {
                                importVelden = omschrijving.Split('/');
                                if (importVelden.Count() == 2)
                                {
                                    omschrijving = importVelden[0].Trim();
                                    kostenplaatsomschrijving = importVelden[1].Trim();
                                }
                            }
                        }
                    }

                    int iNummer = 0;
                    int.TryParse(nummer, out iNummer);

                    if (iNummer != 0)
                    {
                        decimal debet = 0;
                        // Index 11 holds the debit and 12 the credit, as in the header's column
                        // order. The export writes a decimal point ("  29127.00"), so the amounts
                        // are parsed with the invariant culture.
                        String debetStr = velden[11];
                        decimal.TryParse(debetStr, NumberStyles.Number, CultureInfo.InvariantCulture, out debet);
                        debet = Math.Round(debet, 2);

                        decimal credit = 0;
                        String creditStr = velden[12];
                        decimal.TryParse(creditStr, NumberStyles.Number, CultureInfo.InvariantCulture, out credit);
                        credit = Math.Round(credit, 2);


                        // Credit is subtracted from debit to give one balance. A positive sum is
                        // debit, any other value is credit; a zero sum still adds a row.
                        decimal saldoStr = debet - credit;
                        string debetStrf = saldoStr > 0 ? saldoStr.ToString() : "0";
                        string creditstrf = saldoStr > 0 ? "0" : (Math.Abs(saldoStr)).ToString();

                        dataTable.Rows.Add(new object[]{
                            nummer,
                            omschrijving,
                            Kostenplaatscode,
                            kostenplaatsomschrijving,
                            debetStrf,
                            creditstrf
                        });

                    }
                }
            }


            return dataTable;
        }

    }
}
