/*
 * Gives managed code typed access to an unmanaged COM administration object. Each member forwards,
 * through the runtime's COM interop layer, to the native implementation behind the interface
 * identified by the GUID below, so no member has a managed body. Strings cross as BSTRs, money and
 * percentage values as OLE Currency, flags as COM booleans, and child objects come back as
 * interface pointers that the runtime wraps in managed objects. COM properties that need
 * by-reference arguments appear as get_ or set_ methods instead of C# properties, and each
 * property declares only the accessors the COM side offers, so some are read-only and some are
 * write-only.
 */
namespace WELRANO {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// There is no InterfaceType attribute, so the runtime treats this interface as dual, and
    /// early-bound calls go to vtable slots in the order the members are declared here. Moving,
    /// inserting or deleting a member shifts every later slot and sends calls to the wrong native
    /// method. The DispId values only matter to late-bound IDispatch callers. The Guid must match
    /// the native interface's IID, or the QueryInterface the runtime makes when casting fails with
    /// InvalidCastException.
    /// </summary>
    [ComImport()]
    [Guid("6426224E-3501-42B3-9741-6A6EE603287A")]
    [TypeLibType(((short)(16)))]
    [ComConversionLoss()]
    public interface Administration___v15 {
        
        /// <summary>
        /// The three strings are passed in only, as BSTRs that the runtime allocates for the call
        /// and frees afterwards. A failing HRESULT from the native side is raised as an exception
        /// instead of being returned, because the signature returns void rather than preserving the
        /// HRESULT.
        /// </summary>
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In()] [MarshalAs(UnmanagedType.BStr)] string Database, [In()] [MarshalAs(UnmanagedType.BStr)] string User, [In()] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// ObjectID is marshalled in and out, so the caller must pass a variable, and the native
        /// side may overwrite it before the bool result comes back. The bool crosses as a
        /// VARIANT_BOOL, the default for COM interface methods.
        /// </summary>
        [DispId(1610809388)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CanRead([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        
        /// <summary>
        /// This has the same by-reference contract as CanRead, so do not pass a variable whose
        /// original text must survive the call.
        /// </summary>
        [DispId(1610809389)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CanWrite([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        
        /// <summary>
        /// The getter and setter share one DispId, and IDispatch tells them apart by invoke kind.
        /// In the vtable they take two consecutive slots, getter first, which is part of the
        /// declaration order that must not change.
        /// </summary>
        [DispId(1745027090)]
        bool KeepConnection {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            [param: In()]
            set;
        }
        
        [DispId(1745027089)]
        string Database {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            get;
        }
        
        /// <summary>
        /// This is a 16-bit short, so it holds -32768 to 32767. An int needs an explicit cast, and
        /// in an unchecked context that cast wraps silently: 70000 becomes 4464 (70000 - 65536).
        /// </summary>
        [DispId(1745027088)]
        short FiscalYear {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This also crosses as a short. Only a getter is declared, so assigning it from C# is a
        /// compile-time error.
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
        
        /// <summary>
        /// Only a getter is declared, so C# code can read this flag through this interface but
        /// cannot change it.
        /// </summary>
        [DispId(1745027085)]
        bool NegativeValuesInLedger {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            get;
        }
        
        [DispId(1745027084)]
        string Legislation {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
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
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
        }
        
        [DispId(1745027076)]
        bool ICTListing {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
        }
        
        /// <summary>
        /// Getter of the COM property CreditSqueezePerc, a method because C# has no by-reference indexer.
        /// Index is by reference, so the caller has to supply a variable, not a constant.
        /// </summary>
        // Currency is the OLE CY type, a 64-bit integer scaled by 10,000. Percentages
        // therefore carry at most four decimal places; 21.5 travels as 215000. A decimal
        // outside the CY range throws OverflowException during marshalling.
        [return: MarshalAs(UnmanagedType.Currency)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027075)]
        decimal get_CreditSqueezePerc([In()] [Out()] ref CreditSqueezeTypes Index);
        
        /// <summary>
        /// The setter is exposed as a method, like get_CreditSqueezePerc, because the COM signature
        /// takes its value by reference. Pass a bool variable, since the native side may write back
        /// into it. MultipleEvents_ByVal below takes its value directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027074)]
        void set_MultipleEvents([In()] [Out()] ref bool value);
        
        /// <summary>
        /// VatCodeID travels in and out by reference as a BSTR, so it needs a variable. The result
        /// uses the same scaled Currency encoding as get_CreditSqueezePerc: a native value of 60000
        /// arrives as 6.0000m.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_VatCodePerc([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string VatCodeID);
        
        /// <summary>
        /// It takes an AdminID where Connect takes a database name. Otherwise it has the same
        /// in-only BSTR arguments and the same exception behaviour on failure.
        /// </summary>
        [DispId(1610809438)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConnectAdmin([In()] [MarshalAs(UnmanagedType.BStr)] string AdminID, [In()] [MarshalAs(UnmanagedType.BStr)] string User, [In()] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// The method returns void, so a save the native side rejects surfaces as an exception
        /// rather than a false result. Catch it where a failed save must be handled.
        /// </summary>
        [DispId(1610809439)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        
        [DispId(1745027133)]
        string BrokenRules {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027133)]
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
        /// This property is write-only here: C# can assign the enum value but cannot read it back
        /// through this interface. The enum crosses as its underlying integer.
        /// </summary>
        [DispId(1745027128)]
        CurrencySelectorTypes CurrencySelector {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027128)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The property is read-write and crosses as a BSTR both ways. A null string assigned from
        /// C# is passed as a null BSTR.
        /// </summary>
        [DispId(1745027127)]
        string AdminID {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027127)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027127)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027126)]
        string Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027126)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027126)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027125)]
        string Street1 {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027125)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027125)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027124)]
        string Street2 {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027124)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027124)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027123)]
        string Zipcode {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027123)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027123)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027122)]
        string City {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027122)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027122)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027121)]
        string VATNumber {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027121)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027121)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This string is read-only here and is returned as a fresh BSTR that the runtime converts
        /// and frees on each read.
        /// </summary>
        [DispId(1745027120)]
        string MBCVersion {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027120)]
            get;
        }
        
        [DispId(1745027119)]
        string XML {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027119)]
            get;
        }
        
        [DispId(1745027168)]
        string PreferredWarehouseIDx {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027168)]
            get;
        }
        
        [DispId(1745027169)]
        string ModuleActivationKey {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027169)]
            get;
        }
        
        /// <summary>
        /// It is marshalled as Currency, so the decimal has at most four fractional digits and lies
        /// within the CY range of about plus or minus 922 trillion.
        /// </summary>
        [DispId(1745027174)]
        decimal MaxAllowedPaymentDifference {
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027174)]
            get;
        }
        
        /// <summary>
        /// This property is setter-only, so the assigned folder cannot be read back here.
        /// ErrorLogFilePath below is a separate getter-only member.
        /// </summary>
        [DispId(1745027172)]
        string ErrorLogFolder {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027172)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027171)]
        string ErrorLogFilePath {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027171)]
            get;
        }
        
        [DispId(1745027170)]
        bool IsConnected {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027170)]
            get;
        }
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper, which keeps the
        /// native object alive until it is collected or released with Marshal.ReleaseComObject. A
        /// null pointer from the native side arrives as null.
        /// </summary>
        [DispId(1610809488)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CostCentres2 NewCostCentres();
        
        [DispId(1610809489)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CostUnits2 NewCostUnits();
        
        [DispId(1610809490)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Employees NewEmployees();
        
        [DispId(1610809491)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        HourTypes NewHourTypes();
        
        [DispId(1610809492)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Products2 NewProducts();
        
        [DispId(1610809493)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Projects NewProjects();
        
        /// <summary>
        /// The list comes back as an interface pointer, wrapped like the objects the New methods
        /// return. Each read makes a separate call to the native side.
        /// </summary>
        [DispId(1745027175)]
        TextList Databases {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027175)]
            get;
        }
        
        [DispId(1610809534)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Actions NewActions();
        
        [DispId(1610809535)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        SpecPrices NewSpecPrices();
        
        /// <summary>
        /// This is the by-value counterpart of set_MultipleEvents. Because it is setter-only, it
        /// accepts a literal such as true without a temporary variable.
        /// </summary>
        [DispId(1745027264)]
        bool MultipleEvents_ByVal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027264)]
            [param: In()]
            set;
        }
        
        [DispId(1610809577)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        PurchaseInfoSet NewPurchaseInfoSet();
        
        /// <summary>
        /// OutputFolder is optional, and the C# compiler copies its declared default into each
        /// calling assembly at build time. Changing the default here only affects callers after
        /// they are recompiled.
        /// </summary>
        [DispId(1610809618)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GeneratePreferencesFile([In()] [MarshalAs(UnmanagedType.BStr)] string OutputFolder = "");
        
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
        /// The string goes in by value, so no variable is needed, unlike get_VatCodePerc. The
        /// percentage comes back in the same four-decimal Currency encoding.
        /// </summary>
        [DispId(1610809671)]
        [return: MarshalAs(UnmanagedType.Currency)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        decimal GetVatPercForTextListValue([In()] [MarshalAs(UnmanagedType.BStr)] string TextListValue);
        
        /// <summary>
        /// VatPerc is converted to Currency on the way in, so no more than four decimal places
        /// reach the native side. A decimal outside the CY range throws OverflowException before
        /// the native method runs.
        /// </summary>
        [DispId(1610809672)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetTextListValueForVatPerc([In()] [MarshalAs(UnmanagedType.Currency)] decimal VatPerc);
        
        [DispId(1610809673)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ProjectGroup NewProjectGroup();
        
        [DispId(1745027402)]
        bool CostSpecPerOrderLine {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027402)]
            get;
        }
        
        /// <summary>
        /// The method takes no arguments and returns nothing, and any failure arrives as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809720)]
        void EmptyConnectionPool();
        
        /// <summary>
        /// Despite its verb-like name this is a read-only property, so callers read it without
        /// parentheses.
        /// </summary>
        [DispId(1745027453)]
        string GetUBCDllPath {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027453)]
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
        /// The property shares its name with its interface type, which C# allows. The result is a
        /// wrapped interface pointer, and a null pointer from the native side arrives as null.
        /// </summary>
        [DispId(1745027449)]
        DocumentManagement DocumentManagement {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027449)]
            get;
        }
        
        [DispId(1745027454)]
        bool HasIntrastat {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027454)]
            get;
        }
        
        /// <summary>
        /// This is another read-only property with a verb-like name. It returns a wrapped interface
        /// pointer rather than invoking anything beyond the getter call.
        /// </summary>
        [DispId(1745027455)]
        AdministrationTools GetTools {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027455)]
            get;
        }
        
        /// <summary>
        /// The property is read-write and is marshalled as a BSTR in both directions, like the
        /// other string properties.
        /// </summary>
        [DispId(1745027459)]
        string UBCPrefs {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027459)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027459)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1610809787)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Project2 NewProject2();
        
        [DispId(1745027520)]
        SupplierInvoiceTools GetSupplierInvoiceTools {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027520)]
            get;
        }
        
        [DispId(1745027533)]
        bool HasWorkflowManagement {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027533)]
            get;
        }
        
        /// <summary>
        /// The property name matches its type name. The result comes back as a wrapped interface
        /// pointer, and this is the last slot in the vtable order above.
        /// </summary>
        [DispId(1745027530)]
        Tools Tools {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027530)]
            get;
        }
    }
}
