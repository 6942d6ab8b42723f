/*
 * Declares the managed view of a COM administration object so .NET code can call it through
 * interop. Callers open a database with user credentials (or an administration ID), read settings
 * such as fiscal year, period range, VAT and pricing flags, and edit company details. Save and the
 * validity members work on those details, and New* factory methods return further COM objects.
 * Each call crosses into COM, strings travel as BSTRs, and amounts travel as COM CURRENCY values.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// ComImport with this Guid binds the interface to the existing COM interface, so the GUID must
	/// not change. No ComInterfaceType is given, so it defaults to dual: early-bound calls use
	/// declaration order as vtable slots, and reordering or inserting members sends calls to the
	/// wrong methods.
	/// </summary>
	[Guid("67BCA28B-C1D0-447F-A0CB-E772BAF41156")]
	[ComImport]
	[ComConversionLoss]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface Administration___v21
	{
		/// <summary>
		/// The three strings are In-only BSTRs, so nothing the COM side does to them is copied back
		/// to the caller.
		/// </summary>
		[DispId(1610809387)]
		void Connect([MarshalAs(UnmanagedType.BStr)][In] string Database, [MarshalAs(UnmanagedType.BStr)][In] string User, [MarshalAs(UnmanagedType.BStr)][In] string Password);

		/// <summary>
		/// The ref string is In/Out, so the callee may replace it and the caller's variable then
		/// holds the returned value; a variable must be passed, never a literal.
		/// </summary>
		[DispId(1610809388)]
		bool CanRead([MarshalAs(UnmanagedType.BStr)][In][Out] ref string ObjectID);

		[DispId(1610809389)]
		bool CanWrite([MarshalAs(UnmanagedType.BStr)][In][Out] ref string ObjectID);

		[DispId(1610809390)]
		void Refresh();

		/// <summary>
		/// A property's getter and setter share one DispId and late-bound calls tell them apart by
		/// invoke kind. Changing any DispId breaks late-bound callers.
		/// </summary>
		[DispId(1745027090)]
		bool KeepConnection
		{
			[DispId(1745027090)]
			get;
			[DispId(1745027090)]
			[param: In]
			set;
		}

		[DispId(1745027089)]
		string Database
		{
			[DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// FiscalYear can be set, while MinPeriodNumber and MaxPeriodNumber below are read-only.
		/// </summary>
		[DispId(1745027088)]
		short FiscalYear
		{
			[DispId(1745027088)]
			get;
			[DispId(1745027088)]
			[param: In]
			set;
		}

		[DispId(1745027087)]
		short MinPeriodNumber
		{
			[DispId(1745027087)]
			get;
		}

		[DispId(1745027086)]
		short MaxPeriodNumber
		{
			[DispId(1745027086)]
			get;
		}

		[DispId(1745027085)]
		bool NegativeValuesInLedger
		{
			[DispId(1745027085)]
			get;
		}

		[DispId(1745027084)]
		string Legislation
		{
			[DispId(1745027084)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027083)]
		bool SpecifyQuantities
		{
			[DispId(1745027083)]
			get;
		}

		[DispId(1745027082)]
		bool NegativeQuantities
		{
			[DispId(1745027082)]
			get;
		}

		[DispId(1745027081)]
		bool VatEnabled
		{
			[DispId(1745027081)]
			get;
		}

		[DispId(1745027077)]
		string VatDeclarationPeriod
		{
			[DispId(1745027077)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027076)]
		bool ICTListing
		{
			[DispId(1745027076)]
			get;
		}

		/// <summary>
		/// This is an indexed property exposed as an accessor method. Currency marshaling turns the
		/// decimal into a 64-bit integer scaled by 10,000: 21.5 becomes 215000. Digits past four
		/// decimals are lost, and values beyond about 922 trillion cannot be represented.
		/// </summary>
		[DispId(1745027075)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal get_CreditSqueezePerc([In][Out] ref CreditSqueezeTypes Index);

		/// <summary>
		/// This setter takes its flag by reference; MultipleEvents_ByVal further down sets the same
		/// kind of flag by value, which suits callers that cannot pass a ref.
		/// </summary>
		[DispId(1745027074)]
		void set_MultipleEvents([In][Out] ref bool MultipleEvents);

		[DispId(1745027072)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal get_VatCodePerc([MarshalAs(UnmanagedType.BStr)][In][Out] ref string VatCodeID);

		[DispId(1610809438)]
		void ConnectAdmin([MarshalAs(UnmanagedType.BStr)][In] string AdminID, [MarshalAs(UnmanagedType.BStr)][In] string User, [MarshalAs(UnmanagedType.BStr)][In] string Password);

		[DispId(1610809439)]
		void Save();

		/// <summary>
		/// BrokenRules and IsValid are read-only, so callers can inspect them before calling Save.
		/// </summary>
		[DispId(1745027133)]
		string BrokenRules
		{
			[DispId(1745027133)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027132)]
		bool IsValid
		{
			[DispId(1745027132)]
			get;
		}

		[DispId(1745027131)]
		bool NetCustomerPrice
		{
			[DispId(1745027131)]
			get;
		}

		[DispId(1745027130)]
		bool NetPriceListPrice
		{
			[DispId(1745027130)]
			get;
		}

		[DispId(1745027129)]
		bool NetStandardPrice
		{
			[DispId(1745027129)]
			get;
		}

		/// <summary>
		/// Write-only: the interface gives no way to read this selector back.
		/// </summary>
		[DispId(1745027128)]
		CurrencySelectorTypes CurrencySelector
		{
			[DispId(1745027128)]
			[param: In]
			set;
		}

		/// <summary>
		/// AdminID and the address fields below are read-write BSTR properties, so any assigned
		/// string is copied into a new BSTR on each set.
		/// </summary>
		[DispId(1745027127)]
		string AdminID
		{
			[DispId(1745027127)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027127)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027126)]
		string Name
		{
			[DispId(1745027126)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027126)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027125)]
		string Street1
		{
			[DispId(1745027125)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027125)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027124)]
		string Street2
		{
			[DispId(1745027124)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027124)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027123)]
		string Zipcode
		{
			[DispId(1745027123)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027123)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027122)]
		string City
		{
			[DispId(1745027122)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027122)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027121)]
		string VATNumber
		{
			[DispId(1745027121)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027121)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027120)]
		string MBCVersion
		{
			[DispId(1745027120)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027119)]
		string XML
		{
			[DispId(1745027119)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027168)]
		string PreferredWarehouseIDx
		{
			[DispId(1745027168)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027169)]
		string ModuleActivationKey
		{
			[DispId(1745027169)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027174)]
		decimal MaxAllowedPaymentDifference
		{
			[DispId(1745027174)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}

		/// <summary>
		/// The folder can only be set and the resulting file path can only be read through
		/// ErrorLogFilePath.
		/// </summary>
		[DispId(1745027172)]
		string ErrorLogFolder
		{
			[DispId(1745027172)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027171)]
		string ErrorLogFilePath
		{
			[DispId(1745027171)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027170)]
		bool IsConnected
		{
			[DispId(1745027170)]
			get;
		}

		/// <summary>
		/// Each New* method returns a COM interface pointer, which the runtime wraps in a callable
		/// wrapper; the wrapper keeps the COM object alive until it is released or collected.
		/// </summary>
		[DispId(1610809488)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CostCentres2 NewCostCentres();

		[DispId(1610809489)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CostUnits2 NewCostUnits();

		[DispId(1610809490)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Employees NewEmployees();

		[DispId(1610809491)]
		[return: MarshalAs(UnmanagedType.Interface)]
		HourTypes NewHourTypes();

		[DispId(1610809492)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Products2 NewProducts();

		[DispId(1610809493)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Projects NewProjects();

		/// <summary>
		/// Databases comes back as a TextList interface rather than a managed collection.
		/// </summary>
		[DispId(1745027175)]
		TextList Databases
		{
			[DispId(1745027175)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610809534)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Actions NewActions();

		[DispId(1610809535)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SpecPrices NewSpecPrices();

		[DispId(1745027264)]
		bool MultipleEvents_ByVal
		{
			[DispId(1745027264)]
			[param: In]
			set;
		}

		[DispId(1610809577)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PurchaseInfoSet NewPurchaseInfoSet();

		/// <summary>
		/// Optional with DefaultParameterValue lets C# callers omit the folder; the declared
		/// default is then sent to the COM side.
		/// </summary>
		[DispId(1610809618)]
		bool GeneratePreferencesFile([MarshalAs(UnmanagedType.BStr)][In][Optional] [DefaultParameterValue("")] string OutputFolder);

		[DispId(1745027349)]
		bool NetProductPrice
		{
			[DispId(1745027349)]
			get;
		}

		[DispId(1745027350)]
		bool TimesheetForAllProjectTypes
		{
			[DispId(1745027350)]
			get;
		}

		[DispId(1745027352)]
		bool AutoNumCustomers
		{
			[DispId(1745027352)]
			get;
		}

		[DispId(1745027351)]
		bool AutoNumSuppliers
		{
			[DispId(1745027351)]
			get;
		}

		[DispId(1745027354)]
		bool VatOnCreditSqueeze
		{
			[DispId(1745027354)]
			get;
		}

		[DispId(1745027353)]
		bool VatPerCustomerInvoiceLine
		{
			[DispId(1745027353)]
			get;
		}

		/// <summary>
		/// Together with the next method this maps between a text list value and a VAT percentage,
		/// with the percentage marshaled as CURRENCY in both directions.
		/// </summary>
		[DispId(1610809671)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal GetVatPercForTextListValue([MarshalAs(UnmanagedType.BStr)][In] string TextListValue);

		[DispId(1610809672)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextListValueForVatPerc([MarshalAs(UnmanagedType.Currency)][In] decimal VatPerc);

		[DispId(1610809673)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProjectGroup NewProjectGroup();

		[DispId(1745027402)]
		bool CostSpecPerOrderLine
		{
			[DispId(1745027402)]
			get;
		}

		/// <summary>
		/// No arguments are passed; the call works only on connection state held by the COM object.
		/// </summary>
		[DispId(1610809720)]
		void EmptyConnectionPool();

		/// <summary>
		/// Despite the Get prefix this is a read-only property, so it is read without parentheses.
		/// </summary>
		[DispId(1745027453)]
		string GetUBCDllPath
		{
			[DispId(1745027453)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027452)]
		bool AutoNumPersons
		{
			[DispId(1745027452)]
			get;
		}

		[DispId(1745027451)]
		bool VatPerSupplierInvoiceLine
		{
			[DispId(1745027451)]
			get;
		}

		[DispId(1745027450)]
		bool HasDocumentManagement
		{
			[DispId(1745027450)]
			get;
		}

		/// <summary>
		/// HasDocumentManagement above is a separate flag; this property returns the document
		/// management interface itself.
		/// </summary>
		[DispId(1745027449)]
		DocumentManagement DocumentManagement
		{
			[DispId(1745027449)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027454)]
		bool HasIntrastat
		{
			[DispId(1745027454)]
			get;
		}

		/// <summary>
		/// Read-only property returning an interface; each access is a COM call, so callers may
		/// keep the result rather than reread it.
		/// </summary>
		[DispId(1745027455)]
		AdministrationTools GetTools
		{
			[DispId(1745027455)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027459)]
		string UBCPrefs
		{
			[DispId(1745027459)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027459)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// NewProject2 sits among plain properties, yet it is a method and each call returns a new
		/// interface pointer.
		/// </summary>
		[DispId(1610809787)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Project2 NewProject2();

		[DispId(1745027520)]
		SupplierInvoiceTools GetSupplierInvoiceTools
		{
			[DispId(1745027520)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027533)]
		bool HasWorkflowManagement
		{
			[DispId(1745027533)]
			get;
		}

		/// <summary>
		/// Tools is a distinct interface from GetTools, which returns AdministrationTools, despite
		/// the similar names.
		/// </summary>
		[DispId(1745027530)]
		Tools Tools
		{
			[DispId(1745027530)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
