/*
 * Declares a COM interface through which managed code drives an unmanaged record object. Through
 * it a caller attaches the object to an Administration, reads read-only status flags and lookup
 * lists, reads and writes header fields such as dates, amounts and identifiers, and persists the
 * object with Save or SaveAndReturnKey. No member has a managed body, so the runtime's COM interop
 * layer forwards each call to the native object, and a failing HRESULT from that object arrives as
 * a .NET exception rather than a return code. Several fields are reachable twice: through
 * get_/set_ method pairs whose setter takes its argument by reference, and through write-only
 * _ByVal properties that take it by value. Nothing in these declarations enforces an order of
 * calls.
 */
namespace WELRANO
{
	/// <summary>
	/// The Guid is the interface identifier the runtime asks the native object for when a COM
	/// object is cast to this type; if the object doesn't support it, the cast throws
	/// InvalidCastException. With ComImport and no InterfaceType attribute the interface is treated
	/// as dual, so early-bound calls use vtable slots assigned in declaration order. Moving, adding
	/// or removing a member, or swapping a property's get and set, shifts every later slot and
	/// silently calls the wrong native method.
	/// </summary>
	[System.Runtime.InteropServices.Guid("C93A64D7-8B6B-40D7-B0ED-A7F722C7806C")]
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType((short)16)]
	public interface CustomerInvoice___v3
	{
		/// <summary>
		/// Hands the Administration to the native object as a COM interface pointer; the
		/// Administration property below reads an interface pointer of the same type back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610809390)]
		void Connect([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);

		/// <summary>
		/// DispIds identify members for late-bound IDispatch callers only; a property's get and set
		/// carry the same id, which is how such a caller pairs them.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027102)]
		Administration Administration
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027102)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only: a Journal interface comes back from the native side, and this interface gives
		/// no way to replace it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027101)]
		Journal Journal
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027101)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A 16-bit value, so nothing outside -32768 to 32767 can come back; widen it before
		/// arithmetic that could leave that range.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027100)]
		short FiscalYear
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027100)]
			get;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610809391)]
		void Clear();

		/// <summary>
		/// Returns nothing; SaveAndReturnKey further down is the variant that hands back a string.
		/// A failure on the native side reaches the caller as an exception, not as a flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610809392)]
		void Save();

		[System.Runtime.InteropServices.DispId(1745027099)]
		string Database
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027099)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// IsNew, IsDeleted, IsChanged and IsValid are four read-only booleans; across the COM
		/// boundary each travels as a VARIANT_BOOL, where true is -1 and false is 0, and the
		/// marshaller turns it into a bool.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027098)]
		bool IsNew
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027098)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1745027097)]
		bool IsDeleted
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027097)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1745027096)]
		bool IsChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027096)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1745027095)]
		bool IsValid
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027095)]
			get;
		}

		/// <summary>
		/// Comes back as a single BSTR converted to one managed string, not as a list, and it has
		/// no setter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027094)]
		string BrokenRules
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027094)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// This getter and the two after it return TextList interface pointers rather than managed
		/// collections, so each access is a call into the native object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027093)]
		TextList CurrencyIDs
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027093)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1745027092)]
		TextList VatScenarioIDs
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027092)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1745027091)]
		TextList PaymentConditionIDs
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027091)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only: callers can work only through the returned collection's own members and can't
		/// swap in a different collection through this interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027090)]
		CustomerInvoiceLines CustomerInvoiceLines
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027090)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1745027089)]
		VatTransactionLines VatTransactionLines
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027089)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1745027088)]
		VatDeclarationLines VatDeclarationLines
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027088)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Declared as a method rather than a property setter because its argument is [In][Out] by
		/// reference. Callers must therefore pass a variable, and the native side may write a value
		/// back into it after the call. It shares DispId 1745027087 with get_TransactionID, which
		/// makes the two one property for late-bound callers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027087)]
		void set_TransactionID([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref int p0);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027087)]
		int get_TransactionID();

		/// <summary>
		/// Same by-reference pattern as set_TransactionID, but the value is a 16-bit short, so only
		/// -32768 to 32767 fit.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027086)]
		void set_PeriodNumber([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref short p0);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027086)]
		short get_PeriodNumber();

		[System.Runtime.InteropServices.DispId(1745027085)]
		Customer Customer
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027085)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		[System.Runtime.InteropServices.DispId(1745027084)]
		string InvoiceID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027084)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027084)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// DateTime crosses as an OLE Automation DATE: a double counting days, with the fraction as
		/// the time of day, so x.5 means noon. Ticks finer than a millisecond and the DateTime Kind
		/// are not kept through the round trip.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027083)]
		System.DateTime InvoiceDate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027083)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027083)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Uses the same DATE marshalling as InvoiceDate, with the same loss of sub-millisecond
		/// precision.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027082)]
		System.DateTime RebateExpirationDate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027082)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027082)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		[System.Runtime.InteropServices.DispId(1745027081)]
		System.DateTime InvoiceExpirationDate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027081)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027081)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// The string crosses as a BSTR in both directions. Because the parameter is ref, any
		/// string the native side writes back replaces the caller's variable once the call returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027080)]
		void set_CurrencyID([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027080)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_CurrencyID();

		/// <summary>
		/// Same ref-BSTR pattern as set_CurrencyID; the matching getter shares DispId 1745027079.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027079)]
		void set_PaymentConditionID([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027079)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_PaymentConditionID();

		/// <summary>
		/// Its getter, get_Description, is declared after DunForPayment rather than next to this
		/// setter. That position fixes its vtable slot, so it must stay where it is.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027078)]
		void set_Description([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

		/// <summary>
		/// An ordinary read-write property with a by-value setter; the bool crosses as a
		/// VARIANT_BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027077)]
		bool DunForPayment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027077)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027077)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Shares DispId 1745027078 with set_Description above, so late-bound callers see the two
		/// as one property despite the gap between them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027078)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_Description();

		/// <summary>
		/// By-reference BSTR setter like set_CurrencyID; get_Reference below returns the value as a
		/// new managed string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027076)]
		void set_Reference([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027076)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string get_Reference();

		/// <summary>
		/// The decimal crosses as an OLE CURRENCY, a 64-bit integer holding the amount times
		/// 10,000: 12.5 is sent as 125000. Only four decimal places survive, and a value beyond
		/// about ±922 trillion makes the conversion throw before the call reaches the native side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027075)]
		void set_AmountCreditSqueezeCur([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] ref decimal p0);

		/// <summary>
		/// The CURRENCY value coming back is divided by 10,000 into a decimal, so the result never
		/// has more than four decimal places.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027075)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
		decimal get_AmountCreditSqueezeCur();

		/// <summary>
		/// A plain 64-bit double passed by reference, so it carries binary floating-point rounding,
		/// and the native side may write a new rate back into the caller's variable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027074)]
		void set_ExchangeRate([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref double p0);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027074)]
		double get_ExchangeRate();

		/// <summary>
		/// Unlike the ref-based setters, this property takes its BSTR by value, so a literal or an
		/// expression can be assigned directly.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027073)]
		string VatScenarioID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027073)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027073)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The bool is passed by reference as a VARIANT_BOOL; the caller's variable may change
		/// after the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027072)]
		void set_Protected([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref bool p0);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispId(1745027072)]
		bool get_Protected();

		/// <summary>
		/// Its DispId breaks the descending run of the members above it. Early-bound calls ignore
		/// DispIds and use declaration order, so the ids need not be in sequence. The string is
		/// read and written as one BSTR, and nothing in this interface checks its content before it
		/// reaches the native side.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027123)]
		string XML
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027123)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027123)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610809416)]
		void PrepareForSubAdminUse();

		/// <summary>
		/// Another TextList lookup getter, returned as an interface pointer like CurrencyIDs.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027125)]
		TextList AccountManagerIDs
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027125)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A read-write BSTR property with a by-value setter, so no variable is needed to assign
		/// it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027124)]
		string AccountManagerID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027124)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027124)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Write-only and by value, so a literal or an expression can be passed where
		/// set_TransactionID needs a variable. It has its own DispId and no getter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027153)]
		int TransactionID_ByVal
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027153)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// By-value counterpart of set_PeriodNumber; the value still has to fit in a 16-bit short.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027152)]
		short PeriodNumber_ByVal
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027152)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Takes its BSTR by value, so a string literal works here, unlike set_CurrencyID, which
		/// needs a ref variable.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027151)]
		string CurrencyID_ByVal
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027151)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// By-value counterpart of set_PaymentConditionID, with its own DispId and no getter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027150)]
		string PaymentConditionID_ByVal
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027150)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Write-only by-value setter for the value that set_Description takes by reference.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027149)]
		string Description_ByVal
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027149)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Write-only by-value setter for the value that set_Reference takes by reference.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027148)]
		string Reference_ByVal
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027148)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Uses the same CURRENCY conversion as set_AmountCreditSqueezeCur, so the same four-place
		/// precision and range limit apply before the call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027147)]
		decimal AmountCreditSqueezeCur_ByVal
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027147)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}

		/// <summary>
		/// Passes the double by value, so nothing can be written back into the caller's variable.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027146)]
		double ExchangeRate_ByVal
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027146)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// By-value VARIANT_BOOL setter; unlike set_Protected, it can't change the caller's
		/// variable.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027145)]
		bool Protected_ByVal
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027145)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610809472)]
		void GenerateVatTransactionLines();

		/// <summary>
		/// Unlike Save, returns a BSTR converted to a managed string. Its format is set by the
		/// native object, so callers should treat it as opaque.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(1610809518)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string SaveAndReturnKey();

		/// <summary>
		/// Read-only interface pointer, like Journal; it can't be replaced through this interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027275)]
		InvoiceIntrastatEntry InvoiceIntrastatEntry
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027275)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A 32-bit int property whose getter and setter both work by value, unlike TransactionID,
		/// whose setter needs a ref variable.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027309)]
		int DocumentNumber
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027309)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispId(1745027309)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
	}
}
