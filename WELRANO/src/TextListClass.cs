/*
 * Declares a COM class, by its CLSID, that implements TextList: creating it with new asks COM for
 * an instance, and each extern method forwards to that object. Item is the default member at
 * DispId 0, so indexed and late-bound access land on it. GetEnumerator, at DispId -4, is turned
 * into an IEnumerator by the custom marshaler, which lets foreach walk the list.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so members are reached only
    /// through _TextList and TextList.
    /// </summary>
    [DefaultMember("Item")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2349BB2B-57D1-11D4-83FF-00A0C9CA15AD")]
    public class TextListClass : _TextList, TextList, IEnumerable
    {
        /// <summary>
        /// Item and Key take object marshaled as a VARIANT, so either a string or a number can be
        /// passed. How each is interpreted is up to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Item([In][MarshalAs(UnmanagedType.Struct)] object Key);

        /// <summary>
        /// Count is a method, not a property, so callers must invoke it with parentheses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        public virtual extern int Count();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Key([In][MarshalAs(UnmanagedType.Struct)] object Text);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        public virtual extern bool Exists([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        public virtual extern bool ValueExists([In][MarshalAs(UnmanagedType.BStr)] string Value);
    }
}
