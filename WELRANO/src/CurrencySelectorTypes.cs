/*
 * COM enumeration with two members that take the values 0 and 1 from their declaration order.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;

    [Guid("47E73633-3EEA-11D5-8400-00A0C9CA15AD")]
    public enum CurrencySelectorTypes
    {
        csUseDescription,

        csUseIsoCode
    }
}
