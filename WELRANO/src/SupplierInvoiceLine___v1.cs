/*
 * Describes to the runtime the property accessors of an externally implemented COM object, so
 * managed code can read its status flags, lookup lists and XML, and can read or write its posting
 * fields. No member has a managed body: each accessor is an InternalCall that the runtime routes
 * through a wrapper to the COM object. Strings cross as BSTR, monetary and fractional values as
 * COM CURRENCY, and lists or sub-objects as interface pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace WELRANO
{

	/// <summary>
	/// With ComImport and no InterfaceType attribute the interface is treated as dual, so
	/// early-bound calls go by vtable slot in declaration order and late-bound calls go by DispId.
	/// Reordering, inserting or removing members shifts the slots and makes calls reach the wrong
	/// method on the COM side. FHidden only marks the type as hidden in type-library browsers.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("47E736E4-3EEA-11d5-8400-00A0C9CA15AD")]
	public interface SupplierInvoiceLine___v1
	{
		// Properties
		[DispId(1745027095)]
		string Database
		{
			// Each accessor repeats its property's DispId so that late-bound invocation through
			// IDispatch resolves to the same member.
			[DispId(1745027095)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027094)]
		short FiscalYear
		{
			[DispId(1745027094)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// In COM interop a bool is marshaled as a two-byte VARIANT_BOOL by default, so any nonzero
		/// value from the object reads as true.
		/// </summary>
		[DispId(1745027093)]
		bool IsNew
		{
			[DispId(1745027093)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027092)]
		bool IsDeleted
		{
			[DispId(1745027092)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027091)]
		bool IsChanged
		{
			[DispId(1745027091)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027090)]
		bool IsValid
		{
			[DispId(1745027090)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027089)]
		string BrokenRules
		{
			[DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Read-only list properties return an interface pointer that the runtime wraps; the caller
		/// receives the object's list and does not assign it.
		/// </summary>
		[DispId(1745027088)]
		TextList AccountIDs
		{
			[DispId(1745027088)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027087)]
		TextList CurrencyIDs
		{
			[DispId(1745027087)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027086)]
		TextList CostUnitIDs
		{
			[DispId(1745027086)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027085)]
		TextList CostCentreIDs
		{
			[DispId(1745027085)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// DateTime is marshaled as an OLE DATE, which is a double, so sub-millisecond precision is
		/// not kept across the call.
		/// </summary>
		[DispId(1745027084)]
		DateTime TransactionDate
		{
			[DispId(1745027084)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			// [param: In] makes the value flow one way into the object, and nothing is copied back
			// after the call.
			[DispId(1745027084)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1745027083)]
		string AccountID
		{
			[DispId(1745027083)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027083)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027082)]
		string Description
		{
			[DispId(1745027082)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027082)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027081)]
		string DebitOrCredit
		{
			[DispId(1745027081)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027081)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Currency marshaling turns the decimal into a 64-bit integer scaled by 10,000, which
		/// leaves four decimal places. For example, 12.5 crosses as 125000 and 1.23456 becomes
		/// 1.2346. A value beyond roughly ±922 trillion cannot be represented and the conversion
		/// fails.
		/// </summary>
		[DispId(1745027080)]
		decimal AmountCur
		{
			[DispId(1745027080)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027080)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		[DispId(1745027079)]
		string CostUnitID
		{
			[DispId(1745027079)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027079)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027078)]
		string CostCentreID
		{
			[DispId(1745027078)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027078)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// This is a 32-bit whole-number quantity. QuantityDecimals below is a separate
		/// CURRENCY-typed property with its own DispId.
		/// </summary>
		[DispId(1745027077)]
		int Quantity
		{
			[DispId(1745027077)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027077)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1745027076)]
		TextList VatCodeIDs
		{
			[DispId(1745027076)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027075)]
		string VatCodeID
		{
			[DispId(1745027075)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027075)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027074)]
		string VatCodeIDx
		{
			[DispId(1745027074)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The enum crosses the interface as its underlying integer, so values the COM object
		/// returns are not checked against the names VatTypes defines.
		/// </summary>
		[DispId(1745027073)]
		VatTypes VatType
		{
			[DispId(1745027073)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027073)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1745027072)]
		string VatTypex
		{
			[DispId(1745027072)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The DispIds from here on are out of sequence with the earlier block. Vtable order still
		/// follows declaration order, so these members must stay after the ones above.
		/// </summary>
		[DispId(1745027097)]
		string XML
		{
			[DispId(1745027097)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The property name and its type share the identifier SubAdminEntries. Inside this
		/// interface the type still resolves, because the property is only read through the getter.
		/// </summary>
		[DispId(1745027098)]
		SubAdminEntries SubAdminEntries
		{
			[DispId(1745027098)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027103)]
		string AccountKey
		{
			[DispId(1745027103)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027103)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027102)]
		string CostUnitKey
		{
			[DispId(1745027102)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027102)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027101)]
		string CostCentreKey
		{
			[DispId(1745027101)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027101)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027100)]
		string VatCodeKey
		{
			[DispId(1745027100)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027100)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Like AmountCur, this value is limited to four decimal places and the CURRENCY range when
		/// it crosses the interface in either direction.
		/// </summary>
		[DispId(1745027104)]
		decimal QuantityDecimals
		{
			[DispId(1745027104)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027104)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}
	}
}
