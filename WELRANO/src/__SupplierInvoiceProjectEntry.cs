/*
 * COM event interface with four DispId callbacks whose arguments are all in-only, so a handler can
 * read the passed AccountingOptions or amount but cannot send a value back.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType((short) 2), Guid("5FEDC341-C690-4A58-9CC6-F402248E2CB6"), ComImport, TypeLibType((short) 0x1090)]
    public interface __SupplierInvoiceProjectEntry
    {
        [DispId(1)]
        void ProjectChanged([In] AccountingOptions AccountingOption);
        [DispId(2)]
        void ProjectEntryTypeChanged([In] AccountingOptions AccountingOption);
        /// <summary>
        /// CostPriceTotalCur arrives as COM currency, so it carries at most four decimal places.
        /// </summary>
        [DispId(3)]
        void CostPriceTotalChanged([In, MarshalAs(UnmanagedType.Currency)] decimal CostPriceTotalCur);
        [DispId(4)]
        void DescriptionChanged();
    }
}
