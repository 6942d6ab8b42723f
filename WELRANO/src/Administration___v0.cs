/*
 * Declares, for .NET code, a COM interface whose implementation lives in an unmanaged component.
 * No member has a managed body, so every call goes through the runtime's COM wrapper to the object
 * behind the GUID below. Each member's marshaling rules decide how data crosses the boundary:
 * strings go as BSTR, decimals as COM Currency, and booleans by default as VARIANT_BOOL. The
 * members connect, read and write settings, hand back further COM interfaces from factory methods
 * and properties, and convert values. The managed side enforces no order of calls between them.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The GUID must match the interface ID the COM component exposes. ComImport interfaces are
    /// dual unless marked otherwise, so early-bound callers reach members by vtable slot in
    /// declaration order. Inserting, removing or reordering members here shifts every later slot
    /// and routes calls to the wrong method. DispIds matter only to late-bound IDispatch callers.
    /// The hidden flag keeps the interface out of type-library browsers but does not limit its use.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [GuidAttribute("5DBA96EB-857A-11D4-8400-00A0C9CA15AD")]
    [ComImport()]
    [ComConversionLossAttribute()]
    public interface Administration___v0 {
        
        /// <summary>
        /// No member sets PreserveSig, so a failing HRESULT from the component surfaces as an
        /// exception, typically COMException, rather than as a return code. All three strings are
        /// in-only BSTRs, so the component cannot change the caller's values, and a null string is
        /// sent as a null BSTR.
        /// </summary>
        [DispIdAttribute(0x6003002B)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Connect([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Database, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string User, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// ObjectID is passed by reference with In and Out, so the caller must supply an assignable
        /// variable rather than a literal. The component may overwrite it, and after the call the
        /// variable holds whatever string came back. The bool result travels as VARIANT_BOOL.
        /// </summary>
        [DispIdAttribute(0x6003002C)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool CanRead([InAttribute()] [OutAttribute()] [MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        
        /// <summary>
        /// Same in/out contract as CanRead: pass a variable, and expect that its contents may be
        /// replaced.
        /// </summary>
        [DispIdAttribute(0x6003002D)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool CanWrite([InAttribute()] [OutAttribute()] [MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so the only sign of failure is an exception
        /// raised from a failing HRESULT.
        /// </summary>
        [DispIdAttribute(0x6003002E)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Refresh();
        
        /// <summary>
        /// Getter and setter share one DispId, and IDispatch tells them apart by invoke kind
        /// (property get versus property put). Both accessors must therefore keep the same id as
        /// the property.
        /// </summary>
        [DispIdAttribute(0x68030012)]
        bool KeepConnection {
            [DispIdAttribute(0x68030012)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(0x68030012)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only from .NET: no setter is declared, so assigning to it does not compile.
        /// </summary>
        [DispIdAttribute(0x68030011)]
        string Database {
            [DispIdAttribute(0x68030011)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A 16-bit short, so values are limited to -32768 through 32767. Assigning an int needs an
        /// explicit cast, and in an unchecked context casting 40000 wraps to -25536.
        /// </summary>
        [DispIdAttribute(0x68030010)]
        short FiscalYear {
            [DispIdAttribute(0x68030010)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(0x68030010)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// MinPeriodNumber and MaxPeriodNumber below are both read-only 16-bit values with no
        /// setters.
        /// </summary>
        [DispIdAttribute(0x6803000F)]
        short MinPeriodNumber {
            [DispIdAttribute(0x6803000F)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x6803000E)]
        short MaxPeriodNumber {
            [DispIdAttribute(0x6803000E)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This and the bool flags that follow are read-only and marshaled as VARIANT_BOOL, where
        /// true is -1 on the COM side. The runtime converts the value so managed code sees an
        /// ordinary bool.
        /// </summary>
        [DispIdAttribute(0x6803000D)]
        bool NegativeValuesInLedger {
            [DispIdAttribute(0x6803000D)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x6803000C)]
        string Legislation {
            [DispIdAttribute(0x6803000C)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(0x6803000B)]
        bool SpecifyQuantities {
            [DispIdAttribute(0x6803000B)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x6803000A)]
        bool NegativeQuantities {
            [DispIdAttribute(0x6803000A)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x68030009)]
        bool VatEnabled {
            [DispIdAttribute(0x68030009)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x68030005)]
        string VatDeclarationPeriod {
            [DispIdAttribute(0x68030005)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(0x68030004)]
        bool ICTListing {
            [DispIdAttribute(0x68030004)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The SpecialName flag, the get_ prefix and the argument make this an indexed property,
        /// which C# cannot declare by name. It therefore appears as an ordinary method, called as
        /// get_CreditSqueezePerc(ref index) with a variable of the enum type. The result comes back
        /// as COM Currency, a 64-bit integer scaled by 10,000, so it carries at most four decimal
        /// places: 2.5 travels as 25000 and arrives as 2.5m.
        /// </summary>
        [DispIdAttribute(0x68030003)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_CreditSqueezePerc([InAttribute()] [OutAttribute()] ref CreditSqueezeTypes Index);
        
        /// <summary>
        /// A setter-only indexed-style accessor that takes its value by reference, so even a
        /// constant must first be placed in a bool variable. MultipleEvents_ByVal further down
        /// accepts the value directly under a different DispId.
        /// </summary>
        [DispIdAttribute(0x68030002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        void set_MultipleEvents([InAttribute()] [OutAttribute()] ref bool value);
        
        /// <summary>
        /// Same pattern as get_CreditSqueezePerc, but keyed by a string passed by reference, so the
        /// caller's variable may be replaced. The Currency result has at most four decimal places.
        /// </summary>
        [DispIdAttribute(0x68030000)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_VatCodePerc([InAttribute()] [OutAttribute()] [MarshalAs(UnmanagedType.BStr)] ref string VatCodeID);
        
        /// <summary>
        /// Takes the same user and password pair as Connect but names its target by AdminID rather
        /// than by database. All three arguments are in-only BSTRs.
        /// </summary>
        [DispIdAttribute(0x6003005E)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ConnectAdmin([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string AdminID, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string User, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// Returns nothing, so failure is reported only by an exception from a failing HRESULT.
        /// IsValid and BrokenRules below are read-only and can be read before calling it.
        /// </summary>
        [DispIdAttribute(0x6003005F)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// Read-only string with no setter. The IsValid flag below is declared separately and is
        /// read through its own DispId.
        /// </summary>
        [DispIdAttribute(0x6803003D)]
        string BrokenRules {
            [DispIdAttribute(0x6803003D)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(0x6803003C)]
        bool IsValid {
            [DispIdAttribute(0x6803003C)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x6803003B)]
        bool NetCustomerPrice {
            [DispIdAttribute(0x6803003B)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x6803003A)]
        bool NetPriceListPrice {
            [DispIdAttribute(0x6803003A)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x68030039)]
        bool NetStandardPrice {
            [DispIdAttribute(0x68030039)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Write-only: only a setter is declared, so reading CurrencySelector from C# does not
        /// compile, and the interface offers no way to read the current value back.
        /// </summary>
        [DispIdAttribute(0x68030038)]
        CurrencySelectorTypes CurrencySelector {
            [DispIdAttribute(0x68030038)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// AdminID and the address-style strings below are read-write. Each setter marshals its
        /// value as an in-only BSTR, and assigning null sends a null BSTR.
        /// </summary>
        [DispIdAttribute(0x68030037)]
        string AdminID {
            [DispIdAttribute(0x68030037)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(0x68030037)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(0x68030036)]
        string Name {
            [DispIdAttribute(0x68030036)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(0x68030036)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(0x68030035)]
        string Street1 {
            [DispIdAttribute(0x68030035)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(0x68030035)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(0x68030034)]
        string Street2 {
            [DispIdAttribute(0x68030034)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(0x68030034)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(0x68030033)]
        string Zipcode {
            [DispIdAttribute(0x68030033)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(0x68030033)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(0x68030032)]
        string City {
            [DispIdAttribute(0x68030032)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(0x68030032)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(0x68030031)]
        string VATNumber {
            [DispIdAttribute(0x68030031)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(0x68030031)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// MBCVersion and XML below are read-only strings with no setters.
        /// </summary>
        [DispIdAttribute(0x68030030)]
        string MBCVersion {
            [DispIdAttribute(0x68030030)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(0x6803002F)]
        string XML {
            [DispIdAttribute(0x6803002F)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(0x68030060)]
        string PreferredWarehouseIDx {
            [DispIdAttribute(0x68030060)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(0x68030061)]
        string ModuleActivationKey {
            [DispIdAttribute(0x68030061)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returned as COM Currency, so the decimal arrives with at most four decimal places.
        /// </summary>
        [DispIdAttribute(0x68030066)]
        decimal MaxAllowedPaymentDifference {
            [DispIdAttribute(0x68030066)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Write-only, paired with the read-only ErrorLogFilePath below. Nothing in the interface
        /// reads the folder value back.
        /// </summary>
        [DispIdAttribute(0x68030064)]
        string ErrorLogFolder {
            [DispIdAttribute(0x68030064)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(0x68030063)]
        string ErrorLogFilePath {
            [DispIdAttribute(0x68030063)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only flag; every read is a separate call into the component rather than a cached
        /// managed value.
        /// </summary>
        [DispIdAttribute(0x68030062)]
        bool IsConnected {
            [DispIdAttribute(0x68030062)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This and each New... factory below return a COM interface pointer, which the runtime
        /// wraps in a runtime callable wrapper. The COM object stays referenced until that wrapper
        /// is collected or released with Marshal.ReleaseComObject, so code that creates many should
        /// release them explicitly.
        /// </summary>
        [DispIdAttribute(0x60030090)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostCentres2 NewCostCentres();
        
        [DispIdAttribute(0x60030091)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostUnits2 NewCostUnits();
        
        [DispIdAttribute(0x60030092)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Employees NewEmployees();
        
        [DispIdAttribute(0x60030093)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HourTypes NewHourTypes();
        
        [DispIdAttribute(0x60030094)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Products2 NewProducts();
        
        [DispIdAttribute(0x60030095)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Projects NewProjects();
        
        /// <summary>
        /// Read-only property of interface type; each read crosses into the component and returns a
        /// wrapped COM interface.
        /// </summary>
        [DispIdAttribute(0x68030067)]
        TextList Databases {
            [DispIdAttribute(0x68030067)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(0x600300BE)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Actions NewActions();
        
        [DispIdAttribute(0x600300BF)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpecPrices NewSpecPrices();
        
        /// <summary>
        /// Write-only and passed by value, so a literal true or false can be assigned directly.
        /// This differs from set_MultipleEvents, which needs a ref variable.
        /// </summary>
        [DispIdAttribute(0x680300C0)]
        bool MultipleEvents_ByVal {
            [DispIdAttribute(0x680300C0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(0x600300E9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PurchaseInfoSet NewPurchaseInfoSet();
        
        /// <summary>
        /// OutputFolder is optional, so C# callers may omit it and the default declared here is
        /// sent in its place. The bool result is the component's own answer, while a failing
        /// HRESULT still throws instead of returning false.
        /// </summary>
        [DispIdAttribute(0x60030112)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool GeneratePreferencesFile([InAttribute()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string OutputFolder);
        
        [DispIdAttribute(0x68030115)]
        bool NetProductPrice {
            [DispIdAttribute(0x68030115)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x68030116)]
        bool TimesheetForAllProjectTypes {
            [DispIdAttribute(0x68030116)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x68030118)]
        bool AutoNumCustomers {
            [DispIdAttribute(0x68030118)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x68030117)]
        bool AutoNumSuppliers {
            [DispIdAttribute(0x68030117)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x6803011A)]
        bool VatOnCreditSqueeze {
            [DispIdAttribute(0x6803011A)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x68030119)]
        bool VatPerCustomerInvoiceLine {
            [DispIdAttribute(0x68030119)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Works with GetTextListValueForVatPerc below to convert in opposite directions between a
        /// text-list string and a percentage. The percentage returned here is Currency, so it has
        /// at most four decimal places.
        /// </summary>
        [DispIdAttribute(0x60030147)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal GetVatPercForTextListValue([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string TextListValue);
        
        /// <summary>
        /// VatPerc is converted to COM Currency on the way in, so a decimal with more than four
        /// decimal places cannot be sent exactly. A value outside the Currency range, roughly plus
        /// or minus 922 trillion, cannot be converted, and the call fails before reaching the
        /// component.
        /// </summary>
        [DispIdAttribute(0x60030148)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextListValueForVatPerc([InAttribute()] [MarshalAs(UnmanagedType.Currency)] decimal VatPerc);
        
        [DispIdAttribute(0x60030149)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectGroup NewProjectGroup();
        
        [DispIdAttribute(0x6803014A)]
        bool CostSpecPerOrderLine {
            [DispIdAttribute(0x6803014A)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns no result, so callers learn of a failure only through an
        /// exception.
        /// </summary>
        [DispIdAttribute(0x60030178)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EmptyConnectionPool();
        
        /// <summary>
        /// Despite the Get prefix this is a read-only property, not a method, so it is read without
        /// parentheses.
        /// </summary>
        [DispIdAttribute(0x6803017D)]
        string GetUBCDllPath {
            [DispIdAttribute(0x6803017D)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(0x6803017C)]
        bool AutoNumPersons {
            [DispIdAttribute(0x6803017C)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x6803017B)]
        bool VatPerSupplierInvoiceLine {
            [DispIdAttribute(0x6803017B)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(0x6803017A)]
        bool HasDocumentManagement {
            [DispIdAttribute(0x6803017A)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only property whose name matches its interface type, which C# allows.
        /// HasDocumentManagement above is a separate bool member with its own DispId.
        /// </summary>
        [DispIdAttribute(0x68030179)]
        DocumentManagement DocumentManagement {
            [DispIdAttribute(0x68030179)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(0x6803017E)]
        bool HasIntrastat {
            [DispIdAttribute(0x6803017E)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// GetTools, GetSupplierInvoiceTools and Tools are all read-only properties despite the Get
        /// prefix on two of them. Each read returns a COM interface wrapped in a runtime callable
        /// wrapper.
        /// </summary>
        [DispIdAttribute(0x6803017F)]
        AdministrationTools GetTools {
            [DispIdAttribute(0x6803017F)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write BSTR string. Getter and setter share one DispId, as with the other read-write
        /// properties.
        /// </summary>
        [DispIdAttribute(0x68030183)]
        string UBCPrefs {
            [DispIdAttribute(0x68030183)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(0x68030183)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(0x600301BB)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Project2 NewProject2();
        
        /// <summary>
        /// Read-only interface-typed property, read without parentheses like GetTools above.
        /// </summary>
        [DispIdAttribute(0x680301C0)]
        SupplierInvoiceTools GetSupplierInvoiceTools {
            [DispIdAttribute(0x680301C0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(0x680301CD)]
        bool HasWorkflowManagement {
            [DispIdAttribute(0x680301CD)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The last member, so by the slot-order rule new members go after it rather than being
        /// inserted earlier. Property and type share the name Tools, which C# resolves to the type
        /// in the declaration.
        /// </summary>
        [DispIdAttribute(0x680301CA)]
        Tools Tools {
            [DispIdAttribute(0x680301CA)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
