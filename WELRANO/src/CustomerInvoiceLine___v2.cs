/*
 * Declares the contract through which managed code drives an invoice line object that lives on the
 * COM side. Every member is marked InternalCall and has no body, so each call goes through the
 * runtime's COM wrapper to the native object. Read-only members report the line's database, fiscal
 * year, state flags, rule text and lookup lists. Most editable fields come as a get_/set_ method
 * pair whose setter passes its value by reference, plus a write-only _ByVal property that passes
 * it by value. Strings cross as BSTRs, and money and fractional quantities cross as OLE currency.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// The GUID must match the native interface identifier because the runtime uses it to query the
	/// object. With no InterfaceType attribute the interface is treated as dual, so declaration
	/// order fixes the vtable slots, and reordering or inserting members would make calls land on
	/// the wrong method.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.Guid("F51D6D12-50D9-476A-AAB0-48E1C3762F26")]
	[global::System.Runtime.InteropServices.TypeLibType(16)]
	public interface CustomerInvoiceLine___v2
	{
		/// <summary>
		/// Each DispId is the identifier the native object answers to for late-bound calls. A
		/// getter and setter of one value share an ID, for example 1745027084 on both
		/// set_TransactionDate and get_TransactionDate.
		/// </summary>
		[DispId(1745027095)]
		string Database
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027095)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027094)]
		short FiscalYear
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027094)]
			get;
		}

		/// <summary>
		/// IsNew, IsDeleted, IsChanged and IsValid have getters only, so callers can observe this
		/// state but not set it through this interface.
		/// </summary>
		[DispId(1745027093)]
		bool IsNew
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027093)]
			get;
		}

		[DispId(1745027092)]
		bool IsDeleted
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027092)]
			get;
		}

		[DispId(1745027091)]
		bool IsChanged
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027091)]
			get;
		}

		[DispId(1745027090)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027090)]
			get;
		}

		[DispId(1745027089)]
		string BrokenRules
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// The lookup lists come back as TextList interface pointers, so the caller holds a runtime
		/// wrapper around the native list.
		/// </summary>
		[DispId(1745027088)]
		TextList AccountIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027088)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027087)]
		TextList CurrencyIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027087)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027086)]
		TextList CostUnitIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027086)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027085)]
		TextList CostCentreIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027085)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This is a SpecialName method rather than a property setter because a C# setter cannot
		/// take its value by ref. With [In][Out], the native side reads the value and can write a
		/// changed one back into the caller's variable.
		/// </summary>
		[DispId(1745027084)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_TransactionDate([In] [Out] ref DateTime p0);

		/// <summary>
		/// Pairs with set_TransactionDate under the same DispId, so on the COM side the two form a
		/// single property.
		/// </summary>
		[DispId(1745027084)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		DateTime get_TransactionDate();

		[DispId(1745027083)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_AccountID([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);

		[DispId(1745027083)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string get_AccountID();

		[DispId(1745027082)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_Description([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);

		[DispId(1745027082)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string get_Description();

		[DispId(1745027081)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_DebitOrCredit([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);

		[DispId(1745027081)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string get_DebitOrCredit();

		/// <summary>
		/// Currency marshaling turns the decimal into an OLE CURRENCY, a 64-bit integer scaled by
		/// 10,000. For example, 12.3456 travels as 123456, and digits past the fourth decimal place
		/// are not carried.
		/// </summary>
		[DispId(1745027080)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_AmountCur([In] [Out] [MarshalAs(UnmanagedType.Currency)] ref decimal p0);

		[DispId(1745027080)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Currency)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		decimal get_AmountCur();

		[DispId(1745027079)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_CostUnitID([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);

		[DispId(1745027079)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CostUnitID();

		[DispId(1745027078)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_CostCentreID([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027078)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CostCentreID();

		/// <summary>
		/// Quantity is a 32-bit whole number, while QuantityDecimals carries a fractional quantity
		/// as currency.
		/// </summary>
		[DispId(1745027077)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_Quantity([In] [Out] ref int p0);

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027077)]
		int get_Quantity();

		[DispId(1745027076)]
		TextList VatCodeIDs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027076)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Unlike the ref-based pairs, VatCodeID is an ordinary read-write property with an [In]
		/// BSTR setter, so nothing is written back to the caller.
		/// </summary>
		[DispId(1745027075)]
		string VatCodeID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027075)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027075)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Has a getter only, so it cannot be assigned through this interface.
		/// </summary>
		[DispId(1745027074)]
		string VatCodeIDx
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027074)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// The VatTypes value crosses the boundary as its underlying integer, and the setter is
		/// [In] only.
		/// </summary>
		[DispId(1745027073)]
		VatTypes VatType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027073)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027073)]
			[param: In]
			set;
		}

		[DispId(1745027072)]
		string VatTypex
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027072)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Both directions carry the whole text as one BSTR.
		/// </summary>
		[DispId(1745027096)]
		string XML
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027096)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027096)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Returns an interface pointer, so the caller works on a wrapper around the native
		/// collection.
		/// </summary>
		[DispId(1745027097)]
		SubAdminEntries SubAdminEntries
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027097)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The _ByVal setters are write-only and have their own DispIds. They accept a value
		/// directly, which suits constants or expressions that cannot be passed by ref. Reading
		/// back still goes through the matching get_ method.
		/// </summary>
		[DispId(1745027105)]
		DateTime TransactionDate_ByVal
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027105)]
			[param: In]
			set;
		}

		[DispId(1745027104)]
		string AccountID_ByVal
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027104)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027103)]
		string Description_ByVal
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027103)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027102)]
		string DebitOrCredit_ByVal
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027102)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Uses the same currency conversion as set_AmountCur, so it keeps only four decimal
		/// places.
		/// </summary>
		[DispId(1745027101)]
		decimal AmountCur_ByVal
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027101)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}

		[DispId(1745027100)]
		string CostUnitID_ByVal
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027100)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027099)]
		string CostCentreID_ByVal
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027099)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027098)]
		int Quantity_ByVal
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027098)]
			[param: In]
			set;
		}

		/// <summary>
		/// Each Key property is a plain read-write BSTR property with no ref variant.
		/// </summary>
		[DispId(1745027109)]
		string AccountKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027109)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027109)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027108)]
		string CostUnitKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027108)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027108)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027107)]
		string CostCentreKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027107)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027107)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027106)]
		string VatCodeKey
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027106)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027106)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Both accessors use Currency marshaling, so the value has exactly four decimal places;
		/// for example, 2.5 travels as 25000.
		/// </summary>
		[DispId(1745027110)]
		decimal QuantityDecimals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027110)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027110)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Currency)]
			set;
		}
	}
}
