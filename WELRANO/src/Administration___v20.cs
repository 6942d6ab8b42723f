/*
 * Declares a managed view of a COM object for connecting to a database or administration and
 * reading its settings, such as fiscal year, period range, VAT and numbering options. It also
 * exposes editable company address fields and factory methods that hand out further COM objects. A
 * caller gets an instance from COM and calls members directly, and the runtime forwards each call
 * to the COM object. Strings cross as BSTRs and decimals as COM currency. No state lives on the
 * managed side, so every property read is answered by the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// ComImport with this Guid binds the interface to the COM interface of that IID. With no
	/// InterfaceType attribute the runtime treats it as dual and calls through vtable slots in
	/// declaration order. Inserting, removing or reordering members shifts every later slot and
	/// sends calls to the wrong method.
	/// </summary>
	[ComImport]
	[Guid("7071E90E-FF75-493E-9832-66ABC503FF25")]
	[ComConversionLoss]
	[TypeLibType(16)]
	public interface Administration___v20
	{
		/// <summary>
		/// The DispId values are used only by late-bound callers going through IDispatch.
		/// Early-bound calls use the slot order instead.
		/// </summary>
		[DispId(1610809387)]
		void Connect(string Database, string User, string Password);

		/// <summary>
		/// ObjectID is passed by reference, so the COM side gets a pointer to the caller's string
		/// and may replace it. Callers must pass a variable, not a literal.
		/// </summary>
		[DispId(1610809388)]
		bool CanRead(ref string ObjectID);

		[DispId(1610809389)]
		bool CanWrite(ref string ObjectID);

		[DispId(1610809390)]
		void Refresh();

		[DispId(1745027090)]
		bool KeepConnection { [DispId(1745027090)] get; [DispId(1745027090)] set; }

		[DispId(1745027089)]
		string Database { [DispId(1745027089)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// FiscalYear is a 16-bit short, so only values from -32768 to 32767 can be set or read.
		/// </summary>
		[DispId(1745027088)]
		short FiscalYear { [DispId(1745027088)] get; [DispId(1745027088)] set; }

		[DispId(1745027087)]
		short MinPeriodNumber { [DispId(1745027087)] get; }

		[DispId(1745027086)]
		short MaxPeriodNumber { [DispId(1745027086)] get; }

		[DispId(1745027085)]
		bool NegativeValuesInLedger { [DispId(1745027085)] get; }

		[DispId(1745027084)]
		string Legislation
		{
			[DispId(1745027084)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027083)]
		bool SpecifyQuantities { [DispId(1745027083)] get; }

		[DispId(1745027082)]
		bool NegativeQuantities { [DispId(1745027082)] get; }

		[DispId(1745027081)]
		bool VatEnabled { [DispId(1745027081)] get; }

		[DispId(1745027077)]
		string VatDeclarationPeriod
		{
			[DispId(1745027077)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027076)]
		bool ICTListing { [DispId(1745027076)] get; }

		/// <summary>
		/// SpecialName marks this as the getter of an indexed property, which C# cannot declare by
		/// name, so callers invoke get_CreditSqueezePerc as a method with a CreditSqueezeTypes
		/// variable. The result arrives as COM currency, a 64-bit integer scaled by 10,000. For
		/// example, 2.5 travels as 25000, and only four decimal places survive.
		/// </summary>
		[DispId(1745027075)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal get_CreditSqueezePerc(ref CreditSqueezeTypes Index);

		/// <summary>
		/// This setter takes its value by reference, so it needs a bool variable.
		/// MultipleEvents_ByVal further down takes a plain value.
		/// </summary>
		[DispId(1745027074)]
		[SpecialName]
		void set_MultipleEvents(ref bool value);

		/// <summary>
		/// VatCodeID is passed by reference like ObjectID above. The percentage comes back as
		/// currency with four decimal places.
		/// </summary>
		[DispId(1745027072)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal get_VatCodePerc(ref string VatCodeID);

		[DispId(1610809438)]
		void ConnectAdmin(string AdminID, string User, string Password);

		[DispId(1610809439)]
		void Save();

		[DispId(1745027133)]
		string BrokenRules
		{
			[DispId(1745027133)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027132)]
		bool IsValid { [DispId(1745027132)] get; }

		[DispId(1745027131)]
		bool NetCustomerPrice { [DispId(1745027131)] get; }

		[DispId(1745027130)]
		bool NetPriceListPrice { [DispId(1745027130)] get; }

		[DispId(1745027129)]
		bool NetStandardPrice { [DispId(1745027129)] get; }

		/// <summary>
		/// CurrencySelector is write-only here, so the value set cannot be read back through this
		/// interface.
		/// </summary>
		[DispId(1745027128)]
		CurrencySelectorTypes CurrencySelector { [DispId(1745027128)] set; }

		[DispId(1745027127)]
		string AdminID
		{
			[DispId(1745027127)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027127)]
			set;
		}

		[DispId(1745027126)]
		string Name
		{
			[DispId(1745027126)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027126)]
			set;
		}

		[DispId(1745027125)]
		string Street1
		{
			[DispId(1745027125)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027125)]
			set;
		}

		[DispId(1745027124)]
		string Street2
		{
			[DispId(1745027124)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027124)]
			set;
		}

		[DispId(1745027123)]
		string Zipcode
		{
			[DispId(1745027123)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027123)]
			set;
		}

		[DispId(1745027122)]
		string City
		{
			[DispId(1745027122)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027122)]
			set;
		}

		[DispId(1745027121)]
		string VATNumber
		{
			[DispId(1745027121)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027121)]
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

		/// <summary>
		/// The currency marshaling here limits the result to four decimal places.
		/// </summary>
		[DispId(1745027174)]
		decimal MaxAllowedPaymentDifference
		{
			[DispId(1745027174)]
			[return: MarshalAs(UnmanagedType.Currency)]
			get;
		}

		/// <summary>
		/// The folder can only be set and the file path can only be read, so a path cannot be
		/// assigned directly.
		/// </summary>
		[DispId(1745027172)]
		string ErrorLogFolder
		{
			[DispId(1745027172)]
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
		bool IsConnected { [DispId(1745027170)] get; }

		/// <summary>
		/// Each returned interface pointer is wrapped by the runtime in a callable wrapper typed as
		/// the declared interface. The same holds for the other New methods below.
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
		bool MultipleEvents_ByVal { [DispId(1745027264)] set; }

		[DispId(1610809577)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PurchaseInfoSet NewPurchaseInfoSet();

		/// <summary>
		/// The default argument applies only to C# callers that omit it. [In] means the string is
		/// passed to the callee and never copied back.
		/// </summary>
		[DispId(1610809618)]
		bool GeneratePreferencesFile([MarshalAs(UnmanagedType.BStr)] [In] string OutputFolder = "");

		[DispId(1745027349)]
		bool NetProductPrice { [DispId(1745027349)] get; }

		[DispId(1745027350)]
		bool TimesheetForAllProjectTypes { [DispId(1745027350)] get; }

		[DispId(1745027352)]
		bool AutoNumCustomers { [DispId(1745027352)] get; }

		[DispId(1745027351)]
		bool AutoNumSuppliers { [DispId(1745027351)] get; }

		[DispId(1745027354)]
		bool VatOnCreditSqueeze { [DispId(1745027354)] get; }

		[DispId(1745027353)]
		bool VatPerCustomerInvoiceLine { [DispId(1745027353)] get; }

		/// <summary>
		/// The percentage comes back as COM currency, so at most four decimal places reach the
		/// caller.
		/// </summary>
		[DispId(1610809671)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal GetVatPercForTextListValue(string TextListValue);

		/// <summary>
		/// VatPerc is converted to COM currency on the way in. A decimal beyond that type's range
		/// of about ±922 trillion cannot be converted and raises an OverflowException before the
		/// call is made.
		/// </summary>
		[DispId(1610809672)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextListValueForVatPerc([MarshalAs(UnmanagedType.Currency)] decimal VatPerc);

		[DispId(1610809673)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProjectGroup NewProjectGroup();

		[DispId(1745027402)]
		bool CostSpecPerOrderLine { [DispId(1745027402)] get; }

		[DispId(1610809720)]
		void EmptyConnectionPool();

		[DispId(1745027453)]
		string GetUBCDllPath
		{
			[DispId(1745027453)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027452)]
		bool AutoNumPersons { [DispId(1745027452)] get; }

		[DispId(1745027451)]
		bool VatPerSupplierInvoiceLine { [DispId(1745027451)] get; }

		[DispId(1745027450)]
		bool HasDocumentManagement { [DispId(1745027450)] get; }

		[DispId(1745027449)]
		DocumentManagement DocumentManagement
		{
			[DispId(1745027449)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027454)]
		bool HasIntrastat { [DispId(1745027454)] get; }

		[DispId(1745027455)]
		AdministrationTools GetTools
		{
			[DispId(1745027455)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// UBCPrefs is the only property here whose setter spells out BStr and In marshaling. The
		/// string goes to the COM object as a BSTR and is not copied back.
		/// </summary>
		[DispId(1745027459)]
		string UBCPrefs
		{
			[DispId(1745027459)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027459)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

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
		bool HasWorkflowManagement { [DispId(1745027533)] get; }

		/// <summary>
		/// The property shares its name with its type, which C# allows. Member access on Tools
		/// resolves by context to either the property or the type.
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
