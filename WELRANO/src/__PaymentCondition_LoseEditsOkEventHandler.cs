/*
 * Managed signature for __PaymentCondition's LoseEditsOk; the Cancel value flows back to the
 * caller.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void __PaymentCondition_LoseEditsOkEventHandler([In, Out] ref bool Cancel);
}
