/*
 * Declares the managed view of a COM product object, so .NET code can call into it through runtime
 * interop instead of a managed implementation. A caller gets an object implementing this interface
 * from COM, hands it an Administration through Connect, and then uses several groups of members:
 * the lifecycle methods (Clear, Load, Save, Delete, Undo), the state flags, the related
 * collections and TextLists, and the many field properties. Each member is marked
 * MethodImplOptions.InternalCall and carries a DispId, so the COM object supplies the body. The
 * runtime routes each call either by vtable slot or by dispatch ID. Strings cross as BSTR, most
 * decimals as COM CURRENCY, and out values as VARIANT.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO {
    #region Migrated from TLB importer

    /// <summary>
    /// ComImport tells the runtime that no managed body exists. The Guid is the interface ID
    /// queried when a COM object is cast to this type, so changing it makes that cast fail with
    /// InvalidCastException. With no InterfaceType attribute the interface is treated as dual, so
    /// member declaration order fixes the vtable slots, and each property getter and setter takes
    /// its own slot. Inserting, removing or reordering a member shifts every later slot, and calls
    /// then reach the wrong native method.
    /// </summary>
    [ComImport, Guid("D377AB6E-9177-4B0D-99CC-B0963C38D45F"), TypeLibType(16)]
    public interface Product___v4
    {
        /// <summary>
        /// The Administration is passed in only, as a COM interface pointer. The interface itself
        /// enforces no call order between Connect and the other members; any such requirement comes
        /// from the COM object.
        /// </summary>
        [DispId(1610809397), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);
        /// <summary>
        /// The getter returns a runtime callable wrapper around a COM interface. Several holders
        /// can share one wrapper, so releasing it with Marshal.ReleaseComObject affects every one
        /// of them.
        /// </summary>
        [DispId(1745027104)]
        Administration Administration { [DispId(1745027104), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610809398), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// Both IDs cross as BSTR. CustomerID is flagged Optional in the signature, so C# and
        /// late-bound callers may omit it, while ProductID must always be given.
        /// </summary>
        [DispId(1610809399), MethodImpl(MethodImplOptions.InternalCall)]
        void Load([MarshalAs(UnmanagedType.BStr), In] string ProductID, [MarshalAs(UnmanagedType.BStr), In, Optional] string CustomerID);
        [DispId(1610809400), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(1610809401), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(1610809402), MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        [DispId(1745027103)]
        SpecialPrices SpecialPrices { [DispId(1745027103), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Price and Discount are VARIANTs passed by reference in both directions. Pass object
        /// variables, and afterwards check what type the COM side stored in them rather than
        /// casting blindly. OrderDate crosses as an OLE Automation DATE and VatIncluded as a COM
        /// boolean. Quantity is a plain double, unlike the CURRENCY-marshalled amounts elsewhere in
        /// this interface.
        /// </summary>
        [DispId(1610809403), MethodImpl(MethodImplOptions.InternalCall)]
        void CalcSpecialPrice([MarshalAs(UnmanagedType.BStr), In] string CurrencyID, [In] double Quantity, [In] DateTime OrderDate, [In] bool VatIncluded, [In, MarshalAs(UnmanagedType.Struct), Out] ref object Price, [In, MarshalAs(UnmanagedType.Struct), Out] ref object Discount);
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid have getters only. They can be inspected through
        /// this interface but never set.
        /// </summary>
        [DispId(1745027102)]
        bool IsNew { [DispId(1745027102), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1745027101)]
        bool IsDeleted { [DispId(1745027101), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1745027100)]
        bool IsChanged { [DispId(1745027100), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1745027099)]
        bool IsValid { [DispId(1745027099), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// BrokenRules is a read-only BSTR. Its content and format come entirely from the COM
        /// object.
        /// </summary>
        [DispId(1745027098)]
        string BrokenRules { [DispId(1745027098), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1745027097)]
        ProductDescriptions ProductDescriptions { [DispId(1745027097), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027096)]
        ProductSuppliers ProductSuppliers { [DispId(1745027096), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Like the four TextList properties after it, this has only a getter. The list object
        /// can't be replaced through this interface, only read from whatever the COM side returns.
        /// </summary>
        [DispId(1745027095)]
        TextList ProductGroupIDs { [DispId(1745027095), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027094)]
        TextList ProductDiscountGroupIDs { [DispId(1745027094), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027093)]
        TextList VatCodeIDs { [DispId(1745027093), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027092)]
        TextList AccountIDs { [DispId(1745027092), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027091)]
        TextList CurrencyIDs { [DispId(1745027091), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Setting a string property sends a BSTR; a null managed string crosses as a null BSTR.
        /// </summary>
        [DispId(1745027090)]
        string ProductID { [DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027089)]
        string ProductGroupID { [DispId(1745027089), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027089), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027088)]
        string AccountID { [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027087)]
        string ProductDiscountGroupID { [DispId(1745027087), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027087), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027086)]
        string ShortName { [DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027085)]
        string Description { [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        /// <summary>
        /// Returns a bool and fills two VARIANT out values for the given LanguageID. Pass object
        /// variables. A VARIANT the COM side leaves as VT_EMPTY comes back as null, so check for
        /// null before converting.
        /// </summary>
        [DispId(1610809404), MethodImpl(MethodImplOptions.InternalCall)]
        bool TranslatedDescription([In, MarshalAs(UnmanagedType.BStr)] string LanguageID, [In, MarshalAs(UnmanagedType.Struct), Out] ref object XDescription, [In, MarshalAs(UnmanagedType.Struct), Out] ref object XUnit);
        /// <summary>
        /// ProductTypes, like ProductStates and ProjectEntryTypes further down, crosses as its
        /// underlying integer. An integer that matches no defined enum member can therefore still
        /// arrive from COM.
        /// </summary>
        [DispId(1745027084)]
        ProductTypes ProductType { [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Marshalled as COM CURRENCY, a 64-bit integer scaled by 10,000. It keeps four decimal
        /// places and a range of about plus or minus 922 trillion. For example, 12.34567m reaches
        /// the COM side as 12.3457, and values outside that range can't be represented. The same
        /// limits apply to every decimal marked UnmanagedType.Currency here.
        /// </summary>
        [DispId(1745027083)]
        decimal PricePer { [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Currency), In] set; }
        /// <summary>
        /// A 16-bit value, so only -32768 through 32767 can be stored.
        /// </summary>
        [DispId(1745027082)]
        short QuantityScale { [DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1745027081)]
        decimal PriceVatIncl { [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Currency), In] set; }
        [DispId(1745027080)]
        decimal PriceVatExcl { [DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Currency), In] set; }
        [DispId(1745027079)]
        decimal StockTransferPrice { [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Currency), In] set; }
        /// <summary>
        /// CurrentStock, MinStock and MaxStock have getters only. Stock figures can be read here
        /// but not written, and they carry the same four-decimal CURRENCY limit.
        /// </summary>
        [DispId(1745027078)]
        decimal CurrentStock { [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(1745027077)]
        decimal MinStock { [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(1745027076)]
        decimal MaxStock { [DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(1745027075)]
        string Unit { [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027074)]
        string VatCodeID { [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027073)]
        ProductSupplier PreferredProductSupplier { [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A read/write BSTR. The interface defines no schema for it, so what it holds and accepts
        /// is decided by the COM object.
        /// </summary>
        [DispId(1745027072)]
        string XML { [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027135)]
        string ProductGroupIDx { [DispId(1745027135), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1745027134)]
        Stocks Stocks { [DispId(1745027134), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// ProductState is read/write, unlike the read-only Stocks and CustomFields around it.
        /// Out-of-range enum integers can arrive here too.
        /// </summary>
        [DispId(1745027133)]
        ProductStates ProductState { [DispId(1745027133), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027133), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1745027136)]
        CustomFields CustomFields { [DispId(1745027136), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// PublishOnWeb is declared as a raw accessor pair sharing one DispId because its setter
        /// takes the TriState by reference, and a C# property setter can't do that. Call
        /// set_PublishOnWeb with a variable, which the COM side may overwrite on return, and read
        /// the value with get_PublishOnWeb. The two accessors keep separate vtable slots in this
        /// order, setter first.
        /// </summary>
        [DispId(1745027137), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_PublishOnWeb([In, Out] ref TriState p0);
        [DispId(1745027137), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        TriState get_PublishOnWeb();
        /// <summary>
        /// A 32-bit integer, so no code longer than that type's range can be stored.
        /// </summary>
        [DispId(1745027138)]
        int IntrastatCode { [DispId(1745027138), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027138), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// A write-only member that takes a TriState by value under its own DispId. It is separate
        /// from the by-reference set_PublishOnWeb and has no getter.
        /// </summary>
        [DispId(1745027139)]
        TriState PublishOnWeb_ByVal { [DispId(1745027139), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Takes a ProductKey rather than a ProductID and returns the COM side's bool.
        /// </summary>
        [DispId(1610809432), MethodImpl(MethodImplOptions.InternalCall)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string ProductKey);
        [DispId(1745027165)]
        string DiscountAccountID { [DispId(1745027165), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027165), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027164)]
        string CoverageAccountID { [DispId(1745027164), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027164), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027163)]
        ProjectEntryTypes ProjectEntryType { [DispId(1745027163), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027163), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1745027162)]
        decimal ProjectSurchargePerc { [DispId(1745027162), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(1745027162), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Currency), In] set; }
        /// <summary>
        /// LastUpdate and DateCreated are read-only and arrive as OLE Automation DATE values, a
        /// double count of days. Sub-millisecond precision is lost, and the resulting DateTime has
        /// Kind Unspecified, so no time zone is implied.
        /// </summary>
        [DispId(1745027161)]
        DateTime LastUpdate { [DispId(1745027161), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Weight and AdditionalUnits are CURRENCY-marshalled, so each holds at most four decimal
        /// places.
        /// </summary>
        [DispId(1745027167)]
        decimal Weight { [DispId(1745027167), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(1745027167), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Currency), In] set; }
        [DispId(1745027166)]
        decimal AdditionalUnits { [DispId(1745027166), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(1745027166), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Currency), In] set; }
        /// <summary>
        /// ProductGroupKey and the Key properties after it are read/write BSTR members, separate
        /// from the matching ID properties above and each with its own DispId. Nothing in this
        /// declaration links a Key to its ID.
        /// </summary>
        [DispId(1745027173)]
        string ProductGroupKey { [DispId(1745027173), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027173), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027172)]
        string AccountKey { [DispId(1745027172), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027172), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027171)]
        string ProductDiscountGroupKey { [DispId(1745027171), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027171), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027170)]
        string VatCodeKey { [DispId(1745027170), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027170), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027169)]
        string DiscountAccountKey { [DispId(1745027169), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027169), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027168)]
        string CoverageAccountKey { [DispId(1745027168), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027168), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027175)]
        DateTime DateCreated { [DispId(1745027175), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Read-only; the Components collection object can be reached but not replaced through this
        /// interface.
        /// </summary>
        [DispId(1745027177)]
        Components Components { [DispId(1745027177), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The interface imposes no format or length on EANCode; any such check happens in the COM
        /// object.
        /// </summary>
        [DispId(1745027178)]
        string EANCode { [DispId(1745027178), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027178), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(1745027184)]
        string CompositionDescription { [DispId(1745027184), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027184), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        /// <summary>
        /// AutoCalcPrice and the four PrintComponents flags are COM booleans. The marshaller
        /// converts them, so managed code sees ordinary true and false.
        /// </summary>
        [DispId(1745027183)]
        bool AutoCalcPrice { [DispId(1745027183), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027183), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1745027182)]
        bool PrintComponentsOnPackingList { [DispId(1745027182), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027182), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1745027181)]
        bool PrintComponentsOnShippingList { [DispId(1745027181), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027181), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1745027180)]
        bool PrintComponentsOnInvoice { [DispId(1745027180), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027180), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1745027179)]
        bool PrintComponentsOnOffer { [DispId(1745027179), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027179), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
    #endregion
}
