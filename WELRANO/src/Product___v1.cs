/*
 * Declares a managed interop contract for a COM product object, so .NET code can call an unmanaged
 * object through it without a managed implementation. The caller passes an Administration in
 * through Connect, then uses parameterless operations (Clear, Save, Delete, Undo), Load with
 * identifiers, and a long list of typed properties. Related data comes back as further COM
 * interfaces such as SpecialPrices, TextList, Stocks and Components. Each crossing converts
 * values: strings become BSTRs, decimals become COM CURRENCY, bools become VARIANT_BOOL, dates
 * become OLE Automation dates and object parameters become VARIANTs.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with no InterfaceType attribute makes this a dual interface, so the declaration
    /// order below is the vtable order. Inserting, removing or reordering any member shifts every
    /// later slot, and early-bound calls then reach the wrong method. The GUID must equal the
    /// interface ID the COM object answers to, or casting the object to this type throws
    /// InvalidCastException. FHidden only hides the interface from type-library browsers.
    /// </summary>
    [ComImport()]
    [GuidAttribute("426BC7E1-667A-11D5-8400-00A0C9CA15AD")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public interface Product___v1
    {
        /// <summary>
        /// The Administration argument crosses as a COM interface pointer, so any object
        /// implementing the Administration COM interface can be passed. The DispId values in this
        /// interface must match the type library, because late-bound callers find members by these
        /// numbers rather than by name.
        /// </summary>
        [DispIdAttribute(1610809397)]
        void Connect([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// A read-only property whose getter returns an interface pointer, wrapped for managed code
        /// as an Administration. The declaration does not say whether it is the same object given
        /// to Connect.
        /// </summary>
        [DispIdAttribute(1745027104)]
        Administration Administration { [DispIdAttribute(1745027104)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from the COM object is raised as a managed
        /// exception and never returned. The same holds for Load, Save, Delete and Undo below.
        /// </summary>
        [DispIdAttribute(1610809398)]
        void Clear();
        
        /// <summary>
        /// CustomerID carries OptionalAttribute, so a C# caller may leave it out; for a string
        /// parameter the compiler then passes null, which crosses as a null BSTR.
        /// </summary>
        [DispIdAttribute(1610809399)]
        void Load([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string ProductID, [InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string CustomerID);
        
        [DispIdAttribute(1610809400)]
        void Save();
        
        [DispIdAttribute(1610809401)]
        void Delete();
        
        [DispIdAttribute(1610809402)]
        void Undo();
        
        [DispIdAttribute(1745027103)]
        SpecialPrices SpecialPrices { [DispIdAttribute(1745027103)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// The first four arguments go in by value: Quantity as a double, OrderDate as an OLE
        /// Automation date and VatIncluded as VARIANT_BOOL. Price and Discount are in/out VARIANTs.
        /// The caller's boxed value is sent (null becomes VT_EMPTY) and replaced by whatever the
        /// callee writes. After the call, read the object's runtime type before unboxing, since the
        /// declaration fixes no variant type.
        /// </summary>
        [DispIdAttribute(1610809403)]
        void CalcSpecialPrice([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string CurrencyID, [InAttribute()] double Quantity, [InAttribute()] System.DateTime OrderDate, [InAttribute()] bool VatIncluded, [InAttribute()] [OutAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object Price, [InAttribute()] [OutAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object Discount);
        
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid only have getters. Each returns VARIANT_BOOL,
        /// where zero maps to false and any nonzero value maps to true.
        /// </summary>
        [DispIdAttribute(1745027102)]
        bool IsNew { [DispIdAttribute(1745027102)]
        get; }
        
        [DispIdAttribute(1745027101)]
        bool IsDeleted { [DispIdAttribute(1745027101)]
        get; }
        
        [DispIdAttribute(1745027100)]
        bool IsChanged { [DispIdAttribute(1745027100)]
        get; }
        
        [DispIdAttribute(1745027099)]
        bool IsValid { [DispIdAttribute(1745027099)]
        get; }
        
        /// <summary>
        /// Read-only text returned as a BSTR. A null BSTR arrives as a null string, so check for
        /// null before using it.
        /// </summary>
        [DispIdAttribute(1745027098)]
        string BrokenRules { [DispIdAttribute(1745027098)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        get; }
        
        [DispIdAttribute(1745027097)]
        ProductDescriptions ProductDescriptions { [DispIdAttribute(1745027097)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        [DispIdAttribute(1745027096)]
        ProductSuppliers ProductSuppliers { [DispIdAttribute(1745027096)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// Each of the five TextList properties returns its own interface pointer under its own
        /// DispId. Nothing here says whether repeated reads return one shared object or fresh ones.
        /// </summary>
        [DispIdAttribute(1745027095)]
        TextList ProductGroupIDs { [DispIdAttribute(1745027095)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        [DispIdAttribute(1745027094)]
        TextList ProductDiscountGroupIDs { [DispIdAttribute(1745027094)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        [DispIdAttribute(1745027093)]
        TextList VatCodeIDs { [DispIdAttribute(1745027093)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        [DispIdAttribute(1745027092)]
        TextList AccountIDs { [DispIdAttribute(1745027092)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        [DispIdAttribute(1745027091)]
        TextList CurrencyIDs { [DispIdAttribute(1745027091)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// The getter and setter of a COM property share one DispId, as a propget/propput pair.
        /// They still take two vtable slots, getter first, and both slots count toward the ordering
        /// rule.
        /// </summary>
        [DispIdAttribute(1745027090)]
        string ProductID {
            [DispIdAttribute(1745027090)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027090)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027089)]
        string ProductGroupID {
            [DispIdAttribute(1745027089)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027089)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027088)]
        string AccountID {
            [DispIdAttribute(1745027088)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027088)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027087)]
        string ProductDiscountGroupID {
            [DispIdAttribute(1745027087)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027087)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027086)]
        string ShortName {
            [DispIdAttribute(1745027086)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027086)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027085)]
        string Description {
            [DispIdAttribute(1745027085)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027085)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Returns a bool together with two in/out VARIANTs. XDescription and XUnit are filled by
        /// the callee, and their contents must be checked by runtime type, like the outputs of
        /// CalcSpecialPrice.
        /// </summary>
        [DispIdAttribute(1610809404)]
        bool TranslatedDescription([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string LanguageID, [InAttribute()] [OutAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object XDescription, [InAttribute()] [OutAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object XUnit);
        
        /// <summary>
        /// The enum crosses as its underlying integer, so a value outside the named constants is
        /// passed through unchanged.
        /// </summary>
        [DispIdAttribute(1745027084)]
        ProductTypes ProductType {
            [DispIdAttribute(1745027084)]
            get;
            
            [DispIdAttribute(1745027084)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Currency marshaling stores the decimal as a 64-bit integer scaled by 10,000. For
        /// example, 19.99 crosses as 199900. Only four decimal places survive, and values outside
        /// about ±922,337,203,685,477 throw OverflowException. This holds for every
        /// Currency-marshaled decimal in this interface.
        /// </summary>
        [DispIdAttribute(1745027083)]
        decimal PricePer {
            [DispIdAttribute(1745027083)]
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            get;
            
            [DispIdAttribute(1745027083)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// A 16-bit signed value, so only -32768 to 32767 fits. An int value must be cast
        /// explicitly before assignment.
        /// </summary>
        [DispIdAttribute(1745027082)]
        short QuantityScale {
            [DispIdAttribute(1745027082)]
            get;
            
            [DispIdAttribute(1745027082)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// PriceVatIncl and PriceVatExcl are separate properties with separate DispIds and setters.
        /// The declaration alone ties neither value to the other.
        /// </summary>
        [DispIdAttribute(1745027081)]
        decimal PriceVatIncl {
            [DispIdAttribute(1745027081)]
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            get;
            
            [DispIdAttribute(1745027081)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Currency)]
            set;
        }
        
        [DispIdAttribute(1745027080)]
        decimal PriceVatExcl {
            [DispIdAttribute(1745027080)]
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            get;
            
            [DispIdAttribute(1745027080)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Currency)]
            set;
        }
        
        [DispIdAttribute(1745027079)]
        decimal StockTransferPrice {
            [DispIdAttribute(1745027079)]
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            get;
            
            [DispIdAttribute(1745027079)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// CurrentStock, MinStock and MaxStock declare no setter, so managed code can only read
        /// them through this interface.
        /// </summary>
        [DispIdAttribute(1745027078)]
        decimal CurrentStock {
            [DispIdAttribute(1745027078)]
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            get;
        }
        
        [DispIdAttribute(1745027077)]
        decimal MinStock {
            [DispIdAttribute(1745027077)]
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            get;
        }
        
        [DispIdAttribute(1745027076)]
        decimal MaxStock {
            [DispIdAttribute(1745027076)]
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            get;
        }
        
        [DispIdAttribute(1745027075)]
        string Unit {
            [DispIdAttribute(1745027075)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027075)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027074)]
        string VatCodeID {
            [DispIdAttribute(1745027074)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027074)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-only. The wrapped ProductSupplier interface pointer is returned as the callee
        /// supplies it.
        /// </summary>
        [DispIdAttribute(1745027073)]
        ProductSupplier PreferredProductSupplier { [DispIdAttribute(1745027073)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// The whole value crosses as one BSTR in each direction.
        /// </summary>
        [DispIdAttribute(1745027072)]
        string XML {
            [DispIdAttribute(1745027072)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027072)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-only string with its own DispId, separate from the settable ProductGroupID.
        /// </summary>
        [DispIdAttribute(1745027135)]
        string ProductGroupIDx { [DispIdAttribute(1745027135)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        get; }
        
        /// <summary>
        /// Read-only property returning a Stocks interface pointer. As with the other
        /// interface-valued properties, the declaration does not say whether reads share one
        /// object.
        /// </summary>
        [DispIdAttribute(1745027134)]
        Stocks Stocks { [DispIdAttribute(1745027134)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// The ProductStates enum crosses as its underlying integer in both directions.
        /// </summary>
        [DispIdAttribute(1745027133)]
        ProductStates ProductState {
            [DispIdAttribute(1745027133)]
            get;
            
            [DispIdAttribute(1745027133)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only property returning a CustomFields interface pointer.
        /// </summary>
        [DispIdAttribute(1745027136)]
        CustomFields CustomFields { [DispIdAttribute(1745027136)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// PublishOnWeb is exposed as two explicit accessor methods because this setter takes its
        /// value by reference, which a C# property setter cannot express. The TriState is passed
        /// in/out, so the callee may overwrite the caller's variable. Because set_ comes before
        /// get_, the setter holds the earlier vtable slot.
        /// </summary>
        [DispIdAttribute(1745027137)]
        void set_PublishOnWeb([InAttribute()] [OutAttribute()] ref TriState p0);
        
        /// <summary>
        /// Getter for the same DispId as set_PublishOnWeb. It returns the TriState as its
        /// underlying integer.
        /// </summary>
        [DispIdAttribute(1745027137)]
        TriState get_PublishOnWeb();
        
        /// <summary>
        /// A 32-bit signed integer in both directions, with no marshaling conversion.
        /// </summary>
        [DispIdAttribute(1745027138)]
        int IntrastatCode {
            [DispIdAttribute(1745027138)]
            get;
            
            [DispIdAttribute(1745027138)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// A set-only property with its own DispId that takes TriState by value. It lets callers
        /// assign PublishOnWeb without passing a variable by reference.
        /// </summary>
        [DispIdAttribute(1745027139)]
        TriState PublishOnWeb_ByVal { [DispIdAttribute(1745027139)]
        [param: InAttribute()]
        set; }
        
        /// <summary>
        /// The key crosses as a BSTR and the answer comes back as VARIANT_BOOL, mapped to a managed
        /// bool.
        /// </summary>
        [DispIdAttribute(1610809432)]
        bool Exists([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string ProductKey);
        
        /// <summary>
        /// DiscountAccountID and CoverageAccountID follow the same BSTR get/set pattern as the
        /// other ID properties. Each has its own DispId.
        /// </summary>
        [DispIdAttribute(1745027165)]
        string DiscountAccountID {
            [DispIdAttribute(1745027165)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027165)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027164)]
        string CoverageAccountID {
            [DispIdAttribute(1745027164)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027164)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The ProjectEntryTypes enum crosses as its underlying integer.
        /// </summary>
        [DispIdAttribute(1745027163)]
        ProjectEntryTypes ProjectEntryType {
            [DispIdAttribute(1745027163)]
            get;
            
            [DispIdAttribute(1745027163)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Percentages here also go through CURRENCY, so 12.5 crosses as 125000 and a fifth decimal
        /// digit cannot be kept.
        /// </summary>
        [DispIdAttribute(1745027162)]
        decimal ProjectSurchargePerc {
            [DispIdAttribute(1745027162)]
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            get;
            
            [DispIdAttribute(1745027162)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// The COM DATE carries no time zone, so the DateTime received has Kind Unspecified. The
        /// property has no setter.
        /// </summary>
        [DispIdAttribute(1745027161)]
        System.DateTime LastUpdate { [DispIdAttribute(1745027161)]
        get; }
        
        /// <summary>
        /// Weight and AdditionalUnits are Currency-marshaled decimals, so they have the same
        /// four-decimal limit as prices.
        /// </summary>
        [DispIdAttribute(1745027167)]
        decimal Weight {
            [DispIdAttribute(1745027167)]
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            get;
            
            [DispIdAttribute(1745027167)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Currency)]
            set;
        }
        
        [DispIdAttribute(1745027166)]
        decimal AdditionalUnits {
            [DispIdAttribute(1745027166)]
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            get;
            
            [DispIdAttribute(1745027166)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// The six Key properties that follow are each a settable BSTR pair with its own DispId,
        /// distinct from the ID properties of similar names.
        /// </summary>
        [DispIdAttribute(1745027173)]
        string ProductGroupKey {
            [DispIdAttribute(1745027173)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027173)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027172)]
        string AccountKey {
            [DispIdAttribute(1745027172)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027172)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027171)]
        string ProductDiscountGroupKey {
            [DispIdAttribute(1745027171)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027171)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027170)]
        string VatCodeKey {
            [DispIdAttribute(1745027170)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027170)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027169)]
        string DiscountAccountKey {
            [DispIdAttribute(1745027169)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027169)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027168)]
        string CoverageAccountKey {
            [DispIdAttribute(1745027168)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027168)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-only OLE Automation date, converted to a DateTime with Kind Unspecified, like
        /// LastUpdate.
        /// </summary>
        [DispIdAttribute(1745027175)]
        System.DateTime DateCreated { [DispIdAttribute(1745027175)]
        get; }
        
        /// <summary>
        /// Read-only property returning a Components interface pointer.
        /// </summary>
        [DispIdAttribute(1745027177)]
        Components Components { [DispIdAttribute(1745027177)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        get; }
        
        /// <summary>
        /// EANCode crosses as a BSTR, so any characters the callee stores come back as-is, and the
        /// interface applies no format check.
        /// </summary>
        [DispIdAttribute(1745027178)]
        string EANCode {
            [DispIdAttribute(1745027178)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027178)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Settable BSTR property with its own DispId.
        /// </summary>
        [DispIdAttribute(1745027184)]
        string CompositionDescription {
            [DispIdAttribute(1745027184)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            get;
            
            [DispIdAttribute(1745027184)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// AutoCalcPrice and the four PrintComponents flags that follow are settable VARIANT_BOOL
        /// properties. On assignment, true crosses as -1 and false as 0.
        /// </summary>
        [DispIdAttribute(1745027183)]
        bool AutoCalcPrice {
            [DispIdAttribute(1745027183)]
            get;
            
            [DispIdAttribute(1745027183)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(1745027182)]
        bool PrintComponentsOnPackingList {
            [DispIdAttribute(1745027182)]
            get;
            
            [DispIdAttribute(1745027182)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(1745027181)]
        bool PrintComponentsOnShippingList {
            [DispIdAttribute(1745027181)]
            get;
            
            [DispIdAttribute(1745027181)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(1745027180)]
        bool PrintComponentsOnInvoice {
            [DispIdAttribute(1745027180)]
            get;
            
            [DispIdAttribute(1745027180)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Last member of the interface. Any new member must be added after this one so the
        /// existing vtable slots keep their positions.
        /// </summary>
        [DispIdAttribute(1745027179)]
        bool PrintComponentsOnOffer {
            [DispIdAttribute(1745027179)]
            get;
            
            [DispIdAttribute(1745027179)]
            [param: InAttribute()]
            set;
        }
    }
}
