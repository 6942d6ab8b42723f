/*
 * Declares a COM-imported order interface, so managed code can drive an order object that lives in
 * an unmanaged component. No member has a body; the runtime forwards each call through a runtime
 * callable wrapper to the COM object. The members group into parameterless operations, scalar
 * order fields exposed as get/set properties, read-only totals and flags, and lists and related
 * objects returned as interface pointers. Strings cross as BSTR, decimal amounts as CURRENCY,
 * dates as DATE and flags as VARIANT_BOOL. Two fields are read through explicit get_ methods and
 * written either through a ref set_ method or through a separate write-only _ByVal property.
 */
namespace WELRANO {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The GUID is the interface identifier requested from the COM object when a wrapper is cast to
    /// this type; if it differs from what the component implements, the cast fails with
    /// InvalidCastException. With no InterfaceType attribute the interface is treated as dual, so
    /// calls bind to vtable slots in declaration order. Adding, removing or reordering members or
    /// accessors shifts every later slot and sends calls to the wrong native method. TypeLibType
    /// carries the type-library flags as a raw short.
    /// </summary>
    [GuidAttribute("47E736F4-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(16)))]
    public interface Order___v0 {
        
        /// <summary>
        /// The Administration reference flows into the component as an interface pointer and
        /// nothing is copied back. The DispId is the number late-bound IDispatch callers use;
        /// early-bound callers go by vtable position. Both must match the component.
        /// </summary>
        [DispIdAttribute(1610809402)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Connect([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Getter-only, so no setter slot exists; the returned interface pointer is wrapped by the
        /// runtime, and a null pointer comes back as null.
        /// </summary>
        [DispIdAttribute(1745027109)]
        Administration Administration {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027109)]
            get;
        }
        
        /// <summary>
        /// Without a MarshalAs override, bool on a COM interface member travels as VARIANT_BOOL and
        /// is converted to a managed bool. The result is computed entirely by the component.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809403)]
        bool CanClear();
        
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from the component surfaces as an exception
        /// rather than as a return value. Clear, Load, Save, Delete and Undo report errors only
        /// this way.
        /// </summary>
        [DispIdAttribute(1610809404)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// The runtime allocates a BSTR copy of the string for the call and frees it afterwards; a
        /// null string is passed as a null BSTR.
        /// </summary>
        [DispIdAttribute(1610809405)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Load([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string OrderID);
        
        [DispIdAttribute(1610809406)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Save();
        
        [DispIdAttribute(1610809407)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
        
        [DispIdAttribute(1610809408)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Undo();
        
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid are getter-only flags. Every read is a separate
        /// call into the component, and nothing is cached on the managed side.
        /// </summary>
        [DispIdAttribute(1745027108)]
        bool IsNew {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027108)]
            get;
        }
        
        [DispIdAttribute(1745027107)]
        bool IsDeleted {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027107)]
            get;
        }
        
        [DispIdAttribute(1745027106)]
        bool IsChanged {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027106)]
            get;
        }
        
        [DispIdAttribute(1745027105)]
        bool IsValid {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027105)]
            get;
        }
        
        /// <summary>
        /// The returned BSTR is copied into a managed string and then released by the marshaler, so
        /// the caller owns no native memory.
        /// </summary>
        [DispIdAttribute(1745027104)]
        string BrokenRules {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027104)]
            get;
        }
        
        /// <summary>
        /// Read-only navigation to the line collection as an interface pointer; changes go through
        /// the returned object, not through a setter here.
        /// </summary>
        [DispIdAttribute(1745027103)]
        OrderLines OrderLines {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027103)]
            get;
        }
        
        /// <summary>
        /// The getter-only list properties such as this one return a TextList interface. The
        /// related ID string, here CurrencyID below, is a separate call, and this declaration does
        /// not link the two.
        /// </summary>
        [DispIdAttribute(1745027102)]
        TextList CurrencyIDs {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027102)]
            get;
        }
        
        /// <summary>
        /// Getter and setter share one DispId because IDispatch tells property get from put by
        /// invoke flags, not by number.
        /// </summary>
        [DispIdAttribute(1745027101)]
        string CurrencyID {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027101)]
            get;
            // The setter takes the value in only; the runtime passes a temporary BSTR and frees it
            // after the call.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027101)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// PaymentConditionIDs, DeliveryConditionIDs, VatScenarioIDs, CostUnitIDs, CostCentreIDs
        /// and CollectiveInvoiceSystemIDs below follow the same getter-only TextList pattern.
        /// </summary>
        [DispIdAttribute(1745027100)]
        TextList PaymentConditionIDs {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027100)]
            get;
        }
        
        [DispIdAttribute(1745027099)]
        TextList DeliveryConditionIDs {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027099)]
            get;
        }
        
        [DispIdAttribute(1745027098)]
        TextList VatScenarioIDs {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027098)]
            get;
        }
        
        [DispIdAttribute(1745027097)]
        TextList CostUnitIDs {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027097)]
            get;
        }
        
        [DispIdAttribute(1745027096)]
        TextList CostCentreIDs {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027096)]
            get;
        }
        
        [DispIdAttribute(1745027095)]
        TextList CollectiveInvoiceSystemIDs {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027095)]
            get;
        }
        
        /// <summary>
        /// Getter-only interface pointer; replacing the customer is not possible through this
        /// member.
        /// </summary>
        [DispIdAttribute(1745027094)]
        Customer Customer {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027094)]
            get;
        }
        
        /// <summary>
        /// OrderID is readable and writable as a property, while Load receives an order ID as a
        /// separate argument; the declaration sets no relation between them.
        /// </summary>
        [DispIdAttribute(1745027093)]
        string OrderID {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027093)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027093)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A DateTime without a MarshalAs override crosses as an OLE Automation DATE, a double
        /// counting whole days plus a fraction for the time of day.
        /// </summary>
        [DispIdAttribute(1745027092)]
        System.DateTime OrderDate {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027092)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027092)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(1745027091)]
        string PaymentConditionID {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027091)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027091)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027090)]
        string DeliveryConditionID {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027090)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027090)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The enum crosses as its underlying integer. A value the component returns that matches
        /// no named member still arrives as this enum type without an error.
        /// </summary>
        [DispIdAttribute(1745027089)]
        ExtChargeVatTypes ChargeVatType {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027089)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027089)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(1745027088)]
        string VatScenarioID {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027088)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027088)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027087)]
        string CostUnitID {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027087)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027087)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027086)]
        string CostCentreID {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027086)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027086)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027085)]
        string Reference {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027085)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027085)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Discount is a plain double with no scaling, unlike the CURRENCY amounts, so a value such
        /// as 0.1 is stored only approximately.
        /// </summary>
        [DispIdAttribute(1745027084)]
        double Discount {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027084)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027084)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(1745027083)]
        string InvoiceAddress {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027083)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027083)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The decimal travels as COM CURRENCY, a 64-bit integer scaled by 10000 that keeps four
        /// decimal places; 12.34 crosses as 123400.
        /// </summary>
        [DispIdAttribute(1745027082)]
        decimal CreditSqueeze {
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027082)]
            get;
        }
        
        [DispIdAttribute(1745027081)]
        string DeliveryAddress {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027081)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027081)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// As a VARIANT_BOOL, true is sent as -1 (all bits set) and false as 0; the runtime
        /// converts in both directions.
        /// </summary>
        [DispIdAttribute(1745027080)]
        bool Blocked {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027080)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027080)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// TotalGoodsAmount and the other totals below are getter-only CURRENCY values produced by
        /// the component; none can be assigned from managed code.
        /// </summary>
        [DispIdAttribute(1745027079)]
        decimal TotalGoodsAmount {
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027079)]
            get;
        }
        
        /// <summary>
        /// Declared as a SpecialName method rather than a property setter because the value is
        /// passed by ref with In and Out. C# properties cannot take a ref value parameter. The
        /// caller must supply a variable, and any string the component writes back replaces the
        /// caller's value. For a plain by-value write, use CollectiveInvoiceSystemID_ByVal.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(1745027078)]
        void set_CollectiveInvoiceSystemID([InAttribute()] [OutAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// This getter shares its DispId with the ref setter above, as the two accessors of one COM
        /// property; managed code reads it by calling the method, not through property syntax.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(1745027078)]
        string get_CollectiveInvoiceSystemID();
        
        [DispIdAttribute(1745027077)]
        decimal TotalDiscountAmount {
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027077)]
            get;
        }
        
        /// <summary>
        /// Another getter-only CURRENCY total, converted to decimal on return with four decimal
        /// places.
        /// </summary>
        [DispIdAttribute(1745027076)]
        decimal TotalCreditSqeezeAmount {
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027076)]
            get;
        }
        
        [DispIdAttribute(1745027075)]
        decimal TotalVatAmount {
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027075)]
            get;
        }
        
        [DispIdAttribute(1745027074)]
        decimal TotalOrderAmount {
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027074)]
            get;
        }
        
        /// <summary>
        /// The enum is passed by ref with In and Out, so the component may change the caller's
        /// variable during the write. OrderType_ByVal is the by-value alternative.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(1745027073)]
        void set_OrderType([InAttribute()] [OutAttribute()] ref OrderTypes p0);
        
        /// <summary>
        /// Reading the order type is only possible through this method; the property form
        /// OrderType_ByVal has no getter.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialNameAttribute()]
        [DispIdAttribute(1745027073)]
        OrderTypes get_OrderType();
        
        /// <summary>
        /// Each get or set copies the whole string between a BSTR and a managed string, so large
        /// XML costs a full copy per access.
        /// </summary>
        [DispIdAttribute(1745027072)]
        string XML {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027072)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027072)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The DispIds from here on are not in the earlier sequence. Vtable position comes from
        /// declaration order, not from the DispId number, so the numbers say nothing about slot
        /// order.
        /// </summary>
        [DispIdAttribute(1745027137)]
        OrderStates OrderState {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027137)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027137)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Settable BSTR ID whose candidate values are exposed by the AccountManagerIDs list below;
        /// the interface itself does not enforce membership.
        /// </summary>
        [DispIdAttribute(1745027139)]
        string AccountManagerID {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027139)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027139)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027138)]
        TextList AccountManagerIDs {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027138)]
            get;
        }
        
        /// <summary>
        /// Write-only: only a setter is declared, under a DispId different from the get_/set_ pair
        /// above. The value is passed in and nothing is copied back, so a literal works here;
        /// reading still needs get_CollectiveInvoiceSystemID.
        /// </summary>
        [DispIdAttribute(1745027141)]
        string CollectiveInvoiceSystemID_ByVal {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027141)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Write-only by-value counterpart of set_OrderType, with its own DispId; the caller's
        /// value is not changed, and reading goes through get_OrderType.
        /// </summary>
        [DispIdAttribute(1745027140)]
        OrderTypes OrderType_ByVal {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027140)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// The managed return value is the retval out-parameter of the native method, copied from a
        /// BSTR into a managed string. A failing HRESULT raises an exception instead of returning.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809432)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// Getter-only BSTR; there is no way to assign the project key through this interface.
        /// </summary>
        [DispIdAttribute(1745027161)]
        string ProjectKey {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027161)]
            get;
        }
        
        /// <summary>
        /// Success and the returned flag are separate: a false result is a normal return from the
        /// component, while a failing HRESULT raises an exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809464)]
        bool CalcOrderSurcharge();
        
        /// <summary>
        /// OrderSurchargeVatCodeKey and OrderSurchargeVatCodeID below are independent settable
        /// strings; this declaration does not link one to the other.
        /// </summary>
        [DispIdAttribute(1745027165)]
        string OrderSurchargeVatCodeKey {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027165)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027165)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027164)]
        string OrderSurchargeVatCodeID {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027164)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027164)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Getter-only TextList, shown next to the surcharge VAT code properties; the interface
        /// does not tie it to either setter.
        /// </summary>
        [DispIdAttribute(1745027163)]
        TextList VatCodeIDs {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027163)]
            get;
        }
        
        /// <summary>
        /// Both accessors use CURRENCY, so a value with more than four decimal places cannot cross
        /// unchanged.
        /// </summary>
        [DispIdAttribute(1745027162)]
        decimal OrderSurcharge {
            [return: MarshalAsAttribute(UnmanagedType.Currency)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027162)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027162)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// CustomerPersonIDs, CustomerPersonID and CustomerPersonKey are separate members with no
        /// link enforced here; SalesEmployeeKey, SalesEmployeeIDs and SalesEmployeeID below follow
        /// the same shape.
        /// </summary>
        [DispIdAttribute(1745027198)]
        TextList CustomerPersonIDs {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027198)]
            get;
        }
        
        [DispIdAttribute(1745027197)]
        string CustomerPersonID {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027197)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027197)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027196)]
        string CustomerPersonKey {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027196)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027196)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027195)]
        string SalesEmployeeKey {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027195)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027195)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027194)]
        TextList SalesEmployeeIDs {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027194)]
            get;
        }
        
        [DispIdAttribute(1745027193)]
        string SalesEmployeeID {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027193)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027193)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Getter-only VARIANT_BOOL computed by the component; it is separate from the settable
        /// InvoiceOrder flag below.
        /// </summary>
        [DispIdAttribute(1745027201)]
        bool IsValidForInvoicing {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027201)]
            get;
        }
        
        [DispIdAttribute(1745027200)]
        bool InvoiceOrder {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027200)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027200)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Getter-only interface pointer to a related object, wrapped by the runtime like the other
        /// interface-typed members.
        /// </summary>
        [DispIdAttribute(1745027199)]
        OrderProcessData OrderProcessData {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027199)]
            get;
        }
        
        /// <summary>
        /// Settable flag; MatchedToPurchase below is getter-only, so managed code cannot change
        /// that state directly.
        /// </summary>
        [DispIdAttribute(1745027205)]
        bool AutoUnmatchToPurchase {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027205)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027205)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(1745027204)]
        bool MatchedToPurchase {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027204)]
            get;
        }
        
        /// <summary>
        /// Settable VARIANT_BOOL; the value is whatever the component stores.
        /// </summary>
        [DispIdAttribute(1745027203)]
        bool AutoCheckFiat {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027203)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027203)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Settable BSTR; the setter passes a temporary copy and the getter returns a managed copy
        /// of the component's string.
        /// </summary>
        [DispIdAttribute(1745027202)]
        string ApprovedBy {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027202)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1745027202)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
    }
}
