/*
 * Declares the managed view of a COM interface so .NET code can drive an invoice object
 * implemented outside the runtime. Every member is an InternalCall stub that the runtime routes
 * through the COM object's vtable, marshaling strings as BSTR, object references as COM interface
 * pointers and decimals as CURRENCY. Members fall into operations with no result or a string
 * result, read-only state and lists, read/write properties, and paired accessors where one value
 * can be set either by reference or through a write-only _ByVal property with its own DispId.
 * Because the interface is imported, declaration order fixes the vtable slots, so members must not
 * be moved, added or removed unless the COM type changes the same way.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// ComImport with this Guid makes the runtime ask the COM object for exactly this interface id
	/// when it is cast; if the object does not support that id the cast throws
	/// InvalidCastException. FHidden only hides the interface in type-library browsers and does not
	/// change how calls work.
	/// </summary>
	[ComImport, Guid("47E736E2-3EEA-11D5-8400-00a0c9ca15ad"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface CustomerInvoice___v1
	{
		/// <summary>
		/// The argument goes across as a COM interface pointer. DispId values matter only to
		/// late-bound IDispatch callers; early-bound calls from .NET use this member's position in
		/// the declaration order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809390)]
		void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);

		/// <summary>
		/// Read-only here, since no setter is declared; each read hands back a runtime-callable
		/// wrapper around the COM object rather than a managed copy of its data.
		/// </summary>
		[DispId(1745027102)]
		Administration Administration
		{
			[DispId(1745027102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027101)]
		Journal Journal
		{
			[DispId(1745027101), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A 16-bit value, so only -32768 to 32767 can come back; there is no setter, so only the
		/// COM side changes it.
		/// </summary>
		[DispId(1745027100)]
		short FiscalYear
		{
			[DispId(1745027100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// PreserveSig is not set, so a failing HRESULT from the COM side is raised as an
		/// exception, such as COMException, instead of being returned.
		/// </summary>
		[DispId(1610809391), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Clear();

		[DispId(1610809392), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Save();

		[DispId(1745027099)]
		string Database
		{
			[DispId(1745027099), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// These flags and BrokenRules have getters only, so callers can observe the object's state
		/// but cannot set it through this interface.
		/// </summary>
		[DispId(1745027098)]
		bool IsNew
		{
			[DispId(1745027098), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027097)]
		bool IsDeleted
		{
			[DispId(1745027097), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027096)]
		bool IsChanged
		{
			[DispId(1745027096), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027095)]
		bool IsValid
		{
			[DispId(1745027095), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027094)]
		string BrokenRules
		{
			[DispId(1745027094), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027093)]
		TextList CurrencyIDs
		{
			[DispId(1745027093), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027092)]
		TextList VatScenarioIDs
		{
			[DispId(1745027092), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027091)]
		TextList PaymentConditionIDs
		{
			[DispId(1745027091), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027090)]
		CustomerInvoiceLines CustomerInvoiceLines
		{
			[DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027089)]
		VatTransactionLines VatTransactionLines
		{
			[DispId(1745027089), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027088)]
		VatDeclarationLines VatDeclarationLines
		{
			[DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Setter and getter are declared as plain methods sharing one DispId, not as a C#
		/// property, because the setter takes its argument by reference. With [In, Out] the COM
		/// side may write back, so after the call the caller's variable can hold a value different
		/// from the one passed. Keep the setter above the getter to preserve slot order.
		/// </summary>
		[DispId(1745027087), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_TransactionID([In, Out] ref int p0);

		[DispId(1745027087), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int get_TransactionID();

		/// <summary>
		/// Same by-reference pattern as TransactionID, carrying a 16-bit value.
		/// </summary>
		[DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_PeriodNumber([In, Out] ref short p0);

		[DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short get_PeriodNumber();

		[DispId(1745027085)]
		Customer Customer
		{
			[DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Unlike the set_ methods, this setter is in-only, so nothing the COM side does to the
		/// value is copied back to the caller.
		/// </summary>
		[DispId(1745027084)]
		string InvoiceID
		{
			[DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// DateTime crosses as an OLE Automation DATE, a double counting days from a fixed epoch,
		/// so DateTime.Kind is not carried and very fine time parts may not survive the round trip.
		/// </summary>
		[DispId(1745027083)]
		DateTime InvoiceDate
		{
			[DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1745027082)]
		DateTime RebateExpirationDate
		{
			[DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1745027081)]
		DateTime InvoiceExpirationDate
		{
			[DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027080)]
		void set_CurrencyID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027080)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_CurrencyID();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027079)]
		void set_PaymentConditionID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027079)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_PaymentConditionID();

		/// <summary>
		/// Its getter is declared further down, after DunForPayment, under the same DispId. The two
		/// are separate vtable slots, so neither may be moved or merged into one property.
		/// </summary>
		[DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_Description([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

		[DispId(1745027077)]
		bool DunForPayment
		{
			[DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Description();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027076)]
		void set_Reference([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);

		[DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Reference();

		/// <summary>
		/// CURRENCY is a 64-bit integer scaled by 10,000: 1234.5 travels as 12345000. A decimal
		/// with more than four places cannot be carried exactly, and values beyond roughly ±922
		/// trillion overflow when marshaled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027075)]
		void set_AmountCreditSqueezeCur([In, Out, MarshalAs(UnmanagedType.Currency)] ref decimal p0);

		[DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal get_AmountCreditSqueezeCur();

		/// <summary>
		/// By-reference like the other set_ methods; a double, so the rate keeps about 15 to 17
		/// significant digits.
		/// </summary>
		[DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_ExchangeRate([In, Out] ref double p0);

		[DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		double get_ExchangeRate();

		[DispId(1745027073)]
		string VatScenarioID
		{
			[DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// By-reference boolean setter; its getter follows directly, and Protected_ByVal offers an
		/// in-only way to set the same value.
		/// </summary>
		[DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_Protected([In, Out] ref bool p0);

		[DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool get_Protected();

		/// <summary>
		/// Read/write BSTR; both directions use the same DispId.
		/// </summary>
		[DispId(1745027123)]
		string XML
		{
			[DispId(1745027123), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027123), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610809416), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void PrepareForSubAdminUse();

		[DispId(1745027125)]
		TextList AccountManagerIDs
		{
			[DispId(1745027125), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027124)]
		string AccountManagerID
		{
			[DispId(1745027124), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027124), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Write-only, in-only counterpart of set_TransactionID, so a caller can assign a constant
		/// or an expression without holding a variable that might be written back. Reading still
		/// goes through get_TransactionID.
		/// </summary>
		[DispId(1745027153)]
		int TransactionID_ByVal
		{
			[DispId(1745027153), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// In-only counterpart of set_PeriodNumber; the value is read back through
		/// get_PeriodNumber.
		/// </summary>
		[DispId(1745027152)]
		short PeriodNumber_ByVal
		{
			[DispId(1745027152), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// In-only counterpart of set_CurrencyID; get_CurrencyID reads the value back.
		/// </summary>
		[DispId(1745027151)]
		string CurrencyID_ByVal
		{
			[DispId(1745027151), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027150)]
		string PaymentConditionID_ByVal
		{
			[DispId(1745027150), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// In-only counterpart of set_Description; get_Description reads the value back.
		/// </summary>
		[DispId(1745027149)]
		string Description_ByVal
		{
			[DispId(1745027149), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027148)]
		string Reference_ByVal
		{
			[DispId(1745027148), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Marshaled as CURRENCY like set_AmountCreditSqueezeCur, with the same four-decimal and
		/// range limits, but without writing anything back.
		/// </summary>
		[DispId(1745027147)]
		decimal AmountCreditSqueezeCur_ByVal
		{
			[DispId(1745027147), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Currency)]
			set;
		}

		/// <summary>
		/// In-only counterpart of set_ExchangeRate.
		/// </summary>
		[DispId(1745027146)]
		double ExchangeRate_ByVal
		{
			[DispId(1745027146), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// In-only counterpart of set_Protected; get_Protected reads the value back.
		/// </summary>
		[DispId(1745027145)]
		bool Protected_ByVal
		{
			[DispId(1745027145), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1610809472), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GenerateVatTransactionLines();

		/// <summary>
		/// Returns a BSTR from the COM side; a failing HRESULT is raised as an exception, as with
		/// Save, rather than yielding a null or empty key.
		/// </summary>
		[DispId(1610809518), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string SaveAndReturnKey();

		/// <summary>
		/// Getter only; the returned interface is wrapped like the other object-valued properties.
		/// </summary>
		[DispId(1745027275)]
		InvoiceIntrastatEntry InvoiceIntrastatEntry
		{
			[DispId(1745027275), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A 32-bit signed number, read and written in-only under one DispId, so assigning it never
		/// rewrites the caller's value.
		/// </summary>
		[DispId(1745027309)]
		int DocumentNumber
		{
			[DispId(1745027309), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1745027309), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}
	}
}
