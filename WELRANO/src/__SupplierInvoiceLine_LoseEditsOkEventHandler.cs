/*
 * Managed signature for __SupplierInvoiceLine's LoseEditsOk; the Continue value flows back to the
 * caller.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void __SupplierInvoiceLine_LoseEditsOkEventHandler([In, Out] ref bool Continue);
}
