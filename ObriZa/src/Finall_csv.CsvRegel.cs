using System.Collections.Generic;
using System.Text;

namespace ObriZa
{
    public partial class Finall_csv
    {
        /// <summary>
        /// Splitst een regel van de Finall export op ';'. Een veld tussen dubbele aanhalingstekens mag ';' bevatten;
        /// de aanhalingstekens vallen weg en "" wordt ".
        /// </summary>
        internal static string[] SplitsCsvRegel(string regel)
        {
            var velden = new List<string>();
            var veld = new StringBuilder();
            bool tussenQuotes = false;
            for (int i = 0; i < regel.Length; i++)
            {
                char c = regel[i];
                if (c == '"')
                {
                    if (tussenQuotes && i + 1 < regel.Length && regel[i + 1] == '"') { veld.Append('"'); i++; }
                    else tussenQuotes = !tussenQuotes;
                }
                else if (c == ';' && !tussenQuotes) { velden.Add(veld.ToString()); veld.Clear(); }
                else veld.Append(c);
            }
            velden.Add(veld.ToString());
            return velden.ToArray();
        }
    }

    public partial class Finall_csv_Kostenplaatsen
    {
        private static string[] SplitsCsvRegel(string regel) => Finall_csv.SplitsCsvRegel(regel);
    }
}
