/*
 * Represents the COM collection of customer payments, which callers can enumerate, index through
 * the default Item, count, and extend with a payment for an invoice key or with an advance
 * payment. Each call is forwarded to the COM object, so declaration order, which fixes vtable
 * slots, and dispatch IDs must stay as they are.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [DefaultMember("Item")]
    [Guid("6AA4B6A5-72EE-4264-AEC9-D668DD2BE9B8")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _FteCustomerPayments : IEnumerable
    {
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FteCustomerPayment Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FteCustomerPayment Add([In][MarshalAs(UnmanagedType.BStr)] string InvoiceKey);
        
        /// <summary>
        /// The optional CurrencyKey default is compiled into each calling assembly, so changing it
        /// affects only code rebuilt afterwards, and the key is passed as a BSTR.
        /// </summary>
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FteCustomerPayment AddAdvance([In][MarshalAs(UnmanagedType.BStr)] string CurrencyKey = "");
    }
}
