/*
 * Declares a managed view of a COM interface, so .NET code can drive an unmanaged component
 * through the runtime's COM interop layer. It has no implementation of its own: every method and
 * accessor is an InternalCall stub that the runtime routes to the COM object behind the wrapper.
 * Strings cross as BSTRs, money-like values as the COM CURRENCY type, and object results as
 * interface pointers. The members open a session with Connect or ConnectAdmin and read settings
 * and flags from it. They also edit a few header fields that Save sends back, and hand out factory
 * methods and tool objects that are further COM interfaces.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport tells the runtime that this type lives in COM and gets no managed body; casting a
    /// COM wrapper to it queries the object for the Guid below. With no InterfaceType attribute the
    /// interface is treated as dual, so the declaration order of members must match the component's
    /// vtable slot order. DispIds serve only late-bound calls, which is why they do not ascend
    /// through the file. Inserting, removing or reordering members would make early-bound calls
    /// land on the wrong slot.
    /// </summary>
    [ComImport()]
    [Guid("426BC7A7-667A-11D5-8400-00A0C9CA15AD")]
    [ComConversionLoss()]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Administration___v2 {
        
        /// <summary>
        /// No PreserveSig is present, so a failing HRESULT from the component surfaces as an
        /// exception, not as a return value; this holds for every member here. The three strings
        /// are passed in only and marshalled as BSTRs, and a null string arrives as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809387)]
        void Connect([In, MarshalAs(UnmanagedType.BStr)] string Database, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// The identifier is an in/out BSTR passed by reference, so the caller must supply a
        /// variable and the component may replace its contents. Copy the value first if the
        /// original is still needed after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809388)]
        bool CanRead([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        
        /// <summary>
        /// This has the same by-reference contract as CanRead: the caller's ObjectID variable can
        /// come back changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809389)]
        bool CanWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any outcome is visible only through the other
        /// members or through an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809390)]
        void Refresh();
        
        /// <summary>
        /// The property and both of its accessors carry the same DispId, which a late-bound caller
        /// uses for both reading and writing.
        /// </summary>
        [DispId(1745027090)]
        bool KeepConnection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// This property is read-only; C# code cannot assign it, and the value is whatever the
        /// component reports.
        /// </summary>
        [DispId(1745027089)]
        string Database {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A 16-bit signed value, so only years from -32768 to 32767 can cross the boundary; a
        /// wider int must be cast by the caller.
        /// </summary>
        [DispId(1745027088)]
        short FiscalYear {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Read-only 16-bit bound; it can be read together with MaxPeriodNumber to get the period
        /// range the component reports.
        /// </summary>
        [DispId(1745027087)]
        short MinPeriodNumber {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            get;
        }
        
        /// <summary>
        /// Read-only 16-bit counterpart of MinPeriodNumber.
        /// </summary>
        [DispId(1745027086)]
        short MaxPeriodNumber {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            get;
        }
        
        [DispId(1745027085)]
        bool NegativeValuesInLedger {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            get;
        }
        
        [DispId(1745027084)]
        string Legislation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027083)]
        bool SpecifyQuantities {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            get;
        }
        
        [DispId(1745027082)]
        bool NegativeQuantities {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
        }
        
        [DispId(1745027081)]
        bool VatEnabled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
        }
        
        [DispId(1745027077)]
        string VatDeclarationPeriod {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027076)]
        bool ICTListing {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
        }
        
        /// <summary>
        /// SpecialName and the get_ prefix mark this as the getter of an indexed property, which C#
        /// cannot declare by name, so callers invoke it as a method. The enum index is passed by
        /// reference and may be changed by the call. The CURRENCY result is a 64-bit integer scaled
        /// by 10,000, so it carries at most four decimal places: a raw value of 215000 comes back
        /// as 21.5m.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027075)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);
        
        /// <summary>
        /// Setter of an indexed-style property. Because the bool is passed by reference, a literal
        /// such as true cannot be passed; a variable is needed, and the component may write to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027074)]
        void set_MultipleEvents([In, Out] ref bool value);
        
        /// <summary>
        /// Indexed getter keyed by a BSTR code passed by reference. Like the other CURRENCY
        /// results, it yields a decimal with no more than four fractional digits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_VatCodePerc([In, Out, MarshalAs(UnmanagedType.BStr)] ref string VatCodeID);
        
        /// <summary>
        /// This has the same parameter shape as Connect, but the first argument is an AdminID
        /// rather than a database string; all three are passed in only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809438)]
        void ConnectAdmin([In, MarshalAs(UnmanagedType.BStr)] string AdminID, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// Takes no arguments; BrokenRules and IsValid are separate read-only members that a caller
        /// can read around this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809439)]
        void Save();
        
        /// <summary>
        /// A single BSTR, not a collection, so any structure inside it must be parsed by the
        /// caller.
        /// </summary>
        [DispId(1745027133)]
        string BrokenRules {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027133)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027132)]
        bool IsValid {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027132)]
            get;
        }
        
        [DispId(1745027131)]
        bool NetCustomerPrice {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027131)]
            get;
        }
        
        [DispId(1745027130)]
        bool NetPriceListPrice {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027130)]
            get;
        }
        
        [DispId(1745027129)]
        bool NetStandardPrice {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027129)]
            get;
        }
        
        /// <summary>
        /// Write-only: C# code can assign the selector but never read it back. The enum crosses as
        /// its underlying integer value.
        /// </summary>
        [DispId(1745027128)]
        CurrencySelectorTypes CurrencySelector {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027128)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR property; the setter passes the string in only, so later changes to the
        /// caller's string do not reach the component.
        /// </summary>
        [DispId(1745027127)]
        string AdminID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027127)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027127)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Name, the two street lines, Zipcode, City and VATNumber follow the same read-write BSTR
        /// pattern as AdminID.
        /// </summary>
        [DispId(1745027126)]
        string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027126)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027126)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027125)]
        string Street1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027125)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027125)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027124)]
        string Street2 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027124)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027124)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027123)]
        string Zipcode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027123)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027123)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027122)]
        string City {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027122)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027122)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027121)]
        string VATNumber {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027121)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027121)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-only string reported by the component.
        /// </summary>
        [DispId(1745027120)]
        string MBCVersion {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027120)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only BSTR; any parsing of the content is left to the caller.
        /// </summary>
        [DispId(1745027119)]
        string XML {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027119)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only BSTR property; the name is used exactly as declared, and late-bound callers
        /// address it through its DispId.
        /// </summary>
        [DispId(1745027168)]
        string PreferredWarehouseIDx {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027168)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027169)]
        string ModuleActivationKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027169)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// CURRENCY-marshalled, so the decimal has at most four fractional digits; for example, a
        /// raw 5000 reads as 0.5m.
        /// </summary>
        [DispId(1745027174)]
        decimal MaxAllowedPaymentDifference {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027174)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Write-only. The resulting path can be read through ErrorLogFilePath, which has its own
        /// DispId, and not through this property.
        /// </summary>
        [DispId(1745027172)]
        string ErrorLogFolder {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027172)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027171)]
        string ErrorLogFilePath {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027171)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only flag; nothing in this declaration ties it to Connect or ConnectAdmin.
        /// </summary>
        [DispId(1745027170)]
        bool IsConnected {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027170)]
            get;
        }
        
        /// <summary>
        /// Each factory method returns a new interface pointer, which the runtime wraps in a
        /// runtime-callable wrapper. Every wrapper holds a COM reference until it is collected or
        /// released with Marshal.ReleaseComObject. Callers that create many objects in a loop
        /// should release them to avoid holding references.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809488)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostCentres2 NewCostCentres();
        
        /// <summary>
        /// This follows the same factory pattern as NewCostCentres: it takes no arguments and
        /// returns an interface-marshalled object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809489)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostUnits2 NewCostUnits();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809490)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Employees NewEmployees();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809491)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HourTypes NewHourTypes();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809492)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Products2 NewProducts();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809493)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Projects NewProjects();
        
        /// <summary>
        /// A getter returning an interface object rather than a string, so each read yields a
        /// wrapper the caller may need to release.
        /// </summary>
        [DispId(1745027175)]
        TextList Databases {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027175)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This follows the same no-argument factory pattern as the other New members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809534)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Actions NewActions();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809535)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpecPrices NewSpecPrices();
        
        /// <summary>
        /// A by-value, write-only setter with its own DispId, unlike set_MultipleEvents, which
        /// takes its argument by reference. A plain literal can be assigned here.
        /// </summary>
        [DispId(1745027264)]
        bool MultipleEvents_ByVal {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027264)]
            [param: In]
            set;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809577)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PurchaseInfoSet NewPurchaseInfoSet();
        
        /// <summary>
        /// The default of an empty string is compiled into each calling site, so omitting the
        /// argument sends an empty BSTR rather than a null one. The bool result is a separate
        /// success value from the HRESULT, which still throws on failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809618)]
        bool GeneratePreferencesFile([In, MarshalAs(UnmanagedType.BStr)] string OutputFolder = "");
        
        /// <summary>
        /// Read-only flag. The family of Net...Price flags here and above are all independent
        /// getters, each with its own DispId.
        /// </summary>
        [DispId(1745027349)]
        bool NetProductPrice {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027349)]
            get;
        }
        
        [DispId(1745027350)]
        bool TimesheetForAllProjectTypes {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027350)]
            get;
        }
        
        [DispId(1745027352)]
        bool AutoNumCustomers {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027352)]
            get;
        }
        
        [DispId(1745027351)]
        bool AutoNumSuppliers {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027351)]
            get;
        }
        
        [DispId(1745027354)]
        bool VatOnCreditSqueeze {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027354)]
            get;
        }
        
        [DispId(1745027353)]
        bool VatPerCustomerInvoiceLine {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027353)]
            get;
        }
        
        /// <summary>
        /// Takes a BSTR in and returns a CURRENCY percentage, which is limited to four fractional
        /// digits on the way back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809671)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal GetVatPercForTextListValue([In, MarshalAs(UnmanagedType.BStr)] string TextListValue);
        
        /// <summary>
        /// The decimal argument is converted to CURRENCY before the call, so it is scaled by
        /// 10,000: 21m crosses as 210000. Digits beyond the fourth decimal place do not survive,
        /// and values outside roughly ±922 trillion cannot be represented and fail in marshalling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809672)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextListValueForVatPerc([In, MarshalAs(UnmanagedType.Currency)] decimal VatPerc);
        
        /// <summary>
        /// No-argument factory returning an interface-marshalled object, like the other New
        /// members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809673)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectGroup NewProjectGroup();
        
        [DispId(1745027402)]
        bool CostSpecPerOrderLine {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027402)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing; its effect is only visible through later calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809720)]
        void EmptyConnectionPool();
        
        /// <summary>
        /// Despite the Get prefix, this is a read-only property, not a method, so it is read
        /// without parentheses.
        /// </summary>
        [DispId(1745027453)]
        string GetUBCDllPath {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027453)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027452)]
        bool AutoNumPersons {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027452)]
            get;
        }
        
        [DispId(1745027451)]
        bool VatPerSupplierInvoiceLine {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027451)]
            get;
        }
        
        /// <summary>
        /// Read-only flag. The DocumentManagement property below is a separate member with its own
        /// DispId.
        /// </summary>
        [DispId(1745027450)]
        bool HasDocumentManagement {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027450)]
            get;
        }
        
        /// <summary>
        /// The property shares its name with its interface type; inside this interface the name
        /// refers to the member, and the type can be qualified with the namespace if that becomes
        /// ambiguous.
        /// </summary>
        [DispId(1745027449)]
        DocumentManagement DocumentManagement {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027449)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027454)]
        bool HasIntrastat {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027454)]
            get;
        }
        
        /// <summary>
        /// A read-only property despite the Get prefix, returning an interface object wrapped on
        /// each read.
        /// </summary>
        [DispId(1745027455)]
        AdministrationTools GetTools {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027455)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write BSTR; the setter passes the string in only.
        /// </summary>
        [DispId(1745027459)]
        string UBCPrefs {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027459)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027459)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// No-argument factory, separate from NewProjects, each with its own DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1610809787)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Project2 NewProject2();
        
        /// <summary>
        /// A read-only property despite the Get prefix, returning an interface object like
        /// GetTools.
        /// </summary>
        [DispId(1745027520)]
        SupplierInvoiceTools GetSupplierInvoiceTools {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027520)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027533)]
        bool HasWorkflowManagement {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027533)]
            get;
        }
        
        /// <summary>
        /// The property shares its name with its type, like DocumentManagement. Its DispId differs
        /// from GetTools, so the two are distinct members.
        /// </summary>
        [DispId(1745027530)]
        Tools Tools {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027530)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
