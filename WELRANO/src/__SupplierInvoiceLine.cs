/*
 * COM event interface with seven DispId callbacks: ChangedState, LoseEditsOk, four argument-free
 * change notices, and GetAmount; only LoseEditsOk and GetAmount pass a ref value the handler can
 * set for the caller.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType((short) 2), TypeLibType((short) 0x1090), ComImport, Guid("EF1C24CF-E884-42E3-8963-692E9965A777")]
    public interface __SupplierInvoiceLine
    {
        [DispId(1)]
        void ChangedState();
        [DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
        [DispId(3)]
        void AccountKeyChanged();
        [DispId(4)]
        void AmountCurChanged();
        [DispId(5)]
        void DescriptionChanged();
        [DispId(6)]
        void DebetOrCreditChanged();
        /// <summary>
        /// AmountCur is marshalled both ways as COM currency, a scaled 64-bit integer with four
        /// decimal places, so 12.3456 travels as 123456.
        /// </summary>
        [DispId(7)]
        void GetAmount([In, Out, MarshalAs(UnmanagedType.Currency)] ref decimal AmountCur);
    }
}
