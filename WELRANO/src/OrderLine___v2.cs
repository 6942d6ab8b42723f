/*
 * Declares the managed view of an existing COM order-line object, so .NET code can drive it
 * through the runtime's COM interop; nothing here implements it. Callers get an instance from
 * elsewhere and cast it to this interface, which queries the object for the interface ID in the
 * Guid attribute. Each member maps to a COM method or property accessor: DispIds serve late-bound
 * calls, and declaration order fixes the slot for early-bound calls. The marshalling attributes
 * convert strings to BSTR, decimals to CURRENCY and object results to interface pointers. Several
 * settable ID strings sit beside getter-only TextList properties of the same stem.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means the runtime never expects a managed implementation, and a cast of a COM
    /// object to this type throws InvalidCastException if the object doesn't support the IID. With
    /// no InterfaceType attribute the interface is treated as dual, so declaration order, accessors
    /// included, is the vtable order. Adding, removing or reordering members shifts every later
    /// slot and sends calls to the wrong entry. FHidden only marks the type as hidden in the
    /// type-library description and doesn't stop calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.GuidAttribute("D517A30F-B559-453E-9846-0D0D91371B7E")]
    public interface OrderLine___v2 {
        
        /// <summary>
        /// Takes nothing and returns nothing. Because the signature isn't PreserveSig, a failing
        /// HRESULT from the COM side arrives as an exception, typically COMException, so a caller
        /// that must react to a refused delete has to catch it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        void Delete();
        
        /// <summary>
        /// Uses the same error path as Delete. Here and on every member, the DispId must match the
        /// type library: late-bound callers such as IDispatch or dynamic look members up by these
        /// numbers, while early-bound calls ignore them and use vtable position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        void Undo();
        
        /// <summary>
        /// Has no setter, so it can't be assigned through this interface. The getter repeats the
        /// property's DispId, which is how COM pairs accessors with their property. By default bool
        /// crosses as VARIANT_BOOL, and any nonzero value, including the COM true value -1, becomes
        /// true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        bool IsNew {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            get;
        }
        
        /// <summary>
        /// Comes back as a BSTR that the marshaller converts to a managed string and frees. A null
        /// BSTR arrives as null rather than as an empty string, so callers shouldn't assume a
        /// non-null result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
        /// Product, and a null pointer becomes null. The wrapper keeps a COM reference until it is
        /// released or collected, so code that must free the object promptly has to call
        /// Marshal.ReleaseComObject itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        WELRANO.Product Product {
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// AccountIDs is one of five getter-only TextList properties, each paired with a settable
        /// string of the same stem (AccountID, VatCodeID, WarehouseID, CostCentreID, CostUnitID).
        /// This interface doesn't tie the two together, so any check that an assigned ID appears in
        /// the list can only happen inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        WELRANO.TextList AccountIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        WELRANO.TextList VatCodeIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A plain double with default marshalling, unlike the money and quantity properties that
        /// go through CURRENCY. It therefore keeps binary floating-point precision rather than four
        /// fixed decimal places.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        double Discount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Currency marshalling turns the decimal into a COM CURRENCY, a 64-bit integer that counts
        /// ten-thousandths. Only four decimal places survive, and the range is about plus or minus
        /// 922,337,203,685,477.5807. A decimal outside that range fails to convert and throws
        /// before reaching COM. In marks the setter's value as input only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        decimal OrderLineAmount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// Description and the other BStr setters allocate a BSTR from the managed string for the
        /// duration of the call and free it afterwards. A null string is passed as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        string Description {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        string Unit {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Price has the same CURRENCY limits as OrderLineAmount. For example, 19.99 crosses intact
        /// as 199,900 ten-thousandths, but 0.00005 can't be held in four decimal places.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        decimal Price {
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        string VatCodeID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A getter-only double, while VatCodeID above is settable. Nothing in this interface lets
        /// the percentage be assigned directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        double VatPercentage {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string AccountID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// QuantityOrdered, QuantityToDeliver, QuantityDelivered and QuantityBackorder all marshal
        /// as CURRENCY, so quantities are limited to four decimal places too; for example, 2.5
        /// crosses as 25,000 units.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        decimal QuantityOrdered {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        decimal QuantityToDeliver {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// DateTime marshals by default as an OLE Automation DATE, a double holding whole days plus
        /// a fraction of a day. DateTime.Kind isn't carried across, so time-zone intent is lost in
        /// both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        System.DateTime DeliveryDate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A 16-bit signed value with no setter, so only the COM object determines it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        short QuantityScale {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            get;
        }
        
        /// <summary>
        /// Getter-only CURRENCY. Converting CURRENCY to decimal always fits because decimal's range
        /// is wider, so reading this can't fail on range the way the setters can.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        decimal PricePer {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// The enum crosses as its underlying integer. A value returned by COM that has no named
        /// OrderLineTypes member is still held as that raw number, so a switch over LineType needs
        /// a default branch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        WELRANO.OrderLineTypes LineType {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            get;
        }
        
        /// <summary>
        /// AutoCalcPrice, AutoCalcDiscount and AutoCalcAmount are settable flags. This declaration
        /// says nothing about when or how they affect Price, Discount or OrderLineAmount; that is
        /// decided inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        bool AutoCalcPrice {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        bool AutoCalcDiscount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        bool AutoCalcAmount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        bool PickListText {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Readable and writable as a BSTR, with no limit on length or content here. Any parsing of
        /// an assigned string happens on the COM side, and a failure comes back as an exception
        /// through the HRESULT path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// From here the DispIds jump and no longer follow declaration order. That is harmless
        /// because late binding looks members up by number and early binding uses vtable position.
        /// Even so, new members must go at the end and need a DispId not already in use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
        WELRANO.TextList WarehouseIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
        string WarehouseID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// QuantityDelivered carries a higher DispId than QuantityBackorder yet is declared first.
        /// The numbers and the slot order disagree by design of the type library, so neither should
        /// be reordered to line them up.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        decimal QuantityDelivered {
            [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        decimal QuantityBackorder {
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
        string DiscountAccountID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Wrapped as ProductCustomFields, with the same null and wrapper-lifetime behaviour as
        /// Product.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        WELRANO.ProductCustomFields ProductCustomFields {
            [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// CostCentreKey and CostUnitKey are settable strings separate from CostCentreID and
        /// CostUnitID, with their own DispIds. The interface doesn't say whether assigning one
        /// changes the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027136)]
        string CostCentreKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027136)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027136)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027135)]
        WELRANO.TextList CostCentreIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027135)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027134)]
        string CostCentreID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027134)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027134)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
        string CostUnitKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
        WELRANO.TextList CostUnitIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        string CostUnitID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A settable flag, while MatchedToPurchase below is getter-only, so through this interface
        /// managed code can read the matched state but never set it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027138)]
        bool AutoUnmatchToPurchase {
            [System.Runtime.InteropServices.DispIdAttribute(1745027138)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027138)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The last declared member, so it holds the final vtable slot; anything added to the
        /// interface must come after it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027137)]
        bool MatchedToPurchase {
            [System.Runtime.InteropServices.DispIdAttribute(1745027137)]
            get;
        }
    }
}
