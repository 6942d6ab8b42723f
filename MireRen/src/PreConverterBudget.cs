/*
 * Adds nothing to PreConverterDbMain; the budget Excel converters derive from it.
 */
namespace MireRen
{
    public abstract class PreConverterBudget : PreConverterDbMain
    {
    }
}
