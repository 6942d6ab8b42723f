/*
 * Describes the COM collection of basic entries so .NET code can enumerate it, index it, count it
 * and add entries, with every call forwarded by the runtime to the COM object. Members must keep
 * their declared order and dispatch IDs, because early-bound calls use vtable slot position and
 * late-bound calls use the IDs.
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
    [Guid("C7D3F2D8-A7C2-41A7-99FB-0AFB324FD5AA")]
    [DefaultMember("Item")]
    public interface _FteBasicEntries : IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the standard COM enumerator, and the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach works.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FteBasicEntry Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
        
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FteBasicEntry Add();
    }
}
