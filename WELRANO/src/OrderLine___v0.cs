/*
 * Describes to the .NET runtime a COM interface for a single order line. The object behind it
 * lives on the COM side, and every call made through this interface is passed to that object, so
 * nothing here holds state or logic. The line offers two actions (Delete and Undo), read-only
 * status flags with a BrokenRules text, editable amounts, quantities, identifiers and a date, and
 * several TextList properties that sit beside matching single-ID string properties. Each getter
 * and setter shares its property's dispatch ID, so late-bound callers reach both by one ID, while
 * early-bound callers reach members by their position in declaration order.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport tells the runtime not to supply an implementation, so a cast to this type succeeds
    /// only on a COM object that answers QueryInterface for the GUID below. With no InterfaceType
    /// attribute the interface is treated as dual, so its slot order follows declaration order
    /// exactly. Inserting, removing or reordering any member or accessor shifts every later slot
    /// and sends early-bound calls to the wrong method. FHidden only marks the interface as hidden
    /// in the type library.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("47E736E6-3EEA-11D5-8400-00A0C9CA15AD")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public interface OrderLine___v0 {
        
        /// <summary>
        /// Delete and Undo take and return nothing, and neither uses PreserveSig, so a failing
        /// HRESULT from the COM object reaches the caller as a thrown exception.
        /// </summary>
        [DispIdAttribute(1610809395)]
        void Delete();
        
        [DispIdAttribute(1610809396)]
        void Undo();
        
        /// <summary>
        /// The four status flags have only getters, so callers can read them but cannot set them
        /// through this interface. As bool members of a COM interface they marshal as VARIANT_BOOL
        /// by default.
        /// </summary>
        [DispIdAttribute(1745027098)]
        bool IsNew {
            [DispIdAttribute(1745027098)]
            get;
        }
        
        [DispIdAttribute(1745027097)]
        bool IsDeleted {
            [DispIdAttribute(1745027097)]
            get;
        }
        
        [DispIdAttribute(1745027096)]
        bool IsChanged {
            [DispIdAttribute(1745027096)]
            get;
        }
        
        [DispIdAttribute(1745027095)]
        bool IsValid {
            [DispIdAttribute(1745027095)]
            get;
        }
        
        /// <summary>
        /// BrokenRules arrives as a BSTR, reaches callers as a string and has no setter, like the
        /// flags above it.
        /// </summary>
        [DispIdAttribute(1745027094)]
        string BrokenRules {
            [DispIdAttribute(1745027094)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Properties marshalled as Interface, such as Product here, return COM interface pointers
        /// that the runtime wraps for managed use. None of them declares a setter, so the object
        /// can be read but not replaced through this interface.
        /// </summary>
        [DispIdAttribute(1745027093)]
        Product Product {
            [DispIdAttribute(1745027093)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// AccountIDs is a read-only TextList paired with the settable AccountID string further
        /// down. The same pattern of a list plus a single ID repeats for VAT codes, warehouses,
        /// cost centres and cost units.
        /// </summary>
        [DispIdAttribute(1745027092)]
        TextList AccountIDs {
            [DispIdAttribute(1745027092)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027091)]
        TextList VatCodeIDs {
            [DispIdAttribute(1745027091)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Discount is a plain double, which crosses as an 8-byte floating value with no attribute
        /// needed, unlike the Currency-marshalled decimals that follow.
        /// </summary>
        [DispIdAttribute(1745027090)]
        double Discount {
            [DispIdAttribute(1745027090)]
            get;
            [DispIdAttribute(1745027090)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Currency marshaling carries a decimal as COM CURRENCY, a 64-bit integer scaled by
        /// 10,000. An amount of 12.5 crosses as 125000, so only four decimal places fit, and values
        /// beyond that integer's range cannot be converted.
        /// </summary>
        [DispIdAttribute(1745027089)]
        decimal OrderLineAmount {
            [DispIdAttribute(1745027089)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            // The setter needs its own parameter-level Currency attribute, because the return
            // attribute on the getter does not apply to the value passed in.
            [DispIdAttribute(1745027089)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        [DispIdAttribute(1745027088)]
        string Description {
            [DispIdAttribute(1745027088)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027088)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027087)]
        string Unit {
            [DispIdAttribute(1745027087)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027087)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027086)]
        decimal Price {
            [DispIdAttribute(1745027086)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027086)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        [DispIdAttribute(1745027085)]
        string VatCodeID {
            [DispIdAttribute(1745027085)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027085)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// VatPercentage has no setter, unlike VatCodeID just above it, so through this interface
        /// the percentage can only be read.
        /// </summary>
        [DispIdAttribute(1745027084)]
        double VatPercentage {
            [DispIdAttribute(1745027084)]
            get;
        }
        
        [DispIdAttribute(1745027083)]
        string AccountID {
            [DispIdAttribute(1745027083)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027083)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027082)]
        decimal QuantityOrdered {
            [DispIdAttribute(1745027082)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027082)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        [DispIdAttribute(1745027081)]
        decimal QuantityToDeliver {
            [DispIdAttribute(1745027081)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027081)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// DeliveryDate has no MarshalAs attribute, so DateTime uses its default COM form, the DATE
        /// type: a double counting days from the OLE Automation base date.
        /// </summary>
        [DispIdAttribute(1745027080)]
        System.DateTime DeliveryDate {
            [DispIdAttribute(1745027080)]
            get;
            [DispIdAttribute(1745027080)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// QuantityScale is a 16-bit short and read-only. PricePer and LineType below also declare
        /// no setter.
        /// </summary>
        [DispIdAttribute(1745027079)]
        short QuantityScale {
            [DispIdAttribute(1745027079)]
            get;
        }
        
        [DispIdAttribute(1745027078)]
        decimal PricePer {
            [DispIdAttribute(1745027078)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// LineType returns the OrderLineTypes enum, which crosses as its underlying integer value.
        /// </summary>
        [DispIdAttribute(1745027077)]
        OrderLineTypes LineType {
            [DispIdAttribute(1745027077)]
            get;
        }
        
        /// <summary>
        /// The three AutoCalc flags and PickListText are read-write booleans, and each assignment
        /// becomes a property put on the COM object.
        /// </summary>
        [DispIdAttribute(1745027076)]
        bool AutoCalcPrice {
            [DispIdAttribute(1745027076)]
            get;
            [DispIdAttribute(1745027076)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1745027075)]
        bool AutoCalcDiscount {
            [DispIdAttribute(1745027075)]
            get;
            [DispIdAttribute(1745027075)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1745027074)]
        bool AutoCalcAmount {
            [DispIdAttribute(1745027074)]
            get;
            [DispIdAttribute(1745027074)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1745027073)]
        bool PickListText {
            [DispIdAttribute(1745027073)]
            get;
            [DispIdAttribute(1745027073)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// XML is a read-write string marshalled as a BSTR in both directions.
        /// </summary>
        [DispIdAttribute(1745027072)]
        string XML {
            [DispIdAttribute(1745027072)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027072)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The dispatch IDs from here on do not continue the sequence above and are not in numeric
        /// order. Each member's vtable slot still comes from its position, so these members must
        /// stay after XML and in this order rather than being sorted by ID.
        /// </summary>
        [DispIdAttribute(1745027126)]
        TextList WarehouseIDs {
            [DispIdAttribute(1745027126)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027125)]
        string WarehouseID {
            [DispIdAttribute(1745027125)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027125)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// QuantityDelivered and QuantityBackorder are settable Currency-marshalled decimals like
        /// the other quantities, so the same four-decimal limit and 64-bit range apply.
        /// </summary>
        [DispIdAttribute(1745027128)]
        decimal QuantityDelivered {
            [DispIdAttribute(1745027128)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027128)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        [DispIdAttribute(1745027127)]
        decimal QuantityBackorder {
            [DispIdAttribute(1745027127)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027127)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        [DispIdAttribute(1745027129)]
        string DiscountAccountID {
            [DispIdAttribute(1745027129)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027129)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// ProductCustomFields returns another interface-marshalled object and has no setter.
        /// </summary>
        [DispIdAttribute(1745027130)]
        ProductCustomFields ProductCustomFields {
            [DispIdAttribute(1745027130)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// CostCentreKey and CostUnitKey are read-write BSTR strings, each declared beside its
        /// TextList and single-ID properties.
        /// </summary>
        [DispIdAttribute(1745027136)]
        string CostCentreKey {
            [DispIdAttribute(1745027136)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027136)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027135)]
        TextList CostCentreIDs {
            [DispIdAttribute(1745027135)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027134)]
        string CostCentreID {
            [DispIdAttribute(1745027134)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027134)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027133)]
        string CostUnitKey {
            [DispIdAttribute(1745027133)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027133)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027132)]
        TextList CostUnitIDs {
            [DispIdAttribute(1745027132)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027131)]
        string CostUnitID {
            [DispIdAttribute(1745027131)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027131)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// AutoUnmatchToPurchase is read-write, while MatchedToPurchase, the last member, declares
        /// only a getter.
        /// </summary>
        [DispIdAttribute(1745027138)]
        bool AutoUnmatchToPurchase {
            [DispIdAttribute(1745027138)]
            get;
            [DispIdAttribute(1745027138)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1745027137)]
        bool MatchedToPurchase {
            [DispIdAttribute(1745027137)]
            get;
        }
    }
}
