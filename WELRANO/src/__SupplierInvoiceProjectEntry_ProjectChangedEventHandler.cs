/*
 * Managed signature for ProjectChanged; receives an AccountingOptions value, in-only, hidden from
 * COM.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void __SupplierInvoiceProjectEntry_ProjectChangedEventHandler([In] AccountingOptions AccountingOption);
}
