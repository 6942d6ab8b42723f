/*
 * Declares the early-bound COM contract through which managed code drives an order object:
 * connecting it to an Administration, loading it by ID, reading and editing header fields, and
 * then saving, deleting or undoing. Because the interface is marked ComImport and has a Guid, the
 * runtime supplies every method body and forwards each call to the COM object behind it. Along the
 * way it converts strings to BSTR, decimals to CURRENCY and interface-typed values to COM
 * interface pointers. Members take three shapes: plain methods; properties whose getter and setter
 * share one DispId; and two values exposed both as explicit get_/set_ pairs with a by-reference
 * setter and as separate write-only _ByVal properties. No state lives on the managed side, so
 * every property read is a new call into the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// Casting a COM object to this interface makes the runtime query it with this Guid, so the
    /// Guid must match the COM side exactly. With no InterfaceType attribute the interface is
    /// treated as dual, and declaration order fixes the vtable slots. Inserting, removing or
    /// reordering members therefore misroutes early-bound calls even while every DispId stays
    /// correct. FHidden only hides the interface in type-library browsers.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("E9030700-A382-4FDE-B837-0E5707E52368")]
    public interface Order___v6
    {
        /// <summary>
        /// Runtime as the method code type means there is no managed body; the call goes straight
        /// through to the COM object. The argument is passed as a COM interface pointer, so it must
        /// be a COM object or a managed object the runtime can expose to COM.
        /// </summary>
        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809402)]
        void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Administration);

        /// <summary>
        /// A read-only getter that returns an interface pointer wrapped for managed use; nothing in
        /// this declaration ties it to the value passed to Connect.
        /// </summary>
        [DispId(1745027109)]
        Administration Administration
        {
            [DispId(1745027109)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// By default a bool crosses COM as VARIANT_BOOL, where true is -1 and false is 0; the
        /// runtime turns that into a .NET bool, so callers never see -1.
        /// </summary>
        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809403)]
        bool CanClear();

        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809404)]
        void Clear();

        /// <summary>
        /// The ID is copied into a BSTR for the call; a null .NET string is sent as a null BSTR
        /// pointer.
        /// </summary>
        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809405)]
        void Load([In] [MarshalAs(UnmanagedType.BStr)] string OrderID);

        /// <summary>
        /// Returns nothing; SaveAndReturnKey further down is the variant that hands back a string
        /// after saving.
        /// </summary>
        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809406)]
        void Save();

        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809407)]
        void Delete();

        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809408)]
        void Undo();

        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid declare getters only, so assigning any of them
        /// will not compile, and each read is a separate COM call.
        /// </summary>
        [DispId(1745027108)]
        bool IsNew
        {
            [DispId(1745027108)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(1745027107)]
        bool IsDeleted
        {
            [DispId(1745027107)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(1745027106)]
        bool IsChanged
        {
            [DispId(1745027106)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(1745027105)]
        bool IsValid
        {
            [DispId(1745027105)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// The BSTR the COM object returns is copied into a managed string and then freed by the
        /// marshaller, so callers own only the managed copy.
        /// </summary>
        [DispId(1745027104)]
        string BrokenRules
        {
            [DispId(1745027104)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Each read of an interface-typed property makes a COM call and returns a runtime-callable
        /// wrapper around the pointer. Keeping the result in a local avoids repeating that call
        /// inside loops.
        /// </summary>
        [DispId(1745027103)]
        OrderLines OrderLines
        {
            [DispId(1745027103)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The interface pairs several writable ID strings with a read-only TextList getter of a
        /// similar name, such as CurrencyID and CurrencyIDs. The declaration itself enforces no
        /// link between the two.
        /// </summary>
        [DispId(1745027102)]
        TextList CurrencyIDs
        {
            [DispId(1745027102)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The getter and setter share one DispId, so late-bound callers see a single read-write
        /// property.
        /// </summary>
        [DispId(1745027101)]
        string CurrencyID
        {
            [DispId(1745027101)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027101)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027100)]
        TextList PaymentConditionIDs
        {
            [DispId(1745027100)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027099)]
        TextList DeliveryConditionIDs
        {
            [DispId(1745027099)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027098)]
        TextList VatScenarioIDs
        {
            [DispId(1745027098)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027097)]
        TextList CostUnitIDs
        {
            [DispId(1745027097)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027096)]
        TextList CostCentreIDs
        {
            [DispId(1745027096)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027095)]
        TextList CollectiveInvoiceSystemIDs
        {
            [DispId(1745027095)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027094)]
        Customer Customer
        {
            [DispId(1745027094)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027093)]
        string OrderID
        {
            [DispId(1745027093)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027093)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A DateTime crosses COM as an OLE Automation DATE: a double counting days, with time of
        /// day as the fraction, so 0.5 is twelve hours past the base day. DateTimeKind is not
        /// carried across, and values read back have an unspecified kind.
        /// </summary>
        [DispId(1745027092)]
        DateTime OrderDate
        {
            [DispId(1745027092)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1745027092)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(1745027091)]
        string PaymentConditionID
        {
            [DispId(1745027091)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027091)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027090)]
        string DeliveryConditionID
        {
            [DispId(1745027090)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027090)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// An enum crosses as its underlying integer, and the marshaller does not check that the
        /// number is a defined member.
        /// </summary>
        [DispId(1745027089)]
        ExtChargeVatTypes ChargeVatType
        {
            [DispId(1745027089)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1745027089)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(1745027088)]
        string VatScenarioID
        {
            [DispId(1745027088)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027088)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027087)]
        string CostUnitID
        {
            [DispId(1745027087)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027087)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027086)]
        string CostCentreID
        {
            [DispId(1745027086)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027086)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027085)]
        string Reference
        {
            [DispId(1745027085)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027085)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Passed as a plain 8-byte floating-point value; unlike the amount properties, no CURRENCY
        /// scaling applies.
        /// </summary>
        [DispId(1745027084)]
        double Discount
        {
            [DispId(1745027084)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1745027084)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(1745027083)]
        string InvoiceAddress
        {
            [DispId(1745027083)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027083)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Currency marshalling sends a decimal as a 64-bit integer scaled by 10,000, so 12.5
        /// crosses as 125000 and at most four decimal places survive. This property is read-only.
        /// </summary>
        [DispId(1745027082)]
        decimal CreditSqueeze
        {
            [DispId(1745027082)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027081)]
        string DeliveryAddress
        {
            [DispId(1745027081)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027081)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027080)]
        bool Blocked
        {
            [DispId(1745027080)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1745027080)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// Like every Total…Amount property here, this is a read-only CURRENCY value limited to
        /// four decimal places.
        /// </summary>
        [DispId(1745027079)]
        decimal TotalGoodsAmount
        {
            [DispId(1745027079)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        /// <summary>
        /// Declared as an explicit SpecialName method instead of a C# property because the setter
        /// takes its value by reference, so C# callers write set_CollectiveInvoiceSystemID(ref id).
        /// In and Out mean the string is copied to the COM side and copied back afterwards, so the
        /// caller's variable may hold a different string after the call.
        /// </summary>
        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027078)]
        void set_CollectiveInvoiceSystemID([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Shares the setter's DispId, so late-bound clients see one property while early-bound C#
        /// code calls the two methods separately.
        /// </summary>
        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027078)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CollectiveInvoiceSystemID();

        [DispId(1745027077)]
        decimal TotalDiscountAmount
        {
            [DispId(1745027077)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027076)]
        decimal TotalCreditSqeezeAmount
        {
            [DispId(1745027076)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027075)]
        decimal TotalVatAmount
        {
            [DispId(1745027075)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027074)]
        decimal TotalOrderAmount
        {
            [DispId(1745027074)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        /// <summary>
        /// The same by-reference setter shape as set_CollectiveInvoiceSystemID, here for an enum:
        /// the value is copied in and then copied back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027073)]
        void set_OrderType([In] [Out] ref OrderTypes p0);

        /// <summary>
        /// Paired with set_OrderType under one DispId; reading the order type is only possible
        /// through this method.
        /// </summary>
        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027073)]
        OrderTypes get_OrderType();

        /// <summary>
        /// The whole value is copied into or out of a BSTR on every access, so repeated reads of a
        /// large string each pay the full copy.
        /// </summary>
        [DispId(1745027072)]
        string XML
        {
            [DispId(1745027072)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027072)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// DispIds in this later block do not follow declaration order, which is harmless: vtable
        /// slots come from position in the interface and late binding uses the DispId.
        /// </summary>
        [DispId(1745027137)]
        OrderStates OrderState
        {
            [DispId(1745027137)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1745027137)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(1745027139)]
        string AccountManagerID
        {
            [DispId(1745027139)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027139)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027138)]
        TextList AccountManagerIDs
        {
            [DispId(1745027138)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A write-only counterpart to set_CollectiveInvoiceSystemID with its own DispId; it takes
        /// the value directly, so plain assignment works and nothing is copied back. Reads still go
        /// through get_CollectiveInvoiceSystemID.
        /// </summary>
        [DispId(1745027141)]
        string CollectiveInvoiceSystemID_ByVal
        {
            [DispId(1745027141)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A write-only, by-value setter for the order type, allowing simple assignment; reading
        /// still uses get_OrderType.
        /// </summary>
        [DispId(1745027140)]
        OrderTypes OrderType_ByVal
        {
            [DispId(1745027140)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// Like Save, but it also returns a BSTR that the marshaller turns into a managed string.
        /// </summary>
        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809432)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();

        /// <summary>
        /// A read-only string; callers cannot set it through this interface.
        /// </summary>
        [DispId(1745027161)]
        string ProjectKey
        {
            [DispId(1745027161)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns a VARIANT_BOOL converted to a .NET bool; the declaration records nothing else
        /// about what it changes on the object.
        /// </summary>
        [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809464)]
        bool CalcOrderSurcharge();

        /// <summary>
        /// The Key and ID forms of the surcharge VAT code are both writable; the declaration does
        /// not say which one wins if both are set.
        /// </summary>
        [DispId(1745027165)]
        string OrderSurchargeVatCodeKey
        {
            [DispId(1745027165)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027165)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027164)]
        string OrderSurchargeVatCodeID
        {
            [DispId(1745027164)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027164)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027163)]
        TextList VatCodeIDs
        {
            [DispId(1745027163)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A read-write CURRENCY value, so assigning 1.23456m cannot keep the fifth decimal place,
        /// and decimals beyond the 64-bit scaled range fail to convert.
        /// </summary>
        [DispId(1745027162)]
        decimal OrderSurcharge
        {
            [DispId(1745027162)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027162)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        [DispId(1745027198)]
        TextList CustomerPersonIDs
        {
            [DispId(1745027198)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027197)]
        string CustomerPersonID
        {
            [DispId(1745027197)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027197)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027196)]
        string CustomerPersonKey
        {
            [DispId(1745027196)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027196)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027195)]
        string SalesEmployeeKey
        {
            [DispId(1745027195)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027195)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027194)]
        TextList SalesEmployeeIDs
        {
            [DispId(1745027194)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027193)]
        string SalesEmployeeID
        {
            [DispId(1745027193)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027193)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A read-only flag that sits beside the writable InvoiceOrder flag; the interface declares
        /// no rule linking the two.
        /// </summary>
        [DispId(1745027201)]
        bool IsValidForInvoicing
        {
            [DispId(1745027201)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(1745027200)]
        bool InvoiceOrder
        {
            [DispId(1745027200)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1745027200)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// A getter-only interface pointer; each read returns a wrapper from a new COM call.
        /// </summary>
        [DispId(1745027199)]
        OrderProcessData OrderProcessData
        {
            [DispId(1745027199)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027205)]
        bool AutoUnmatchToPurchase
        {
            [DispId(1745027205)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1745027205)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// A read-only state flag next to the writable AutoUnmatchToPurchase and AutoCheckFiat
        /// flags.
        /// </summary>
        [DispId(1745027204)]
        bool MatchedToPurchase
        {
            [DispId(1745027204)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(1745027203)]
        bool AutoCheckFiat
        {
            [DispId(1745027203)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1745027203)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// This is the last member, so new members appended after it keep every existing vtable
        /// slot in place.
        /// </summary>
        [DispId(1745027202)]
        string ApprovedBy
        {
            [DispId(1745027202)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027202)]
            [MethodImpl(MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
