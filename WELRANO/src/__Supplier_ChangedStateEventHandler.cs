/*
 * Managed signature for __Supplier's ChangedState callback, hidden from COM.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void __Supplier_ChangedStateEventHandler();
}
