/*
 * Wraps the COM collection of customer entries, offering enumeration, lookup through the default
 * Item member, a count, and creation of a new entry for a given customer key.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("98594B3B-9181-4D79-ABE0-138A4263654F")]
    [DefaultMember("Item")]
    public interface _FteCustomerEntries : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes Item the collection's default value for COM clients, and Index is sent as
        /// a VARIANT, so any boxed value can be passed and how it is read is left to the COM
        /// object.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FteCustomerEntry Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
        
        /// <summary>
        /// The customer key travels as a BSTR and the new entry comes back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809350)]
        FteCustomerEntry Add([In][MarshalAs(UnmanagedType.BStr)] string CustomerKey);
    }
}
