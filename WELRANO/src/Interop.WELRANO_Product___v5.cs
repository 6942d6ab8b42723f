/*
 * Declares the contract through which managed code drives a COM product object. The runtime wraps
 * the server object in a runtime callable wrapper. Each call here reaches the server either
 * through the vtable slot that matches its position in the declaration or, for late-bound callers,
 * through its DispId. Whole-object methods such as Connect, Load, Save, Delete, Undo and Clear sit
 * beside properties that expose the product's fields, related collections and lookup lists.
 * Strings cross as BSTRs, money and quantity fields as COM CURRENCY, dates as OLE Automation
 * dates, and the by-ref outputs of the price and translation calls as VARIANTs.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// ComImport with this Guid makes the runtime treat the interface as the COM interface with
    /// that IID, so casting a COM object that does not support it fails with InvalidCastException.
    /// There is no InterfaceType attribute, so the interface is dual and member order is part of
    /// the binary layout: inserting, removing or moving a member shifts every later vtable slot.
    /// FHidden only hides the type from type library browsers.
    /// </summary>
    [ComImport]
    [Guid("D80FD098-0BCF-4DD9-B0FD-B5643D8CA1D8")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Product___v5
    {
        /// <summary>
        /// The Administration argument is marked In, so it travels to the server one way and no
        /// replacement reference is written back into the caller's variable.
        /// </summary>
        [DispId(1610809397)]
        void Connect([MarshalAs(UnmanagedType.Interface), In()] Administration Administration);

        /// <summary>
        /// Only a getter is declared, so assigning this property from managed code does not
        /// compile; Connect is the only member here that takes an Administration.
        /// </summary>
        [DispId(1745027104)]
        Administration Administration
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027104)]
            get;

        }

        [DispId(1610809398)]
        void Clear();

        /// <summary>
        /// CustomerID carries the Optional flag in the COM signature, while ProductID has no such
        /// flag and must always be supplied.
        /// </summary>
        [DispId(1610809399)]
        void Load([MarshalAs(UnmanagedType.BStr), In()] string ProductID, [MarshalAs(UnmanagedType.BStr), Optional, In()] string CustomerID);

        [DispId(1610809400)]
        void Save();

        [DispId(1610809401)]
        void Delete();

        [DispId(1610809402)]
        void Undo();

        [DispId(1745027103)]
        SpecialPrices SpecialPrices
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027103)]
            get;

        }

        /// <summary>
        /// Quantity is a plain double here, unlike the CURRENCY-marshalled stock fields, and
        /// OrderDate crosses as an OLE Automation date, a double of whole days plus a day fraction,
        /// so sub-millisecond DateTime ticks do not survive. Price and Discount are VARIANTs passed
        /// by reference with In and Out, so the caller must pass variables, and whatever the server
        /// writes into them replaces their contents after the call returns.
        /// </summary>
        [DispId(1610809403)]
        void CalcSpecialPrice([MarshalAs(UnmanagedType.BStr), In()] string CurrencyID, [In()] double Quantity, [In()] System.DateTime OrderDate, [In()] bool VatIncluded, [MarshalAs(UnmanagedType.Struct), In(), Out()] ref object Price, [MarshalAs(UnmanagedType.Struct), In(), Out()] ref object Discount);

        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid declare only getters, so managed code can read
        /// these flags but has no way to set them through this interface.
        /// </summary>
        [DispId(1745027102)]
        bool IsNew
        {
            [DispId(1745027102)]
            get;

        }

        [DispId(1745027101)]
        bool IsDeleted
        {
            [DispId(1745027101)]
            get;

        }

        [DispId(1745027100)]
        bool IsChanged
        {
            [DispId(1745027100)]
            get;

        }

        [DispId(1745027099)]
        bool IsValid
        {
            [DispId(1745027099)]
            get;

        }

        /// <summary>
        /// A null BSTR from the server arrives as a managed null, not an empty string, so a check
        /// for no text should allow for both.
        /// </summary>
        [DispId(1745027098)]
        string BrokenRules
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027098)]
            get;

        }

        /// <summary>
        /// Collection properties such as this one return interface pointers wrapped in runtime
        /// callable wrappers; each wrapper keeps its COM object alive until it is released or
        /// collected.
        /// </summary>
        [DispId(1745027097)]
        ProductDescriptions ProductDescriptions
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027097)]
            get;

        }

        [DispId(1745027096)]
        ProductSuppliers ProductSuppliers
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027096)]
            get;

        }

        /// <summary>
        /// The five TextList getters for ProductGroupIDs, ProductDiscountGroupIDs, VatCodeIDs,
        /// AccountIDs and CurrencyIDs share one shape: read-only, returning an interface. The
        /// single-value properties ProductGroupID, ProductDiscountGroupID, VatCodeID and AccountID
        /// below are writable strings.
        /// </summary>
        [DispId(1745027095)]
        TextList ProductGroupIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027095)]
            get;

        }

        [DispId(1745027094)]
        TextList ProductDiscountGroupIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027094)]
            get;

        }

        [DispId(1745027093)]
        TextList VatCodeIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027093)]
            get;

        }

        [DispId(1745027092)]
        TextList AccountIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027092)]
            get;

        }

        [DispId(1745027091)]
        TextList CurrencyIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027091)]
            get;

        }

        /// <summary>
        /// For read-write string properties, each set copies the managed string into a new BSTR for
        /// the call. Each get turns the server's BSTR into a fresh managed string, so every read
        /// allocates.
        /// </summary>
        [DispId(1745027090)]
        string ProductID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027090)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027090)]
            set;

        }

        [DispId(1745027089)]
        string ProductGroupID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027089)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027089)]
            set;

        }

        [DispId(1745027088)]
        string AccountID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027088)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027088)]
            set;

        }

        [DispId(1745027087)]
        string ProductDiscountGroupID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027087)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027087)]
            set;

        }

        [DispId(1745027086)]
        string ShortName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027086)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027086)]
            set;

        }

        [DispId(1745027085)]
        string Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027085)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027085)]
            set;

        }

        /// <summary>
        /// Like CalcSpecialPrice, this takes XDescription and XUnit as by-ref VARIANTs that must be
        /// variables. The bool result and both outputs all come back from the same call.
        /// </summary>
        [DispId(1610809404)]
        bool TranslatedDescription([MarshalAs(UnmanagedType.BStr), In()] string LanguageID, [MarshalAs(UnmanagedType.Struct), In(), Out()] ref object XDescription, [MarshalAs(UnmanagedType.Struct), In(), Out()] ref object XUnit);

        /// <summary>
        /// Enum-typed properties such as ProductType, ProductState and ProjectEntryType cross as
        /// their underlying integer. A value from the server that matches no named member still
        /// arrives, as that bare number.
        /// </summary>
        [DispId(1745027084)]
        ProductTypes ProductType
        {
            [DispId(1745027084)]
            get;
            [param: In()]
            [DispId(1745027084)]
            set;

        }

        /// <summary>
        /// CURRENCY is a 64-bit integer scaled by 10,000: 19.99 crosses as 199900. A value can
        /// therefore keep at most four decimal places, and a decimal beyond roughly ±922 trillion
        /// cannot be represented, so the conversion fails.
        /// </summary>
        [DispId(1745027083)]
        decimal PricePer
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027083)]
            get;
            [param: MarshalAs(UnmanagedType.Currency), In()]
            [DispId(1745027083)]
            set;

        }

        /// <summary>
        /// A 16-bit short, unlike the decimal quantity fields, so it holds only whole numbers from
        /// -32768 to 32767.
        /// </summary>
        [DispId(1745027082)]
        short QuantityScale
        {
            [DispId(1745027082)]
            get;
            [param: In()]
            [DispId(1745027082)]
            set;

        }

        /// <summary>
        /// PriceVatIncl and PriceVatExcl are both writable under separate DispIds; nothing in this
        /// interface ties one value to the other.
        /// </summary>
        [DispId(1745027081)]
        decimal PriceVatIncl
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027081)]
            get;
            [param: MarshalAs(UnmanagedType.Currency), In()]
            [DispId(1745027081)]
            set;

        }

        [DispId(1745027080)]
        decimal PriceVatExcl
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027080)]
            get;
            [param: MarshalAs(UnmanagedType.Currency), In()]
            [DispId(1745027080)]
            set;

        }

        [DispId(1745027079)]
        decimal StockTransferPrice
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027079)]
            get;
            [param: MarshalAs(UnmanagedType.Currency), In()]
            [DispId(1745027079)]
            set;

        }

        /// <summary>
        /// CurrentStock, MinStock and MaxStock declare only getters and use CURRENCY, so a stock
        /// figure such as 2.50375 cannot be held and is limited to four decimal places.
        /// </summary>
        [DispId(1745027078)]
        decimal CurrentStock
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027078)]
            get;

        }

        [DispId(1745027077)]
        decimal MinStock
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027077)]
            get;

        }

        [DispId(1745027076)]
        decimal MaxStock
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027076)]
            get;

        }

        [DispId(1745027075)]
        string Unit
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027075)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027075)]
            set;

        }

        [DispId(1745027074)]
        string VatCodeID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027074)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027074)]
            set;

        }

        /// <summary>
        /// Returns one ProductSupplier pointer, not the ProductSuppliers collection above; a null
        /// pointer from the server becomes a managed null.
        /// </summary>
        [DispId(1745027073)]
        ProductSupplier PreferredProductSupplier
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027073)]
            get;

        }

        /// <summary>
        /// The whole XML text crosses as one BSTR on every get and set, so large documents are
        /// copied in full each time.
        /// </summary>
        [DispId(1745027072)]
        string XML
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027072)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027072)]
            set;

        }

        /// <summary>
        /// Read-only, unlike the writable ProductGroupID declared earlier.
        /// </summary>
        [DispId(1745027135)]
        string ProductGroupIDx
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027135)]
            get;

        }

        [DispId(1745027134)]
        Stocks Stocks
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027134)]
            get;

        }

        [DispId(1745027133)]
        ProductStates ProductState
        {
            [DispId(1745027133)]
            get;
            [param: In()]
            [DispId(1745027133)]
            set;

        }

        [DispId(1745027136)]
        CustomFields CustomFields
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027136)]
            get;

        }

        /// <summary>
        /// The setter takes the TriState by reference, which a C# property setter cannot express,
        /// so the property is declared as two explicit accessors sharing one DispId. Callers write
        /// set_PublishOnWeb(ref v) and get_PublishOnWeb(). The setter comes first in the vtable, so
        /// the two must stay in this order.
        /// </summary>
        [DispId(1745027137)]
        void set_PublishOnWeb([In(), Out()] ref TriState value);

        [DispId(1745027137)]
        TriState get_PublishOnWeb();

        [DispId(1745027138)]
        int IntrastatCode
        {
            [DispId(1745027138)]
            get;
            [param: In()]
            [DispId(1745027138)]
            set;

        }

        /// <summary>
        /// A write-only property under its own DispId that takes TriState by value, so a plain
        /// assignment works without a ref variable. It has no getter, so reads go through
        /// get_PublishOnWeb.
        /// </summary>
        [DispId(1745027139)]
        TriState PublishOnWeb_ByVal
        {
            [param: In()]
            [DispId(1745027139)]
            set;

        }

        /// <summary>
        /// Takes a ProductKey, not the ProductID that Load takes, and returns its answer directly
        /// as a bool.
        /// </summary>
        [DispId(1610809432)]
        bool Exists([MarshalAs(UnmanagedType.BStr), In()] string ProductKey);

        /// <summary>
        /// DiscountAccountID and CoverageAccountID are read-write BSTR strings. The matching ...Key
        /// properties further down are writable too.
        /// </summary>
        [DispId(1745027165)]
        string DiscountAccountID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027165)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027165)]
            set;

        }

        [DispId(1745027164)]
        string CoverageAccountID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027164)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027164)]
            set;

        }

        [DispId(1745027163)]
        ProjectEntryTypes ProjectEntryType
        {
            [DispId(1745027163)]
            get;
            [param: In()]
            [DispId(1745027163)]
            set;

        }

        /// <summary>
        /// A percentage held as CURRENCY: 12.5 crosses as 125000, and anything finer than four
        /// decimal places cannot be held.
        /// </summary>
        [DispId(1745027162)]
        decimal ProjectSurchargePerc
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027162)]
            get;
            [param: MarshalAs(UnmanagedType.Currency), In()]
            [DispId(1745027162)]
            set;

        }

        /// <summary>
        /// Get-only, like DateCreated. Both arrive as OLE Automation dates and become DateTime
        /// values whose Kind is Unspecified, so no time zone travels with them.
        /// </summary>
        [DispId(1745027161)]
        System.DateTime LastUpdate
        {
            [DispId(1745027161)]
            get;

        }

        /// <summary>
        /// Weight and AdditionalUnits are CURRENCY-backed like the prices, so the same four-decimal
        /// and range limits apply.
        /// </summary>
        [DispId(1745027167)]
        decimal Weight
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027167)]
            get;
            [param: MarshalAs(UnmanagedType.Currency), In()]
            [DispId(1745027167)]
            set;

        }

        [DispId(1745027166)]
        decimal AdditionalUnits
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027166)]
            get;
            [param: MarshalAs(UnmanagedType.Currency), In()]
            [DispId(1745027166)]
            set;

        }

        /// <summary>
        /// Each ...Key property has an ...ID property of the same stem under a different DispId,
        /// for example ProductGroupKey and ProductGroupID. Both members of each pair are writable,
        /// and the interface does not show how one relates to the other.
        /// </summary>
        [DispId(1745027173)]
        string ProductGroupKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027173)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027173)]
            set;

        }

        [DispId(1745027172)]
        string AccountKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027172)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027172)]
            set;

        }

        [DispId(1745027171)]
        string ProductDiscountGroupKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027171)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027171)]
            set;

        }

        [DispId(1745027170)]
        string VatCodeKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027170)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027170)]
            set;

        }

        [DispId(1745027169)]
        string DiscountAccountKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027169)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027169)]
            set;

        }

        [DispId(1745027168)]
        string CoverageAccountKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027168)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027168)]
            set;

        }

        /// <summary>
        /// Read-only; as with LastUpdate, managed code cannot assign it through this interface.
        /// </summary>
        [DispId(1745027175)]
        System.DateTime DateCreated
        {
            [DispId(1745027175)]
            get;

        }

        /// <summary>
        /// Read-only Components collection; like the other collection getters, it hands back a
        /// wrapped interface pointer.
        /// </summary>
        [DispId(1745027177)]
        Components Components
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027177)]
            get;

        }

        /// <summary>
        /// EANCode is an ordinary BSTR string, so the interface itself puts no limit on its length
        /// or characters.
        /// </summary>
        [DispId(1745027178)]
        string EANCode
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027178)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027178)]
            set;

        }

        /// <summary>
        /// CompositionDescription and the boolean flags after it are all read-write.
        /// </summary>
        [DispId(1745027184)]
        string CompositionDescription
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027184)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In()]
            [DispId(1745027184)]
            set;

        }

        /// <summary>
        /// A plain get/set bool, so its value crosses in the automation boolean form of a dual
        /// interface.
        /// </summary>
        [DispId(1745027183)]
        bool AutoCalcPrice
        {
            [DispId(1745027183)]
            get;
            [param: In()]
            [DispId(1745027183)]
            set;

        }

        /// <summary>
        /// The four print flags for packing list, shipping list, invoice and offer are separate
        /// get/set bools with their own DispIds. Setting one leaves the others unchanged as far as
        /// this interface shows.
        /// </summary>
        [DispId(1745027182)]
        bool PrintComponentsOnPackingList
        {
            [DispId(1745027182)]
            get;
            [param: In()]
            [DispId(1745027182)]
            set;

        }

        [DispId(1745027181)]
        bool PrintComponentsOnShippingList
        {
            [DispId(1745027181)]
            get;
            [param: In()]
            [DispId(1745027181)]
            set;

        }

        [DispId(1745027180)]
        bool PrintComponentsOnInvoice
        {
            [DispId(1745027180)]
            get;
            [param: In()]
            [DispId(1745027180)]
            set;

        }

        [DispId(1745027179)]
        bool PrintComponentsOnOffer
        {
            [DispId(1745027179)]
            get;
            [param: In()]
            [DispId(1745027179)]
            set;

        }

    }
}
