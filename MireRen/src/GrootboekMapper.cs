using System.Collections.Generic;

namespace MireRen
{
    /// <summary>
    ///     Sommige financial pakketten houden geen rekening met het feit dat grootboeknummers alleen getallen mogen bevatten en 
    ///     stopt daar tekst tussen. 
    /// 
    ///     Hier vervangen we dan die tekst door een nummer
    ///  </summary>
    public class GrootboekMapper
    {
        Dictionary<string, int> mapper = new Dictionary<string, int>();

        /// <summary>
        /// Eenmalig een keer ververvangingstabel opbouwen
        /// </summary>
        public void init()
        {
            if (this.mapper.Count  != 0)
            {
                return;
            }

            this.mapper.Add("ALGRE", 1000001);
            this.mapper.Add("BANKJ", 1000002);
            this.mapper.Add("ORA", 1000003);
            this.mapper.Add("ORB", 1000004);
            this.mapper.Add("ORE", 1000005);
            this.mapper.Add("ORGAR", 1000006);
            this.mapper.Add("ORI", 1000007);
            this.mapper.Add("ORK", 1000008);
            this.mapper.Add("ORL", 1000009);
            this.mapper.Add("ORM", 1000010);
            this.mapper.Add("ORP", 1000011);
            this.mapper.Add("ORR", 1000012);
            this.mapper.Add("ORS", 1000013);
            this.mapper.Add("ORV", 1000014);
            this.mapper.Add("ORZ", 1000015);
            this.mapper.Add("ORN", 1000016);
            this.mapper.Add("ORW", 1000017);
            this.mapper.Add("BTWA", 1000018);
            this.mapper.Add("KPRV", 1000019);
            this.mapper.Add("ORG", 1000020);
        }

        public bool komtVoor(string mogelijkGrootboekNummer)
        {
            init();
            // A null code counts as not mapped instead of throwing. Matching is exact and
            // case-sensitive.
            return mogelijkGrootboekNummer != null && this.mapper.ContainsKey(mogelijkGrootboekNummer);
        }

        /// <summary>
        /// Als het om een van onze grootboeknummers gaat vervang dat door een nummer
        /// </summary>
        /// <returns>Vervangen nummer of bij geen vervanging hetzelfde nummer als meegegeven</returns>
        public string Vertaal(string grootBoekNummer)
        {
            init();

            string resultaat = grootBoekNummer;

            if (this.komtVoor(grootBoekNummer))
            {
                // Codes that are not in the table come back unchanged, and null comes back as
                // null.
                resultaat = this.mapper[grootBoekNummer].ToString();
            }

            return resultaat;
        }
    }
}
