/*
 * Common base for the Kostenplaatsen converters, adding only a protected constructor.
 */
namespace MireRen
{
    public abstract class PreConverterKostenplaatsen : PreConverterDbMain
    {
        protected PreConverterKostenplaatsen()
            : base()
        {
        }
    }
}
