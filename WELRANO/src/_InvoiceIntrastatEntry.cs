/*
 * Declares a single Clear call, taking no arguments, on the COM Intrastat entry of an invoice, and
 * the runtime forwards it to the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace WELRANO
{
    [ComImport]
    [Guid("05643A99-D6B3-41DD-963B-D72AF2C34180")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _InvoiceIntrastatEntry
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        void Clear();
    }
}
