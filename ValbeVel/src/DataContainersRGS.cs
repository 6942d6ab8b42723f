/*
 * Holds one entry of a code, a description and a level number.
 */
namespace ValbeVel
{
    public class DataContainersRGS
    {
        public string Code { get; set; }
        public string Omschrijving { get; set; }
        public int Nivo { get; set; }
    }
}
