/*
 * Defines COM-interop value types that describe one order line and a set of line kinds. Both
 * structs lay fields out sequentially with 4-byte packing. Strings cross as BSTR, money and
 * quantities as COM CURRENCY, and MainOrderLineID as a VARIANT. OrderLineProps2 repeats every
 * OrderLineProps field in the same order, then appends more. Because of that, the fields the two
 * structs share sit at the same offsets. OrderLineTypes numbers the kinds of line from 1 to 6.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Sequential layout with Pack=4 fixes field order and caps alignment at 4 bytes. The 8-byte
    /// Currency, double and DateTime fields may therefore start at 4-byte offsets. Inserting,
    /// removing or reordering fields shifts every later offset that unmanaged code expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("F902A834-D07B-49F9-B3A2-E21249073101")]
    public struct OrderLineProps {
        
        public short flgNew;
        
        public short flgDeleted;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string OrderID;
        
        public short OrderLineID;
        
        /// <summary>
        /// UnmanagedType.Struct marshals an object field as a VARIANT, so this field can carry no
        /// value or values of differing types. OrderLineID, by contrast, is a plain 16-bit integer.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public object MainOrderLineID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string LineType;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ProductID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Unit;
        
        public short QuantityScale;
        
        /// <summary>
        /// Currency marshals a decimal as a 64-bit integer scaled by 10,000, which keeps four
        /// decimal places. For example, 12.5 travels as 125000. Values beyond that integer's range
        /// cannot be converted.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Price;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal PricePer;
        
        /// <summary>
        /// Discount is a double, not Currency, so it crosses as an 8-byte floating-point value
        /// without the four-place scaling.
        /// </summary>
        public double Discount;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal OrderLineAmount;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal OrderLineAmountIncl;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal OrderLineAmountExcl;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeID;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal VatPercentage;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountID;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal QuantityOrdered;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal QuantityToDeliver;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal QuantityDelivered;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal QuantityBackorder;
        
        /// <summary>
        /// A DateTime field in a marshalled struct crosses as an OLE Automation DATE, which is a
        /// double counting days.
        /// </summary>
        public System.DateTime DeliveryDate;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string StatusID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string PickListText;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string WarehouseID;
    }
    
    /// <summary>
    /// Every field up to WarehouseID matches OrderLineProps in type, attribute and order. Only the
    /// fields after it are new, so the first part of both layouts is identical.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("3A766E88-DE1C-4622-BD8C-3B60FE1CBEA8")]
    public struct OrderLineProps2 {
        
        public short flgNew;
        
        public short flgDeleted;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string OrderID;
        
        public short OrderLineID;
        
        [MarshalAs(UnmanagedType.Struct)]
        public object MainOrderLineID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string LineType;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ProductID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Unit;
        
        public short QuantityScale;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Price;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal PricePer;
        
        public double Discount;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal OrderLineAmount;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal OrderLineAmountIncl;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal OrderLineAmountExcl;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeID;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal VatPercentage;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountID;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal QuantityOrdered;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal QuantityToDeliver;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal QuantityDelivered;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal QuantityBackorder;
        
        public System.DateTime DeliveryDate;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string StatusID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string PickListText;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string WarehouseID;
        
        /// <summary>
        /// From here on, fields exist only in OrderLineProps2 and sit after the shared part of the
        /// layout.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string DiscountAccountKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string EmployeeKey;
        
        public short WeekNumber;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string GUID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string MatchedToPurchase;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string SubProjectKey;
        
        public short PaymentTerm;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string TicketNumber;
    }
    
    /// <summary>
    /// Members start at 1, so default(OrderLineTypes), which is 0, matches no named member, not
    /// even oltUnknown.
    /// </summary>
    [Guid("47E73632-3EEA-11D5-8400-00A0C9CA15AD")]
    public enum OrderLineTypes {
        
        oltUnknown = 1,
        
        oltNonStockProduct = 2,
        
        oltStockProduct = 3,
        
        oltText = 4,
        
        oltAmount = 5,
        
        oltConstellation = 6,
    }
}
