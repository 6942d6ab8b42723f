/*
 * Declares the COM interface for a collection of Action objects. NewAction and LoadAction each
 * return a single action, and QueryByFilter returns an int. The collection is read by integer
 * index through the default Item member, or with foreach through the marshalled enumerator.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport, DefaultMember("Item"), Guid("E1DD852A-1E0C-4804-986A-331B412C1A1E"), TypeLibType((short)4304)]
    public interface _Actions : IEnumerable
    {
        [DispId(1610809351), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Action NewAction();
        /// <summary>
        /// LoadAction takes an int key, whereas the record interfaces load by string ID.
        /// </summary>
        [DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Action LoadAction([In] int ActionKey);
        [DispId(1610809353), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Clear();
        [DispId(1610809354), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int QueryByFilter();
        /// <summary>
        /// The -4 dispatch ID and the custom marshaler turn the server's IEnumVARIANT into an
        /// IEnumerator, which lets foreach run over the collection.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)64)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Item is the default member, with dispatch ID 0, and takes a plain int instead of a
        /// VARIANT like the other collections' Item.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Action Item([In] int Index);
	}
}
