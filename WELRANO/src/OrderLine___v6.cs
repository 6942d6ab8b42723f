/*
 * Declares managed COM interop bindings for an order-entry component: a hidden interface for one
 * order line, a COM class for the collection of order lines, and a fixed-layout struct of order
 * fields for marshalling. None of the members has a managed body, so every call goes through the
 * runtime's COM interop to the registered server, and all state lives in the COM objects rather
 * than in managed fields. Callers reach line objects through the collection's Add and Item methods
 * or by enumerating it. Failing HRESULTs from the server surface as exceptions, usually
 * COMException.
 */
namespace WELRANO {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface ID used by QueryInterface when a COM object is cast to this type,
    /// so changing it makes every cast fail. FHidden only hides the interface from type library
    /// browsers and does not change how calls work.
    /// </summary>
    [ComImportAttribute()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [GuidAttribute("0647BCD4-BB1F-4A14-8721-7ABA67E21C4B")]
    public interface OrderLine___v6 {
        /// <summary>
        /// The DispId is only used by late-bound IDispatch callers. Managed code calling through
        /// this interface uses the vtable slot instead.
        /// </summary>
        [DispIdAttribute(1610809395)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
        
        [DispIdAttribute(1610809396)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Undo();
        
        /// <summary>
        /// Only a getter is declared, so the value is read-only from managed code. The accessor
        /// repeats the property's DispId, and the two must stay equal. The same pattern holds for
        /// IsDeleted, IsChanged and IsValid below.
        /// </summary>
        [DispIdAttribute(1745027098)]
        bool IsNew {
            [DispIdAttribute(1745027098)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1745027097)]
        bool IsDeleted {
            [DispIdAttribute(1745027097)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1745027096)]
        bool IsChanged {
            [DispIdAttribute(1745027096)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1745027095)]
        bool IsValid {
            [DispIdAttribute(1745027095)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The BSTR result is copied into a managed string. A null BSTR from the server arrives as
        /// null rather than an empty string, so check for both.
        /// </summary>
        [DispIdAttribute(1745027094)]
        string BrokenRules {
            [DispIdAttribute(1745027094)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns a runtime callable wrapper around the server's interface. Each read is a
        /// cross-process or cross-apartment call, so keep the reference in a local when reading
        /// several of its members.
        /// </summary>
        [DispIdAttribute(1745027093)]
        Product Product {
            [DispIdAttribute(1745027093)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only interface reference, like VatCodeIDs, WarehouseIDs, CostCentreIDs and
        /// CostUnitIDs. The property itself cannot be replaced from managed code.
        /// </summary>
        [DispIdAttribute(1745027092)]
        TextList AccountIDs {
            [DispIdAttribute(1745027092)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027091)]
        TextList VatCodeIDs {
            [DispIdAttribute(1745027091)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Typed as double, unlike the Currency-marshalled amounts and prices. Combining it with
        /// them needs an explicit conversion, for example (decimal)line.Discount.
        /// </summary>
        [DispIdAttribute(1745027090)]
        double Discount {
            [DispIdAttribute(1745027090)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1745027090)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Marshalled as COM CURRENCY, a 64-bit integer scaled by 10,000. Only four decimal places
        /// and roughly plus or minus 922 trillion fit, so a value like 1.23456 cannot pass through
        /// unchanged.
        /// </summary>
        [DispIdAttribute(1745027089)]
        decimal OrderLineAmount {
            [DispIdAttribute(1745027089)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            // [In] marks the value as passed one way to the server. Whatever the server does with
            // it must be read back through the getter.
            [DispIdAttribute(1745027089)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1745027088)]
        string Description {
            [DispIdAttribute(1745027088)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027088)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1745027087)]
        string Unit {
            [DispIdAttribute(1745027087)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027087)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Same CURRENCY limits as OrderLineAmount: four decimal places, so a price of 0.00001
        /// cannot be represented.
        /// </summary>
        [DispIdAttribute(1745027086)]
        decimal Price {
            [DispIdAttribute(1745027086)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027086)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1745027085)]
        string VatCodeID {
            [DispIdAttribute(1745027085)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027085)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-only double with no setter on this interface.
        /// </summary>
        [DispIdAttribute(1745027084)]
        double VatPercentage {
            [DispIdAttribute(1745027084)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1745027083)]
        string AccountID {
            [DispIdAttribute(1745027083)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027083)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Quantities also use CURRENCY, so fractional quantities keep four decimals. For example,
        /// 2.5 survives exactly but 1/3 arrives as 0.3333.
        /// </summary>
        [DispIdAttribute(1745027082)]
        decimal QuantityOrdered {
            [DispIdAttribute(1745027082)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027082)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Settable CURRENCY value with the same four-decimal limit.
        /// </summary>
        [DispIdAttribute(1745027081)]
        decimal QuantityToDeliver {
            [DispIdAttribute(1745027081)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027081)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A DateTime in a COM interface is marshalled as an OLE Automation DATE, a double counting
        /// days. Very fine time components may not round-trip exactly.
        /// </summary>
        [DispIdAttribute(1745027080)]
        DateTime DeliveryDate {
            [DispIdAttribute(1745027080)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1745027080)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-only 16-bit integer.
        /// </summary>
        [DispIdAttribute(1745027079)]
        short QuantityScale {
            [DispIdAttribute(1745027079)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only CURRENCY value.
        /// </summary>
        [DispIdAttribute(1745027078)]
        decimal PricePer {
            [DispIdAttribute(1745027078)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Read-only enum value. The enum type is declared elsewhere in the namespace.
        /// </summary>
        [DispIdAttribute(1745027077)]
        OrderLineTypes LineType {
            [DispIdAttribute(1745027077)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// bool on a COM interface is marshalled as VARIANT_BOOL by default. The same applies to
        /// AutoCalcDiscount, AutoCalcAmount, PickListText and the purchase-matching flags below.
        /// </summary>
        [DispIdAttribute(1745027076)]
        bool AutoCalcPrice {
            [DispIdAttribute(1745027076)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1745027076)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1745027075)]
        bool AutoCalcDiscount {
            [DispIdAttribute(1745027075)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1745027075)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1745027074)]
        bool AutoCalcAmount {
            [DispIdAttribute(1745027074)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1745027074)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1745027073)]
        bool PickListText {
            [DispIdAttribute(1745027073)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1745027073)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR, with the same null-versus-empty caution as BrokenRules.
        /// </summary>
        [DispIdAttribute(1745027072)]
        string XML {
            [DispIdAttribute(1745027072)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027072)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// DispIds jump here relative to the members above. Slot order still follows declaration
        /// order, so new members must be appended at the end, never inserted.
        /// </summary>
        [DispIdAttribute(1745027126)]
        TextList WarehouseIDs {
            [DispIdAttribute(1745027126)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027125)]
        string WarehouseID {
            [DispIdAttribute(1745027125)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027125)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Settable CURRENCY quantity, as is QuantityBackorder below.
        /// </summary>
        [DispIdAttribute(1745027128)]
        decimal QuantityDelivered {
            [DispIdAttribute(1745027128)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027128)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1745027127)]
        decimal QuantityBackorder {
            [DispIdAttribute(1745027127)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027127)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR.
        /// </summary>
        [DispIdAttribute(1745027129)]
        string DiscountAccountID {
            [DispIdAttribute(1745027129)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027129)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Returns an interface wrapper, read-only like the TextList properties.
        /// </summary>
        [DispIdAttribute(1745027130)]
        ProductCustomFields ProductCustomFields {
            [DispIdAttribute(1745027130)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// CostCentreKey and CostCentreID are separate properties with separate DispIds and slots.
        /// Setting one is a different call from setting the other.
        /// </summary>
        [DispIdAttribute(1745027136)]
        string CostCentreKey {
            [DispIdAttribute(1745027136)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027136)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1745027135)]
        TextList CostCentreIDs {
            [DispIdAttribute(1745027135)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027134)]
        string CostCentreID {
            [DispIdAttribute(1745027134)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027134)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Same pairing as CostCentreKey and CostCentreID, with its own DispIds and slots.
        /// </summary>
        [DispIdAttribute(1745027133)]
        string CostUnitKey {
            [DispIdAttribute(1745027133)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027133)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispIdAttribute(1745027132)]
        TextList CostUnitIDs {
            [DispIdAttribute(1745027132)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027131)]
        string CostUnitID {
            [DispIdAttribute(1745027131)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027131)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Settable VARIANT_BOOL flag.
        /// </summary>
        [DispIdAttribute(1745027138)]
        bool AutoUnmatchToPurchase {
            [DispIdAttribute(1745027138)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1745027138)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Getter only, so it cannot be changed through this interface.
        /// </summary>
        [DispIdAttribute(1745027137)]
        bool MatchedToPurchase {
            [DispIdAttribute(1745027137)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// A ComImport class. Constructing it with new asks COM to create the object for this class ID.
    /// If the server is not registered, construction throws a COMException instead of returning an
    /// object.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("47E736EE-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComSourceInterfacesAttribute("WELRANO.__OrderLines\0\0")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [DefaultMemberAttribute("Item")]
    public class OrderLinesClass : _OrderLines, OrderLines, __OrderLines_Event, System.Collections.IEnumerable {
        /// <summary>
        /// Index is marshalled as a VARIANT, so any value that fits in one can be passed. Which
        /// kinds of index the server accepts is not declared here.
        /// </summary>
        [DispIdAttribute(0)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern OrderLine Item([MarshalAs(UnmanagedType.Struct)] [InAttribute()] object Index);
        
        /// <summary>
        /// Count is a method rather than a property, and each call crosses to the server. Read it
        /// once before a loop instead of on every iteration.
        /// </summary>
        [DispIdAttribute(1610809359)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator, which is what makes foreach work. Elements arrive typed
        /// as object and must be cast.
        /// </summary>
        [DispIdAttribute(-4)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Void call; any failure reported by the server comes back as an exception.
        /// </summary>
        [DispIdAttribute(1610809360)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Same name as the line-level Undo but a separate DispId, dispatched on the collection
        /// object.
        /// </summary>
        [DispIdAttribute(1610809361)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
        
        /// <summary>
        /// Returns the new line as an interface wrapper. Set its properties through the returned
        /// reference.
        /// </summary>
        [DispIdAttribute(1610809362)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern OrderLine Add();
    }
    
    /// <summary>
    /// Sequential layout means field order is memory order, so fields must not be reordered,
    /// inserted or removed. Pack=4 caps alignment at 4 bytes. For example, PrintCounter, a 2-byte
    /// short, followed by the 8-byte CreditSqueezePerc puts the double 4 bytes after the short's
    /// start instead of the 8 bytes natural alignment would give.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    [GuidAttribute("A48149B9-59A1-4B0C-9608-4C52B329C79E")]
    public struct OrderProps
    {
        /// <summary>
        /// Flags here are 16-bit integers rather than bool, which keeps each field 2 bytes in the
        /// layout. Test them as numbers, since this struct does not show which nonzero value means
        /// set.
        /// </summary>
        public short flgNew;
        
        public short flgDeleted;
        
        /// <summary>
        /// BStr fields hold BSTR pointers, so each takes pointer size in the native layout. Their
        /// offsets therefore differ between 32-bit and 64-bit processes.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        
        public short BackOrder;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string OrderID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string MainOrderID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerID;
        
        /// <summary>
        /// DateTime fields are marshalled as OLE DATE doubles, 8 bytes aligned to 4 under this
        /// packing.
        /// </summary>
        public DateTime OrderDate;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string PaymentConditionID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string DeliveryConditionID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ChargeVatType;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string VatScenarioID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CostUnitID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CostCentreID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Reference;
        
        /// <summary>
        /// An 8-byte double that follows a pointer-sized BSTR field.
        /// </summary>
        public double Discount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Status;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string InvoiceAddress;
        
        public short PrintCounter;
        
        /// <summary>
        /// This is the double in the Pack=4 example: it sits right after the 2-byte PrintCounter
        /// plus 2 bytes of padding.
        /// </summary>
        public double CreditSqueezePerc;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string DeliveryAddress;
        
        public short Blocked;
        
        /// <summary>
        /// The field size follows the enum's underlying type, which is declared outside this
        /// struct. Changing that type changes every later offset.
        /// </summary>
        public OrderTypes OrderType;
        
        public short CreditOrder;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CollectiveInvoiceSystemID;
        
        /// <summary>
        /// Last field, so its size sets the struct's total size along with the 4-byte packing.
        /// </summary>
        public OrderStates OrderState;
    }
}
