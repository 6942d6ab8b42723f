/*
 * Declares a hidden COM interface through which .NET code drives an external COM object. It takes
 * connection credentials, exposes read-only settings and editable name and address fields,
 * converts VAT percentages, and hands out further COM objects from factory methods and properties.
 * No member has a managed body, so the runtime forwards every call to the COM object behind the
 * interface. Strings travel as BSTR, decimals marked Currency travel as COM CURRENCY, and object
 * results come back as interface pointers. The interface keeps no state of its own, so any
 * connection or setting lives only in the COM object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace WELRANO
{
	/// <summary>
	/// ComImport is used without an InterfaceType attribute, so the interface is treated as dual.
	/// Early-bound calls use vtable slots taken from the order in which members and accessors are
	/// declared, while late-bound calls use the DispId values. Reordering, inserting or removing a
	/// member, or changing a DispId, breaks the match with the COM type library. FHidden only hides
	/// the type from type-library browsers, and ComConversionLoss marks that some type-library
	/// information could not be expressed here.
	/// </summary>
	[Guid("51BDEE1C-23A0-4CAA-A6CB-60EF082E5C00")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComConversionLoss]
	[ComImport]
	public interface Administration___v4
	{
		#region Methods

		/// <summary>
		/// Each argument is marshalled in as a separate BSTR and nothing is copied back, so the
		/// caller's variables stay unchanged; a null string arrives as a null BSTR.
		/// </summary>
		[DispId(1610809387)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Connect([In, MarshalAs(UnmanagedType.BStr)] string Database, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);

		/// <summary>
		/// ObjectID is passed by reference with In and Out, so the caller must supply a variable,
		/// not a literal or read-only field. Whatever string the COM object leaves in it is copied
		/// back into that variable when the call returns.
		/// </summary>
		[DispId(1610809388)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool CanRead([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);

		/// <summary>
		/// Uses the same ref marshalling as CanRead, so the ObjectID variable may hold a different
		/// string after the call.
		/// </summary>
		[DispId(1610809389)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool CanWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);

		/// <summary>
		/// Takes nothing and returns nothing, so any effect can only be observed through later
		/// property reads.
		/// </summary>
		[DispId(1610809390)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Refresh();

		/// <summary>
		/// The getter and setter are separate vtable entries sharing one DispId, so keep the
		/// accessors in the declared order.
		/// </summary>
		[DispId(1745027090)]
		bool KeepConnection
		{
			[DispId(1745027090)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1745027090)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// No setter is declared, so the value cannot be assigned through this interface; Connect
		/// is the member here that takes a database argument.
		/// </summary>
		[DispId(1745027089)]
		string Database
		{
			[DispId(1745027089)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// A short is signed 16-bit, so values given to the setter must lie between -32768 and
		/// 32767.
		/// </summary>
		[DispId(1745027088)]
		short FiscalYear
		{
			[DispId(1745027088)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1745027088)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// Like MaxPeriodNumber, this is read-only, so the period bounds can be read but not
		/// changed through this interface.
		/// </summary>
		[DispId(1745027087)]
		short MinPeriodNumber
		{
			[DispId(1745027087)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027086)]
		short MaxPeriodNumber
		{
			[DispId(1745027086)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027085)]
		bool NegativeValuesInLedger
		{
			[DispId(1745027085)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027084)]
		string Legislation
		{
			[DispId(1745027084)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027083)]
		bool SpecifyQuantities
		{
			[DispId(1745027083)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027082)]
		bool NegativeQuantities
		{
			[DispId(1745027082)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027081)]
		bool VatEnabled
		{
			[DispId(1745027081)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027077)]
		string VatDeclarationPeriod
		{
			[DispId(1745027077)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027076)]
		bool ICTListing
		{
			[DispId(1745027076)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// C# cannot declare a named property that takes an argument, so this indexed COM getter
		/// appears as a method marked SpecialName. The index is passed by reference, so callers
		/// need a variable and may find it changed. The result is a COM CURRENCY, a 64-bit integer
		/// scaled by 10,000: 2.5 travels as 25000 and comes back as decimal 2.5, and no more than
		/// four fractional digits survive.
		/// </summary>
		[DispId(1745027075)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);

		/// <summary>
		/// This setter is a method because its value goes by reference, so callers must pass a bool
		/// variable, which may be written back. MultipleEvents_ByVal, further down, takes a value
		/// directly under a different DispId.
		/// </summary>
		[DispId(1745027074)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_MultipleEvents([In, Out] ref bool value);

		/// <summary>
		/// An indexed getter keyed by a string passed by reference; it follows the same ref and
		/// CURRENCY rules as get_CreditSqueezePerc.
		/// </summary>
		[DispId(1745027072)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal get_VatCodePerc([In, Out, MarshalAs(UnmanagedType.BStr)] ref string VatCodeID);

		/// <summary>
		/// Takes an AdminID where Connect takes a database name, and marshals its arguments the
		/// same way.
		/// </summary>
		[DispId(1610809438)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ConnectAdmin([In, MarshalAs(UnmanagedType.BStr)] string AdminID, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);

		/// <summary>
		/// Nothing on the managed side consults IsValid before this call, so a caller that wants
		/// that check must read it first.
		/// </summary>
		[DispId(1610809439)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Save();

		[DispId(1745027133)]
		string BrokenRules
		{
			[DispId(1745027133)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027132)]
		bool IsValid
		{
			[DispId(1745027132)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027131)]
		bool NetCustomerPrice
		{
			[DispId(1745027131)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027130)]
		bool NetPriceListPrice
		{
			[DispId(1745027130)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027129)]
		bool NetStandardPrice
		{
			[DispId(1745027129)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Set-only: with no getter, the value cannot be read back here, so callers must track what
		/// they assigned.
		/// </summary>
		[DispId(1745027128)]
		CurrencySelectorTypes CurrencySelector
		{
			[DispId(1745027128)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// This and the following address fields are read-write BSTR properties; assigning null
		/// sends a null BSTR.
		/// </summary>
		[DispId(1745027127)]
		string AdminID
		{
			[DispId(1745027127)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027127)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1745027126)]
		string Name
		{
			[DispId(1745027126)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027126)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1745027125)]
		string Street1
		{
			[DispId(1745027125)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027125)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1745027124)]
		string Street2
		{
			[DispId(1745027124)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027124)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1745027123)]
		string Zipcode
		{
			[DispId(1745027123)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027123)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1745027122)]
		string City
		{
			[DispId(1745027122)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027122)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1745027121)]
		string VATNumber
		{
			[DispId(1745027121)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027121)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1745027120)]
		string MBCVersion
		{
			[DispId(1745027120)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Returned as one BSTR, so any parsing is left to the caller.
		/// </summary>
		[DispId(1745027119)]
		string XML
		{
			[DispId(1745027119)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027168)]
		string PreferredWarehouseIDx
		{
			[DispId(1745027168)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027169)]
		string ModuleActivationKey
		{
			[DispId(1745027169)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read as CURRENCY, so the value carries at most four fractional digits.
		/// </summary>
		[DispId(1745027174)]
		decimal MaxAllowedPaymentDifference
		{
			[DispId(1745027174)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}

		/// <summary>
		/// Set-only, like CurrencySelector. ErrorLogFilePath is a separate read-only property with
		/// its own DispId.
		/// </summary>
		[DispId(1745027172)]
		string ErrorLogFolder
		{
			[DispId(1745027172)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1745027171)]
		string ErrorLogFilePath
		{
			[DispId(1745027171)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027170)]
		bool IsConnected
		{
			[DispId(1745027170)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Each factory result is wrapped in a runtime callable wrapper. The COM object behind it
		/// is released when that wrapper is collected or passed to Marshal.ReleaseComObject.
		/// </summary>
		[DispId(1610809488)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CostCentres2 NewCostCentres();

		[DispId(1610809489)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CostUnits2 NewCostUnits();

		[DispId(1610809490)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Employees NewEmployees();

		[DispId(1610809491)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		HourTypes NewHourTypes();

		[DispId(1610809492)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Products2 NewProducts();

		[DispId(1610809493)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Projects NewProjects();

		/// <summary>
		/// Arrives as a COM interface pointer, not a .NET collection.
		/// </summary>
		[DispId(1745027175)]
		TextList Databases
		{
			[DispId(1745027175)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610809534)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Actions NewActions();

		[DispId(1610809535)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SpecPrices NewSpecPrices();

		/// <summary>
		/// A set-only, by-value member with its own DispId, separate from the by-reference
		/// set_MultipleEvents above.
		/// </summary>
		[DispId(1745027264)]
		bool MultipleEvents_ByVal
		{
			[DispId(1745027264)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(1610809577)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PurchaseInfoSet NewPurchaseInfoSet();

		/// <summary>
		/// C# copies the default argument into each call site at compile time, so changing it here
		/// reaches callers only after they are recompiled.
		/// </summary>
		[DispId(1610809618)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool GeneratePreferencesFile([In, MarshalAs(UnmanagedType.BStr)] string OutputFolder = "");

		[DispId(1745027349)]
		bool NetProductPrice
		{
			[DispId(1745027349)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027350)]
		bool TimesheetForAllProjectTypes
		{
			[DispId(1745027350)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027352)]
		bool AutoNumCustomers
		{
			[DispId(1745027352)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027351)]
		bool AutoNumSuppliers
		{
			[DispId(1745027351)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027354)]
		bool VatOnCreditSqueeze
		{
			[DispId(1745027354)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027353)]
		bool VatPerCustomerInvoiceLine
		{
			[DispId(1745027353)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Returns the percentage as CURRENCY, so a result carries at most four fractional digits.
		/// </summary>
		[DispId(1610809671)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal GetVatPercForTextListValue([In, MarshalAs(UnmanagedType.BStr)] string TextListValue);

		/// <summary>
		/// Here the decimal goes in as CURRENCY: 21.5 is sent as 215000, and digits past the fourth
		/// decimal place cannot be carried.
		/// </summary>
		[DispId(1610809672)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextListValueForVatPerc([In, MarshalAs(UnmanagedType.Currency)] decimal VatPerc);

		[DispId(1610809673)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProjectGroup NewProjectGroup();

		[DispId(1745027402)]
		bool CostSpecPerOrderLine
		{
			[DispId(1745027402)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Takes nothing and returns nothing; any pooling it affects lives in the COM object.
		/// </summary>
		[DispId(1610809720)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void EmptyConnectionPool();

		/// <summary>
		/// Despite the Get prefix, this, GetTools and GetSupplierInvoiceTools are properties, read
		/// without parentheses. Renaming them keeps their DispIds but breaks callers.
		/// </summary>
		[DispId(1745027453)]
		string GetUBCDllPath
		{
			[DispId(1745027453)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027452)]
		bool AutoNumPersons
		{
			[DispId(1745027452)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027451)]
		bool VatPerSupplierInvoiceLine
		{
			[DispId(1745027451)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Read separately from the DocumentManagement property; the interface does not make one
		/// depend on the other.
		/// </summary>
		[DispId(1745027450)]
		bool HasDocumentManagement
		{
			[DispId(1745027450)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027449)]
		DocumentManagement DocumentManagement
		{
			[DispId(1745027449)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027454)]
		bool HasIntrastat
		{
			[DispId(1745027454)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1745027455)]
		AdministrationTools GetTools
		{
			[DispId(1745027455)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027459)]
		string UBCPrefs
		{
			[DispId(1745027459)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027459)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// Returned like the earlier factory results, as an interface pointer wrapped by the
		/// runtime.
		/// </summary>
		[DispId(1610809787)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Project2 NewProject2();

		[DispId(1745027520)]
		SupplierInvoiceTools GetSupplierInvoiceTools
		{
			[DispId(1745027520)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027533)]
		bool HasWorkflowManagement
		{
			[DispId(1745027533)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The property and its type are both named Tools, which C# allows, resolving each use by
		/// context. This is the last member, so members added for the COM type must go after it to
		/// keep earlier vtable slots in place.
		/// </summary>
		[DispId(1745027530)]
		Tools Tools
		{
			[DispId(1745027530)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		#endregion
	}
}
