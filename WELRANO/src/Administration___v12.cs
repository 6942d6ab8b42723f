/*
 * Declares a managed view of an external COM component: no managed code implements these members,
 * and the runtime forwards each call to the component found under the GUID below. The calls fall
 * into a few groups. Some handle connections: Connect, ConnectAdmin, KeepConnection, IsConnected
 * and EmptyConnectionPool. Others read settings, and there are editable string fields next to
 * Save, IsValid and BrokenRules. The rest are factory methods and properties that return further
 * COM interfaces. Strings cross as BSTRs and money values as COM CURRENCY, so values are converted
 * on every call in both directions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace WELRANO
{
    /// <summary>
    /// ComImport with the Guid makes the runtime bind this interface to the component by that
    /// identifier. There is no InterfaceType attribute, so the interface is treated as dual and
    /// managed calls go through vtable slots in declaration order. Reordering, inserting or
    /// removing members would therefore call the wrong slot. The DispId values matter only to
    /// late-bound IDispatch callers.
    /// </summary>
    [ComImport]
    [Guid("A5B66507-B434-4D9C-887F-F505C9493EF2")]
    [TypeLibType(16)]
    [ComConversionLoss]
    public interface Administration___v12
    {
        /// <summary>
        /// The three strings are marshaled into the call only, and nothing is returned. A failing
        /// HRESULT from the component surfaces as a managed exception, usually COMException, so
        /// connection failures must be caught rather than tested for.
        /// </summary>
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([MarshalAs(UnmanagedType.BStr), In] string Database, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);

        /// <summary>
        /// ObjectID is marshaled both in and out. The component may rewrite it, and whatever it
        /// writes back replaces the caller's variable, so pass a copy if the original string must
        /// survive. A literal cannot be passed because C# needs a variable for ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809388)]
        bool CanRead([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);

        /// <summary>
        /// ObjectID has the same in/out rules as CanRead: the caller's variable may come back
        /// changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809389)]
        bool CanWrite([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);

        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        /// <summary>
        /// The getter and setter share one DispId, as every read/write property in this interface
        /// does. Late-bound callers distinguish them by invoke kind, not by id.
        /// </summary>
        [DispId(1745027090)]
        bool KeepConnection { [DispId(1745027090)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027090)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1745027089)]
        string Database { [DispId(1745027089)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// FiscalYear is a 16-bit short, so only values from -32768 to 32767 can be set or
        /// returned.
        /// </summary>
        [DispId(1745027088)]
        short FiscalYear { [DispId(1745027088)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027088)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1745027087)]
        short MinPeriodNumber { [DispId(1745027087)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027086)]
        short MaxPeriodNumber { [DispId(1745027086)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Each bool here uses the COM interop default for interfaces, VARIANT_BOOL, where true
        /// travels as -1. The runtime converts it, so managed code sees an ordinary bool.
        /// </summary>
        [DispId(1745027085)]
        bool NegativeValuesInLedger { [DispId(1745027085)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027084)]
        string Legislation { [DispId(1745027084)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027083)]
        bool SpecifyQuantities { [DispId(1745027083)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027082)]
        bool NegativeQuantities { [DispId(1745027082)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027081)]
        bool VatEnabled { [DispId(1745027081)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027077)]
        string VatDeclarationPeriod { [DispId(1745027077)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027076)]
        bool ICTListing { [DispId(1745027076)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// SpecialName with the get_ prefix marks this method as the accessor of an indexed
        /// property, which C# cannot declare, so C# callers invoke it as a method. Index goes by
        /// reference, and the caller's enum variable may be overwritten. The result is COM
        /// CURRENCY, a 64-bit integer scaled by 10,000: 2.5 travels as 25000.
        /// </summary>
        [DispId(1745027075)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Currency)]
        [SpecialName]
        decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);

        /// <summary>
        /// This is the setter half of an indexed-style accessor and takes its value by reference.
        /// The MultipleEvents_ByVal property below accepts a plain value, so callers need no
        /// variable.
        /// </summary>
        [DispId(1745027074)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_MultipleEvents([In, Out] ref bool value);

        /// <summary>
        /// The VAT code key is passed by reference, so the caller's string may be changed. The
        /// percentage comes back as CURRENCY, limited to four decimal places.
        /// </summary>
        [DispId(1745027072)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Currency)]
        [SpecialName]
        decimal get_VatCodePerc([MarshalAs(UnmanagedType.BStr), In, Out] ref string VatCodeID);

        /// <summary>
        /// ConnectAdmin has the same in-only marshaling and exception behaviour as Connect, with an
        /// AdminID in place of the database name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809438)]
        void ConnectAdmin([MarshalAs(UnmanagedType.BStr), In] string AdminID, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809439)]
        void Save();

        /// <summary>
        /// BrokenRules arrives as one BSTR rather than a collection. Any structure inside it is
        /// defined by the component, not by this declaration.
        /// </summary>
        [DispId(1745027133)]
        string BrokenRules { [DispId(1745027133)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027132)]
        bool IsValid { [DispId(1745027132)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027131)]
        bool NetCustomerPrice { [DispId(1745027131)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027130)]
        bool NetPriceListPrice { [DispId(1745027130)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027129)]
        bool NetStandardPrice { [DispId(1745027129)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// CurrencySelector is write-only with no getter, so a value set here cannot be read back
        /// through this interface. ErrorLogFolder and MultipleEvents_ByVal are write-only in the
        /// same way.
        /// </summary>
        [DispId(1745027128)]
        CurrencySelectorTypes CurrencySelector { [DispId(1745027128)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1745027127)]
        string AdminID { [DispId(1745027127)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027127)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(1745027126)]
        string Name { [DispId(1745027126)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027126)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(1745027125)]
        string Street1 { [DispId(1745027125)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027125)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(1745027124)]
        string Street2 { [DispId(1745027124)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027124)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(1745027123)]
        string Zipcode { [DispId(1745027123)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027123)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(1745027122)]
        string City { [DispId(1745027122)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027122)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(1745027121)]
        string VATNumber { [DispId(1745027121)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027121)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(1745027120)]
        string MBCVersion { [DispId(1745027120)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027119)]
        string XML { [DispId(1745027119)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027168)]
        string PreferredWarehouseIDx { [DispId(1745027168)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027169)]
        string ModuleActivationKey { [DispId(1745027169)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// CURRENCY is converted to decimal on the way out, so the value never has more than four
        /// decimal places.
        /// </summary>
        [DispId(1745027174)]
        decimal MaxAllowedPaymentDifference { [DispId(1745027174)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; }

        /// <summary>
        /// ErrorLogFolder takes a BSTR in and has no getter, unlike the read-only ErrorLogFilePath
        /// that follows.
        /// </summary>
        [DispId(1745027172)]
        string ErrorLogFolder { [DispId(1745027172)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027171)]
        string ErrorLogFilePath { [DispId(1745027171)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027170)]
        bool IsConnected { [DispId(1745027170)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Each factory like this receives an interface pointer that the runtime wraps in a runtime
        /// callable wrapper typed as the declared interface. A null pointer arrives as null. The
        /// wrapper keeps the component object alive until it is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809488)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostCentres2 NewCostCentres();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809489)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostUnits2 NewCostUnits();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809490)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Employees NewEmployees();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809491)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HourTypes NewHourTypes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809492)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Products2 NewProducts();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809493)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Projects NewProjects();

        /// <summary>
        /// Databases is a property, but its getter still crosses into the component on every read
        /// and returns a wrapped TextList interface. Cache the result if it is used repeatedly.
        /// </summary>
        [DispId(1745027175)]
        TextList Databases { [DispId(1745027175)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809534)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Actions NewActions();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809535)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpecPrices NewSpecPrices();

        /// <summary>
        /// Only a setter is declared, so this by-value form cannot be read. The by-reference
        /// set_MultipleEvents above is the other way to pass this setting.
        /// </summary>
        [DispId(1745027264)]
        bool MultipleEvents_ByVal { [DispId(1745027264)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809577)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PurchaseInfoSet NewPurchaseInfoSet();

        /// <summary>
        /// OutputFolder is optional in C#, and omitting it passes the declared default. The bool
        /// result reports the outcome, while a failing HRESULT still throws instead of returning
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809618)]
        bool GeneratePreferencesFile([MarshalAs(UnmanagedType.BStr), In] string OutputFolder = "");

        [DispId(1745027349)]
        bool NetProductPrice { [DispId(1745027349)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027350)]
        bool TimesheetForAllProjectTypes { [DispId(1745027350)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027352)]
        bool AutoNumCustomers { [DispId(1745027352)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027351)]
        bool AutoNumSuppliers { [DispId(1745027351)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027354)]
        bool VatOnCreditSqueeze { [DispId(1745027354)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027353)]
        bool VatPerCustomerInvoiceLine { [DispId(1745027353)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The string goes in one direction only, and the percentage returns as CURRENCY, capped at
        /// four decimal places.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809671)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal GetVatPercForTextListValue([MarshalAs(UnmanagedType.BStr), In] string TextListValue);

        /// <summary>
        /// The decimal is converted to CURRENCY before the call. A value with more precision is
        /// rounded, so 21.123456 arrives as 21.1235. A value beyond CURRENCY's range of about ±922
        /// trillion throws OverflowException before the component is reached.
        /// </summary>
        [DispId(1610809672)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextListValueForVatPerc([MarshalAs(UnmanagedType.Currency), In] decimal VatPerc);

        [DispId(1610809673)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectGroup NewProjectGroup();

        [DispId(1745027402)]
        bool CostSpecPerOrderLine { [DispId(1745027402)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// This call takes no arguments and returns nothing, so its only observable failure is an
        /// exception from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809720)]
        void EmptyConnectionPool();

        /// <summary>
        /// Despite the Get prefix, this is a read-only property, so it is read without parentheses.
        /// GetTools and GetSupplierInvoiceTools follow the same pattern.
        /// </summary>
        [DispId(1745027453)]
        string GetPRILEZADllPath { [DispId(1745027453)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027452)]
        bool AutoNumPersons { [DispId(1745027452)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027451)]
        bool VatPerSupplierInvoiceLine { [DispId(1745027451)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027450)]
        bool HasDocumentManagement { [DispId(1745027450)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// HasDocumentManagement and this getter are separate calls into the component. Reading one
        /// does not read the other.
        /// </summary>
        [DispId(1745027449)]
        DocumentManagement DocumentManagement { [DispId(1745027449)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027454)]
        bool HasIntrastat { [DispId(1745027454)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// GetTools returns AdministrationTools, which is a different interface from the Tools
        /// property at the end.
        /// </summary>
        [DispId(1745027455)]
        AdministrationTools GetTools { [DispId(1745027455)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// PRILEZAPrefs is read and written as a whole BSTR, and each access converts the full
        /// string.
        /// </summary>
        [DispId(1745027459)]
        string PRILEZAPrefs { [DispId(1745027459)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027459)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        /// <summary>
        /// Attribute order here differs from the other members, but it has no effect. Only this
        /// member's position in the interface decides its vtable slot.
        /// </summary>
        [DispId(1610809787)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Project2 NewProject2();

        [DispId(1745027520)]
        SupplierInvoiceTools GetSupplierInvoiceTools { [DispId(1745027520)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027533)]
        bool HasWorkflowManagement { [DispId(1745027533)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The property and its type share the name Tools. The declaration compiles, and the
        /// returned pointer is wrapped like those from the factory methods.
        /// </summary>
        [DispId(1745027530)]
        Tools Tools { [DispId(1745027530)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
