/*
 * Declares a hidden COM interface for one invoice specification entry, exposing read-only supplier
 * and invoice identifiers, validation state and its collection of lines, plus three actions
 * forwarded to the COM object. Because no InterfaceType attribute is given, the interface is dual.
 * Early-bound calls therefore go through vtable slots in declaration order, so reordering members
 * would call the wrong method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	[Guid("34E35F43-1109-42E4-90B6-3B9295004BA6")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComImport]
	public interface InvoiceSpecificationEntry___v0
	{
		/// <summary>
		/// Returns string containing the broken validation rules.
		/// </summary>
		[DispId(1745027076)]
		string BrokenRules
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// Returns IsValid.
		/// </summary>
		[DispId(1745027075)]
		bool IsValid
		{
			[DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// Returns InvoiceSpecificationEntryLines.
		/// </summary>
		[DispId(1745027074)]
		InvoiceSpecificationEntryLines InvoiceSpecificationEntryLines
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// Returns InvoiceID.
		/// </summary>
		[DispId(1745027073)]
		string InvoiceID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// Returns SupplierKey.
		/// </summary>
		[DispId(1745027072)]
		string SupplierKey
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
		}


		/// <summary>
		/// Takes and returns nothing, and it is not marked PreserveSig, so a failing HRESULT from
		/// the COM object is thrown as an exception rather than returned.
		/// </summary>
		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PrepareForSubAdminUse();

		/// <summary>
		/// As with the call above, a failed save surfaces as an exception, not as a return value.
		/// </summary>
		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Save();

		[DispId(1610809357)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		SupplierInvoiceLinesInfo GetSupplierInvoiceLinesInfo();
		
	}
}
