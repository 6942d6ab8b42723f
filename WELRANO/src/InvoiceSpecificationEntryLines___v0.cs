/*
 * Declares a hidden COM collection of invoice specification entry lines whose members have no
 * managed body, so the runtime forwards every call to the COM object. Callers can enumerate it,
 * fetch a line, count lines and append new ones from a key or from a line-info object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace WELRANO
{
	[Guid("39FC4B53-BAC0-485C-A7F1-D2FF7FC156A0")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComImport]
	public interface InvoiceSpecificationEntryLines___v0 : System.Collections.IEnumerable
	{
		/// <summary>
		/// Returns IsValid.
		/// </summary>
		[DispId(1745027073)]
		bool IsValid
		{
			[DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// Returns string containing the broken validation rules.
		/// </summary>
		[DispId(1745027072)]
		string BrokenRules
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}

		/// <summary>
		/// DispId -4 is the standard enumerator ID, and the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the collection.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new System.Collections.IEnumerator GetEnumerator();
		


		/// <summary>
		/// The index crosses as a VARIANT, so any value a VARIANT can hold is passed through, and
		/// its meaning is left to the COM object.
		/// </summary>
		[DispId(1610809351)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		InvoiceSpecificationEntryLine Item([In][MarshalAs(UnmanagedType.Struct)] object Index);


		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int Count();

		[DispId(1610809353)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		InvoiceSpecificationEntryLine Add([In][MarshalAs(UnmanagedType.BStr)] string SuspenseAccountKey);


		/// <summary>
		/// Passed by reference in both directions, so after the call the caller's variable may
		/// point at a different object than the one it supplied.
		/// </summary>
		[DispId(1610809358)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		InvoiceSpecificationEntryLine Add2([In][Out][MarshalAs(UnmanagedType.Interface)] ref SupplierInvoiceLineInfo LineInfo);
		
	}
}
