/*
 * Holds the fields of one booking line as plain strings, so years, dates and amounts are stored
 * unparsed and unchecked.
 */
namespace ObriZa
{
    /// <summary>
    /// The amount is held in three separate properties, Bedrag, BedragGBP and BedragEUR, and the
    /// class keeps no link between them.
    /// </summary>
    public class Calnenia
    {
        public string Jaar { get; set; }
        public string Periode { get; set; }
        public string Dagboek { get; set; }
        public string Boekstnr { get; set; }
        public string Status { get; set; }
        public string Boekdatum { get; set; }
        public string Grootboek { get; set; }
        public string Relatie { get; set; }
        public string Project { get; set; }
        public string Valuta { get; set; }
        public string Bedrag { get; set; }
        public string BedragGBP { get; set; }
        public string BedragEUR { get; set; }
        public string Factuurnr { get; set; }
        public string Invoerdatum { get; set; }
        public string Omschrijving { get; set; }
    }
}
