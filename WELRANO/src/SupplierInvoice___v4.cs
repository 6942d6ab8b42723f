/*
 * Declares a managed view of an unmanaged COM interface, so .NET code can reach the object's
 * members; no member body runs in .NET, because the runtime forwards each call through COM
 * interop. Callers can pass an Administration object to Connect, read the read-only state and
 * lookup properties, set the writable fields, and call Clear, Save, SaveAndReturnKey or
 * GenerateVatTransactionLines. Several getters hand back further COM interfaces, such as Journal,
 * TextList and SupplierInvoiceLines, declared elsewhere in the namespace. Both GUID-based and
 * DispId-based callers bind to this exact shape, so declaration order, the GUID and the DispIds
 * must stay unchanged.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid lets the runtime match the interface to the COM object's IID, and
    /// no ComInterfaceType is given, so it is treated as dual: early-bound calls go through vtable
    /// slots that follow the IDispatch methods in declaration order. Reordering, inserting or
    /// removing members here would shift those slots and send calls to the wrong native methods.
    /// FHidden only marks the interface as hidden in type-library browsers.
    /// </summary>
    [ComImport, Guid("347B7DD0-EB8F-44F2-AA1A-C8B3E7282672"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface SupplierInvoice___v4
    {
        /// <summary>
        /// No PreserveSig is set, so a failing HRESULT from any member in this interface reaches
        /// .NET as an exception rather than a return code. This one covers Connect.
        /// </summary>
        [DispId(0x6003002c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);

        /// <summary>
        /// An interface-typed result arrives as a runtime-callable wrapper that holds a COM
        /// reference until the wrapper is collected or released through Marshal.ReleaseComObject.
        /// </summary>
        [DispId(0x6803001c)]
        Administration Administration
        {
            [DispId(0x6803001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x6803001b)]
        Journal Journal
        {
            [DispId(0x6803001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Carried as a 16-bit signed value, so only -32768 to 32767 can cross the boundary.
        /// </summary>
        [DispId(0x6803001a)]
        short FiscalYear
        {
            [DispId(0x6803001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Neither Clear nor Save returns a value, so the read-only IsNew, IsChanged, IsValid and
        /// BrokenRules properties are the way to observe the object's state afterwards.
        /// </summary>
        [DispId(0x6003002d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        [DispId(0x6003002e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();

        /// <summary>
        /// BStr marshaling passes strings as COM BSTRs, which are length-prefixed and can carry a
        /// null pointer distinct from an empty string.
        /// </summary>
        [DispId(0x68030019)]
        string Database
        {
            [DispId(0x68030019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// In COM interop a bool defaults to VARIANT_BOOL, where true is -1 and false is 0, and the
        /// runtime converts both ways.
        /// </summary>
        [DispId(0x68030018)]
        bool IsNew
        {
            [DispId(0x68030018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(0x68030017)]
        bool IsDeleted
        {
            [DispId(0x68030017), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(0x68030016)]
        bool IsChanged
        {
            [DispId(0x68030016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(0x68030015)]
        bool IsValid
        {
            [DispId(0x68030015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(0x68030014)]
        string BrokenRules
        {
            [DispId(0x68030014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Like VatScenarioIDs and PaymentConditionIDs below, this getter only returns an
        /// interface, and callers have no setter to replace the list.
        /// </summary>
        [DispId(0x68030013)]
        TextList CurrencyIDs
        {
            [DispId(0x68030013), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x68030012)]
        TextList VatScenarioIDs
        {
            [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x68030011)]
        TextList PaymentConditionIDs
        {
            [DispId(0x68030011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x68030010)]
        SupplierInvoiceLines SupplierInvoiceLines
        {
            [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x6803000f)]
        VatTransactionLines VatTransactionLines
        {
            [DispId(0x6803000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x6803000e)]
        VatDeclarationLines VatDeclarationLines
        {
            [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The getter and setter share one DispId; COM tells them apart by the property-get and
        /// property-put invoke kinds, not by separate IDs.
        /// </summary>
        [DispId(0x6803000d)]
        int TransactionID
        {
            [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// The setter takes a short, so a value outside -32768 to 32767 cannot be passed without
        /// first being converted to that range in .NET.
        /// </summary>
        [DispId(0x6803000c)]
        short PeriodNumber
        {
            [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(0x6803000b)]
        Supplier Supplier
        {
            [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x6803000a)]
        string InvoiceID
        {
            [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A DateTime with no MarshalAs crosses COM as an OLE Automation DATE, a double that counts
        /// days from 30 December 1899, so the value's Kind is not carried across.
        /// </summary>
        [DispId(0x68030009)]
        DateTime InvoiceDate
        {
            [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(0x68030008)]
        DateTime RebateExpirationDate
        {
            [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(0x68030007)]
        DateTime InvoiceExpirationDate
        {
            [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(0x68030006)]
        string CurrencyID
        {
            [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x68030005)]
        string PaymentConditionID
        {
            [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x68030004)]
        string Description
        {
            [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x68030003)]
        string Reference
        {
            [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// UnmanagedType.Currency sends the decimal as a COM CURRENCY, a 64-bit integer scaled by
        /// 10,000, so at most four decimal places cross the boundary; 12.34 travels as 123400.
        /// </summary>
        [DispId(0x68030002)]
        decimal AmountCreditSqueezeCur
        {
            [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// Unlike the amount properties, the rate is a plain double and is not scaled to four
        /// decimal places.
        /// </summary>
        [DispId(0x68030001)]
        double ExchangeRate
        {
            [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(0x68030000)]
        string VatScenarioID
        {
            [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Both directions use a single BSTR, so the whole XML text moves in one call rather than
        /// in pieces.
        /// </summary>
        [DispId(0x6803002f)]
        string XML
        {
            [DispId(0x6803002f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x6803002f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This member takes no arguments and returns nothing, so any effect can only be seen
        /// through the object's other members.
        /// </summary>
        [DispId(0x6003005a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrepareForSubAdminUse();
        /// <summary>
        /// UnmanagedType.Struct on an object return means a COM VARIANT, so the caller receives
        /// whatever boxed .NET type that variant converts to and has to check or cast it.
        /// </summary>
        [DispId(0x60030085), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveAndReturnKey();

        /// <summary>
        /// Returns another COM interface wrapper, with the same reference rules as the other
        /// interface-typed getters.
        /// </summary>
        [DispId(0x68030088)]
        InvoiceIntrastatEntry InvoiceIntrastatEntry
        {
            [DispId(0x68030088), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Results, if any, have to be read back through the VatTransactionLines getter, because
        /// the method returns nothing.
        /// </summary>
        [DispId(0x600300bb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GenerateVatTransactionLines();

        /// <summary>
        /// A string setter accepts null, which marshals as a null BSTR rather than an empty one.
        /// </summary>
        [DispId(0x680300bc)]
        string PaymentApprovedBy
        {
            [DispId(0x680300bc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x680300bc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A 32-bit signed value, unlike the 16-bit FiscalYear and PeriodNumber.
        /// </summary>
        [DispId(0x680300c2)]
        int DocumentNumber
        {
            [DispId(0x680300c2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x680300c2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// Stored and passed as VARIANT_BOOL, like the other flags in this interface.
        /// </summary>
        [DispId(0x680300bf)]
        bool AutoCheckFiat
        {
            [DispId(0x680300bf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0x680300bf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// Uses the same four-decimal COM CURRENCY marshaling as AmountCreditSqueezeCur, so 0.00005
        /// cannot cross as a distinct non-zero value.
        /// </summary>
        [DispId(0x680300c7)]
        decimal AmountFrozenCur
        {
            [DispId(0x680300c7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(0x680300c7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Currency)]
            set;
        }
    }
}
