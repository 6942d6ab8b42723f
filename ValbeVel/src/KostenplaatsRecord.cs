/*
 * Pairs a Debet and a Credit decimal amount in one plain record.
 */
namespace ValbeVel
{
    public class KostenplaatsRecord
    {
        public decimal Debet;
        public decimal Credit;
    }
}
