/*
 * Reads a Yardi XML export and turns every Balance element into a ledger row. AccountId is split
 * into ledger number and cost centre, and the year-to-date balance is parsed as en-US and placed
 * in the debit or credit column according to its sign. Any parsing or lookup error is rethrown to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Xml;

namespace MireRen
{
    public class Yardi_xml_kostenplaatsen : PreConverterKostenplaatsen
    {


        public override string FinancieelPakketEnType
        {
            get { return "Yardi (.xml)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Yardi_xml"; }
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

            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // Without a resolver, external DTDs and entities referenced by the file are not
                // fetched while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(volledigpadTeConvBestand);

                // The "//" path selects Balance elements at any depth, in document order.
                XmlNodeList lstBalance = xmlDoc.SelectNodes("//Balance");
                foreach (XmlNode node in lstBalance)
                {
                    // If a Balance lacks an AccountId, AccountDescription or YtdBalance child, the
                    // indexer returns null and the resulting exception ends the import.
                    string accountdoc = node["AccountId"].InnerText; 
                    string grootboeknr = accountdoc;
                    string kostenplaats = "";
                    if (accountdoc.Contains('-'))
                    {
                        // "4000-100" gives ledger "4000" and cost centre "100". With "4000-10-20",
                        // the middle part "10" is dropped and the cost centre becomes "20".
                        grootboeknr = accountdoc.Split(new char[] { '-' }).First().Trim();
                        kostenplaats = accountdoc.Split(new char[] { '-' }).Last().Trim();
                    }
                    string accountnaam = node["AccountDescription"].InnerText;
                    decimal bedrag = 0;
                    // Commas are removed as thousands separators first, so "1,234.56" parses as
                    // 1234.56. An unparseable balance leaves the amount at 0.
                    decimal.TryParse(node["YtdBalance"].InnerText.Replace(",",""),System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"), out bedrag);
                    bedrag = Math.Round(bedrag, 2);

                    string debet = "0";
                    string credit = "0";
                    // A zero balance lands in credit, so both columns read "0". A balance of
                    // -50.00 gives credit "50.00".
                    if (bedrag > 0)
                        debet = bedrag.ToString();
                    else
                        credit = Math.Abs(bedrag).ToString();
                    // Rows without a ledger number are skipped; any exception ends reading and
                    // is passed on to the caller.
                    if(!string.IsNullOrEmpty(grootboeknr))
                        dt.Rows.Add(grootboeknr,accountnaam,kostenplaats, "", debet,credit);
                }
               

            }
            catch
            {
                throw;
            }
                return dt;
        }
    }
}
