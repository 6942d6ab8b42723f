/*
 * Declares COM interop definitions for a product and product-supplier component: fixed-layout
 * record structs, an imported product collection class, a product-supplier class with an event
 * source, a product state enum and a hidden product-supplier interface. None of the members run
 * managed logic. Each extern member forwards through the runtime's COM interop to the registered
 * component its GUID identifies, and the marshaling attributes decide how strings, money values
 * and dates cross that boundary. The numbered Props structs are successive record versions. Each
 * repeats its predecessor's fields in the same order and appends new ones at the end.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// Record passed across COM. Sequential layout with Pack=4 fixes the field order and caps
    /// alignment at 4 bytes, so reordering, inserting or retyping any field moves the offsets the
    /// unmanaged side reads.
    /// </summary>
    [GuidAttribute("5923A8E1-A0C1-4CB2-8CEB-3F8FBCC4D47E")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ProductProps2
    {
        /// <summary>
        /// The flags are 16-bit shorts rather than bool, so the native side sees exactly two bytes
        /// each, and the pair fills one 4-byte slot ahead of the first string.
        /// </summary>
        public short flgNew;
        public short flgDeleted;
        /// <summary>
        /// BStr strings cross as length-prefixed COM strings allocated through the COM allocator,
        /// not as raw character pointers.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)] public string sRecordID;
        public short FiscalYear;
        [MarshalAs(UnmanagedType.BStr)] public string ProductID;
        [MarshalAs(UnmanagedType.BStr)] public string ShortName;
        [MarshalAs(UnmanagedType.BStr)] public string Description;
        [MarshalAs(UnmanagedType.BStr)] public string ProductType;
        [MarshalAs(UnmanagedType.BStr)] public string ProductGroupID;
        [MarshalAs(UnmanagedType.BStr)] public string AccountID;
        /// <summary>
        /// A Currency field carries a decimal as a 64-bit integer count of ten-thousandths, so
        /// 12.34 travels as 123400. Values with more than four decimals lose the extra digits, and
        /// values outside the Currency range fail to marshal.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)] public decimal PricePer;
        /// <summary>
        /// With Pack=4, the Currency after this short starts at the next 4-byte boundary. That
        /// leaves 2 padding bytes, where natural 8-byte alignment could need up to 6.
        /// </summary>
        public short QuantityScale;
        [MarshalAs(UnmanagedType.Currency)] public decimal PriceVatIncl;
        [MarshalAs(UnmanagedType.Currency)] public decimal PriceVatExcl;
        [MarshalAs(UnmanagedType.Currency)] public decimal StockTransferPrice;
        [MarshalAs(UnmanagedType.Currency)] public decimal CurrentStock;
        [MarshalAs(UnmanagedType.Currency)] public decimal MinStock;
        [MarshalAs(UnmanagedType.Currency)] public decimal MaxStock;
        [MarshalAs(UnmanagedType.BStr)] public string Unit;
        [MarshalAs(UnmanagedType.BStr)] public string VatCodeID;
        [MarshalAs(UnmanagedType.BStr)] public string ProductDiscountGroupID;
        public int PurchaseOrderCount;
        public int StockTransactionCount;
        [MarshalAs(UnmanagedType.BStr)] public string ProductState;
        [MarshalAs(UnmanagedType.BStr)] public string PublishOnWeb;
    };

    /// <summary>
    /// Repeats every ProductProps2 field in the same order and adds two shorts at the end, so
    /// ProductProps2's layout is an exact prefix of this one.
    /// </summary>
    [GuidAttribute("823B4634-8B38-47D7-8DCE-A4B7235DA490")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ProductProps3
    {
        public short flgNew;
        public short flgDeleted;
        [MarshalAs(UnmanagedType.BStr)] public string sRecordID;
        public short FiscalYear;
        [MarshalAs(UnmanagedType.BStr)] public string ProductID;
        [MarshalAs(UnmanagedType.BStr)] public string ShortName;
        [MarshalAs(UnmanagedType.BStr)] public string Description;
        [MarshalAs(UnmanagedType.BStr)] public string ProductType;
        [MarshalAs(UnmanagedType.BStr)] public string ProductGroupID;
        [MarshalAs(UnmanagedType.BStr)] public string AccountID;
        [MarshalAs(UnmanagedType.Currency)] public decimal PricePer;
        public short QuantityScale;
        [MarshalAs(UnmanagedType.Currency)] public decimal PriceVatIncl;
        [MarshalAs(UnmanagedType.Currency)] public decimal PriceVatExcl;
        [MarshalAs(UnmanagedType.Currency)] public decimal StockTransferPrice;
        [MarshalAs(UnmanagedType.Currency)] public decimal CurrentStock;
        [MarshalAs(UnmanagedType.Currency)] public decimal MinStock;
        [MarshalAs(UnmanagedType.Currency)] public decimal MaxStock;
        [MarshalAs(UnmanagedType.BStr)] public string Unit;
        [MarshalAs(UnmanagedType.BStr)] public string VatCodeID;
        [MarshalAs(UnmanagedType.BStr)] public string ProductDiscountGroupID;
        public int PurchaseOrderCount;
        public int StockTransactionCount;
        [MarshalAs(UnmanagedType.BStr)] public string ProductState;
        [MarshalAs(UnmanagedType.BStr)] public string PublishOnWeb;
        /// <summary>
        /// The two appended shorts share one 4-byte slot, keeping the earlier offsets untouched.
        /// </summary>
        public short CheckStockBeforeUpdate;
        public short CheckPurchaseOrdersBeforeUpdate;
    };

    /// <summary>
    /// Same fields and order as ProductProps3, with one int appended.
    /// </summary>
    [GuidAttribute("FA0264D0-28E3-41BB-B405-F030BFA64763")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ProductProps4
    {
        public short flgNew;
        public short flgDeleted;
        [MarshalAs(UnmanagedType.BStr)] public string sRecordID;
        public short FiscalYear;
        [MarshalAs(UnmanagedType.BStr)] public string ProductID;
        [MarshalAs(UnmanagedType.BStr)] public string ShortName;
        [MarshalAs(UnmanagedType.BStr)] public string Description;
        [MarshalAs(UnmanagedType.BStr)] public string ProductType;
        [MarshalAs(UnmanagedType.BStr)] public string ProductGroupID;
        [MarshalAs(UnmanagedType.BStr)] public string AccountID;
        [MarshalAs(UnmanagedType.Currency)] public decimal PricePer;
        public short QuantityScale;
        [MarshalAs(UnmanagedType.Currency)] public decimal PriceVatIncl;
        [MarshalAs(UnmanagedType.Currency)] public decimal PriceVatExcl;
        [MarshalAs(UnmanagedType.Currency)] public decimal StockTransferPrice;
        [MarshalAs(UnmanagedType.Currency)] public decimal CurrentStock;
        [MarshalAs(UnmanagedType.Currency)] public decimal MinStock;
        [MarshalAs(UnmanagedType.Currency)] public decimal MaxStock;
        [MarshalAs(UnmanagedType.BStr)] public string Unit;
        [MarshalAs(UnmanagedType.BStr)] public string VatCodeID;
        [MarshalAs(UnmanagedType.BStr)] public string ProductDiscountGroupID;
        public int PurchaseOrderCount;
        public int StockTransactionCount;
        [MarshalAs(UnmanagedType.BStr)] public string ProductState;
        [MarshalAs(UnmanagedType.BStr)] public string PublishOnWeb;
        public short CheckStockBeforeUpdate;
        public short CheckPurchaseOrdersBeforeUpdate;
        public int IntrastatCode;
    };

    /// <summary>
    /// Same fields and order as ProductProps4, followed by two strings, a Currency, a date and
    /// another string.
    /// </summary>
    [GuidAttribute("FE7B712F-B33C-44CB-8204-DE91BB184430")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ProductProps5
    {
        public short flgNew;
        public short flgDeleted;
        [MarshalAs(UnmanagedType.BStr)] public string sRecordID;
        public short FiscalYear;
        [MarshalAs(UnmanagedType.BStr)] public string ProductID;
        [MarshalAs(UnmanagedType.BStr)] public string ShortName;
        [MarshalAs(UnmanagedType.BStr)] public string Description;
        [MarshalAs(UnmanagedType.BStr)] public string ProductType;
        [MarshalAs(UnmanagedType.BStr)] public string ProductGroupID;
        [MarshalAs(UnmanagedType.BStr)] public string AccountID;
        [MarshalAs(UnmanagedType.Currency)] public decimal PricePer;
        public short QuantityScale;
        [MarshalAs(UnmanagedType.Currency)] public decimal PriceVatIncl;
        [MarshalAs(UnmanagedType.Currency)] public decimal PriceVatExcl;
        [MarshalAs(UnmanagedType.Currency)] public decimal StockTransferPrice;
        [MarshalAs(UnmanagedType.Currency)] public decimal CurrentStock;
        [MarshalAs(UnmanagedType.Currency)] public decimal MinStock;
        [MarshalAs(UnmanagedType.Currency)] public decimal MaxStock;
        [MarshalAs(UnmanagedType.BStr)] public string Unit;
        [MarshalAs(UnmanagedType.BStr)] public string VatCodeID;
        [MarshalAs(UnmanagedType.BStr)] public string ProductDiscountGroupID;
        public int PurchaseOrderCount;
        public int StockTransactionCount;
        [MarshalAs(UnmanagedType.BStr)] public string ProductState;
        [MarshalAs(UnmanagedType.BStr)] public string PublishOnWeb;
        public short CheckStockBeforeUpdate;
        public short CheckPurchaseOrdersBeforeUpdate;
        public int IntrastatCode;
        [MarshalAs(UnmanagedType.BStr)] public string DiscountAccountKey;
        [MarshalAs(UnmanagedType.BStr)] public string CoverageAccountKey;
        [MarshalAs(UnmanagedType.Currency)] public decimal ProjectSurchargePerc;
        /// <summary>
        /// Inside a struct, DateTime marshals as an 8-byte OLE Automation date: a double counting
        /// days, with the fractional part holding the time of day.
        /// </summary>
        public DateTime LastUpdate;
        [MarshalAs(UnmanagedType.BStr)] public string ProjectEntryTypeKey;
    };

    /// <summary>
    /// Imported creatable class for a product collection. Constructing it asks COM to create the
    /// registered component for this GUID, and each extern member below dispatches to that object
    /// rather than to managed code.
    /// </summary>
    [ComImport, Guid("47E736FD-3EEA-11D5-8400-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class ProductSetClass : _ProductSet, ProductSet, System.Collections.IEnumerable
    {
        /// <summary>
        /// Receives the Administration object as a COM interface pointer.
        /// </summary>
        [DispId(1610809349)]
        public virtual extern void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// DispId 0 makes Item the default member, so late-bound callers can index the set
        /// directly. Index marshals as a VARIANT and passes whatever key the caller supplies.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Product Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(1610809350)]
        public virtual extern int Count();
        /// <summary>
        /// DispId -4 is the standard new-enum slot. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, so C# foreach can walk the set. The marshaler is
        /// referenced by its full assembly name.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [DispId(1610809351)]
        public virtual extern void Clear();
        /// <summary>
        /// CustomerID is marked optional. The int result comes straight back from the component.
        /// </summary>
        [DispId(1610809352)]
        public virtual extern int SelectQBE([In] [Optional] [MarshalAs(UnmanagedType.BStr)] string CustomerID);
        [DispId(1610809353)]
        public virtual extern void Remove();
        /// <summary>
        /// The four Move methods each return a Product interface pointer from the component.
        /// </summary>
        [DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Product MoveFirst();
        [DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Product MoveNext();
        [DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Product MovePrev();
        [DispId(1610809357)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Product MoveLast();
    }

    /// <summary>
    /// Members start at 1, so default(ProductStates), which is 0, matches none of the four named
    /// states.
    /// </summary>
    [GuidAttribute("426BC763-667A-11D5-8400-00A0C9CA15AD")]
    public enum ProductStates
    {
        /// <summary>
        /// Values are fixed by the type library; renumbering them changes what the component
        /// receives.
        /// </summary>
        psUnknown = 1,
        psActive = 2,
        psPassive = 3,
        psExpiring = 4,
    }

    /// <summary>
    /// Imported product-supplier class. ComSourceInterfaces lists the event interface as a
    /// null-separated name list ended by a double null, which lets .NET handlers subscribe to
    /// events raised through __ProductSupplier.
    /// </summary>
    [ComImport, Guid("47E736BE-3EEA-11D5-8400-00A0C9CA15AD"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("WELRANO.__ProductSupplier\0\0")]
    public class ProductSupplierClass : _ProductSupplier, ProductSupplier, __ProductSupplier_Event
    {
        /// <summary>
        /// Delete and Undo carry the same DispIds as in ProductSupplier___v0.
        /// </summary>
        [DispId(1610809374)]
        public virtual extern void Delete();
        [DispId(1610809375)]
        public virtual extern void Undo();
    }

    /// <summary>
    /// Supplier record marshaled the same way as the product records. Discount is a plain double,
    /// while the price and minimum order use Currency.
    /// </summary>
    [GuidAttribute("28E61D96-C8FE-44CD-AF6B-3ACB715DE66F")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ProductSupplierProps
    {
        public short flgNew;
        public short flgDeleted;
        [MarshalAs(UnmanagedType.BStr)] public string sRecordID;
        public int ProductSupplierID;
        [MarshalAs(UnmanagedType.BStr)] public string SupplierID;
        [MarshalAs(UnmanagedType.BStr)] public string PreferredSupplier;
        [MarshalAs(UnmanagedType.BStr)] public string PartNumber;
        [MarshalAs(UnmanagedType.BStr)] public string CurrencyID;
        [MarshalAs(UnmanagedType.Currency)] public decimal PriceCur;
        public double Discount;
        [MarshalAs(UnmanagedType.Currency)] public decimal MinOrderAmount;
    };

    /// <summary>
    /// Identical to ProductSupplierProps, with PurchaseSurchargePerc appended so the older layout
    /// stays a prefix.
    /// </summary>
    [GuidAttribute("84D43AE7-E665-416B-85BD-3D700D8A1E11")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct ProductSupplierProps2
    {
        public short flgNew;
        public short flgDeleted;
        [MarshalAs(UnmanagedType.BStr)] public string sRecordID;
        public int ProductSupplierID;
        [MarshalAs(UnmanagedType.BStr)] public string SupplierID;
        [MarshalAs(UnmanagedType.BStr)] public string PreferredSupplier;
        [MarshalAs(UnmanagedType.BStr)] public string PartNumber;
        [MarshalAs(UnmanagedType.BStr)] public string CurrencyID;
        [MarshalAs(UnmanagedType.Currency)] public decimal PriceCur;
        public double Discount;
        [MarshalAs(UnmanagedType.Currency)] public decimal MinOrderAmount;
        [MarshalAs(UnmanagedType.Currency)] public decimal PurchaseSurchargePerc;
    };

    /// <summary>
    /// Hidden interface with no InterfaceType attribute, so interop treats it as dual. Early-bound
    /// calls use vtable slots in declaration order, and moving or inserting a member shifts every
    /// later slot, while late-bound callers go through the DispIds.
    /// </summary>
    [ComImport, GuidAttribute("47E736BD-3EEA-11D5-8400-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ProductSupplier___v0
    {
        [DispId(1610809374)]
        void Delete();
        [DispId(1610809375)]
        void Undo();
        /// <summary>
        /// The status members are get-only, so callers can read them but cannot set them.
        /// </summary>
        [DispId(1745027086)]
        bool IsNew
        { [DispId(1745027086)] get; }
        [DispId(1745027085)]
        bool IsDeleted
        { [DispId(1745027085)] get; }
        [DispId(1745027084)]
        bool IsChanged
        { [DispId(1745027084)] get; }
        [DispId(1745027083)]
        bool IsValid
        { [DispId(1745027083)] get; }
        /// <summary>
        /// BrokenRules returns a BStr whose content the component produces.
        /// </summary>
        [DispId(1745027082)]
        string BrokenRules
        { [DispId(1745027082)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Getter and setter repeat the property's DispId because COM reaches both through one
        /// DISPID with different invoke kinds.
        /// </summary>
        [DispId(1745027081)]
        bool Preferred
        { [DispId(1745027081)] get; [DispId(1745027081)] [param: In] set; }
        [DispId(1745027080)]
        TextList CurrencyIDs
        { [DispId(1745027080)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Supplier and CurrencyIDs return interface pointers, not copies of records.
        /// </summary>
        [DispId(1745027078)]
        Supplier Supplier
        { [DispId(1745027078)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027077)]
        string PartNumber
        { [DispId(1745027077)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027077)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1745027076)]
        string CurrencyID
        { [DispId(1745027076)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027076)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1745027075)]
        decimal PriceCur
        { [DispId(1745027075)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(1745027075)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(1745027074)]
        double Discount
        { [DispId(1745027074)] get; [DispId(1745027074)] [param: In] set; }
        /// <summary>
        /// MinOrderAmount crosses as a plain double here, unlike the Currency-typed field of the
        /// same name in the Props structs.
        /// </summary>
        [DispId(1745027073)]
        double MinOrderAmount
        { [DispId(1745027073)] get; [DispId(1745027073)] [param: In] set; }
        /// <summary>
        /// XML is read-only and returned as a BStr.
        /// </summary>
        [DispId(1745027072)]
        string XML
        { [DispId(1745027072)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Declared last, so it takes the final vtable slot and leaves every earlier slot where it
        /// was. Its DispId sits outside the descending run used by the other members.
        /// </summary>
        [DispId(1745027104)]
        decimal PurchaseSurchargePerc
        { [DispId(1745027104)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(1745027104)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
    }
}
