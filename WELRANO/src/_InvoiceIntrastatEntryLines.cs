/*
 * Manages the COM collection of Intrastat entry lines through add, count, indexed access,
 * enumeration and clearing. Here Item has an ordinary dispatch ID instead of 0, and the interface
 * carries no DefaultMember, so Item is not marked as the default value for late-bound callers.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [Guid("77C22C50-673E-454F-BAB9-16DD71582ECF")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _InvoiceIntrastatEntryLines : IEnumerable
    {
        /// <summary>
        /// Add comes first in the declaration order, which fixes the vtable slots, so this layout
        /// differs from the other collections and must not be aligned with them.
        /// </summary>
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InvoiceIntrastatEntryLine Add();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        int Count();
        
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InvoiceIntrastatEntryLine Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        void Clear();
    }
}
