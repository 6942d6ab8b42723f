/*
 * Declares the managed view of an unmanaged COM interface, so .NET code can drive an
 * administration object whose implementation lives on the COM side. No member has a managed body:
 * the runtime forwards each call through a runtime callable wrapper to the COM object. Strings
 * cross as BSTRs and money or percentage values as COM Currency. Child objects come back as
 * interface pointers that are wrapped for managed use. The members fall into connection and
 * persistence calls, settings exposed as properties, by-reference indexed accessors, and factory
 * methods that hand out further interfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// The Guid is the interface identifier the runtime queries for when a COM object is cast to
	/// this type, and the cast throws InvalidCastException if the object does not support it. With
	/// no InterfaceType attribute the interface counts as dual, so early-bound calls use vtable
	/// slots taken from declaration order. Reordering, inserting or removing members therefore
	/// shifts every later slot and breaks calls. FHidden only hides the interface in type library
	/// browsers.
	/// </summary>
	[ComImport, Guid("2560E5DF-3E8B-4402-88CC-D2436FD2D90B"), ComConversionLoss, TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface Administration___v10
	{
		/// <summary>
		/// InternalCall with Runtime code type means the runtime supplies the call itself. A
		/// failing HRESULT from the COM object surfaces here, as for every member, as a
		/// COMException or a mapped .NET exception, not as a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809387)]
		void Connect([In, MarshalAs(UnmanagedType.BStr)] string Database, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);

		/// <summary>
		/// ObjectID is passed by reference as a BSTR in both directions, so the callee may replace
		/// the caller's string variable. Pass a copy if the original value must survive the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809388)]
		bool CanRead([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);

		/// <summary>
		/// Same by-reference contract as CanRead: the caller's ObjectID variable can come back
		/// changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809389)]
		bool CanWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809390)]
		void Refresh();

		/// <summary>
		/// The getter and setter share one DispId, which is how COM pairs propget and propput.
		/// Late-bound callers address both through that single identifier.
		/// </summary>
		[DispId(1745027090)]
		bool KeepConnection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027090)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027090)] [param: In] set; }

		/// <summary>
		/// Read-only. A null BSTR from the callee arrives as a null managed string, so callers
		/// should not assume a non-null result.
		/// </summary>
		[DispId(1745027089)]
		string Database { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027089)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// A 16-bit signed value, so only -32768 through 32767 can be set or read. Assigning a
		/// wider int needs an explicit cast in C#.
		/// </summary>
		[DispId(1745027088)]
		short FiscalYear { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027088)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027088)] [param: In] set; }

		/// <summary>
		/// Read-only, with no setter declared, and also a 16-bit value. Together with
		/// MaxPeriodNumber it gives a pair of bounds as reported by the COM object.
		/// </summary>
		[DispId(1745027087)]
		short MinPeriodNumber { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027087)] get; }

		[DispId(1745027086)]
		short MaxPeriodNumber { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027086)] get; }

		[DispId(1745027085)]
		bool NegativeValuesInLedger { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027085)] get; }

		[DispId(1745027084)]
		string Legislation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027084)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1745027083)]
		bool SpecifyQuantities { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027083)] get; }

		[DispId(1745027082)]
		bool NegativeQuantities { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027082)] get; }

		[DispId(1745027081)]
		bool VatEnabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027081)] get; }

		[DispId(1745027077)]
		string VatDeclarationPeriod { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027077)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1745027076)]
		bool ICTListing { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027076)] get; }

		/// <summary>
		/// Getter of CreditSqueezePerc, a method because C# has no by-reference indexer; the index is passed by reference,
		/// so the callee may write back to the caller's variable. The value travels as COM
		/// Currency, which holds four decimal places, so a decimal with more precision or outside
		/// that range does not round-trip.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(1745027075)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);

		/// <summary>
		/// Exposed as a method because the bool travels by reference, which a C# property setter
		/// cannot express. The callee may write back into the caller's variable.
		/// MultipleEvents_ByVal below is a separate member with its own DispId that takes the value
		/// by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(1745027074)]
		void set_MultipleEvents([In, Out] ref bool MultipleEvents);

		/// <summary>
		/// Same shape as get_CreditSqueezePerc, but keyed by a BSTR that is passed by reference.
		/// The VatCodeID variable may therefore be changed by the call, and the result carries at
		/// most four decimal places.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(1745027072)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal get_VatCodePerc([In, Out, MarshalAs(UnmanagedType.BStr)] ref string VatCodeID);

		/// <summary>
		/// Takes an AdminID where Connect takes a Database. The credentials use the same two BStr
		/// parameters as in Connect.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809438)]
		void ConnectAdmin([In, MarshalAs(UnmanagedType.BStr)] string AdminID, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809439)]
		void Save();

		/// <summary>
		/// Read-only string, with IsValid below a separate read-only bool under its own DispId. The
		/// two values are fetched by independent calls to the COM object.
		/// </summary>
		[DispId(1745027133)]
		string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027133)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1745027132)]
		bool IsValid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027132)] get; }

		[DispId(1745027131)]
		bool NetCustomerPrice { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027131)] get; }

		[DispId(1745027130)]
		bool NetPriceListPrice { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027130)] get; }

		[DispId(1745027129)]
		bool NetStandardPrice { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027129)] get; }

		/// <summary>
		/// Write-only: the interface declares no getter, so the current selection cannot be read
		/// back through this type.
		/// </summary>
		[DispId(1745027128)]
		CurrencySelectorTypes CurrencySelector { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027128)] [param: In] set; }

		/// <summary>
		/// Read-write, unlike most settings here. The setter's parameter is marshaled as a BSTR, so
		/// a managed null is sent as a null BSTR.
		/// </summary>
		[DispId(1745027127)]
		string AdminID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027127)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027127)] set; }

		[DispId(1745027126)]
		string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027126)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027126)] set; }

		[DispId(1745027125)]
		string Street1 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027125)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027125)] set; }

		[DispId(1745027124)]
		string Street2 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027124)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027124)] set; }

		[DispId(1745027123)]
		string Zipcode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027123)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027123)] set; }

		[DispId(1745027122)]
		string City { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027122)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027122)] set; }

		[DispId(1745027121)]
		string VATNumber { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027121)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027121)] set; }

		[DispId(1745027120)]
		string MBCVersion { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027120)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1745027119)]
		string XML { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027119)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// DispIds need not follow declaration order; this one is higher than the members declared
		/// after it. Early binding depends only on position, and late binding depends only on the
		/// DispId, so the two must each stay as they are.
		/// </summary>
		[DispId(1745027168)]
		string PreferredWarehouseIDx { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027168)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1745027169)]
		string ModuleActivationKey { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027169)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Returned as COM Currency, a scaled 64-bit integer. The decimal the caller receives
		/// therefore never has more than four decimal places.
		/// </summary>
		[DispId(1745027174)]
		decimal MaxAllowedPaymentDifference { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027174)] [return: MarshalAs(UnmanagedType.Currency)] get; }

		/// <summary>
		/// Write-only. Reading the path back goes through ErrorLogFilePath, a separate read-only
		/// member with its own DispId, and the declarations do not link the two values.
		/// </summary>
		[DispId(1745027172)]
		string ErrorLogFolder { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027172)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027171)]
		string ErrorLogFilePath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027171)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1745027170)]
		bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027170)] get; }

		/// <summary>
		/// The returned interface pointer is wrapped in a runtime callable wrapper that keeps the
		/// COM object alive until the wrapper is collected or released with
		/// Marshal.ReleaseComObject. The same applies to every New method and interface-typed
		/// property below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809488)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CostCentres2 NewCostCentres();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809489)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CostUnits2 NewCostUnits();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809490)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Employees NewEmployees();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809491)]
		[return: MarshalAs(UnmanagedType.Interface)]
		HourTypes NewHourTypes();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809492)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Products2 NewProducts();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809493)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Projects NewProjects();

		/// <summary>
		/// A property returning an interface. Each read is a call into the COM object, so caching
		/// the result avoids repeated round trips.
		/// </summary>
		[DispId(1745027175)]
		TextList Databases { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027175)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809534)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Actions NewActions();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809535)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SpecPrices NewSpecPrices();

		/// <summary>
		/// Setter-only bool passed by value, so a constant or expression can be assigned directly.
		/// set_MultipleEvents, by contrast, needs a variable because of its ref parameter.
		/// </summary>
		[DispId(1745027264)]
		bool MultipleEvents_ByVal { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027264)] [param: In] set; }

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809577)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PurchaseInfoSet NewPurchaseInfoSet();

		/// <summary>
		/// The default empty string is compiled into each calling assembly. Callers that omit
		/// OutputFolder pass an empty string, and changing the default only takes effect once those
		/// callers are recompiled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809618)]
		bool GeneratePreferencesFile([In, MarshalAs(UnmanagedType.BStr)] string OutputFolder = "");

		[DispId(1745027349)]
		bool NetProductPrice { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027349)] get; }

		[DispId(1745027350)]
		bool TimesheetForAllProjectTypes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027350)] get; }

		[DispId(1745027352)]
		bool AutoNumCustomers { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027352)] get; }

		[DispId(1745027351)]
		bool AutoNumSuppliers { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027351)] get; }

		[DispId(1745027354)]
		bool VatOnCreditSqueeze { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027354)] get; }

		[DispId(1745027353)]
		bool VatPerCustomerInvoiceLine { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027353)] get; }

		/// <summary>
		/// Maps a text-list value to a percentage returned as Currency. Its counterpart
		/// GetTextListValueForVatPerc performs the reverse lookup.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809671)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal GetVatPercForTextListValue([In, MarshalAs(UnmanagedType.BStr)] string TextListValue);

		/// <summary>
		/// The decimal argument is converted to Currency before the call. Digits beyond the fourth
		/// decimal place cannot be carried, for example 21.00005 cannot arrive intact. A value
		/// outside the Currency range makes the conversion throw OverflowException before the COM
		/// object is reached.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809672)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextListValueForVatPerc([In, MarshalAs(UnmanagedType.Currency)] decimal VatPerc);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809673)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProjectGroup NewProjectGroup();

		[DispId(1745027402)]
		bool CostSpecPerOrderLine { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027402)] get; }

		/// <summary>
		/// Takes no arguments and returns nothing, so any failure is visible only as an exception
		/// from the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809720)]
		void EmptyConnectionPool();

		/// <summary>
		/// Despite the Get prefix this is a read-only property, accessed without parentheses. The
		/// same holds for GetTools and GetSupplierInvoiceTools.
		/// </summary>
		[DispId(1745027453)]
		string GetUBCDllPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027453)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1745027452)]
		bool AutoNumPersons { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027452)] get; }

		[DispId(1745027451)]
		bool VatPerSupplierInvoiceLine { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027451)] get; }

		[DispId(1745027450)]
		bool HasDocumentManagement { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027450)] get; }

		[DispId(1745027449)]
		DocumentManagement DocumentManagement { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027449)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027454)]
		bool HasIntrastat { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027454)] get; }

		/// <summary>
		/// Returns AdministrationTools. The Tools property at the end returns a different interface
		/// type under a different DispId, so the two are not interchangeable.
		/// </summary>
		[DispId(1745027455)]
		AdministrationTools GetTools { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027455)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Read-write string under a single shared DispId. Both directions marshal as BSTR.
		/// </summary>
		[DispId(1745027459)]
		string UBCPrefs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027459)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027459)] set; }

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610809787)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Project2 NewProject2();

		/// <summary>
		/// Another interface-returning property. The wrapper lifetime rules from the New methods
		/// apply to the object it hands back.
		/// </summary>
		[DispId(1745027520)]
		SupplierInvoiceTools GetSupplierInvoiceTools { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027520)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1745027533)]
		bool HasWorkflowManagement { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027533)] get; }

		/// <summary>
		/// The property shares its name with its type, which C# allows. Within this interface, a
		/// bare Tools refers to the property, so code here that means the type may need a qualified
		/// name.
		/// </summary>
		[DispId(1745027530)]
		Tools Tools { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1745027530)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
