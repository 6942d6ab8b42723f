/*
 * Declares the managed wrapper class for a COM collection of VAT transaction lines. Every member
 * is extern, so the CLR forwards each call to the registered COM object and no logic runs in
 * managed code. Callers index with Item, read Count, enumerate with foreach, and change the
 * contents through Add, Clear and Undo.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	#region CVatTransactionLines Implementation
    /// <summary>
    /// With ComImport and this Guid, new VatTransactionLinesClass() creates the COM coclass.
    /// ClassInterface 0 (None) stops a class interface from being generated, and the
    /// source-interface string is a double-null-terminated list of event interfaces.
    /// </summary>
    [ComImport, Guid("2349BB6E-57D1-11D4-83FF-00A0C9CA15AD"), ClassInterface((short)0), DefaultMember("Item"), ComSourceInterfaces("WELRANO.__VatTransactionLines\0\0")]
	public class VatTransactionLinesClass : _VatTransactionLines, VatTransactionLines, __VatTransactionLines_Event, IEnumerable
	{
		/// <summary>
		/// Dispatch ID 0 makes Item the default member. Index is marshalled as a VARIANT, so the
		/// key types it accepts are whatever the COM object accepts.
		/// </summary>
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual VatTransactionLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(1610809366), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual int Count();
		/// <summary>
		/// Dispatch ID -4 is the standard new-enumerator ID. The custom marshaler wraps the
		/// returned IEnumVARIANT as an IEnumerator, which is what makes foreach work.
		/// </summary>
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)64)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public extern virtual IEnumerator GetEnumerator();
		[DispId(1610809367), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Clear();
		[DispId(1610809368), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Undo();
		/// <summary>
		/// Add returns the new line as an interface pointer, not a position.
		/// </summary>
		[DispId(1610809369), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual VatTransactionLine Add();
	}
	#endregion
}
