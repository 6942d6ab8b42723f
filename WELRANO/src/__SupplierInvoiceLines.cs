/*
 * COM event interface with a single callback, ChangedState at DispId 1, taking no arguments.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x1090), InterfaceType((short) 2), Guid("21649A33-FAEA-4E99-9DFF-74E118A69615"), ComImport]
    public interface __SupplierInvoiceLines
    {
        [DispId(1)]
        void ChangedState();
    }
}
