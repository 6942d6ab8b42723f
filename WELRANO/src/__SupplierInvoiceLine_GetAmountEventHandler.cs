/*
 * Managed signature for GetAmount; the handler sets AmountCur, returned as COM currency.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void __SupplierInvoiceLine_GetAmountEventHandler([In, Out, MarshalAs(UnmanagedType.Currency)] ref decimal AmountCur);
}
