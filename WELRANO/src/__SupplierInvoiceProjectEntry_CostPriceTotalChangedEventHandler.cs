/*
 * Managed signature for CostPriceTotalChanged; the decimal arrives marshalled from COM currency.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void __SupplierInvoiceProjectEntry_CostPriceTotalChangedEventHandler([In, MarshalAs(UnmanagedType.Currency)] decimal CostPriceTotalCur);
}
