/*
 * Declares, for the .NET runtime, the members of an unmanaged COM object named Administration. The
 * members cover connection calls, read-only settings, editable name and address fields with Save
 * and validation results, factory methods that return other COM interfaces, and helpers that map
 * between VAT percentages and list values. No code runs here: each call goes through a runtime
 * callable wrapper to the COM object, which holds all state. Strings cross the boundary as BSTR
 * and money as CURRENCY. Each member carries a dispatch identifier that the COM object must
 * recognise.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport tells the runtime that no managed class implements this interface; instances come
    /// from a COM object. There is no InterfaceType attribute, so the interface is treated as dual
    /// and the declaration order below is the vtable order. Moving, removing or inserting a member
    /// shifts every slot after it, and early-bound calls would then reach the wrong function on the
    /// object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("47E73673-3EEA-11D5-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    public interface Administration___v1 {
        
        /// <summary>
        /// The database, user and password go in as three separate BSTRs marshalled one way only,
        /// so nothing the object does to them comes back to the caller. A failing HRESULT from the
        /// object is turned by the runtime into an exception, because this interface does not
        /// preserve signatures.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809387)]
        void Connect([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Database, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string User, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Password);
        
        /// <summary>
        /// The identifier is passed by reference with In and Out, so the COM object may overwrite
        /// the caller's string and a literal cannot be passed. Copy the value first if it is needed
        /// unchanged. The bool crosses as VARIANT_BOOL, the default for COM interface methods,
        /// where 0 is false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        bool CanRead([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref string ObjectID);
        
        /// <summary>
        /// Same shape as CanRead: ObjectID must be an assignable string variable, and after the
        /// call it holds whatever the object left in it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        bool CanWrite([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref string ObjectID);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect is on state held inside the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        void Refresh();
        
        /// <summary>
        /// A read-write flag whose property and both accessors carry one dispatch identifier. That
        /// shared identifier is how late-bound callers reach the getter and setter as one member,
        /// so the three values must stay equal.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        bool KeepConnection {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            get;
            // [param: In] marks the assigned value as flowing only from caller to object.
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only here: no setter is declared, so assigning it from C# does not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        string Database {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Exposed as a 16-bit short, so no value outside -32768 to 32767 can be set or read
        /// through this property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        short FiscalYear {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Also a read-only short, limited to the same 16-bit range as FiscalYear.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        short MinPeriodNumber {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        short MaxPeriodNumber {
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            get;
        }
        
        /// <summary>
        /// A getter only, like the other bool settings near it. The marshaller turns any nonzero
        /// VARIANT_BOOL from the object into true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        bool NegativeValuesInLedger {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            get;
        }
        
        /// <summary>
        /// The runtime builds a managed string from the returned BSTR and releases the BSTR, so the
        /// caller has nothing to free.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        string Legislation {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        bool SpecifyQuantities {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        bool NegativeQuantities {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        bool VatEnabled {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        string VatDeclarationPeriod {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        bool ICTListing {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            get;
        }
        
        /// <summary>
        /// A getter that takes an index, written as an ordinary method because C# has no named
        /// parameterised properties; call it as get_CreditSqueezePerc(ref index). The enum index is
        /// passed In and Out, so it needs a variable and may change on return. The result is
        /// CURRENCY, a 64-bit integer scaled by 10,000: a stored 25000 reaches C# as 2.5, and no
        /// result carries more than four decimal places.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        System.Decimal get_CreditSqueezePerc([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref CreditSqueezeTypes Index);
        
        /// <summary>
        /// A setter written as a method because its value goes by reference, so callers must pass a
        /// bool variable rather than the literal true or false. MultipleEvents_ByVal further down
        /// is a separate by-value setter with its own dispatch identifier.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        void set_MultipleEvents([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool value);
        
        /// <summary>
        /// Another indexed getter written as a method, keyed by a string. The code goes by
        /// reference as a BSTR and may come back changed. The CURRENCY result is scaled by 10,000,
        /// so a stored 210000 reaches C# as 21.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        System.Decimal get_VatCodePerc([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref string VatCodeID);
        
        /// <summary>
        /// Matches Connect except that its first argument is named AdminID instead of Database; all
        /// three strings are one-way BSTR inputs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809438)]
        void ConnectAdmin([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string AdminID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string User, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string Password);
        
        /// <summary>
        /// Takes and returns nothing, so a failure can show up only as an exception raised from a
        /// failing HRESULT, never as a false result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809439)]
        void Save();
        
        /// <summary>
        /// Comes back as one string, not a collection; splitting it into entries is left to the
        /// caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        bool NetCustomerPrice {
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        bool NetPriceListPrice {
            [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
        bool NetStandardPrice {
            [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
            get;
        }
        
        /// <summary>
        /// Write-only: with no getter, code cannot read back through this interface what it
        /// assigned. The CurrencySelectorTypes value crosses as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        CurrencySelectorTypes CurrencySelector {
            [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write string; both accessors share the property's dispatch identifier, and the
        /// setter marshals the value as a one-way BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        string AdminID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This and the address fields after it are read-write BSTR properties built the same way.
        /// Each has its own dispatch identifier shared by its getter and setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
        string Street1 {
            [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
        string Street2 {
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
        string Zipcode {
            [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
        string City {
            [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027121)]
        string VATNumber {
            [System.Runtime.InteropServices.DispIdAttribute(1745027121)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027121)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027120)]
        string MBCVersion {
            [System.Runtime.InteropServices.DispIdAttribute(1745027120)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A read-only string; any parsing of its content is the caller's job.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027168)]
        string PreferredWarehouseIDx {
            [System.Runtime.InteropServices.DispIdAttribute(1745027168)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027169)]
        string ModuleActivationKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027169)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// CURRENCY again, so the value has at most four decimal places and lies within about plus
        /// or minus 922 trillion, the 64-bit range divided by 10,000.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
        System.Decimal MaxAllowedPaymentDifference {
            [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Write-only string with no getter. ErrorLogFilePath below is a separate read-only member
        /// with a different dispatch identifier.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
        string ErrorLogFolder {
            [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
        string ErrorLogFilePath {
            [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The value comes from the COM object on each read; no managed field tracks the
        /// connection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027170)]
        bool IsConnected {
            [System.Runtime.InteropServices.DispIdAttribute(1745027170)]
            get;
        }
        
        /// <summary>
        /// This and the other New methods return COM interface pointers. The runtime wraps each one
        /// in a runtime callable wrapper, and a null pointer reaches C# as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809488)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CostCentres2 NewCostCentres();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809489)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CostUnits2 NewCostUnits();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809490)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Employees NewEmployees();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809491)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        HourTypes NewHourTypes();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809492)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Products2 NewProducts();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809493)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Projects NewProjects();
        
        /// <summary>
        /// Returns a TextList interface rather than an array, so the entries stay in another COM
        /// object reached through its own wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027175)]
        TextList Databases {
            [System.Runtime.InteropServices.DispIdAttribute(1745027175)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809534)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Actions NewActions();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809535)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SpecPrices NewSpecPrices();
        
        /// <summary>
        /// Write-only and by value, so a literal such as true can be assigned directly, unlike
        /// set_MultipleEvents, which needs a variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027264)]
        bool MultipleEvents_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027264)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809577)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PurchaseInfoSet NewPurchaseInfoSet();
        
        /// <summary>
        /// OutputFolder is optional. The C# compiler inserts the declared default at each call site
        /// that omits it, so a changed default reaches only callers that are recompiled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809618)]
        bool GeneratePreferencesFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string OutputFolder = "");
        
        /// <summary>
        /// Its dispatch identifier is not next to those of the other Net price flags. Identifiers
        /// cannot be inferred from names or neighbours and must be copied exactly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027349)]
        bool NetProductPrice {
            [System.Runtime.InteropServices.DispIdAttribute(1745027349)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027350)]
        bool TimesheetForAllProjectTypes {
            [System.Runtime.InteropServices.DispIdAttribute(1745027350)]
            get;
        }
        
        /// <summary>
        /// Declared before AutoNumSuppliers yet holding the higher identifier, 1745027352 against
        /// 1745027351. Declaration order fixes the vtable slot and DispId fixes late-bound lookup,
        /// and the two are independent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027352)]
        bool AutoNumCustomers {
            [System.Runtime.InteropServices.DispIdAttribute(1745027352)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027351)]
        bool AutoNumSuppliers {
            [System.Runtime.InteropServices.DispIdAttribute(1745027351)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027354)]
        bool VatOnCreditSqueeze {
            [System.Runtime.InteropServices.DispIdAttribute(1745027354)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027353)]
        bool VatPerCustomerInvoiceLine {
            [System.Runtime.InteropServices.DispIdAttribute(1745027353)]
            get;
        }
        
        /// <summary>
        /// The string goes in one way, and the CURRENCY result has at most four decimals.
        /// GetTextListValueForVatPerc below takes a percentage and returns a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809671)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        System.Decimal GetVatPercForTextListValue([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.InAttribute()] string TextListValue);
        
        /// <summary>
        /// Here the decimal argument itself is marshalled as CURRENCY. A VatPerc of 6.12345 cannot
        /// reach the object with its fifth decimal, and a value beyond the CURRENCY range cannot be
        /// passed at all.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809672)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTextListValueForVatPerc([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] [System.Runtime.InteropServices.InAttribute()] System.Decimal VatPerc);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809673)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ProjectGroup NewProjectGroup();
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027402)]
        bool CostSpecPerOrderLine {
            [System.Runtime.InteropServices.DispIdAttribute(1745027402)]
            get;
        }
        
        /// <summary>
        /// No arguments and no result; the effect lies entirely inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809720)]
        void EmptyConnectionPool();
        
        /// <summary>
        /// Despite the Get prefix this is a read-only property, read without parentheses or
        /// arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027453)]
        string GetUBCDllPath {
            [System.Runtime.InteropServices.DispIdAttribute(1745027453)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027452)]
        bool AutoNumPersons {
            [System.Runtime.InteropServices.DispIdAttribute(1745027452)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027451)]
        bool VatPerSupplierInvoiceLine {
            [System.Runtime.InteropServices.DispIdAttribute(1745027451)]
            get;
        }
        
        /// <summary>
        /// A plain flag, separate from the DocumentManagement getter below; the two share no
        /// dispatch identifier.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027450)]
        bool HasDocumentManagement {
            [System.Runtime.InteropServices.DispIdAttribute(1745027450)]
            get;
        }
        
        /// <summary>
        /// The property and its type share a name; C# resolves the identifier to the type in this
        /// declaration and to the member when it is read through an instance. A null pointer
        /// arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027449)]
        DocumentManagement DocumentManagement {
            [System.Runtime.InteropServices.DispIdAttribute(1745027449)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027454)]
        bool HasIntrastat {
            [System.Runtime.InteropServices.DispIdAttribute(1745027454)]
            get;
        }
        
        /// <summary>
        /// Also a property despite the Get prefix; it returns an AdministrationTools interface
        /// pointer wrapped by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027455)]
        AdministrationTools GetTools {
            [System.Runtime.InteropServices.DispIdAttribute(1745027455)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write string; the getter and the setter both marshal it as BSTR under one dispatch
        /// identifier.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027459)]
        string UBCPrefs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027459)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027459)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809787)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Project2 NewProject2();
        
        /// <summary>
        /// A read-only property that returns a SupplierInvoiceTools interface; it takes no
        /// arguments even though its name reads like a method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027520)]
        SupplierInvoiceTools GetSupplierInvoiceTools {
            [System.Runtime.InteropServices.DispIdAttribute(1745027520)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027533)]
        bool HasWorkflowManagement {
            [System.Runtime.InteropServices.DispIdAttribute(1745027533)]
            get;
        }
        
        /// <summary>
        /// The property name equals its type name, resolved as for DocumentManagement. Being last,
        /// it holds the final vtable slot, so members placed before it keep their slots only while
        /// nothing is inserted above them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027530)]
        Tools Tools {
            [System.Runtime.InteropServices.DispIdAttribute(1745027530)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
