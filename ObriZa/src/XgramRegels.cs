// The rows that the Xgram connectors read over ODBC: accounts (FASGBR), cost centres and the summed mutations.
namespace ObriZa.Xgram
{
    public class Grootboek
    {
        public string Id { get; set; }
        public string Omschrijving { get; set; }
    }

    public class Kostenplaats
    {
        public string Id { get; set; }
        public string Omschrijving { get; set; }
    }

    public class Mutatie
    {
        public string Grootboek_ID { get; set; }
        public string Kostenplaats_ID { get; set; }
        public string Debet { get; set; }
        public string Credit { get; set; }
    }
}
