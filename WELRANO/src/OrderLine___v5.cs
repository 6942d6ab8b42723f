/*
 * Declares a COM interface that the runtime binds to an existing COM object by the GUID below, so
 * each member call is forwarded to that object rather than running managed code. The members
 * expose state flags (IsNew, IsDeleted, IsChanged, IsValid), the Delete and Undo actions, and
 * read-only or read-write values for amounts, quantities, codes, linked objects and text lists.
 * Strings cross as BSTR, the decimal values as COM Currency, and object results as interface
 * pointers. Declaration order and DispIds have to match the COM type's layout, so members may not
 * be reordered or renumbered.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden only marks the interface as hidden in type library listings; it does not change how
    /// calls are made.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("FF376719-6E62-4799-B55B-F3DD9037F34C")]
    [ComImport]
    public interface OrderLine___v5
    {
        /// <summary>
        /// InternalCall on a ComImport member means the COM object supplies the body; a failing
        /// HRESULT surfaces as an exception, typically COMException, which is the only way Delete
        /// or Undo can report failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030033)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030034)]
        void Undo();
        /// <summary>
        /// A bool in a COM interface marshals as VARIANT_BOOL, where true is -1 and false is 0.
        /// </summary>
        [DispId(0x6803001a)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001a)] get; }
        [DispId(0x68030019)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] get; }
        [DispId(0x68030018)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] get; }
        [DispId(0x68030017)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] get; }
        /// <summary>
        /// The BSTR is converted to a managed string on return, and a null BSTR arrives as null.
        /// </summary>
        [DispId(0x68030016)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Interface-typed results come back as runtime callable wrappers around the COM object, or
        /// null when the pointer is null.
        /// </summary>
        [DispId(0x68030015)]
        Product Product { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030014)]
        TextList AccountIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030013)]
        TextList VatCodeIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Discount is a plain double with no MarshalAs, so it passes as an 8-byte floating value,
        /// unlike the Currency-marshaled decimals that follow.
        /// </summary>
        [DispId(0x68030012)]
        double Discount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] [param: In] set; }
        /// <summary>
        /// Currency is a 64-bit integer scaled by 10,000, so only four decimal places survive:
        /// setting 12.5 sends 125000, and a decimal beyond about ±922 trillion cannot be converted,
        /// so the set fails with an overflow.
        /// </summary>
        [DispId(0x68030011)]
        decimal OrderLineAmount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030010)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000f)]
        string Unit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000e)]
        decimal Price { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x6803000d)]
        string VatCodeID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000c)]
        double VatPercentage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] get; }
        [DispId(0x6803000b)]
        string AccountID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000a)]
        decimal QuantityOrdered { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030009)]
        decimal QuantityToDeliver { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        /// <summary>
        /// DateTime crosses as an OLE Automation DATE, a double that holds whole days plus a
        /// fraction for the time of day.
        /// </summary>
        [DispId(0x68030008)]
        DateTime DeliveryDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] [param: In] set; }
        [DispId(0x68030007)]
        short QuantityScale { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] get; }
        [DispId(0x68030006)]
        decimal PricePer { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        /// <summary>
        /// The enum crosses as its underlying integer, so a value with no named member in
        /// OrderLineTypes still arrives unchanged and should be handled by callers.
        /// </summary>
        [DispId(0x68030005)]
        OrderLineTypes LineType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] get; }
        [DispId(0x68030004)]
        bool AutoCalcPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [param: In] set; }
        [DispId(0x68030003)]
        bool AutoCalcDiscount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [param: In] set; }
        [DispId(0x68030002)]
        bool AutoCalcAmount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] [param: In] set; }
        [DispId(0x68030001)]
        bool PickListText { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [param: In] set; }
        [DispId(0x68030000)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// From here on the DispIds are out of numeric order; vtable slots follow declaration
        /// order, not these numbers, so new members belong after the last one.
        /// </summary>
        [DispId(0x68030036)]
        TextList WarehouseIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030036)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030035)]
        string WarehouseID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030035)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030035)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Same Currency rules as the other decimal quantities: four decimal places at most, and an
        /// overflow on values outside the Currency range.
        /// </summary>
        [DispId(0x68030038)]
        decimal QuantityDelivered { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030038)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030038)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030037)]
        decimal QuantityBackorder { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030037)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030037)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030039)]
        string DiscountAccountID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030039)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030039)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Unlike the TextList properties, this returns a different interface type, marshaled the
        /// same way as Product.
        /// </summary>
        [DispId(0x6803003a)]
        ProductCustomFields ProductCustomFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003a)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030040)]
        string CostCentreKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030040)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030040)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803003f)]
        TextList CostCentreIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003f)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803003e)]
        string CostCentreID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003e)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003e)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803003d)]
        string CostUnitKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003d)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803003c)]
        TextList CostUnitIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003c)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803003b)]
        string CostUnitID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003b)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003b)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Together with MatchedToPurchase below, this flag is declared last, so the two hold the
        /// final vtable slots of the interface.
        /// </summary>
        [DispId(0x68030042)]
        bool AutoUnmatchToPurchase { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030042)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030042)] [param: In] set; }
        /// <summary>
        /// Only a getter is declared, so managed code can read this flag but cannot assign it
        /// through this interface.
        /// </summary>
        [DispId(0x68030041)]
        bool MatchedToPurchase { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030041)] get; }
    }
}
