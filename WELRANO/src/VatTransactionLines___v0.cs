/*
 * Describes a COM interface for the VAT transaction line collection with the same members as
 * VatTransactionLinesClass. It adds read-only IsChanged and IsValid flags and a read-write XML
 * string. Every call goes to the COM object, and each dispatch ID here must equal the one in the
 * type library so that late-bound callers reach the same member.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// Member order in a ComImport interface sets the vtable slots used by early-bound calls, so it
    /// must follow the type library exactly.
    /// </summary>
    [ComImport, DefaultMember("Item"), Guid("5DBA970E-857A-11D4-8400-00A0C9CA15AD"), TypeLibType((short)16)]
	public interface VatTransactionLines___v0 : IEnumerable
	{
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
        VatTransactionLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(1610809366), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Count();
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)64)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
		[DispId(1610809367), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
		[DispId(1610809368), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Undo();
		[DispId(1610809369), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
        VatTransactionLine Add();
		/// <summary>
		/// IsChanged and IsValid have getters only, so callers can read these flags but never set
		/// them.
		/// </summary>
		[DispId(1745027074)]
        bool IsChanged { [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		[DispId(1745027073)]
        bool IsValid { [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		/// <summary>
		/// XML is marshalled as a BSTR in both directions, and the setter passes the whole string
		/// to the COM object in one call.
		/// </summary>
		[DispId(1745027100)]
        string XML { [DispId(1745027100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
	}
}
