/*
 * Declares .NET views of COM types for customer invoice lines: a collection interface, a creatable
 * collection class and an interface for a single line. Every member is extern or InternalCall, so
 * each call crosses into the COM object and the runtime marshals arguments and results as the
 * attributes direct. No state is kept on the .NET side. Line objects come out of the collection
 * through Item, Add or enumeration. Strings travel as BSTR and money-like decimals as COM
 * CURRENCY, so those marshalling rules limit which values can pass.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ComImport with the Guid binds this interface to an existing COM interface ID. As a dual
    /// interface by default, its member order must match the COM definition, so members must not be
    /// reordered. TypeLibType 0x10 is the hidden flag, which only affects type browsers.
    /// </summary>
    [Guid("5DBA9735-857A-11D4-8400-00A0C9CA15AD")]
    [ComImport]
    [DefaultMember("Item")]
    [TypeLibType((short) 0x10)]
    public interface CustomerInvoiceLines___v0 : IEnumerable
    {
        /// <summary>
        /// DispId 0 makes Item the default member, matching DefaultMember("Item"), so late-bound
        /// clients can index the collection directly. Index is marshalled as a VARIANT, so it may
        /// carry a number or a string; which forms work is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomerInvoiceLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Count is a method, not a property, so callers must write Count(), and each call goes to
        /// the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        int Count();
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator ID. The custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator, which is what lets foreach walk the collection. The
        /// new keyword hides IEnumerable.GetEnumerator so this marshalled version binds on this
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// IsChanged, IsValid and BrokenRules are read-only, and their values are computed by the
        /// COM object.
        /// </summary>
        [DispId(0x68030002)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] get; }
        [DispId(0x68030001)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; }
        [DispId(0x68030000)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Clear and Add act on the collection held by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        void Clear();
        /// <summary>
        /// Add takes no arguments, so any values for the returned line have to be set on it after
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000A)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomerInvoiceLine Add();
        /// <summary>
        /// Each get or set of XML converts the whole text as one BSTR, so repeated access to a
        /// large document costs a full conversion each time.
        /// </summary>
        [DispId(0x6803000B)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000B)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000B)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Because of ComImport, new CustomerInvoiceLinesClass() asks COM to create the class with this
    /// Guid and throws a COMException if it is not registered. TypeLibType 2 is the can-create
    /// flag, and ClassInterface 0 means no class interface is generated. ComSourceInterfaces names
    /// the event source interface in a null-terminated list.
    /// </summary>
    [Guid("2349BBC6-57D1-11D4-83FF-00A0C9CA15AD")]
    [ComSourceInterfaces("WELRANO.__CustomerInvoiceLines\0\0")]
    [TypeLibType((short) 2)]
    [ClassInterface((short) 0)]
    [DefaultMember("Item")]
    [ComImport]
    public class CustomerInvoiceLinesClass : _CustomerInvoiceLines, CustomerInvoiceLines, __CustomerInvoiceLines_Event, IEnumerable
    {
        /// <summary>
        /// The class re-declares the collection methods as virtual extern with the same DispIds, so
        /// calls on a class reference also go straight to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CustomerInvoiceLine Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        public virtual extern int Count();
        /// <summary>
        /// This uses the same enumerator marshalling as the interface, so foreach over the class
        /// yields items converted from the COM enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000A)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CustomerInvoiceLine Add();
    }

    /// <summary>
    /// Eight fields, TransactionDate through Quantity, are exposed both as get_/set_ accessor pairs
    /// and as a write-only _ByVal property. Several also have a companion TextList property.
    /// </summary>
    [Guid("4AB22F1C-E82E-467E-BBE7-C1F8726EFFB1")]
    [ComImport]
    [TypeLibType((short) 0x10)]
    public interface CustomerInvoiceLine___v4
    {
        /// <summary>
        /// FiscalYear is a 16-bit short, matching a COM 2-byte integer.
        /// </summary>
        [DispId(0x68030017)]
        string Database { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030016)]
        short FiscalYear { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] get; }
        [DispId(0x68030015)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] get; }
        [DispId(0x68030014)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] get; }
        [DispId(0x68030013)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] get; }
        [DispId(0x68030012)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] get; }
        [DispId(0x68030011)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The TextList properties return interface pointers to objects owned by the COM side, so
        /// any use of them acts on those objects.
        /// </summary>
        [DispId(0x68030010)]
        TextList AccountIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803000F)]
        TextList CurrencyIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000F)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803000E)]
        TextList CostUnitIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000E)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803000D)]
        TextList CostCentreIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000D)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// These accessors are SpecialName methods instead of a C# property because the setter
        /// takes its value by ref with In and Out, which property syntax cannot express. The caller
        /// must pass a variable, and any change the COM side makes to it is copied back. Each
        /// get_/set_ pair shares one DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000C)]
        void set_TransactionDate([In, Out] ref DateTime p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000C)]
        DateTime get_TransactionDate();
        /// <summary>
        /// The string goes in as a BSTR and comes back as a new .NET string, so after the call the
        /// caller's variable may refer to a different string instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000B)]
        void set_AccountID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000B)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_AccountID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000A)]
        void set_Description([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000A)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Description();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030009)]
        void set_DebitOrCredit([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030009)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DebitOrCredit();
        /// <summary>
        /// AmountCur crosses as COM CURRENCY, a 64-bit integer scaled by 10,000. For example, 12.34
        /// is sent as 123400. Only four decimal places are kept, and a decimal beyond about ±922
        /// trillion fails conversion with an overflow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030008)]
        void set_AmountCur([In, Out, MarshalAs(UnmanagedType.Currency)] ref decimal p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030008)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_AmountCur();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030007)]
        void set_CostUnitID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030007)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CostUnitID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030006)]
        void set_CostCentreID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030006)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CostCentreID();
        /// <summary>
        /// Quantity is a whole 32-bit int. QuantityDecimals further down is a separate member with
        /// its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030005)]
        void set_Quantity([In, Out] ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030005)]
        int get_Quantity();
        [DispId(0x68030004)]
        TextList VatCodeIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// VatCodeID is an ordinary read-write property taking its value In, so unlike the ref
        /// accessors above it can be set from a literal.
        /// </summary>
        [DispId(0x68030003)]
        string VatCodeID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030002)]
        string VatCodeIDx { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// VatType is marshalled as the underlying integer of the VatTypes enum.
        /// </summary>
        [DispId(0x68030001)]
        VatTypes VatType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)][param: In] set; }
        [DispId(0x68030000)]
        string VatTypex { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030018)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030019)]
        SubAdminEntries SubAdminEntries { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The _ByVal setters are write-only and take the value directly, so a caller can assign a
        /// constant or an expression without holding a variable. Their DispIds differ from those of
        /// the ref accessors.
        /// </summary>
        [DispId(0x68030021)]
        DateTime TransactionDate_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)][param: In] set; }
        [DispId(0x68030020)]
        string AccountID_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030020)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803001F)]
        string Description_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001F)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803001E)]
        string DebitOrCredit_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001E)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// AmountCur_ByVal uses the same CURRENCY marshalling as set_AmountCur, with the same
        /// four-decimal and range limits.
        /// </summary>
        [DispId(0x6803001D)]
        decimal AmountCur_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001D)][param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x6803001C)]
        string CostUnitID_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001C)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803001B)]
        string CostCentreID_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001B)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803001A)]
        int Quantity_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001A)][param: In] set; }
        /// <summary>
        /// The Key properties are plain read-write BSTR strings with In setters.
        /// </summary>
        [DispId(0x68030025)]
        string AccountKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030025)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030025)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030024)]
        string CostUnitKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030024)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030024)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030023)]
        string CostCentreKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030023)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030023)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030022)]
        string VatCodeKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030022)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030022)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// QuantityDecimals is also marshalled as CURRENCY, so a value such as 2.5 goes over as
        /// 25000 and at most four decimal places survive.
        /// </summary>
        [DispId(0x68030026)]
        decimal QuantityDecimals { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030026)][return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030026)][param: In, MarshalAs(UnmanagedType.Currency)] set; }
    }
}
