/*
 * COM event interface called by DispId: ChangedState, and LoseEditsOk, whose ref Continue flag
 * returns to the caller.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType((short) 2), TypeLibType((short) 0x1090), Guid("F8CB9709-9DC2-472F-AFEC-3EB2B05C28CB"), ComImport]
    public interface __SupplierInvoice
    {
        [DispId(1)]
        void ChangedState();
        [DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }
}
