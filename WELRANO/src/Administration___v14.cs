/*
 * Declares a managed view of a COM interface so that .NET code can call an external administration
 * component: it takes credentials, exposes settings as properties, and hands out further COM
 * objects through factory members. No managed code implements it. Every member is an InternalCall
 * that the runtime forwards to the COM object behind a runtime callable wrapper. Strings cross as
 * BSTRs, decimals as COM CURRENCY, and interface-typed results as COM interface pointers. No
 * InterfaceType attribute is given, so the interface is treated as dual. Early-bound calls use
 * vtable slots in declaration order, while the DispIds serve late-bound IDispatch callers.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ComImport with Guid makes the GUID the IID that the runtime passes to QueryInterface when an
    /// RCW is cast to this type. If the object does not support it, the cast throws
    /// InvalidCastException. Member order here must match the COM vtable exactly: inserting,
    /// removing or reordering members shifts every later slot and sends calls to the wrong native
    /// method. FHidden only hides the type from browsers. ComConversionLoss records that some type
    /// information was lost in conversion.
    /// </summary>
    [ComImport]
    [Guid("4718C0B3-C014-4826-B5E4-B85BD743ECBF")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComConversionLoss]
    public interface Administration___v14
    {
        /// <summary>
        /// Three BSTR arguments go in only. Since PreserveSig is absent, a failing HRESULT from the
        /// component arrives as an exception rather than a return code, and the void return means
        /// the method has no retval.
        /// </summary>
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In][MarshalAs(UnmanagedType.BStr)] string Database, [In][MarshalAs(UnmanagedType.BStr)] string User, [In][MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// The In/Out ref BSTR means the component may replace the string, and the caller's
        /// variable then holds the new value. A variable must be passed, not a literal. The bool is
        /// the COM retval and is marshaled from VARIANT_BOOL by default.
        /// </summary>
        [DispId(1610809388)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CanRead([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);

        /// <summary>
        /// Same calling pattern as CanRead: ObjectID may come back changed, and the result is the
        /// retval.
        /// </summary>
        [DispId(1610809389)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CanWrite([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);

        /// <summary>
        /// Attribute order on a member has no effect; only the member's position in the interface
        /// decides its vtable slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809390)]
        void Refresh();

        /// <summary>
        /// The getter and setter share one DispId, as COM property get and put accessors do. The
        /// setter's value is passed in only.
        /// </summary>
        [DispId(1745027090)]
        bool KeepConnection
        {
            [DispId(1745027090)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(1745027090)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1745027089)]
        string Database
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027089)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// short is a 16-bit value, so years must fit −32768..32767. Passing an int requires an
        /// explicit cast.
        /// </summary>
        [DispId(1745027088)]
        short FiscalYear
        {
            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// MinPeriodNumber and the following MaxPeriodNumber are get-only shorts with no setter, so
        /// this interface cannot change them.
        /// </summary>
        [DispId(1745027087)]
        short MinPeriodNumber
        {
            [DispId(1745027087)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027086)]
        short MaxPeriodNumber
        {
            [DispId(1745027086)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027085)]
        bool NegativeValuesInLedger
        {
            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027084)]
        string Legislation
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027083)]
        bool SpecifyQuantities
        {
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027082)]
        bool NegativeQuantities
        {
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027081)]
        bool VatEnabled
        {
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027077)]
        string VatDeclarationPeriod
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027076)]
        bool ICTListing
        {
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// This is the getter of a COM property that takes an argument. C# cannot declare named
        /// parameterized properties, so it appears as a SpecialName method. The index is passed by
        /// ref, which requires a CreditSqueezeTypes variable. CURRENCY is a 64-bit integer scaled
        /// by 10000, so a rate of 21.5 travels as 215000 and converts back to decimal exactly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        [DispId(1745027075)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);

        /// <summary>
        /// This is a by-ref put accessor, and it needs a bool variable. The write-only
        /// MultipleEvents_ByVal further down, under a different DispId, takes the value by value
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027074)]
        [SpecialName]
        void set_MultipleEvents([In, Out] ref bool value);

        /// <summary>
        /// Same shape as get_CreditSqueezePerc, but keyed by a VAT code string passed by ref, which
        /// the component may rewrite.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        [DispId(1745027072)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        decimal get_VatCodePerc([MarshalAs(UnmanagedType.BStr), In, Out] ref string VatCodeID);

        /// <summary>
        /// Mixing In and MarshalAs in either order inside one bracket is equivalent; each argument
        /// is still an in-only BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809438)]
        void ConnectAdmin([MarshalAs(UnmanagedType.BStr), In] string AdminID, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809439)]
        void Save();

        [DispId(1745027133)]
        string BrokenRules
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027133)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027132)]
        bool IsValid
        {
            [DispId(1745027132)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027131)]
        bool NetCustomerPrice
        {
            [DispId(1745027131)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027130)]
        bool NetPriceListPrice
        {
            [DispId(1745027130)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027129)]
        bool NetStandardPrice
        {
            [DispId(1745027129)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// This property has only a setter, so its current value cannot be read back through this
        /// interface.
        /// </summary>
        [DispId(1745027128)]
        CurrencySelectorTypes CurrencySelector
        {
            [param: In]
            [DispId(1745027128)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// For each set, the marshaler allocates a BSTR from the managed string and frees it once
        /// the call returns. The component never holds the managed string itself.
        /// </summary>
        [DispId(1745027127)]
        string AdminID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027127)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027127)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1745027126)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027126)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027126)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1745027125)]
        string Street1
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027125)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027125)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1745027124)]
        string Street2
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027124)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027124)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1745027123)]
        string Zipcode
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027123)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027123)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1745027122)]
        string City
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027122)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027122)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1745027121)]
        string VATNumber
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027121)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027121)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The return MarshalAs is listed after DispId here; the marshaling is the same as for the
        /// other BSTR getters.
        /// </summary>
        [DispId(1745027120)]
        string MBCVersion
        {
            [DispId(1745027120)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027119)]
        string XML
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027119)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispIds need not follow declaration order. From here the numbers jump around (168, 169,
        /// 174, 172, 171, 170), but the vtable still follows the order written, so neither may be
        /// reordered to match the other.
        /// </summary>
        [DispId(1745027168)]
        string PreferredWarehouseIDx
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027168)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027169)]
        string ModuleActivationKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027169)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The value arrives as COM CURRENCY and is converted to decimal, so it never carries more
        /// than four decimal places.
        /// </summary>
        [DispId(1745027174)]
        decimal MaxAllowedPaymentDifference
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027174)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// ErrorLogFolder can only be set, and ErrorLogFilePath below can only be read. They are
        /// separate COM properties with separate DispIds.
        /// </summary>
        [DispId(1745027172)]
        string ErrorLogFolder
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027172)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1745027171)]
        string ErrorLogFilePath
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027171)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027170)]
        bool IsConnected
        {
            [DispId(1745027170)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Each New… member returns a fresh COM interface pointer, marshaled as an interface and
        /// wrapped in an RCW. A null pointer from the component comes back as null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809488)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CostCentres2 NewCostCentres();

        [DispId(1610809489)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CostUnits2 NewCostUnits();

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809490)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Employees NewEmployees();

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809491)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        HourTypes NewHourTypes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809492)]
        Products2 NewProducts();

        [DispId(1610809493)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Projects NewProjects();

        /// <summary>
        /// Databases is a get-only property that returns an interface-typed TextList, not a managed
        /// collection.
        /// </summary>
        [DispId(1745027175)]
        TextList Databases
        {
            [DispId(1745027175)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610809534)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Actions NewActions();

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809535)]
        SpecPrices NewSpecPrices();

        /// <summary>
        /// This is the by-value counterpart of set_MultipleEvents. Its setter-only form means the
        /// flag cannot be read back here.
        /// </summary>
        [DispId(1745027264)]
        bool MultipleEvents_ByVal
        {
            [param: In]
            [DispId(1745027264)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809577)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        PurchaseInfoSet NewPurchaseInfoSet();

        /// <summary>
        /// Optional together with DefaultParameterValue lets C# callers omit OutputFolder; the
        /// compiler then supplies the declared default. The bool result is the COM retval.
        /// </summary>
        [DispId(1610809618)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GeneratePreferencesFile([MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string OutputFolder);

        [DispId(1745027349)]
        bool NetProductPrice
        {
            [DispId(1745027349)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027350)]
        bool TimesheetForAllProjectTypes
        {
            [DispId(1745027350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027352)]
        bool AutoNumCustomers
        {
            [DispId(1745027352)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027351)]
        bool AutoNumSuppliers
        {
            [DispId(1745027351)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027354)]
        bool VatOnCreditSqueeze
        {
            [DispId(1745027354)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027353)]
        bool VatPerCustomerInvoiceLine
        {
            [DispId(1745027353)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Converts a text-list value to a CURRENCY percentage; GetTextListValueForVatPerc performs
        /// the reverse lookup.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809671)]
        decimal GetVatPercForTextListValue([MarshalAs(UnmanagedType.BStr), In] string TextListValue);

        /// <summary>
        /// The decimal argument is converted to COM CURRENCY before the call, so it must fit that
        /// type's range and four-place scale.
        /// </summary>
        [DispId(1610809672)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetTextListValueForVatPerc([MarshalAs(UnmanagedType.Currency), In] decimal VatPerc);

        [DispId(1610809673)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectGroup NewProjectGroup();

        [DispId(1745027402)]
        bool CostSpecPerOrderLine
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027402)]
            get;
        }

        /// <summary>
        /// Takes no arguments and returns nothing; a failure surfaces only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809720)]
        void EmptyConnectionPool();

        /// <summary>
        /// Despite the Get prefix this is a property, read without parentheses.
        /// </summary>
        [DispId(1745027453)]
        string GetUBCDllPath
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027453)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027452)]
        bool AutoNumPersons
        {
            [DispId(1745027452)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027451)]
        bool VatPerSupplierInvoiceLine
        {
            [DispId(1745027451)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027450)]
        bool HasDocumentManagement
        {
            [DispId(1745027450)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The getter hands back a COM interface wrapped in an RCW. HasDocumentManagement above is
        /// a separate read-only flag under its own DispId.
        /// </summary>
        [DispId(1745027449)]
        DocumentManagement DocumentManagement
        {
            [DispId(1745027449)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027454)]
        bool HasIntrastat
        {
            [DispId(1745027454)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// GetTools is also a property and returns an interface pointer. The later Tools and
        /// GetSupplierInvoiceTools members are separate properties with their own DispIds.
        /// </summary>
        [DispId(1745027455)]
        AdministrationTools GetTools
        {
            [DispId(1745027455)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027459)]
        string UBCPrefs
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027459)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027459)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Like the other factory members, this returns a new interface-typed object through an
        /// RCW.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809787)]
        Project2 NewProject2();

        [DispId(1745027520)]
        SupplierInvoiceTools GetSupplierInvoiceTools
        {
            [DispId(1745027520)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027533)]
        bool HasWorkflowManagement
        {
            [DispId(1745027533)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A member may share its type's name in C#; inside this interface, Tools refers to the
        /// property, and code elsewhere names the type through the interface.
        /// </summary>
        [DispId(1745027530)]
        Tools Tools
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027530)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
