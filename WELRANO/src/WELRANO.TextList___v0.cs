/*
 * Declares a COM-imported string list interface, identified by its GUID, whose members the runtime
 * forwards to the underlying COM object by the dispatch ID on each member. Strings cross as BSTRs,
 * and lookup arguments typed object cross as VARIANTs. Item is the default member and carries
 * dispatch ID 0. GetEnumerator turns the COM enumerator into a managed IEnumerator, so foreach
 * works over the list.
 */
namespace WELRANO
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Reflection;
	[TypeLibType(((System.Int16)(16)))]
	[Guid("5DBA96E9-857A-11D4-8400-00A0C9CA15AD")]
	[ComImport()]
	[DefaultMember("Item")]
	public interface TextList___v0 : System.Collections.IEnumerable
	{
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string Item([In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Key);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		int Count();
		
		
		/// <summary>
		/// Dispatch ID -4 is the standard new-enumerator ID. The custom marshaler wraps the
		/// IEnumVARIANT that the COM object returns as a managed IEnumerator, and the hidden flag
		/// keeps the member out of type-library browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
			"omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
			"")]
		[TypeLibFunc(((System.Int16)(64)))]
		System.Collections.IEnumerator GetEnumerator();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809350)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string Key([In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Text);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		bool Exists([In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);
		
		[System.Runtime.InteropServices.DispId(1745027080)]
		string XML
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[DispId(1745027080)]
			get;
		}
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		bool ValueExists([In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
	}
}
