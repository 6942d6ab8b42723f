/*
 * Declares the managed side of a COM order interface, so .NET code can call an order object that
 * lives outside the runtime through a runtime callable wrapper. No method or accessor has a
 * managed body. Each is marked InternalCall and forwarded to the COM object. Strings cross as
 * BSTRs, money totals as OLE CURRENCY, and other objects (Administration, OrderLines, TextList,
 * Customer, OrderProcessData) as interface pointers. With no InterfaceType attribute the interface
 * is treated as dual, so the declaration order must match the COM vtable as well as the dispatch
 * ids. CollectiveInvoiceSystemID and OrderType are set through by-ref methods, with write-only
 * _ByVal properties beside them for plain assignment.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// The Guid is the interface identifier the runtime passes to QueryInterface when a COM object
    /// is cast to Order___v7. If it differs from what the COM class exposes, the cast throws
    /// InvalidCastException. ComImport means the runtime supplies no implementation, so instances
    /// come only from wrapping an existing COM object.
    /// </summary>
    [Guid("8E55322E-62F0-4F89-86CD-6FC8DF7029A1")]
    [TypeLibType(16)]
    [ComImport]
    public interface Order___v7
    {
        /// <summary>
        /// Connect hands an Administration interface pointer to the order object, marshalled in
        /// only. Late-bound callers reach it through this dispatch id. Early-bound callers reach it
        /// through the vtable slot fixed by its position in the declaration.
        /// </summary>
        [DispId(0x6003003A)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// The property and its getter share one dispatch id; COM tells get from set by the invoke
        /// kind, not by the id. The returned Administration is wrapped in a runtime callable
        /// wrapper.
        /// </summary>
        [DispId(0x68030025)]
        Administration Administration
        {
            [DispId(0x68030025)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// On a COM interface a bool return is marshalled as VARIANT_BOOL by default. The COM
        /// side's -1 reads as true and 0 as false.
        /// </summary>
        [DispId(0x6003003B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CanClear();
        [DispId(0x6003003C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(0x6003003D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In] [MarshalAs(UnmanagedType.BStr)] string OrderID);
        /// <summary>
        /// None of the methods here is marked PreserveSig. A failing HRESULT from Save, Delete or
        /// Undo is therefore turned into a managed exception such as COMException rather than
        /// returned as a value.
        /// </summary>
        [DispId(0x6003003E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(0x6003003F)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(0x60030040)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid have getters only, so C# code can read them but
        /// cannot assign them. Each read is its own call into the COM object.
        /// </summary>
        [DispId(0x68030024)]
        bool IsNew
        {
            [DispId(0x68030024)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x68030023)]
        bool IsDeleted
        {
            [DispId(0x68030023)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x68030022)]
        bool IsChanged
        {
            [DispId(0x68030022)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x68030021)]
        bool IsValid
        {
            [DispId(0x68030021)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// BrokenRules comes back as a single BSTR, converted to one C# string, not as a
        /// collection.
        /// </summary>
        [DispId(0x68030020)]
        string BrokenRules
        {
            [DispId(0x68030020)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Each read of OrderLines yields a runtime callable wrapper around the interface pointer
        /// the COM side returns. The wrapper keeps a COM reference until it is collected or
        /// released with Marshal.ReleaseComObject.
        /// </summary>
        [DispId(0x6803001F)]
        OrderLines OrderLines
        {
            [DispId(0x6803001F)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// All eleven TextList properties here are get-only interface pointers. Most pair by name
        /// with a settable string property, such as CurrencyIDs with CurrencyID.
        /// </summary>
        [DispId(0x6803001E)]
        TextList CurrencyIDs
        {
            [DispId(0x6803001E)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The getter and setter share a dispatch id. The setter takes the value as an in-only
        /// BSTR, so nothing is written back to the caller's string.
        /// </summary>
        [DispId(0x6803001D)]
        string CurrencyID
        {
            [DispId(0x6803001D)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803001D)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
        [DispId(0x6803001C)]
        TextList PaymentConditionIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803001C)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x6803001B)]
        TextList DeliveryConditionIDs
        {
            [DispId(0x6803001B)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x6803001A)]
        TextList VatScenarioIDs
        {
            [DispId(0x6803001A)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x68030019)]
        TextList CostUnitIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030019)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x68030018)]
        TextList CostCentreIDs
        {
            [DispId(0x68030018)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x68030017)]
        TextList CollectiveInvoiceSystemIDs
        {
            [DispId(0x68030017)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Customer is get-only, so the customer object cannot be replaced through this interface.
        /// Only the members of the returned wrapper can be used on it.
        /// </summary>
        [DispId(0x68030016)]
        Customer Customer
        {
            [DispId(0x68030016)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x68030015)]
        string OrderID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030015)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030015)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// A DateTime without MarshalAs crosses as an OLE Automation DATE. That is a double whose
        /// whole part counts days and whose fraction is the time of day, so a fraction of .5 means
        /// noon. DateTime.Kind is not carried across.
        /// </summary>
        [DispId(0x68030014)]
        DateTime OrderDate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030014)]
            get;
            [DispId(0x68030014)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(0x68030013)]
        string PaymentConditionID
        {
            [DispId(0x68030013)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030013)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
        [DispId(0x68030012)]
        string DeliveryConditionID
        {
            [DispId(0x68030012)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030012)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
        /// <summary>
        /// ChargeVatType travels as the underlying integer of ExtChargeVatTypes. Both sides must
        /// therefore agree on the numeric value of every enum member, not just its name.
        /// </summary>
        [DispId(0x68030011)]
        ExtChargeVatTypes ChargeVatType
        {
            [DispId(0x68030011)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x68030011)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x68030010)]
        string VatScenarioID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030010)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030010)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x6803000F)]
        string CostUnitID
        {
            [DispId(0x6803000F)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803000F)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
        [DispId(0x6803000E)]
        string CostCentreID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803000E)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x6803000E)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x6803000D)]
        string Reference
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803000D)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x6803000D)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Discount is a plain double, unlike the money amounts, which cross as CURRENCY.
        /// </summary>
        [DispId(0x6803000C)]
        double Discount
        {
            [DispId(0x6803000C)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(0x6803000C)]
            set;
        }
        [DispId(0x6803000B)]
        string InvoiceAddress
        {
            [DispId(0x6803000B)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x6803000B)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// OLE CURRENCY is a 64-bit integer scaled by 10,000, so 19.99 is carried as 199900. The
        /// getter widens it to decimal, so a value read here never has more than four decimal
        /// places.
        /// </summary>
        [DispId(0x6803000A)]
        decimal CreditSqueeze
        {
            [DispId(0x6803000A)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        [DispId(0x68030009)]
        string DeliveryAddress
        {
            [DispId(0x68030009)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030009)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030008)]
        bool Blocked
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030008)]
            get;
            [DispId(0x68030008)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// TotalGoodsAmount and the four other Total...Amount properties are all get-only CURRENCY
        /// values; no setter exists for any of them.
        /// </summary>
        [DispId(0x68030007)]
        decimal TotalGoodsAmount
        {
            [DispId(0x68030007)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        /// <summary>
        /// This setter is exposed as a SpecialName method with a by-ref BSTR, so C# cannot use
        /// property syntax for it. The caller must pass a string variable with ref. Because the
        /// parameter is In and Out, the COM side may overwrite that variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x68030006)]
        void set_CollectiveInvoiceSystemID([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// The getter shares dispatch id 0x68030006 with set_CollectiveInvoiceSystemID and is the
        /// only way to read this value, since CollectiveInvoiceSystemID_ByVal has no getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x68030006)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CollectiveInvoiceSystemID();
        [DispId(0x68030005)]
        decimal TotalDiscountAmount
        {
            [DispId(0x68030005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        [DispId(0x68030004)]
        decimal TotalCreditSqeezeAmount
        {
            [DispId(0x68030004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        [DispId(0x68030003)]
        decimal TotalVatAmount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(0x68030003)]
            get;
        }
        [DispId(0x68030002)]
        decimal TotalOrderAmount
        {
            [DispId(0x68030002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        /// <summary>
        /// Like set_CollectiveInvoiceSystemID, this takes an OrderTypes value by reference. A call
        /// looks like set_OrderType(ref t), and t may hold a changed value after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x68030001)]
        void set_OrderType([In] [Out] ref OrderTypes p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0x68030001)]
        OrderTypes get_OrderType();
        [DispId(0x68030000)]
        string XML
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030000)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030000)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// OrderState is read and written as the integer value of OrderStates, so the numeric
        /// values of that enum must match the type library.
        /// </summary>
        [DispId(0x68030041)]
        OrderStates OrderState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030041)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(0x68030041)]
            set;
        }
        [DispId(0x68030043)]
        string AccountManagerID
        {
            [DispId(0x68030043)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030043)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x68030042)]
        TextList AccountManagerIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030042)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This write-only property has its own dispatch id, separate from the get_/set_ pair. It
        /// takes the value in only, so order.CollectiveInvoiceSystemID_ByVal = s needs no ref
        /// variable and s is never changed. Reading still goes through
        /// get_CollectiveInvoiceSystemID.
        /// </summary>
        [DispId(0x68030045)]
        string CollectiveInvoiceSystemID_ByVal
        {
            [DispId(0x68030045)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// The by-value counterpart of set_OrderType: plain assignment of an OrderTypes value with
        /// no write-back. Reads still use get_OrderType.
        /// </summary>
        [DispId(0x68030044)]
        OrderTypes OrderType_ByVal
        {
            [DispId(0x68030044)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Unlike Save, this returns a BSTR as a C# string. A failing HRESULT still surfaces as an
        /// exception, not as an empty result.
        /// </summary>
        [DispId(0x60030058)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();
        [DispId(0x68030061)]
        string ProjectKey
        {
            [DispId(0x68030061)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// The bool result is a VARIANT_BOOL, like CanClear's. Any failure reported through the
        /// HRESULT arrives as an exception instead of a false return.
        /// </summary>
        [DispId(0x60030078)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CalcOrderSurcharge();
        [DispId(0x68030065)]
        string OrderSurchargeVatCodeKey
        {
            [DispId(0x68030065)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030065)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(0x68030064)]
        string OrderSurchargeVatCodeID
        {
            [DispId(0x68030064)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030064)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }
        [DispId(0x68030063)]
        TextList VatCodeIDs
        {
            [DispId(0x68030063)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Unlike the totals, OrderSurcharge can be set as well as read. The setter converts the
        /// decimal to CURRENCY: 2.5m is carried as 25000. A value with more than four decimal
        /// places cannot be carried exactly, and one outside the CURRENCY range makes the
        /// conversion fail.
        /// </summary>
        [DispId(0x68030062)]
        decimal OrderSurcharge
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030062)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Currency)]
            [DispId(0x68030062)]
            set;
        }
        [DispId(0x68030086)]
        TextList CustomerPersonIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030086)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x68030085)]
        string CustomerPersonID
        {
            [DispId(0x68030085)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030085)]
            set;
        }
        [DispId(0x68030084)]
        string CustomerPersonKey
        {
            [DispId(0x68030084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030084)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030083)]
        string SalesEmployeeKey
        {
            [DispId(0x68030083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030083)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030082)]
        TextList SalesEmployeeIDs
        {
            [DispId(0x68030082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x68030081)]
        string SalesEmployeeID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030081)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x68030081)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// IsValidForInvoicing is get-only, while InvoiceOrder below has both getter and setter.
        /// Both cross as VARIANT_BOOL.
        /// </summary>
        [DispId(0x68030089)]
        bool IsValidForInvoicing
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030089)]
            get;
        }
        [DispId(0x68030088)]
        bool InvoiceOrder
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030088)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(0x68030088)]
            set;
        }
        /// <summary>
        /// OrderProcessData is a get-only interface pointer, wrapped like OrderLines and Customer.
        /// </summary>
        [DispId(0x68030087)]
        OrderProcessData OrderProcessData
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030087)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x6803008D)]
        bool AutoUnmatchToPurchase
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803008D)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803008D)]
            set;
        }
        /// <summary>
        /// MatchedToPurchase can only be read, whereas the neighbouring AutoUnmatchToPurchase and
        /// AutoCheckFiat flags can also be assigned.
        /// </summary>
        [DispId(0x6803008C)]
        bool MatchedToPurchase
        {
            [DispId(0x6803008C)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(0x6803008B)]
        bool AutoCheckFiat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803008B)]
            get;
            [DispId(0x6803008B)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// ApprovedBy is the last declared member. Because the interface is dual, a new member must
        /// go after it: inserting one earlier shifts the vtable slots of every later member, and
        /// early-bound calls would then reach the wrong COM method.
        /// </summary>
        [DispId(0x6803008A)]
        string ApprovedBy
        {
            [DispId(0x6803008A)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x6803008A)]
            set;
        }
    }
}
