/*
 * Declares a C# view of a COM object that holds one product record and its related data. No
 * managed code runs behind it: every member is an InternalCall stub with a DispId, so each call,
 * read or write is forwarded to the COM object through a runtime-callable wrapper. The members
 * fall into void calls such as Load, Save, Delete and Undo, read-only status flags, lookup lists,
 * editable fields, and child objects such as SpecialPrices, Stocks and Components. Strings cross
 * as BSTRs, decimals as COM CURRENCY, dates as OLE DATE values, and in/out results as VARIANTs
 * boxed in object.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid binds the interface to the COM interface of the same IID when a COM
    /// object is cast to it. Without an InterfaceType attribute the interface is treated as dual,
    /// so early-bound calls use vtable slots in declaration order. Reordering, removing or
    /// inserting members shifts every later slot and sends calls to the wrong COM method.
    /// </summary>
    [ComImport, TypeLibType(16), Guid("B0FD0BEE-3EB2-4F33-9904-DDC9C508317B")]
    public interface Product___v10
    {
        /// <summary>
        /// The Administration argument goes across as a COM interface pointer, and the
        /// Administration getter below returns one wrapped in a runtime-callable wrapper. Only the
        /// COM object decides whether the two refer to the same object.
        /// </summary>
        [DispId(0x60030035), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        [DispId(0x68030020)]
        Administration Administration { [DispId(0x68030020), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030036), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// Both identifiers are marshaled as BSTRs. CustomerID carries the Optional attribute, so
        /// it is declared optional in the interface and callers may leave it out.
        /// </summary>
        [DispId(0x60030037), MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string ProductID, [In, MarshalAs(UnmanagedType.BStr), Optional] string CustomerID);
        [DispId(0x60030038), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(0x60030039), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(0x6003003A), MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        [DispId(0x6803001F)]
        SpecialPrices SpecialPrices { [DispId(0x6803001F), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Price and Discount are VARIANTs passed by reference in both directions. The caller hands
        /// in boxed objects and reads the results from the same variables after the call returns.
        /// Check the runtime type of each result before unboxing, because a VARIANT can carry any
        /// type. OrderDate crosses as an OLE DATE and VatIncluded as a VARIANT_BOOL.
        /// </summary>
        [DispId(0x6003003B), MethodImpl(MethodImplOptions.InternalCall)]
        void CalcSpecialPrice([In, MarshalAs(UnmanagedType.BStr)] string CurrencyID, [In] double Quantity, [In] DateTime OrderDate, [In] bool VatIncluded, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Price, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Discount);
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid have getters only, so they cannot be set from
        /// C#. A bool with no MarshalAs in a COM interface crosses as a VARIANT_BOOL, where true is
        /// -1 and false is 0.
        /// </summary>
        [DispId(0x6803001E)]
        bool IsNew { [DispId(0x6803001E), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803001D)]
        bool IsDeleted { [DispId(0x6803001D), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803001C)]
        bool IsChanged { [DispId(0x6803001C), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803001B)]
        bool IsValid { [DispId(0x6803001B), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// BrokenRules is a single read-only BSTR, not a collection. Any structure inside the text
        /// is not described by this interface.
        /// </summary>
        [DispId(0x6803001A)]
        string BrokenRules { [DispId(0x6803001A), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030019)]
        ProductDescriptions ProductDescriptions { [DispId(0x68030019), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030018)]
        ProductSuppliers ProductSuppliers { [DispId(0x68030018), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// These lookup properties and the other collection-typed properties are getter-only. Each
        /// returns a COM interface wrapped in a runtime-callable wrapper, and no setter can replace
        /// the object.
        /// </summary>
        [DispId(0x68030017)]
        TextList ProductGroupIDs { [DispId(0x68030017), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030016)]
        TextList ProductDiscountGroupIDs { [DispId(0x68030016), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030015)]
        TextList VatCodeIDs { [DispId(0x68030015), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030014)]
        TextList AccountIDs { [DispId(0x68030014), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030013)]
        TextList CurrencyIDs { [DispId(0x68030013), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// For string properties with both accessors, the get and the set share one DispId, as a
        /// COM property get/put pair does. The value crosses as a BSTR in both directions.
        /// </summary>
        [DispId(0x68030012)]
        string ProductID { [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030011)]
        string ProductGroupID { [DispId(0x68030011), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030011), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030010)]
        string AccountID { [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000F)]
        string ProductDiscountGroupID { [DispId(0x6803000F), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000F), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000E)]
        string ShortName { [DispId(0x6803000E), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000E), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000D)]
        string Description { [DispId(0x6803000D), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000D), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Besides the bool it returns, TranslatedDescription writes XDescription and XUnit through
        /// VARIANT ref parameters. The caller's starting values are also sent in, and the results
        /// can be read only after the call.
        /// </summary>
        [DispId(0x6003003C), MethodImpl(MethodImplOptions.InternalCall)]
        bool TranslatedDescription([In, MarshalAs(UnmanagedType.BStr)] string LanguageID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object XDescription, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object XUnit);
        [DispId(0x6803000C)]
        ProductTypes ProductType { [DispId(0x6803000C), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803000C), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Currency marshaling sends a decimal as a 64-bit integer scaled by 10,000, which keeps
        /// four fractional digits. For example, 12.5m travels as 125000. A value like 12.34567m
        /// cannot be carried exactly, and magnitudes beyond about 922 trillion do not fit at all.
        /// </summary>
        [DispId(0x6803000B)]
        decimal PricePer { [DispId(0x6803000B), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x6803000B), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        /// <summary>
        /// QuantityScale is a 16-bit short, so only values from -32768 to 32767 can be set.
        /// </summary>
        [DispId(0x6803000A)]
        short QuantityScale { [DispId(0x6803000A), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803000A), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// PriceVatIncl and PriceVatExcl each have their own getter, setter and DispId. The
        /// interface itself does not tie one to the other.
        /// </summary>
        [DispId(0x68030009)]
        decimal PriceVatIncl { [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030008)]
        decimal PriceVatExcl { [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030007)]
        decimal StockTransferPrice { [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        /// <summary>
        /// CurrentStock, MinStock and MaxStock are getter-only Currency values, so they carry at
        /// most four decimals and cannot be changed through this interface.
        /// </summary>
        [DispId(0x68030006)]
        decimal CurrentStock { [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030005)]
        decimal MinStock { [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030004)]
        decimal MaxStock { [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030003)]
        string Unit { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030002)]
        string VatCodeID { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// PreferredProductSupplier can only be read. It returns a wrapped COM interface that can
        /// be null-checked like any reference.
        /// </summary>
        [DispId(0x68030001)]
        ProductSupplier PreferredProductSupplier { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// XML is read and written as one whole BSTR. The interface does no parsing of its own, so
        /// the string is passed through as given.
        /// </summary>
        [DispId(0x68030000)]
        string XML { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803003F)]
        string ProductGroupIDx { [DispId(0x6803003F), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803003E)]
        Stocks Stocks { [DispId(0x6803003E), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803003D)]
        ProductStates ProductState { [DispId(0x6803003D), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803003D), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x68030040)]
        CustomFields CustomFields { [DispId(0x68030040), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// PublishOnWeb is declared as two SpecialName methods rather than a C# property because
        /// its setter takes the TriState by reference, which a C# property setter cannot express.
        /// Both methods share one DispId as a get/put pair. Pass a local variable to
        /// set_PublishOnWeb: the parameter is In/Out, so the marshaler copies any value the COM
        /// side leaves in it back to the caller.
        /// </summary>
        [DispId(0x68030041), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_PublishOnWeb([In, Out] ref TriState p0);
        [DispId(0x68030041), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        TriState get_PublishOnWeb();
        [DispId(0x68030042)]
        int IntrastatCode { [DispId(0x68030042), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030042), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// This write-only setter takes a TriState by value on its own DispId. Callers can use it
        /// with a literal instead of a variable.
        /// </summary>
        [DispId(0x68030043)]
        TriState PublishOnWeb_ByVal { [DispId(0x68030043), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// This member and the ones after it come after all the earlier members, so their vtable
        /// slots follow all earlier slots. New members have to be appended at the end in the same
        /// way, or existing early-bound calls land on the wrong slot.
        /// </summary>
        [DispId(0x60030058), MethodImpl(MethodImplOptions.InternalCall)] bool Exists([In, MarshalAs(UnmanagedType.BStr)] string ProductKey);
        [DispId(0x6803005D)] string DiscountAccountID { [DispId(0x6803005D), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005D), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803005C)] string CoverageAccountID { [DispId(0x6803005C), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005C), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803005B)] ProjectEntryTypes ProjectEntryType { [DispId(0x6803005B), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803005B), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// ProjectSurchargePerc is also Currency, so the same four-decimal limit and range apply.
        /// </summary>
        [DispId(0x6803005A)] decimal ProjectSurchargePerc { [DispId(0x6803005A), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x6803005A), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        /// <summary>
        /// LastUpdate and DateCreated are read-only and cross as OLE DATE values, which are doubles
        /// counting days. When DateTime values are converted to and from that form, sub-millisecond
        /// ticks are lost.
        /// </summary>
        [DispId(0x68030059)] DateTime LastUpdate { [DispId(0x68030059), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Weight and AdditionalUnits are Currency as well, so a weight such as 0.12345m is limited
        /// to four decimals.
        /// </summary>
        [DispId(0x6803005F)] decimal Weight { [DispId(0x6803005F), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x6803005F), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x6803005E)] decimal AdditionalUnits { [DispId(0x6803005E), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x6803005E), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        /// <summary>
        /// Each Key property (ProductGroupKey, AccountKey and the rest) has its own DispId,
        /// separate from the similarly named ID property. Writing one through this interface does
        /// not touch the other in managed code.
        /// </summary>
        [DispId(0x68030065)] string ProductGroupKey { [DispId(0x68030065), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030065), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030064)] string AccountKey { [DispId(0x68030064), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030064), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030063)] string ProductDiscountGroupKey { [DispId(0x68030063), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030063), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030062)] string VatCodeKey { [DispId(0x68030062), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030062), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030061)] string DiscountAccountKey { [DispId(0x68030061), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030061), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030060)] string CoverageAccountKey { [DispId(0x68030060), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030060), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030067)] DateTime DateCreated { [DispId(0x68030067), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Components is another getter-only child object, returned as a wrapped COM interface.
        /// </summary>
        [DispId(0x68030069)] Components Components { [DispId(0x68030069), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803006A)] string EANCode { [DispId(0x6803006A), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803006A), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030070)] string CompositionDescription { [DispId(0x68030070), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030070), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// AutoCalcPrice and the four PrintComponents flags are read-write bools. Like the status
        /// flags, they cross as VARIANT_BOOL, so true is sent as -1.
        /// </summary>
        [DispId(0x6803006F)] bool AutoCalcPrice { [DispId(0x6803006F), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803006F), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6803006E)] bool PrintComponentsOnPackingList { [DispId(0x6803006E), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803006E), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6803006D)] bool PrintComponentsOnShippingList { [DispId(0x6803006D), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803006D), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6803006C)] bool PrintComponentsOnInvoice { [DispId(0x6803006C), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803006C), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6803006B)] bool PrintComponentsOnOffer { [DispId(0x6803006B), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803006B), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
