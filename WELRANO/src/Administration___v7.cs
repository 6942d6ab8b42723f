/*
 * Declares the managed view of a COM interface that .NET code uses to reach an external
 * administration component. Through it a caller connects to a database, reads that database's
 * settings, edits the company fields and calls Save, and asks for collection and tool objects.
 * None of the members has a body; the runtime turns each call into a COM call on whatever object
 * implements the interface. Strings cross as BSTRs and money and percentages as COM Currency,
 * while the New... methods and tool properties hand back further COM interfaces. Member order and
 * DispIds together form the binding contract with that component.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace WELRANO
{
	/// <summary>
	/// ComImport with this Guid makes the runtime request this interface ID from the COM object. No
	/// InterfaceType attribute is given, so the interface is treated as dual and early-bound calls
	/// use vtable slots taken from the declaration order below, not from the DispIds. Reordering,
	/// inserting or removing a member shifts every later slot and sends calls to the wrong native
	/// method.
	/// </summary>
	[ComImport, Guid("2F47DD09-C6AB-4729-A23E-30D5481ACBFB"), TypeLibType((short)16), ComConversionLoss]
	public interface Administration___v7
	{
		/// <summary>
		/// InternalCall means the runtime's COM interop supplies the body. All three strings are
		/// passed in only, so nothing the component does to them comes back to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809387)]
		void Connect([In][MarshalAs(UnmanagedType.BStr)] string Database, [In][MarshalAs(UnmanagedType.BStr)] string User, [In][MarshalAs(UnmanagedType.BStr)] string Password);
		/// <summary>
		/// The ID is passed by reference as [In][Out], so the caller must supply a variable rather
		/// than a literal. Whatever string the component leaves in it replaces the caller's value
		/// after the call; CanWrite below works the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809388)]
		bool CanRead([In][Out][MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809389)]
		bool CanWrite([In][Out][MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809390)]
		void Refresh();

		/// <summary>
		/// A property's get and set share one DispId, because COM tells them apart by invoke kind
		/// rather than by ID. In a COM interface a bool is marshalled by default as VARIANT_BOOL,
		/// and that applies to every bool member here.
		/// </summary>
		[DispId(1745027090)]
		bool KeepConnection
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)]
			[param: In]
			set;
		}

		[DispId(1745027089)]
		string Database
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// FiscalYear is held as a 16-bit short, so only values from -32768 to 32767 fit, and an
		/// int year needs an explicit cast before it can be assigned.
		/// </summary>
		[DispId(1745027088)]
		short FiscalYear
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)]
			[param: In]
			set;
		}

		/// <summary>
		/// Together with MaxPeriodNumber this gives the period range the component reports, and
		/// both are read-only here.
		/// </summary>
		[DispId(1745027087)]
		short MinPeriodNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)]
			get;
		}

		[DispId(1745027086)]
		short MaxPeriodNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)]
			get;
		}

		[DispId(1745027085)]
		bool NegativeValuesInLedger
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)]
			get;
		}

		[DispId(1745027084)]
		string Legislation
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027083)]
		bool SpecifyQuantities
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)]
			get;
		}

		[DispId(1745027082)]
		bool NegativeQuantities
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)]
			get;
		}

		[DispId(1745027081)]
		bool VatEnabled
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)]
			get;
		}

		[DispId(1745027077)]
		string VatDeclarationPeriod
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027076)]
		bool ICTListing
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)]
			get;
		}

		/// <summary>
		/// Getter of the indexed read-only property CreditSqueezePerc, a method as C# has no by-reference indexer. The index is
		/// passed by reference, and the result is marshalled from COM Currency into a decimal.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027075)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal get_CreditSqueezePerc([In][Out] ref CreditSqueezeTypes Index);

		/// <summary>
		/// This setter is written as a plain method that takes the value by reference, so even a
		/// constant such as true must first be put in a variable. MultipleEvents_ByVal further down
		/// is a by-value setter under its own DispId, and neither of them has a getter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027074)]
		void set_MultipleEvents([In][Out] ref bool value);

		/// <summary>
		/// This is an indexed getter like get_CreditSqueezePerc, keyed by a VAT code string passed
		/// by reference, so the component may replace the caller's string. The percentage arrives
		/// as Currency, a 64-bit integer scaled by 10,000, so it carries at most four decimal
		/// places; for example, 21 percent is carried as the integer 210000.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027072)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal get_VatCodePerc([In][Out][MarshalAs(UnmanagedType.BStr)] ref string VatCodeID);

		/// <summary>
		/// The arguments are handled as in Connect, but the first value is an administration ID
		/// instead of a database name. This declaration enforces no order between the two connect
		/// calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809438)]
		void ConnectAdmin([In][MarshalAs(UnmanagedType.BStr)] string AdminID, [In][MarshalAs(UnmanagedType.BStr)] string User, [In][MarshalAs(UnmanagedType.BStr)] string Password);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809439)]
		void Save();

		[DispId(1745027133)]
		string BrokenRules
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027133)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027132)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027132)]
			get;
		}

		[DispId(1745027131)]
		bool NetCustomerPrice
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027131)]
			get;
		}

		[DispId(1745027130)]
		bool NetPriceListPrice
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027130)]
			get;
		}

		[DispId(1745027129)]
		bool NetStandardPrice
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027129)]
			get;
		}

		/// <summary>
		/// CurrencySelector is write-only because it has no get accessor, so reading it from C#
		/// does not compile. ErrorLogFolder and MultipleEvents_ByVal are write-only in the same
		/// way, while ErrorLogFilePath can only be read.
		/// </summary>
		[DispId(1745027128)]
		CurrencySelectorTypes CurrencySelector
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027128)]
			[param: In]
			set;
		}

		[DispId(1745027127)]
		string AdminID
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027127)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027127)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027126)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027126)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027126)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027125)]
		string Street1
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027125)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027125)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027124)]
		string Street2
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027124)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027124)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027123)]
		string Zipcode
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027123)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027123)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027122)]
		string City
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027122)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027122)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027121)]
		string VATNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027121)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027121)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027120)]
		string MBCVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027120)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027119)]
		string XML
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027119)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027168)]
		string PreferredWarehouseIDx
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027168)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027169)]
		string ModuleActivationKey
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027169)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Because the return is marshalled as Currency, the value has at most four decimal places
		/// and must stay within the Currency range of about plus or minus 922 trillion.
		/// </summary>
		[DispId(1745027174)]
		decimal MaxAllowedPaymentDifference
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027174)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}

		[DispId(1745027172)]
		string ErrorLogFolder
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027172)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027171)]
		string ErrorLogFilePath
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027171)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027170)]
		bool IsConnected
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027170)]
			get;
		}

		/// <summary>
		/// Each New... method returns an interface pointer marshalled as UnmanagedType.Interface,
		/// which the caller receives as a runtime callable wrapper. Marshal.ReleaseComObject can
		/// release that wrapper early; otherwise it lives until the wrapper is collected.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809488)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CostCentres2 NewCostCentres();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809489)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CostUnits2 NewCostUnits();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809490)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Employees NewEmployees();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809491)]
		[return: MarshalAs(UnmanagedType.Interface)]
		HourTypes NewHourTypes();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809492)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Products2 NewProducts();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809493)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Projects NewProjects();

		[DispId(1745027175)]
		TextList Databases
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027175)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809534)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Actions NewActions();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809535)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SpecPrices NewSpecPrices();

		/// <summary>
		/// This is the by-value counterpart of set_MultipleEvents, with a different DispId, and it
		/// also has no getter.
		/// </summary>
		[DispId(1745027264)]
		bool MultipleEvents_ByVal
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027264)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809577)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PurchaseInfoSet NewPurchaseInfoSet();
		/// <summary>
		/// OutputFolder defaults to the empty string in this declaration. A C# caller that omits
		/// the argument has that default compiled into its own call, so changing it here affects
		/// only callers rebuilt afterwards. The bool result comes back as VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809618)]
		bool GeneratePreferencesFile([In][MarshalAs(UnmanagedType.BStr)] string OutputFolder = "");

		[DispId(1745027349)]
		bool NetProductPrice
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027349)]
			get;
		}

		[DispId(1745027350)]
		bool TimesheetForAllProjectTypes
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027350)]
			get;
		}

		[DispId(1745027352)]
		bool AutoNumCustomers
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027352)]
			get;
		}

		[DispId(1745027351)]
		bool AutoNumSuppliers
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027351)]
			get;
		}

		[DispId(1745027354)]
		bool VatOnCreditSqueeze
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027354)]
			get;
		}

		[DispId(1745027353)]
		bool VatPerCustomerInvoiceLine
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027353)]
			get;
		}

		/// <summary>
		/// Maps a text list entry to a VAT percentage returned as Currency. A result with more than
		/// four decimal places cannot keep them, and a value outside the Currency range fails to
		/// marshal.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809671)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal GetVatPercForTextListValue([In][MarshalAs(UnmanagedType.BStr)] string TextListValue);
		/// <summary>
		/// This is the reverse lookup of GetVatPercForTextListValue. The percentage is passed in by
		/// value as Currency, so a decimal such as 21.12345 loses its fifth decimal place before
		/// the component sees it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809672)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextListValueForVatPerc([In][MarshalAs(UnmanagedType.Currency)] decimal VatPerc);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809673)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProjectGroup NewProjectGroup();

		[DispId(1745027402)]
		bool CostSpecPerOrderLine
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027402)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809720)]
		void EmptyConnectionPool();

		[DispId(1745027453)]
		string GetUBCDllPath
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027453)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027452)]
		bool AutoNumPersons
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027452)]
			get;
		}

		[DispId(1745027451)]
		bool VatPerSupplierInvoiceLine
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027451)]
			get;
		}

		[DispId(1745027450)]
		bool HasDocumentManagement
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027450)]
			get;
		}

		/// <summary>
		/// Each read of this property calls the component and returns an interface wrapper;
		/// GetTools, GetSupplierInvoiceTools and Tools work the same way. The bool
		/// HasDocumentManagement above is a separate member with its own DispId.
		/// </summary>
		[DispId(1745027449)]
		DocumentManagement DocumentManagement
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027449)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027454)]
		bool HasIntrastat
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027454)]
			get;
		}

		[DispId(1745027455)]
		AdministrationTools GetTools
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027455)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027459)]
		string UBCPrefs
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027459)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027459)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809787)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Project2 NewProject2();

		[DispId(1745027520)]
		SupplierInvoiceTools GetSupplierInvoiceTools
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027520)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027533)]
		bool HasWorkflowManagement
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027533)]
			get;
		}

		/// <summary>
		/// The property and its type share the name Tools. C# resolves the name to the type where a
		/// type is expected and to the property in member access, so both uses compile inside this
		/// interface.
		/// </summary>
		[DispId(1745027530)]
		Tools Tools
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1745027530)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
