/*
 * Declares a managed view of an order object that lives in COM, so none of its members has a
 * managed body. The runtime binds the interface to a COM object by its GUID and turns each call
 * into a COM call through a runtime-generated stub. Connect receives an Administration object.
 * Load, Save, SaveAndReturnKey, Delete, Undo and Clear act on the whole record, and read-only
 * flags and totals report on it. Header fields are read and written as properties, and option
 * lists come back as TextList objects. Strings cross as BSTR, money as CURRENCY and sub-objects as
 * interface pointers, and the getter and setter of each property share one DispId for late-bound
 * callers.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ComImport with this Guid makes the runtime obtain the interface by QueryInterface on that
    /// IID, so the Guid must match the component's type library exactly. With no InterfaceType
    /// attribute the interface is treated as dual. Its vtable slots follow the declaration order
    /// below, so inserting, removing or reordering any member shifts every later slot, and
    /// early-bound calls then land on the wrong COM method.
    /// </summary>
    [TypeLibType(((short)(16)))]
    [Guid("8231EC9A-F1A4-453F-B6A0-DFD8B3318A9F")]
    [ComImport()]
    public interface Order___v2
    {
        
        /// <summary>
        /// Administration is passed as a COM interface pointer. MethodImpl InternalCall with a
        /// Runtime code type marks the body as supplied by the runtime's COM call stub, and every
        /// member below carries the same marking.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809402)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Read-only. The returned COM pointer is wrapped by the runtime in a managed callable
        /// wrapper, and a null pointer arrives as null.
        /// </summary>
        [DispId(1745027109)]
        Administration Administration
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027109)]
            get;
        }
        
        /// <summary>
        /// A bool result in a COM interface defaults to VARIANT_BOOL, where true is -1 and false is
        /// 0. On return the marshaler turns any nonzero value into true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809403)]
        bool CanClear();
        
        /// <summary>
        /// PreserveSig is not set anywhere here. A failing HRESULT from the COM object is therefore
        /// thrown as a managed exception instead of being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809404)]
        void Clear();
        
        /// <summary>
        /// OrderID is marshaled as a BSTR, a length-prefixed UTF-16 string. The marshaler allocates
        /// it for the call and frees it afterwards, and because the parameter is [In] only, nothing
        /// is copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809405)]
        void Load([In()] [MarshalAs(UnmanagedType.BStr)] string OrderID);
        
        /// <summary>
        /// Declared with no result. SaveAndReturnKey further down is the separate slot that returns
        /// a string after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809406)]
        void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809407)]
        void Delete();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809408)]
        void Undo();
        
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid have getters only, so assigning them from C#
        /// does not compile. Their DispIds count down from 1745027108 to 1745027105 while their
        /// vtable slots count up. Late binding depends only on the number and early binding only on
        /// the position, so neither may be changed.
        /// </summary>
        [DispId(1745027108)]
        bool IsNew
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027108)]
            get;
        }
        
        [DispId(1745027107)]
        bool IsDeleted
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027107)]
            get;
        }
        
        [DispId(1745027106)]
        bool IsChanged
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027106)]
            get;
        }
        
        [DispId(1745027105)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027105)]
            get;
        }
        
        /// <summary>
        /// The returned BSTR is copied into a new managed string and then freed. A null BSTR comes
        /// back as null rather than as an empty string.
        /// </summary>
        [DispId(1745027104)]
        string BrokenRules
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027104)]
            get;
        }
        
        /// <summary>
        /// Returns another COM interface pointer and has no setter, so the OrderLines object itself
        /// cannot be swapped through this interface.
        /// </summary>
        [DispId(1745027103)]
        OrderLines OrderLines
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027103)]
            get;
        }
        
        /// <summary>
        /// Like the other properties ending in IDs, this returns a TextList interface and is
        /// read-only. The single-value CurrencyID that follows is a read-write string, and nothing
        /// in this declaration links the two.
        /// </summary>
        [DispId(1745027102)]
        TextList CurrencyIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027102)]
            get;
        }
        
        [DispId(1745027101)]
        string CurrencyID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027101)]
            get;
            // [In] only: the value is copied into a BSTR for the call, and any change the callee
            // makes to it is not copied back.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027101)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027100)]
        TextList PaymentConditionIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027100)]
            get;
        }
        
        [DispId(1745027099)]
        TextList DeliveryConditionIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027099)]
            get;
        }
        
        [DispId(1745027098)]
        TextList VatScenarioIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027098)]
            get;
        }
        
        [DispId(1745027097)]
        TextList CostUnitIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027097)]
            get;
        }
        
        [DispId(1745027096)]
        TextList CostCentreIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027096)]
            get;
        }
        
        [DispId(1745027095)]
        TextList CollectiveInvoiceSystemIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027095)]
            get;
        }
        
        /// <summary>
        /// Read-only interface pointer. A caller that keeps the returned wrapper holds a reference
        /// to the COM object until the wrapper is released or collected.
        /// </summary>
        [DispId(1745027094)]
        Customer Customer
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027094)]
            get;
        }
        
        /// <summary>
        /// Read-write, unlike the Load parameter of the same name, which is only passed in. Setting
        /// it is a separate COM call from Load.
        /// </summary>
        [DispId(1745027093)]
        string OrderID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027093)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027093)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// DateTime is marshaled to the COM DATE type, a double whose whole part counts days from
        /// the OLE epoch and whose fraction is the time of day. A fraction of 0.25 therefore means
        /// 06:00, and DateTime.Kind is not carried across.
        /// </summary>
        [DispId(1745027092)]
        DateTime OrderDate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027092)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027092)]
            [param: In()]
            set;
        }
        
        [DispId(1745027091)]
        string PaymentConditionID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027091)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027091)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027090)]
        string DeliveryConditionID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027090)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027090)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Enum values cross as their underlying integer without range checks. A number with no
        /// named member in ExtChargeVatTypes is therefore passed through unchanged in both
        /// directions.
        /// </summary>
        [DispId(1745027089)]
        ExtChargeVatTypes ChargeVatType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027089)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027089)]
            [param: In()]
            set;
        }
        
        [DispId(1745027088)]
        string VatScenarioID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027088)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027088)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027087)]
        string CostUnitID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027087)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027087)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027086)]
        string CostCentreID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027086)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027086)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027085)]
        string Reference
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027085)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027085)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A plain 8-byte double, unlike the money amounts marshaled as CURRENCY. A value such as
        /// 0.1 is therefore carried as the nearest binary double and not exactly.
        /// </summary>
        [DispId(1745027084)]
        double Discount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027084)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027084)]
            [param: In()]
            set;
        }
        
        [DispId(1745027083)]
        string InvoiceAddress
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027083)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027083)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The CURRENCY result is converted to decimal. CURRENCY stores the amount times 10000 in a
        /// 64-bit integer, so 12.5 arrives as 125000 and is read back as 12.5000. Every CURRENCY
        /// value fits in a decimal, so this read-only getter cannot overflow.
        /// </summary>
        [DispId(1745027082)]
        decimal CreditSqueeze
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027082)]
            get;
        }
        
        [DispId(1745027081)]
        string DeliveryAddress
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027081)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027081)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-write VARIANT_BOOL. A managed true is sent as -1.
        /// </summary>
        [DispId(1745027080)]
        bool Blocked
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027080)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027080)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-only, as are TotalDiscountAmount, TotalCreditSqeezeAmount, TotalVatAmount and
        /// TotalOrderAmount. All five return CURRENCY, so each is exact to four decimal places.
        /// </summary>
        [DispId(1745027079)]
        decimal TotalGoodsAmount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027079)]
            get;
        }
        
        /// <summary>
        /// This property put takes its value by reference ([In, Out] ref), which a C# setter cannot
        /// express. It is therefore declared as explicit SpecialName get_/set_ methods that share
        /// DispId 1745027078 and take two vtable slots in this order. Because of [Out], the BSTR is
        /// copied back into the caller's variable after the call, so pass a variable that may be
        /// overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1745027078)]
        void set_CollectiveInvoiceSystemID([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// The getter half of the pair, kept after the setter to hold its vtable slot. It returns a
        /// BSTR that is converted into a new managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        [DispId(1745027078)]
        string get_CollectiveInvoiceSystemID();
        
        [DispId(1745027077)]
        decimal TotalDiscountAmount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027077)]
            get;
        }
        
        [DispId(1745027076)]
        decimal TotalCreditSqeezeAmount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027076)]
            get;
        }
        
        [DispId(1745027075)]
        decimal TotalVatAmount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027075)]
            get;
        }
        
        [DispId(1745027074)]
        decimal TotalOrderAmount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027074)]
            get;
        }
        
        /// <summary>
        /// The same by-reference put pattern as CollectiveInvoiceSystemID, applied to an enum. The
        /// callee receives a pointer to the integer value, and whatever it leaves there is copied
        /// back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1745027073)]
        void set_OrderType([In()] [Out()] ref OrderTypes p0);
        
        /// <summary>
        /// The getter for the same DispId 1745027073. It must stay directly after set_OrderType so
        /// the vtable layout is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispId(1745027073)]
        OrderTypes get_OrderType();
        
        /// <summary>
        /// Read-write string. Any text is sent as a BSTR without checks on the managed side.
        /// </summary>
        [DispId(1745027072)]
        string XML
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027072)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027072)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// DispId 1745027137 jumps above the run that ends at 1745027072, yet this member sits
        /// after XML in the vtable. Both the number and the position must stay as declared.
        /// </summary>
        [DispId(1745027137)]
        OrderStates OrderState
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027137)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027137)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-write string, paired with the read-only AccountManagerIDs list declared next.
        /// </summary>
        [DispId(1745027139)]
        string AccountManagerID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027139)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027139)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027138)]
        TextList AccountManagerIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027138)]
            get;
        }
        
        /// <summary>
        /// A write-only property with its own DispId that takes the string by value. Callers can
        /// assign a literal or an expression without a ref variable, and nothing is copied back. C#
        /// allows assigning it but not reading it.
        /// </summary>
        [DispId(1745027141)]
        string CollectiveInvoiceSystemID_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027141)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A by-value, write-only counterpart to set_OrderType with its own DispId 1745027140. The
        /// enum is passed as its integer and no value is returned to the caller.
        /// </summary>
        [DispId(1745027140)]
        OrderTypes OrderType_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027140)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Returns a BSTR converted into a managed string. Its method DispId 1610809432 belongs to
        /// the 1610809xxx series used by Connect and the other methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809432)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// Read-only string, with no matching setter or list in this interface.
        /// </summary>
        [DispId(1745027161)]
        string ProjectKey
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027161)]
            get;
        }
        
        /// <summary>
        /// Returns a VARIANT_BOOL as bool. A failing HRESULT is thrown as an exception instead of
        /// producing false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809464)]
        bool CalcOrderSurcharge();
        
        /// <summary>
        /// OrderSurchargeVatCodeKey and OrderSurchargeVatCodeID below are two independent
        /// read-write strings with separate DispIds. Setting one from managed code does not set the
        /// other.
        /// </summary>
        [DispId(1745027165)]
        string OrderSurchargeVatCodeKey
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027165)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027165)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027164)]
        string OrderSurchargeVatCodeID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027164)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027164)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-only TextList, returned as a new wrapper around the COM interface pointer.
        /// </summary>
        [DispId(1745027163)]
        TextList VatCodeIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027163)]
            get;
        }
        
        /// <summary>
        /// Read-write CURRENCY, the only money amount here that has a setter.
        /// </summary>
        [DispId(1745027162)]
        decimal OrderSurcharge
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027162)]
            get;
            // decimal is converted to CURRENCY before the call. Digits beyond four decimal places
            // are rounded away, and a value outside roughly ±922,337,203,685,477 cannot be
            // represented, so the conversion throws OverflowException before the COM object is
            // reached.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027162)]
            [param: MarshalAs(UnmanagedType.Currency)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// CustomerPersonIDs is a read-only TextList. CustomerPersonID and CustomerPersonKey that
        /// follow are separate read-write strings with their own DispIds.
        /// </summary>
        [DispId(1745027198)]
        TextList CustomerPersonIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027198)]
            get;
        }
        
        [DispId(1745027197)]
        string CustomerPersonID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027197)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027197)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027196)]
        string CustomerPersonKey
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027196)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027196)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The sales-employee members follow the same shape as the customer-person ones: a key
        /// string, a read-only TextList, then an ID string, each with its own DispId.
        /// </summary>
        [DispId(1745027195)]
        string SalesEmployeeKey
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027195)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027195)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027194)]
        TextList SalesEmployeeIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027194)]
            get;
        }
        
        [DispId(1745027193)]
        string SalesEmployeeID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027193)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027193)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-only VARIANT_BOOL, separate from IsValid above. Each is a distinct DispId and
        /// vtable slot.
        /// </summary>
        [DispId(1745027201)]
        bool IsValidForInvoicing
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027201)]
            get;
        }
        
        /// <summary>
        /// Read-write bool, while IsValidForInvoicing above has no setter.
        /// </summary>
        [DispId(1745027200)]
        bool InvoiceOrder
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027200)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027200)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-only interface pointer to an OrderProcessData object.
        /// </summary>
        [DispId(1745027199)]
        OrderProcessData OrderProcessData
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027199)]
            get;
        }
        
        /// <summary>
        /// Read-write, whereas MatchedToPurchase next has a getter only and cannot be assigned from
        /// C#.
        /// </summary>
        [DispId(1745027205)]
        bool AutoUnmatchToPurchase
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027205)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027205)]
            [param: In()]
            set;
        }
        
        [DispId(1745027204)]
        bool MatchedToPurchase
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027204)]
            get;
        }
        
        /// <summary>
        /// Read-write VARIANT_BOOL, declared just before the ApprovedBy string.
        /// </summary>
        [DispId(1745027203)]
        bool AutoCheckFiat
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027203)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027203)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The last vtable slots of the interface. Any new member must be appended after this
        /// property so the existing slots keep their positions.
        /// </summary>
        [DispId(1745027202)]
        string ApprovedBy
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027202)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027202)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
    }
}
