/*
 * Declares the managed view of an external COM interface so that .NET code can drive an object
 * living outside the runtime. No member has a body: each call goes through a runtime-generated
 * proxy to the COM server, and strings, money amounts, dates, flags and variants are converted on
 * the way as each attribute says. Related objects (administration, descriptions, suppliers, stock,
 * components, custom fields and lists of IDs) come back as further COM interface pointers, while
 * scalar fields are read and written as properties. Nothing is cached on the managed side, so
 * every property read is a fresh call across the boundary.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// ComImport with this Guid binds the interface to one IID, and casting the server object to
    /// this type only works if the server answers QueryInterface for it; otherwise the cast throws
    /// InvalidCastException. No InterfaceType attribute is given, so the runtime treats the
    /// interface as dual. Early-bound calls therefore use vtable slots assigned in declaration
    /// order after IDispatch's seven methods, and reordering, inserting or removing a member shifts
    /// every later slot onto the wrong server method.
    /// </summary>
    [ComImport]
    [Guid("13C1925B-80BC-48CB-A575-077DCFEF9957")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface Product___v8
    {
        /// <summary>
        /// The Administration argument is passed to the server as a raw interface pointer, and the
        /// getter below returns one. Every DispId in this interface must match the server's type
        /// library, because late-bound callers look members up by those numbers and not by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030035)]
        void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// Each property accessor takes its own vtable slot in the order written, getter before
        /// setter. The accessor repeats the property's DispId so that early-bound and late-bound
        /// calls reach the same server member.
        /// </summary>
        [DispId(0x68030020)]
        Administration Administration { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030020)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030036)]
        void Clear();
        /// <summary>
        /// Both IDs cross as BSTRs. OptionalAttribute on CustomerID marks it optional in the
        /// metadata for callers that can omit arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030037)]
        void Load([In][MarshalAs(UnmanagedType.BStr)] string ProductID, [In][Optional][MarshalAs(UnmanagedType.BStr)] string CustomerID);
        /// <summary>
        /// Save, Delete and Undo return no value, and so do the other void methods here. Because
        /// none of them uses PreserveSig, a failing HRESULT from the server is thrown in the caller
        /// as a COMException or as the .NET exception the runtime maps it to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030038)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030039)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6003003a)]
        void Undo();
        [DispId(0x6803001F)]
        SpecialPrices SpecialPrices { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803001F)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Quantity goes as a double, OrderDate as a COM DATE and VatIncluded as a VARIANT_BOOL.
        /// Price and Discount are in/out VARIANTs: the caller's boxed values are sent in and
        /// whatever the server writes replaces them, so the results are read from the same
        /// variables afterwards. For example, passing two variables set to null sends VT_EMPTY, and
        /// a CY variant written back arrives as a boxed decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6003003b)]
        void CalcSpecialPrice([In][MarshalAs(UnmanagedType.BStr)] string CurrencyID, [In] double Quantity, [In] DateTime OrderDate, [In] bool VatIncluded, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object Price, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object Discount);

        /// <summary>
        /// The four status flags are getter-only, like BrokenRules, so they can be read but not
        /// assigned through this interface. The bool values cross as VARIANT_BOOL, with -1 for true
        /// and 0 for false.
        /// </summary>
        [DispId(0x6803001E)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803001E)] get; }
        [DispId(0x6803001D)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803001D)] get; }
        [DispId(0x6803001C)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803001C)] get; }
        [DispId(0x6803001B)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803001B)] get; }
        [DispId(0x6803001A)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803001A)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The collection and list properties return interface pointers wrapped in runtime callable
        /// wrappers. Each wrapper holds a COM reference to its server object until it is collected
        /// or released with Marshal.ReleaseComObject.
        /// </summary>
        [DispId(0x68030019)]
        ProductDescriptions ProductDescriptions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030019)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030018)]
        ProductSuppliers ProductSuppliers { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030018)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030017)]
        TextList ProductGroupIDs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030017)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030016)]
        TextList ProductDiscountGroupIDs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030016)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030015)]
        TextList VatCodeIDs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030015)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030014)]
        TextList AccountIDs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030014)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030013)]
        TextList CurrencyIDs { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030013)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The string getters declare BSTR explicitly. The setters have no MarshalAs, but strings
        /// on COM interface methods default to BSTR anyway, so both directions use the same format.
        /// </summary>
        [DispId(0x68030012)]
        string ProductID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030012)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030012)] set; }

        [DispId(0x68030011)]
        string ProductGroupID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030011)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030011)] set; }

        [DispId(0x68030010)]
        string AccountID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030010)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030010)] set; }

        [DispId(0x6803000F)]
        string ProductDiscountGroupID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000F)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000F)] set; }

        [DispId(0x6803000E)]
        string ShortName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000E)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000E)] set; }

        [DispId(0x6803000D)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000D)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000D)] set; }

        /// <summary>
        /// LanguageID goes in as a BSTR, while XDescription and XUnit are in/out VARIANTs the
        /// server may overwrite. The bool result comes back separately from the two outputs, and
        /// this declaration does not define how they relate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x6003003c)]
        bool TranslatedDescription([In][MarshalAs(UnmanagedType.BStr)] string LanguageID, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object XDescription, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object XUnit);

        /// <summary>
        /// Enum-typed properties such as ProductType, ProductState and ProjectEntryType have no
        /// MarshalAs, so they cross as their underlying integer. If the server sends an integer the
        /// enum does not name, it is still stored in the enum variable without error.
        /// </summary>
        [DispId(0x6803000C)]
        ProductTypes ProductType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000C)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000C)] set; }

        /// <summary>
        /// Decimals marked Currency are converted to COM CY, a 64-bit integer scaled by 10,000, so
        /// only four decimal places survive. Setting 12.34567m sends 123457, which reads back as
        /// 12.3457. Values beyond about ±922 trillion cannot be represented, and the conversion
        /// throws OverflowException.
        /// </summary>
        [DispId(0x6803000B)]
        decimal PricePer { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000B)][return: MarshalAs(UnmanagedType.Currency)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000B)][param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

        /// <summary>
        /// QuantityScale is a 16-bit signed value. Assigning an int requires an explicit cast, and
        /// an out-of-range value silently wraps in an unchecked context.
        /// </summary>
        [DispId(0x6803000A)]
        short QuantityScale { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000A)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803000A)] set; }

        [DispId(0x68030009)]
        decimal PriceVatIncl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030009)][return: MarshalAs(UnmanagedType.Currency)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030009)][param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

        [DispId(0x68030008)]
        decimal PriceVatExcl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030008)][return: MarshalAs(UnmanagedType.Currency)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030008)][param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

        [DispId(0x68030007)]
        decimal StockTransferPrice { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030007)][return: MarshalAs(UnmanagedType.Currency)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030007)][param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

        /// <summary>
        /// CurrentStock, MinStock and MaxStock have getters only, so stock figures can be read here
        /// but not set. They use the same four-decimal CY conversion as the prices.
        /// </summary>
        [DispId(0x68030006)]
        decimal CurrentStock { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030006)][return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030005)]
        decimal MinStock { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030005)][return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030004)]
        decimal MaxStock { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030004)][return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030003)]
        string Unit { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030003)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030003)] set; }

        [DispId(0x68030002)]
        string VatCodeID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030002)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030002)] set; }

        [DispId(0x68030001)]
        ProductSupplier PreferredProductSupplier { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030001)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// XML is a plain read/write BSTR. Its content and format are defined entirely by the
        /// server.
        /// </summary>
        [DispId(0x68030000)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030000)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030000)] set; }

        [DispId(0x6803003F)]
        string ProductGroupIDx { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803003F)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803003E)]
        Stocks Stocks { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803003E)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6803003D)]
        ProductStates ProductState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803003D)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803003D)] set; }

        [DispId(0x68030040)]
        CustomFields CustomFields { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030040)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// PublishOnWeb is declared as two SpecialName accessor methods sharing one DispId instead
        /// of a C# property, because the setter takes its TriState by reference and a property
        /// setter cannot have a ref parameter. Callers invoke set_PublishOnWeb(ref value) and
        /// get_PublishOnWeb() directly. Since the argument is in/out, the variable passed may hold
        /// a server-written value after the call, and the two methods must stay in this order to
        /// keep their vtable slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(0x68030041)]
        void set_PublishOnWeb([In][Out] ref TriState value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(0x68030041)]
        TriState get_PublishOnWeb();

        [DispId(0x68030042)]
        int IntrastatCode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030042)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030042)] set; }

        /// <summary>
        /// PublishOnWeb_ByVal is a write-only property with its own DispId that passes the TriState
        /// by value. It allows ordinary assignment syntax where a ref variable is awkward, and
        /// reading still goes through get_PublishOnWeb.
        /// </summary>
        [DispId(0x68030043)]
        TriState PublishOnWeb_ByVal { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030043)][param: In] set; }
        /// <summary>
        /// Exists is a method rather than a property: it takes a key string and returns the
        /// server's answer as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60030058)]
        bool Exists([In][MarshalAs(UnmanagedType.BStr)] string ProductKey);
        [DispId(0x6803005D)]
        string DiscountAccountID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005D)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005D)] set; }

        [DispId(0x6803005C)]
        string CoverageAccountID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005C)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005C)] set; }

        [DispId(0x6803005B)]
        ProjectEntryTypes ProjectEntryType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005B)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005B)] set; }

        [DispId(0x6803005A)]
        decimal ProjectSurchargePerc { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005A)][return: MarshalAs(UnmanagedType.Currency)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005A)][param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

        /// <summary>
        /// LastUpdate and DateCreated are read-only and arrive from COM DATE values, which carry no
        /// time zone. The resulting DateTime therefore has DateTimeKind.Unspecified.
        /// </summary>
        [DispId(0x68030059)]
        DateTime LastUpdate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030059)] get; }

        [DispId(0x6803005F)]
        decimal Weight { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005F)][return: MarshalAs(UnmanagedType.Currency)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005F)][param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

        [DispId(0x6803005E)]
        decimal AdditionalUnits { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005E)][return: MarshalAs(UnmanagedType.Currency)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803005E)][param: In][param: MarshalAs(UnmanagedType.Currency)] set; }

        /// <summary>
        /// Each ID and Key pair, such as ProductGroupID with ProductGroupKey or AccountID with
        /// AccountKey, is a separate read/write member with its own DispId. Neither value is
        /// derived from the other on the managed side.
        /// </summary>
        [DispId(0x68030065)]
        string ProductGroupKey { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030065)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030065)] set; }


        [DispId(0x68030064)]
        string AccountKey { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030064)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030064)] set; }

        [DispId(0x68030063)]
        string ProductDiscountGroupKey { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030063)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030063)] set; }

        [DispId(0x68030062)]
        string VatCodeKey { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030062)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030062)] set; }


        [DispId(0x68030061)]
        string DiscountAccountKey { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030061)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030061)] set; }


        [DispId(0x68030060)]
        string CoverageAccountKey { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030060)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030060)] set; }

        [DispId(0x68030067)]
        DateTime DateCreated { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030067)] get; }

        [DispId(0x68030069)]
        Components Components { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030069)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6803006A)]
        string EANCode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006A)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006A)] set; }

        [DispId(0x68030070)]
        string CompositionDescription { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030070)][return: MarshalAs(UnmanagedType.BStr)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x68030070)] set; }

        /// <summary>
        /// The bool settings here are sent as VARIANT_BOOL through separate get and set slots, with
        /// true as -1 and false as 0.
        /// </summary>
        [DispId(0x6803006F)]
        bool AutoCalcPrice { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006F)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006F)] set; }

        [DispId(0x6803006E)]
        bool PrintComponentsOnPackingList { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006E)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006E)] set; }


        [DispId(0x6803006D)]
        bool PrintComponentsOnShippingList { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006D)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006D)] set; }


        [DispId(0x6803006C)]
        bool PrintComponentsOnInvoice { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006C)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006C)] set; }


        /// <summary>
        /// Any new member must go after this last one, matching the server's type library order,
        /// because the dual interface binds early-bound calls by slot position.
        /// </summary>
        [DispId(0x6803006B)]
        bool PrintComponentsOnOffer { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006B)] get;[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][DispId(0x6803006B)] set; }

    }
}
