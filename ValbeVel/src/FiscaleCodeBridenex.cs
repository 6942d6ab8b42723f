/*
 * Holds an id, a fiscal code and a DC value together.
 */
namespace ValbeVel
{
    public class FiscaleCodeBridenex
    {
        public string Id { get; set; }
        public string FiscaleCode { get; set; }
        public string DC { get; set; }
    }
}
