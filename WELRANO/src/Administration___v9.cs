/*
 * Declares how .NET code reaches an existing COM component for one administration. Its members
 * cover connecting with a database or admin ID plus user and password, reading settings such as
 * fiscal year, VAT and pricing flags, reading and writing address fields, converting VAT values,
 * and returning other COM interfaces that serve as factories and tool sets. No member here has a
 * managed body: each call crosses into the component, and the runtime does the argument conversion
 * that the marshaling attributes describe. None of the members opts out of HRESULT translation, so
 * a failing HRESULT from the component reaches the caller as an exception, usually a COMException.
 */
namespace WELRANO {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Casting a COM object to this interface makes the runtime ask that object for the GUID below,
    /// so changing the GUID makes the cast fail with InvalidCastException. Early-bound calls reach
    /// members by their position in the declaration, not by DispId, so inserting, removing or
    /// reordering members here shifts every later slot and sends calls to the wrong entry. The
    /// DispIds are not in ascending order, and late-bound callers use them rather than the
    /// position.
    /// </summary>
    [ComImport()]
    [Guid("B859406B-458F-4C59-8365-1C68911BF142")]
    [TypeLibType(((short)(16)))]
    [ComConversionLoss()]
    public interface Administration___v9 {
        
        /// <summary>
        /// All three arguments are in-only and are each converted to a BSTR. A null string crosses
        /// as a null BSTR, and what the component does with that is decided on its side.
        /// </summary>
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In] [MarshalAs(UnmanagedType.BStr)] string Database, [In] [MarshalAs(UnmanagedType.BStr)] string User, [In] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// The ID is passed by reference in both directions, so the caller must supply a variable,
        /// and after the call that variable may hold whatever string the component wrote back.
        /// </summary>
        [DispId(1610809388)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CanRead([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        
        /// <summary>
        /// This has the same by-reference contract as CanRead: the ObjectID variable may come back
        /// changed.
        /// </summary>
        [DispId(1610809389)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CanWrite([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        
        /// <summary>
        /// The property and both of its accessors carry the same DispId, so late-bound get and put
        /// calls resolve to one member.
        /// </summary>
        [DispId(1745027090)]
        bool KeepConnection {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            [param: In]
            set;
        }
        
        [DispId(1745027089)]
        string Database {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// This is a 16-bit value with a range of -32768 to 32767, so assigning an int to it needs
        /// an explicit cast.
        /// </summary>
        [DispId(1745027088)]
        short FiscalYear {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// This is a read-only short, like MaxPeriodNumber below; the interface declares no setter
        /// for either.
        /// </summary>
        [DispId(1745027087)]
        short MinPeriodNumber {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            get;
        }
        
        [DispId(1745027086)]
        short MaxPeriodNumber {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            get;
        }
        
        [DispId(1745027085)]
        bool NegativeValuesInLedger {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            get;
        }
        
        [DispId(1745027084)]
        string Legislation {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027083)]
        bool SpecifyQuantities {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            get;
        }
        
        [DispId(1745027082)]
        bool NegativeQuantities {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
        }
        
        [DispId(1745027081)]
        bool VatEnabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
        }
        
        [DispId(1745027077)]
        string VatDeclarationPeriod {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027076)]
        bool ICTListing {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
        }
        
        /// <summary>
        /// This is declared as a SpecialName method rather than a C# property because its index is
        /// passed by reference, which a C# indexer cannot express. The result is an OLE CURRENCY: a
        /// 64-bit integer scaled by 10,000. A percentage of 2.5 therefore crosses as 25000, and any
        /// digit past the fourth decimal place is lost.
        /// </summary>
        [DispId(1745027075)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);
        
        /// <summary>
        /// This setter takes its bool by reference, so callers must pass a variable rather than a
        /// literal; MultipleEvents_ByVal further down accepts a plain value.
        /// </summary>
        [DispId(1745027074)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        void set_MultipleEvents([In, Out] ref bool value);
        
        /// <summary>
        /// The VAT code ID goes in by reference and may come back changed. The percentage returns
        /// as CURRENCY, with the same four-decimal limit described for get_CreditSqueezePerc.
        /// </summary>
        [DispId(1745027072)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_VatCodePerc([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string VatCodeID);
        
        /// <summary>
        /// This takes an AdminID in the first slot where Connect takes a database name. Its
        /// marshaling is the same as Connect's: three in-only BSTRs.
        /// </summary>
        [DispId(1610809438)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConnectAdmin([In] [MarshalAs(UnmanagedType.BStr)] string AdminID, [In] [MarshalAs(UnmanagedType.BStr)] string User, [In] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        [DispId(1610809439)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// This read-only text sits next to IsValid, but the interface shows no link between the
        /// two values.
        /// </summary>
        [DispId(1745027133)]
        string BrokenRules {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027133)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027132)]
        bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027132)]
            get;
        }
        
        [DispId(1745027131)]
        bool NetCustomerPrice {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027131)]
            get;
        }
        
        [DispId(1745027130)]
        bool NetPriceListPrice {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027130)]
            get;
        }
        
        [DispId(1745027129)]
        bool NetStandardPrice {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027129)]
            get;
        }
        
        /// <summary>
        /// This property has only a setter, so reading CurrencySelector from C# will not compile.
        /// </summary>
        [DispId(1745027128)]
        CurrencySelectorTypes CurrencySelector {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027128)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// This is read-write, and AdminID is also the first argument of ConnectAdmin.
        /// </summary>
        [DispId(1745027127)]
        string AdminID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027127)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027127)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Name, Street1, Street2, Zipcode, City and VATNumber share one pattern. The getter
        /// converts the returned BSTR into a new managed string, and the setter sends the managed
        /// string as an in-only BSTR.
        /// </summary>
        [DispId(1745027126)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027126)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027126)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027125)]
        string Street1 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027125)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027125)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027124)]
        string Street2 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027124)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027124)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027123)]
        string Zipcode {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027123)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027123)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027122)]
        string City {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027122)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027122)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027121)]
        string VATNumber {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027121)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027121)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This is a read-only BSTR; there is no setter.
        /// </summary>
        [DispId(1745027120)]
        string MBCVersion {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027120)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// This is read-only text; what the component puts in it is not declared here.
        /// </summary>
        [DispId(1745027119)]
        string XML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027119)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027168)]
        string PreferredWarehouseIDx {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027168)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027169)]
        string ModuleActivationKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027169)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// This is returned as CURRENCY, so at most four decimal places reach the caller. For
        /// example, 0.05 arrives as the scaled integer 500.
        /// </summary>
        [DispId(1745027174)]
        decimal MaxAllowedPaymentDifference {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027174)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// This is write-only. The path that can be read back is ErrorLogFilePath, which is a
        /// separate property with its own DispId.
        /// </summary>
        [DispId(1745027172)]
        string ErrorLogFolder {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027172)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027171)]
        string ErrorLogFilePath {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027171)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// This is a read-only flag; nothing in the interface stops a caller from invoking other
        /// members before it is true.
        /// </summary>
        [DispId(1745027170)]
        bool IsConnected {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027170)]
            get;
        }
        
        /// <summary>
        /// This and the other New methods below return COM interface pointers, which the runtime
        /// wraps in runtime callable wrappers. The underlying object stays alive while its wrapper
        /// is reachable, or until the wrapper is released with Marshal.ReleaseComObject.
        /// </summary>
        [DispId(1610809488)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostCentres2 NewCostCentres();
        
        [DispId(1610809489)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostUnits2 NewCostUnits();
        
        [DispId(1610809490)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Employees NewEmployees();
        
        [DispId(1610809491)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HourTypes NewHourTypes();
        
        [DispId(1610809492)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Products2 NewProducts();
        
        [DispId(1610809493)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Projects NewProjects();
        
        /// <summary>
        /// This returns a TextList interface rather than a .NET collection, so enumeration goes
        /// through whatever that interface offers.
        /// </summary>
        [DispId(1745027175)]
        TextList Databases {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027175)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610809534)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Actions NewActions();
        
        [DispId(1610809535)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpecPrices NewSpecPrices();
        
        /// <summary>
        /// This is write-only and takes its value directly, unlike set_MultipleEvents, which needs
        /// a ref variable. The two carry different DispIds.
        /// </summary>
        [DispId(1745027264)]
        bool MultipleEvents_ByVal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027264)]
            [param: In]
            set;
        }
        
        [DispId(1610809577)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PurchaseInfoSet NewPurchaseInfoSet();
        
        /// <summary>
        /// The default of an empty string comes from this C# declaration and is supplied by the
        /// calling code when the argument is omitted, not by the component. The bool result is
        /// returned as declared, with no status code beside it.
        /// </summary>
        [DispId(1610809618)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GeneratePreferencesFile([In] [MarshalAs(UnmanagedType.BStr)] string OutputFolder="");
        
        [DispId(1745027349)]
        bool NetProductPrice {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027349)]
            get;
        }
        
        [DispId(1745027350)]
        bool TimesheetForAllProjectTypes {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027350)]
            get;
        }
        
        [DispId(1745027352)]
        bool AutoNumCustomers {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027352)]
            get;
        }
        
        [DispId(1745027351)]
        bool AutoNumSuppliers {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027351)]
            get;
        }
        
        [DispId(1745027354)]
        bool VatOnCreditSqueeze {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027354)]
            get;
        }
        
        [DispId(1745027353)]
        bool VatPerCustomerInvoiceLine {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027353)]
            get;
        }
        
        /// <summary>
        /// The text-list value goes in as a BSTR, and the percentage comes back as CURRENCY with
        /// four decimal places.
        /// </summary>
        [DispId(1610809671)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal GetVatPercForTextListValue([In] [MarshalAs(UnmanagedType.BStr)] string TextListValue);
        
        /// <summary>
        /// This goes in the opposite direction from GetVatPercForTextListValue. The decimal
        /// argument is converted to CURRENCY on the way in, so a value with more than four decimals
        /// does not reach the component exactly.
        /// </summary>
        [DispId(1610809672)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextListValueForVatPerc([In] [MarshalAs(UnmanagedType.Currency)] decimal VatPerc);
        
        [DispId(1610809673)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectGroup NewProjectGroup();
        
        [DispId(1745027402)]
        bool CostSpecPerOrderLine {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027402)]
            get;
        }
        
        /// <summary>
        /// This takes no arguments and returns nothing, so the caller gets no confirmation beyond
        /// the absence of an exception.
        /// </summary>
        [DispId(1610809720)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EmptyConnectionPool();
        
        /// <summary>
        /// Despite the Get prefix, this is a read-only property and is accessed without
        /// parentheses.
        /// </summary>
        [DispId(1745027453)]
        string GetUBCDllPath {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027453)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027452)]
        bool AutoNumPersons {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027452)]
            get;
        }
        
        [DispId(1745027451)]
        bool VatPerSupplierInvoiceLine {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027451)]
            get;
        }
        
        [DispId(1745027450)]
        bool HasDocumentManagement {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027450)]
            get;
        }
        
        /// <summary>
        /// The property shares its name with its type, which C# allows. Inside code that uses this
        /// interface, the name resolves to the type or to the member depending on context.
        /// </summary>
        [DispId(1745027449)]
        DocumentManagement DocumentManagement {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027449)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027454)]
        bool HasIntrastat {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027454)]
            get;
        }
        
        /// <summary>
        /// Every read of this property is a call into the component, so code that uses the tools
        /// repeatedly can keep the returned reference in a local.
        /// </summary>
        [DispId(1745027455)]
        AdministrationTools GetTools {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027455)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This is a read-write BSTR that follows the same conversion pattern as the address
        /// fields.
        /// </summary>
        [DispId(1745027459)]
        string UBCPrefs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027459)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027459)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1610809787)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Project2 NewProject2();
        
        /// <summary>
        /// Like GetTools, this is a property despite its Get prefix, and each read returns an
        /// interface reference wrapped by the runtime.
        /// </summary>
        [DispId(1745027520)]
        SupplierInvoiceTools GetSupplierInvoiceTools {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027520)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027533)]
        bool HasWorkflowManagement {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027533)]
            get;
        }
        
        /// <summary>
        /// This shares its name with its type, like DocumentManagement above. It is read-only and
        /// marshaled as an interface pointer.
        /// </summary>
        [DispId(1745027530)]
        Tools Tools {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027530)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
