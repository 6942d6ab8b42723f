namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// ComImport means the runtime supplies no implementation: an object cast to this type forwards
    /// every call to a COM object. The Guid is the interface ID requested from that object during
    /// the cast, so a wrong Guid makes the cast fail. No InterfaceType is given, so the interface
    /// is treated as dual. Early-bound calls therefore use vtable slots in the order the members
    /// are declared here, and moving, adding or removing a member shifts every later slot. FHidden
    /// only marks the type as hidden to type library browsers.
    /// </summary>
    [GuidAttribute("C7836723-5649-4305-8B49-819C11644FCB"), ComImportAttribute(), TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public interface Product___v3
    {

        /// <summary>
        /// Each DispId is the member number that late-bound IDispatch callers use, and it must
        /// match the COM server's numbering. It does not set vtable order, which comes from
        /// declaration position alone. The Administration argument crosses as an In-only COM
        /// interface pointer.
        /// </summary>
        [DispId(1610809397)]
        void Connect([MarshalAs(UnmanagedType.Interface), In()] Administration Administration);

        /// <summary>
        /// Only a getter is declared, so this interface can read Administration but not replace it.
        /// Accessors repeat the property's DispId because IDispatch tells get from put by invoke
        /// kind, not by number.
        /// </summary>
        [DispId(1745027104)]
        Administration Administration
        {
            [DispId(1745027104)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809398)]
        void Clear();

        /// <summary>
        /// Both IDs cross as BSTRs. CustomerID is marked Optional so late-bound callers may leave
        /// it out; the server decides what a missing value means.
        /// </summary>
        [DispId(1610809399)]
        void Load([MarshalAs(UnmanagedType.BStr), In()] string ProductID, [Optional, MarshalAs(UnmanagedType.BStr), In()] string CustomerID);

        [DispId(1610809400)]
        void Save();

        [DispId(1610809401)]
        void Delete();

        [DispId(1610809402)]
        void Undo();

        [DispId(1745027103)]
        SpecialPrices SpecialPrices
        {
            [DispId(1745027103)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Currency, quantity, date and VAT flag go in by value. Price and Discount are VARIANTs
        /// marshaled in both directions, so the caller receives objects it must cast, and whatever
        /// it passes in is also seen by the server. OrderDate crosses as an OLE Automation DATE and
        /// VatIncluded as a VARIANT_BOOL, the default marshaling for DateTime and bool on COM
        /// interfaces.
        /// </summary>
        [DispId(1610809403)]
        void CalcSpecialPrice([MarshalAs(UnmanagedType.BStr), In()] string CurrencyID, [In()] double Quantity, [In()] DateTime OrderDate, [In()] bool VatIncluded, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Price, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object Discount);

        /// <summary>
        /// The state flags from here through BrokenRules are get-only, so they can be read but not
        /// forced through this interface.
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

        [DispId(1745027098)]
        string BrokenRules
        {
            [DispId(1745027098)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027097)]
        ProductDescriptions ProductDescriptions
        {
            [DispId(1745027097)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027096)]
        ProductSuppliers ProductSuppliers
        {
            [DispId(1745027096)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Each TextList property is get-only and returns a COM interface pointer that the runtime
        /// wraps for managed use.
        /// </summary>
        [DispId(1745027095)]
        TextList ProductGroupIDs
        {
            [DispId(1745027095)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027094)]
        TextList ProductDiscountGroupIDs
        {
            [DispId(1745027094)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027093)]
        TextList VatCodeIDs
        {
            [DispId(1745027093)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027092)]
        TextList AccountIDs
        {
            [DispId(1745027092)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027091)]
        TextList CurrencyIDs
        {
            [DispId(1745027091)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Setters take their value as an In-only BSTR, so nothing the server does to the argument
        /// comes back to the caller.
        /// </summary>
        [DispId(1745027090)]
        string ProductID
        {
            [DispId(1745027090)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027090)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027089)]
        string ProductGroupID
        {
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027089)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027088)]
        string AccountID
        {
            [DispId(1745027088)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027088)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027087)]
        string ProductDiscountGroupID
        {
            [DispId(1745027087)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027087)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027086)]
        string ShortName
        {
            [DispId(1745027086)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027086)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027085)]
        string Description
        {
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027085)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        /// <summary>
        /// Returns a bool and hands two further results back through VARIANT ref parameters. How
        /// the bool relates to those results is decided by the server, not by this declaration.
        /// </summary>
        [DispId(1610809404)]
        bool TranslatedDescription([MarshalAs(UnmanagedType.BStr), In()] string LanguageID, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object XDescription, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object XUnit);

        /// <summary>
        /// The ProductTypes value crosses as its underlying integer. The marshaler does not check
        /// enum ranges, so an undefined value is passed unchanged.
        /// </summary>
        [DispId(1745027084)]
        ProductTypes ProductType
        {
            [DispId(1745027084)]
            get;
            [DispId(1745027084)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Currency marshaling turns the decimal into an OLE CY, a 64-bit integer counting
        /// ten-thousandths. For example, 19.99 travels as 199900. Only four decimal places can be
        /// represented, and a decimal outside about plus or minus 922 trillion cannot be converted,
        /// so the call fails.
        /// </summary>
        [DispId(1745027083)]
        decimal PricePer
        {
            [DispId(1745027083)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027083)]
            [param: MarshalAs(UnmanagedType.Currency), In()]
            set;
        }

        /// <summary>
        /// QuantityScale is a 16-bit signed value, so only -32768 through 32767 fit.
        /// </summary>
        [DispId(1745027082)]
        short QuantityScale
        {
            [DispId(1745027082)]
            get;
            [DispId(1745027082)]
            [param: In()]
            set;
        }

        /// <summary>
        /// PriceVatIncl and PriceVatExcl are separate settable members. Nothing in this contract
        /// ties one to the other, so any link between them lives in the server.
        /// </summary>
        [DispId(1745027081)]
        decimal PriceVatIncl
        {
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027081)]
            [param: MarshalAs(UnmanagedType.Currency), In()]
            set;
        }

        [DispId(1745027080)]
        decimal PriceVatExcl
        {
            [DispId(1745027080)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027080)]
            [param: MarshalAs(UnmanagedType.Currency), In()]
            set;
        }

        [DispId(1745027079)]
        decimal StockTransferPrice
        {
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027079)]
            [param: MarshalAs(UnmanagedType.Currency), In()]
            set;
        }

        /// <summary>
        /// The stock figures are get-only here and use the same four-decimal Currency format.
        /// </summary>
        [DispId(1745027078)]
        decimal CurrentStock
        {
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027077)]
        decimal MinStock
        {
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027076)]
        decimal MaxStock
        {
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027075)]
        string Unit
        {
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027075)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027074)]
        string VatCodeID
        {
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027074)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027073)]
        ProductSupplier PreferredProductSupplier
        {
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// XML is a single string in both directions. Its layout is defined by the server, not by
        /// this declaration.
        /// </summary>
        [DispId(1745027072)]
        string XML
        {
            [DispId(1745027072)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027072)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        /// <summary>
        /// From here on, DispId numbers are higher than the earlier ones even though these members
        /// sit later in the list. This shows that DispId numbering and vtable position are
        /// independent.
        /// </summary>
        [DispId(1745027135)]
        string ProductGroupIDx
        {
            [DispId(1745027135)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027134)]
        Stocks Stocks
        {
            [DispId(1745027134)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ProductState is settable and, like ProductType, crosses as its enum's integer value.
        /// </summary>
        [DispId(1745027133)]
        ProductStates ProductState
        {
            [DispId(1745027133)]
            get;
            [DispId(1745027133)]
            [param: In()]
            set;
        }

        [DispId(1745027136)]
        CustomFields CustomFields
        {
            [DispId(1745027136)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// PublishOnWeb is declared as two plain methods rather than a property, with SpecialName
        /// and InternalCall marking them as runtime-supplied accessor calls. The setter takes
        /// TriState by reference, In and Out, so a value the server changes is written back to the
        /// caller's variable. The setter sits in the slot before the getter, and swapping them
        /// would call the wrong one.
        /// </summary>
        [DispId(1745027137), SpecialName, MethodImplAttribute(MethodImplOptions.InternalCall)]
        void set_PublishOnWeb([In(), Out()] ref TriState p0);

        /// <summary>
        /// The getter returns TriState by value under the same DispId as the setter.
        /// </summary>
        [DispId(1745027137), SpecialName, MethodImplAttribute(MethodImplOptions.InternalCall)]
        TriState get_PublishOnWeb();

        /// <summary>
        /// IntrastatCode is a 32-bit signed integer in both directions.
        /// </summary>
        [DispId(1745027138)]
        int IntrastatCode
        {
            [DispId(1745027138)]
            get;
            [DispId(1745027138)]
            [param: In()]
            set;
        }

        /// <summary>
        /// This set-only property takes TriState by value, unlike set_PublishOnWeb, and has its own
        /// DispId. No getter is declared for it.
        /// </summary>
        [DispId(1745027139)]
        TriState PublishOnWeb_ByVal
        {
            [DispId(1745027139)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Takes a key string and returns a VARIANT_BOOL. What the key is matched against is up to
        /// the server.
        /// </summary>
        [DispId(1610809432)]
        bool Exists([MarshalAs(UnmanagedType.BStr), In()] string ProductKey);

        [DispId(1745027165)]
        string DiscountAccountID
        {
            [DispId(1745027165)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027165)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027164)]
        string CoverageAccountID
        {
            [DispId(1745027164)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027164)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027163)]
        ProjectEntryTypes ProjectEntryType
        {
            [DispId(1745027163)]
            get;
            [DispId(1745027163)]
            [param: In()]
            set;
        }

        [DispId(1745027162)]
        decimal ProjectSurchargePerc
        {
            [DispId(1745027162)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027162)]
            [param: MarshalAs(UnmanagedType.Currency), In()]
            set;
        }

        /// <summary>
        /// LastUpdate is get-only and arrives as an OLE Automation DATE: a double counting days,
        /// with the time of day as its fraction.
        /// </summary>
        [DispId(1745027161)]
        DateTime LastUpdate
        {
            [DispId(1745027161)]
            get;
        }

        /// <summary>
        /// Weight and AdditionalUnits also use Currency marshaling, so only four decimal places
        /// survive the round trip.
        /// </summary>
        [DispId(1745027167)]
        decimal Weight
        {
            [DispId(1745027167)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027167)]
            [param: MarshalAs(UnmanagedType.Currency), In()]
            set;
        }

        [DispId(1745027166)]
        decimal AdditionalUnits
        {
            [DispId(1745027166)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027166)]
            [param: MarshalAs(UnmanagedType.Currency), In()]
            set;
        }

        /// <summary>
        /// The Key properties are settable strings declared separately from the matching ID
        /// properties. Nothing here links a Key to its ID, so setting one does not set the other
        /// through this interface.
        /// </summary>
        [DispId(1745027173)]
        string ProductGroupKey
        {
            [DispId(1745027173)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027173)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027172)]
        string AccountKey
        {
            [DispId(1745027172)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027172)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027171)]
        string ProductDiscountGroupKey
        {
            [DispId(1745027171)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027171)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027170)]
        string VatCodeKey
        {
            [DispId(1745027170)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027170)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027169)]
        string DiscountAccountKey
        {
            [DispId(1745027169)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027169)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027168)]
        string CoverageAccountKey
        {
            [DispId(1745027168)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027168)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        /// <summary>
        /// DateCreated is get-only and, like LastUpdate, crosses as an OLE Automation DATE.
        /// </summary>
        [DispId(1745027175)]
        DateTime DateCreated
        {
            [DispId(1745027175)]
            get;
        }

        /// <summary>
        /// Components is a get-only collection returned as a COM interface pointer.
        /// </summary>
        [DispId(1745027177)]
        Components Components
        {
            [DispId(1745027177)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027178)]
        string EANCode
        {
            [DispId(1745027178)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027178)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        [DispId(1745027184)]
        string CompositionDescription
        {
            [DispId(1745027184)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027184)]
            [param: MarshalAs(UnmanagedType.BStr), In()]
            set;
        }

        /// <summary>
        /// AutoCalcPrice and the print flags below are settable VARIANT_BOOL values.
        /// </summary>
        [DispId(1745027183)]
        bool AutoCalcPrice
        {
            [DispId(1745027183)]
            get;
            [DispId(1745027183)]
            [param: In()]
            set;
        }

        [DispId(1745027182)]
        bool PrintComponentsOnPackingList
        {
            [DispId(1745027182)]
            get;
            [DispId(1745027182)]
            [param: In()]
            set;
        }

        [DispId(1745027181)]
        bool PrintComponentsOnShippingList
        {
            [DispId(1745027181)]
            get;
            [DispId(1745027181)]
            [param: In()]
            set;
        }

        [DispId(1745027180)]
        bool PrintComponentsOnInvoice
        {
            [DispId(1745027180)]
            get;
            [DispId(1745027180)]
            [param: In()]
            set;
        }

        /// <summary>
        /// This is the last vtable slot. A member added after it leaves every earlier slot in
        /// place, while inserting one anywhere above shifts all the slots that follow.
        /// </summary>
        [DispId(1745027179)]
        bool PrintComponentsOnOffer
        {
            [DispId(1745027179)]
            get;
            [DispId(1745027179)]
            [param: In()]
            set;
        }
    }
}
