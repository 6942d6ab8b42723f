/*
 * Declares the same string list contract as TextList___v0 under a different interface GUID, member
 * for member, with identical dispatch IDs and marshaling. A COM object casts to this type only if
 * it answers QueryInterface for this GUID, and a change to one declaration does not carry over to
 * the other.
 */
namespace WELRANO
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;
	using System.Reflection;
	[TypeLibType(((System.Int16)(16)))]
	[Guid("47E7366E-3EEA-11D5-8400-00A0C9CA15AD")]
	[ComImport()]
	[DefaultMember("Item")]
	public interface TextList___v1 : System.Collections.IEnumerable
	{
		/// <summary>
		/// Dispatch ID 0 is the COM default value, so a late-bound caller using the object itself
		/// reaches Item, matching DefaultMember. The VARIANT key is passed in only.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string Item([In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Key);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		int Count();
		
		
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
			"omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
			"")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(((System.Int16)(64)))]
		System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Key and Item share one shape, a VARIANT in and a BSTR out, and differ only in dispatch
		/// ID. Swapping their DispId attributes would call the other member with no compile error.
		/// </summary>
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
		
		/// <summary>
		/// ValueExists and Exists both take a BSTR and return a bool, which COM interop marshals by
		/// default as VARIANT_BOOL; each is reached through its own dispatch ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		bool ValueExists([In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
	}
}
