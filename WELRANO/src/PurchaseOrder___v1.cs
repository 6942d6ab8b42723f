/*
 * Declares the managed COM interop surface that .NET code uses to drive purchase orders, stock
 * state, special prices and their lines, which live in unmanaged COM objects. No method or
 * property here has a managed body: the runtime routes each call to the COM object, with strings
 * crossing as BSTR, decimals as CURRENCY and DateTime values as OLE DATE. Callers reach
 * special-price lines through a SpecPrice's SpecPriceLines collection, whose Item, Add and
 * enumerator return SpecPriceLine proxies that have their own Delete. The COM side binds to the
 * Guids, DispIds, member order and enum values, not to names, so these must not change.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Hidden ComImport interface with no InterfaceType attribute, so the runtime treats it as
    /// dual. Early-bound calls use the vtable slot given by declaration order, and late-bound
    /// callers use the DispIds. Inserting or reordering members shifts every later slot and breaks
    /// early-bound calls into the COM object.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("33C9E4BF-1B43-44A9-BE22-EB0DD3C2F7EB")]
    public interface PurchaseOrder___v1
    {
        /// <summary>
        /// Getter only, so .NET code can read the flag but never assign it. Each read is a call
        /// into the COM object. By default a bool crosses COM interop as VARIANT_BOOL, where -1
        /// means true and 0 means false.
        /// </summary>
        [DispId(0x68030014)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030014)] get; }
        /// <summary>
        /// The COM object returns a BSTR, and the marshaler turns it into a .NET string. Like
        /// IsValid, it is read-only from managed code.
        /// </summary>
        [DispId(0x68030013)]
        string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030013)] get; }
        /// <summary>
        /// The marshaler returns the COM collection as a runtime-callable wrapper typed as
        /// PurchaseOrderLines. There is no setter, so callers can work with the collection but
        /// cannot replace it.
        /// </summary>
        [DispId(0x68030012)]
        WELRANO.PurchaseOrderLines PurchaseOrderLines { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030012)] get; }
        /// <summary>
        /// Getter and setter share one DispId, and IDispatch tells them apart by invoke kind
        /// (property get or put). The same holds for every read-write property below.
        /// </summary>
        [DispId(0x68030011)]
        string PurchaseOrderKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030011)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030011)] set; }
        [DispId(0x68030010)]
        string SupplierKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030010)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030010)] set; }
        [DispId(0x6803000f)]
        string DeliveryName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000f)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000f)] set; }
        [DispId(0x6803000e)]
        string DeliveryStreet1 { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000e)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000e)] set; }
        [DispId(0x6803000d)]
        string DeliveryStreet2 { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000d)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000d)] set; }
        [DispId(0x6803000c)]
        string DeliveryZipcode { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000c)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000c)] set; }
        [DispId(0x6803000b)]
        string DeliveryCity { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000b)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000b)] set; }
        [DispId(0x6803000a)]
        string DeliveryCountry { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000a)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000a)] set; }
        /// <summary>
        /// DateTime crosses as an OLE DATE, a double that counts whole days with the time of day as
        /// the fraction, so 06:00 travels as .25 of a day.
        /// </summary>
        [DispId(0x68030009)]
        DateTime OrderDate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030009)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030009)] set; }
        [DispId(0x68030008)]
        string PaymentConditionKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030008)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030008)] set; }
        [DispId(0x68030007)]
        string DeliveryConditionKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030007)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030007)] set; }
        [DispId(0x68030006)]
        string CurrencyKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030006)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030006)] set; }
        /// <summary>
        /// CURRENCY is a 64-bit integer scaled by 10,000. A value of 12.5 therefore travels as
        /// 125000, and digits past the fourth decimal place cannot be carried.
        /// </summary>
        [DispId(0x68030005)]
        decimal OrderDiscountPerc { [return: MarshalAs(UnmanagedType.Currency)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030005)] get; [param: In, MarshalAs(UnmanagedType.Currency)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030005)] set; }
        [DispId(0x68030001)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030001)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030001)] set; }
        [DispId(0x68030000)]
        string Reference { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030000)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030000)] set; }
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from the COM object surfaces in .NET as an
        /// exception rather than as a return value. This applies to Save, Clear, Connect and
        /// Exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030019)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001b)]
        void Clear();
        /// <summary>
        /// The Administration argument is passed to the COM side as an interface pointer. For a
        /// runtime-callable wrapper that pointer is the wrapped COM object's own.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001c)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] WELRANO.Administration Administration);
        /// <summary>
        /// The key goes in as a BSTR and the answer comes back as a bool, so the call does not
        /// change the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001f)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string PurchaseOrderKey);
        /// <summary>
        /// These DispIds run 0x21, 0x20, 0x22, out of numeric order. That is harmless for late
        /// binding, which looks members up by id, but the declared order still fixes their vtable
        /// slots after Exists.
        /// </summary>
        [DispId(0x68030021)]
        bool AutoCheckFiat { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030021)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030021)] set; }
        [DispId(0x68030020)]
        string ApprovedBy { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030020)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030020)] set; }
        [DispId(0x68030022)]
        string ProjectKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030022)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030022)] set; }
    }

    /// <summary>
    /// Creatable coclass: new RStockClass() asks COM to create the object registered under this
    /// Guid as its CLSID. ClassInterface None means no class interface is generated, so calls go
    /// through _RStock or RStock, the interfaces the class lists.
    /// </summary>
    [ComImport, Guid("426BC7D9-667A-11D5-8400-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class RStockClass : _RStock, RStock
    {
        /// <summary>
        /// Returns the COM object's state as a BSTR converted to a .NET string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetState();
        /// <summary>
        /// The ref BSTR is In and Out: the caller's string is sent, and whatever the COM side
        /// leaves in it is copied back into the caller's variable after the call. The return value
        /// is a VARIANT marshaled to object, so it may be a boxed value, a string, a COM wrapper or
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030005)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetState([In, Out, MarshalAs(UnmanagedType.BStr)] ref string State);
    }

    /// <summary>
    /// Same creatable-coclass pattern as RStockClass, under its own CLSID and interfaces.
    /// </summary>
    [ComImport, Guid("426BC7DB-667A-11D5-8400-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class RStocksClass : _RStocks, RStocks
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetState();
        /// <summary>
        /// Unlike RStockClass.SetState, this returns nothing, so code handling both classes cannot
        /// treat their SetState results alike. Buffer is still copied back to the caller after the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)]
        public virtual extern void SetState([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Buffer);
    }

    /// <summary>
    /// Enum values cross COM as 32-bit integers, so renumbering a member changes what the COM side
    /// receives.
    /// </summary>
    [Guid("841320C6-FAEE-44DF-BB51-B1EF855D1BB2")]
    public enum RequestingPrograms
    {
        /// <summary>
        /// Zero equals default(RequestingPrograms), so an unset field or variable reads as
        /// rpUnknown.
        /// </summary>
        rpUnknown = 0,
        rpCustomer = 1,
        rpOrder = 2,
        rpCustomerInvoice = 3
    }

    /// <summary>
    /// Numbering starts at 1, so default(SalesInvoiceTypes) is 0, which has no name. ToString gives
    /// "0" and Enum.IsDefined returns false for it.
    /// </summary>
    [Guid("5DBA96B4-857A-11D4-8400-00A0C9CA15AD")]
    public enum SalesInvoiceTypes
    {
        siUnknown = 1,
        siSales = 2,
        siCreditInvoice = 3,
        siBoth = 4
    }

    /// <summary>
    /// Coclass without the FCanCreate type-library flag. Its Save and Delete carry DispIds
    /// 0x60030015 and 0x60030016, the same ids SpecPrice___v0 declares for those methods.
    /// </summary>
    [ComImport, Guid("69DF42B7-2015-40D2-AF86-B4DE7DFCD80C"), ClassInterface(ClassInterfaceType.None)]
    public class SpecPriceClass : _SpecPrice, SpecPrice
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030015)]
        public virtual extern void Save();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030016)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// Line proxy whose only declared method is Delete. Within this code, lines are obtained
    /// through SpecPriceLinesClass.Item, Add or enumeration.
    /// </summary>
    [ComImport, Guid("5FE30CAB-1F94-4430-9C35-5C3E9EA1A886"), ClassInterface(ClassInterfaceType.None)]
    public class SpecPriceLineClass : _SpecPriceLine, SpecPriceLine
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// DefaultMember("Item") marks Item as the default member for callers that use it, such as
    /// late-bound code. Implementing IEnumerable lets C# foreach run over the collection.
    /// </summary>
    [ComImport, Guid("8B821A59-C239-43BA-AFB3-16312C26B5FD"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
    public class SpecPriceLinesClass : _SpecPriceLines, SpecPriceLines, System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        public virtual extern void DeleteAll();
        /// <summary>
        /// DispId 0 is DISPID_VALUE, so late-bound callers that invoke the collection's default
        /// member land here. Index is a 32-bit int and is passed in only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SpecPriceLine Item([In] int Index);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and TypeLibFunc 0x40 hides the member in type browsers. The
        /// custom marshaler wraps the COM IEnumVARIANT as an IEnumerator, so foreach yields objects
        /// that must be cast to SpecPriceLine.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// MinQuantity crosses as a COM double, and the result comes back as a SpecPriceLine
        /// interface wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SpecPriceLine Add([In] double MinQuantity);
    }

    /// <summary>
    /// Hidden ComImport interface describing a special price. The same dual-interface rule applies:
    /// declaration order fixes the vtable slots, and DispIds serve late-bound callers.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("25B0F0A0-C88F-4B4D-BA8B-3BD71F2DAA11")]
    public interface SpecPrice___v0
    {
        /// <summary>
        /// Key and IsNew are getters only, so managed code cannot set the identity or the
        /// new-record flag directly.
        /// </summary>
        [DispId(0x6803000c)]
        int Key { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000c)] get; }
        [DispId(0x6803000b)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000b)] get; }
        [DispId(0x6803000a)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000a)] get; }
        [DispId(0x68030009)]
        string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030009)] get; }
        /// <summary>
        /// Returns the price's line collection as an interface wrapper. This is the entry point for
        /// Item, Add and enumeration on SpecPriceLines.
        /// </summary>
        [DispId(0x68030008)]
        WELRANO.SpecPriceLines SpecPriceLines { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030008)] get; }
        [DispId(0x68030007)]
        string ProductKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030007)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030007)] set; }
        [DispId(0x68030006)]
        string DiscountGroupKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030006)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030006)] set; }
        [DispId(0x68030005)]
        string CustomerKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030005)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030005)] set; }
        [DispId(0x68030004)]
        string PriceListKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030004)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030004)] set; }
        [DispId(0x68030003)]
        string CurrencyKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030003)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030003)] set; }
        /// <summary>
        /// DateStart and DateEnd both cross as OLE DATE doubles. Nothing in this declaration
        /// relates one to the other.
        /// </summary>
        [DispId(0x68030002)]
        DateTime DateStart { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030002)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030002)] set; }
        [DispId(0x68030001)]
        DateTime DateEnd { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030001)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030001)] set; }
        [DispId(0x68030000)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030000)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030000)] set; }
        /// <summary>
        /// As with PurchaseOrder___v1, a failing HRESULT from Save or Delete is raised as an
        /// exception because PreserveSig is not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030015)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030016)]
        void Delete();
        /// <summary>
        /// Declared after Delete, so it takes the last vtable slot. Moving it would shift slots for
        /// early-bound callers, even though its DispId of 0x68030017 would still serve late
        /// binding.
        /// </summary>
        [DispId(0x68030017)]
        bool IsPromotion { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030017)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030017)] set; }
    }
}
