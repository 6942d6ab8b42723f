/*
 * Declares a COM interop interface that lets .NET code call Delete and Undo on an unmanaged object
 * and read or set its properties. The runtime supplies the call stubs. Each member carries a
 * dispatch id, and the order of the declarations fixes the slot each early-bound call uses in the
 * COM method table, so the declarations must match the native interface exactly. Strings cross as
 * BSTRs, decimal amounts as OLE CURRENCY and dates as OLE Automation DATE values. Related objects
 * and lists come back as interface pointers that the runtime wraps. Status flags and some derived
 * values are get-only, and the rest have matching getters and setters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// ComImport with this Guid marks the interface as implemented by a COM object with that
    /// interface identifier. Casting a COM object to this type queries for exactly that identifier,
    /// so changing the Guid makes the cast fail with an InvalidCastException.
    /// </summary>
    [TypeLibType((short)0x10)]
    [Guid("7020AB3F-E329-470D-B2C6-312DE5702807")]
    [ComImport]
    public interface OrderLine___v4
    {
        /// <summary>
        /// InternalCall leaves the body to the runtime, which forwards the call to the COM object.
        /// No managed code runs here, so a failure comes back from the native side as an exception
        /// mapped from its HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030033)]
        void Delete();
        /// <summary>
        /// For early-bound calls, the position of a member, not its dispatch id, picks the native
        /// method slot. Moving Undo above Delete, or inserting a member between them, would call
        /// the wrong native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030034)]
        void Undo();
        /// <summary>
        /// The four status flags are get-only. With the default COM interface marshaling, each bool
        /// crosses as a VARIANT_BOOL rather than a 4-byte Win32 BOOL.
        /// </summary>
        [DispId(0x6803001A)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803001A)] get; }
        [DispId(0x68030019)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030019)] get; }
        [DispId(0x68030018)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030018)] get; }
        [DispId(0x68030017)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030017)] get; }
        /// <summary>
        /// BrokenRules arrives as a BSTR and is turned into a managed string. It has no setter, so
        /// callers can only read it.
        /// </summary>
        [DispId(0x68030016)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030016)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Interface marshaling wraps the returned pointer in a runtime callable wrapper typed as
        /// Product, and a null pointer comes back as null.
        /// </summary>
        [DispId(0x68030015)]
        Product Product { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030015)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030014)]
        TextList AccountIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030014)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030013)]
        TextList VatCodeIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030013)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Discount is a plain double, unlike the currency-marshaled amounts below, so it has
        /// binary floating-point precision rather than a fixed four decimal places.
        /// </summary>
        [DispId(0x68030012)]
        double Discount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030012)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030012)] [param: In] set; }
        /// <summary>
        /// Currency marshaling turns the decimal into a 64-bit integer scaled by 10,000, so only
        /// four decimal places survive. For example, 12.34567 cannot be held exactly and ends up
        /// with four places. Magnitudes beyond about 922 trillion cannot be converted and raise an
        /// overflow.
        /// </summary>
        [DispId(0x68030011)]
        decimal OrderLineAmount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030011)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030011)] [param: In] [param: MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030010)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030010)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030010)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000F)]
        string Unit { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803000F)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803000F)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000E)]
        decimal Price { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803000E)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803000E)] [param: In] [param: MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x6803000D)]
        string VatCodeID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803000D)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803000D)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// VatPercentage has no setter and can only be read back from the COM object. The same
        /// holds for QuantityScale, PricePer and LineType below.
        /// </summary>
        [DispId(0x6803000C)]
        double VatPercentage { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803000C)] get; }
        [DispId(0x6803000B)]
        string AccountID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803000B)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803000B)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The quantities use the same currency marshaling as Price, so each keeps at most four
        /// decimal places.
        /// </summary>
        [DispId(0x6803000A)]
        decimal QuantityOrdered { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803000A)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803000A)] [param: In] [param: MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030009)]
        decimal QuantityToDeliver { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030009)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030009)] [param: In] [param: MarshalAs(UnmanagedType.Currency)] set; }
        /// <summary>
        /// The DateTime is converted to and from an OLE Automation DATE, a double that counts days
        /// and fractions of a day. Very fine time fractions may not survive the round trip.
        /// </summary>
        [DispId(0x68030008)]
        DateTime DeliveryDate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030008)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030008)] [param: In] set; }
        [DispId(0x68030007)]
        short QuantityScale { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030007)] get; }
        [DispId(0x68030006)]
        decimal PricePer { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030006)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        /// <summary>
        /// OrderLineTypes crosses as its underlying integer. A native value with no matching enum
        /// member still arrives as an undefined enum value, so code that switches on LineType needs
        /// a default case.
        /// </summary>
        [DispId(0x68030005)]
        OrderLineTypes LineType { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030005)] get; }
        [DispId(0x68030004)]
        bool AutoCalcPrice { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030004)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030004)] [param: In] set; }
        [DispId(0x68030003)]
        bool AutoCalcDiscount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030003)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030003)] [param: In] set; }
        [DispId(0x68030002)]
        bool AutoCalcAmount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030002)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030002)] [param: In] set; }
        [DispId(0x68030001)]
        bool PickListText { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030001)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030001)] [param: In] set; }
        /// <summary>
        /// XML gets and sets a single BSTR string. A null managed string is passed as a null BSTR.
        /// </summary>
        [DispId(0x68030000)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030000)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030000)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// From here the dispatch ids no longer follow one descending run: 0x68030036 comes right
        /// after 0x68030000. Each id only has to match its native member, while the order of the
        /// declarations still decides the method slots.
        /// </summary>
        [DispId(0x68030036)]
        TextList WarehouseIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030036)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030035)]
        string WarehouseID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030035)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030035)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030038)]
        decimal QuantityDelivered { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030038)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030038)] [param: In] [param: MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030037)]
        decimal QuantityBackorder { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030037)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030037)] [param: In] [param: MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030039)]
        string DiscountAccountID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030039)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030039)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// ProductCustomFields is get-only and, like Product, comes back as a wrapped interface
        /// pointer.
        /// </summary>
        [DispId(0x6803003A)]
        ProductCustomFields ProductCustomFields { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803003A)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The cost-centre and cost-unit members come in groups of three: a key, a TextList of ids
        /// and an id. Their dispatch ids fall in declaration order, but only the order of the lines
        /// sets the slots.
        /// </summary>
        [DispId(0x68030040)]
        string CostCentreKey { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030040)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030040)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803003F)]
        TextList CostCentreIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803003F)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803003E)]
        string CostCentreID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803003E)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803003E)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803003D)]
        string CostUnitKey { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803003D)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803003D)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803003C)]
        TextList CostUnitIDs { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803003C)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803003B)]
        string CostUnitID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803003B)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x6803003B)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// AutoUnmatchToPurchase can be set, but MatchedToPurchase below is get-only. The matched
        /// state can therefore only be read from the COM object, not assigned.
        /// </summary>
        [DispId(0x68030042)]
        bool AutoUnmatchToPurchase { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030042)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030042)] [param: In] set; }
        [DispId(0x68030041)]
        bool MatchedToPurchase { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0x68030041)] get; }
    }
}
