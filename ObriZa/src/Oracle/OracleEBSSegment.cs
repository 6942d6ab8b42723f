/*
 * Serialized item of the segment list: a name, a segment string and a numeric id.
 */
namespace ObriZa.Oracle
{
    public class OracleEBSSegment
    {
        public string Naam { get; set; }
        public string Segment { get; set; }
        public long Id { get; set; }
    }
}
