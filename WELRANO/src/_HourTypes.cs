/*
 * Describes a COM-backed collection of hour types with enumeration, clearing, access by 16-bit
 * index, loading a single hour type by key, and two query calls that take no arguments and each
 * return a 16-bit number.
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
    [Guid("DB0E7EDB-FD2C-45DF-B753-9C9E5601F3EA")]
    [DefaultMember("Item")]
    public interface _HourTypes : IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Unlike the other collections here, Index is a short and not a VARIANT, so only values
        /// from -32768 to 32767 can be passed and string keys cannot be used, while LoadHourType
        /// takes a key instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        HourType Item([In] short Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HourType LoadHourType([In][MarshalAs(UnmanagedType.BStr)] string HourTypeKey);
        
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short QueryAll();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        short QueryByFilter();
    }
}
