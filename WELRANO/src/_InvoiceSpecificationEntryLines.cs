/*
 * Describes a COM-backed collection of invoice specification lines that can be enumerated, looked
 * up, counted, and extended with a line built either from a suspense account key or from a
 * supplier invoice line info object. Item uses an ordinary dispatch ID instead of 0 and the
 * interface has no DefaultMember, so Item is not marked as the default value.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [Guid("DF9602C2-B203-4DBC-B360-51CCFACC2805")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _InvoiceSpecificationEntryLines : IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InvoiceSpecificationEntryLine Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InvoiceSpecificationEntryLine Add([In][MarshalAs(UnmanagedType.BStr)] string SuspenseAccountKey);
        
        /// <summary>
        /// LineInfo is passed by reference with in/out marshaling, so the COM object may replace
        /// the interface pointer, and the caller's variable then refers to the object returned.
        /// </summary>
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InvoiceSpecificationEntryLine Add2([In][Out][MarshalAs(UnmanagedType.Interface)] ref SupplierInvoiceLineInfo LineInfo);
    }
}
