/*
 * Declares the .NET view of a COM dual interface, so managed code can call an object whose logic
 * runs in a COM server. The runtime forwards each member call to that object through a runtime
 * callable wrapper, and no managed code implements any member. The interface starts with a Connect
 * call that takes an Administration object and parameterless calls such as Load, Save, Delete,
 * Undo and Clear. It then offers state flags, read-write string, date, enum and money fields,
 * TextList lookup lists, read-only Currency totals and a few related interface objects.
 * Early-bound .NET calls find members by vtable position, while late-bound IDispatch clients find
 * them by DispId, so both the declaration order and every DispId must match the COM type.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport makes a cast of a COM object to this interface trigger QueryInterface with the
    /// Guid below. TypeLibType only records the type-library flags. Because no InterfaceType
    /// attribute is given, the runtime treats the interface as dual and places these members after
    /// the IUnknown and IDispatch slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FE31AE16-9E48-442F-BB40-9ABC83317423")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface Order___v4
    {
        
        /// <summary>
        /// This is the first vtable slot after IDispatch, and each later member takes the next slot
        /// in declaration order. Inserting, removing or reordering any member shifts every slot
        /// after it, and calls then land on the wrong COM method. The Administration argument
        /// crosses as a COM interface pointer; a managed object passed here is exposed to the
        /// server through a COM callable wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Get-only on this interface: there is no put slot, so Connect is the member here that
        /// accepts an Administration object. The property and its accessor carry the same DispId,
        /// which IDispatch clients use for the property get.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
        global::WELRANO.Administration Administration
        {
            // The returned pointer reaches managed code wrapped as an Administration runtime
            // callable wrapper. A null pointer from the server arrives as null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The bool result uses COM interop's default VARIANT_BOOL marshaling, in which the server
        /// writes -1 for true and 0 for false. Nothing in this declaration makes Clear depend on
        /// calling this first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        bool CanClear();
        
        /// <summary>
        /// For ComImport members the runtime checks the returned HRESULT. A failure reported by the
        /// server therefore surfaces as an exception thrown from this call, since there is no
        /// return value to inspect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        void Clear();
        
        /// <summary>
        /// OrderID is copied into a new BSTR for the call and freed afterwards. Because it is
        /// marked In only, nothing is copied back, so the caller's string is unchanged whatever the
        /// server does with its buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809405)]
        void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string OrderID);
        
        /// <summary>
        /// Returns nothing. Use SaveAndReturnKey, declared further down, when a string result from
        /// the server is needed after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        void Save();
        
        /// <summary>
        /// The IsNew, IsDeleted, IsChanged and IsValid flags below are separate getters with no
        /// cached copy on this side. A caller checking them around this call sees whatever the
        /// server reports at the moment of each read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809407)]
        void Delete();
        
        /// <summary>
        /// Any effect this call has is held inside the COM object. Values a caller copied from
        /// earlier property reads are not refreshed and must be read again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        void Undo();
        
        /// <summary>
        /// Get-only flag: no put accessor is declared, so assigning it fails to compile, and
        /// late-bound clients get no property put for this DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        bool IsNew
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
            get;
        }
        
        /// <summary>
        /// Each read is a separate cross-boundary call into the COM object, so polling the flag in
        /// a loop costs one COM call per iteration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027107)]
        bool IsDeleted
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027107)]
            get;
        }
        
        /// <summary>
        /// In this stretch the DispIds fall by one per member, from 1745027109 on Administration
        /// down to 1745027072 on XML. Late-bound clients match by number, so renumbering one member
        /// breaks them even though early-bound .NET calls, which go by slot, keep working.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
        bool IsChanged
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
            get;
        }
        
        /// <summary>
        /// Another VARIANT_BOOL read. The server computes the value at call time; this side stores
        /// nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027105)]
        bool IsValid
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027105)]
            get;
        }
        
        /// <summary>
        /// The server returns a BSTR, which the runtime copies into a managed string and frees. A
        /// null BSTR arrives as null rather than as an empty string, so callers should allow for
        /// both.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
        string BrokenRules
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns a second COM interface as a runtime callable wrapper. The wrapper holds a
        /// reference on the COM object until it is released or collected, so reading it repeatedly
        /// in a long loop can keep many references alive.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        global::WELRANO.OrderLines OrderLines
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// One of several TextList getters, each returning its own interface pointer. This one sits
        /// beside the CurrencyID string property, but the declaration adds no check that a value
        /// assigned to CurrencyID appears in the list; any such rule is the server's.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        global::WELRANO.TextList CurrencyIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write string whose get and put accessors share one DispId. That lets IDispatch
        /// clients issue property get and property put against a single ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
        string CurrencyID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The In attribute makes the BSTR one-way into the server. Assigning null sends a null
            // BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// TextList companion to the PaymentConditionID string property further down. Like the
        /// other list getters it is get-only, so a caller cannot swap in a different list object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        global::WELRANO.TextList PaymentConditionIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// List counterpart of DeliveryConditionID. It is fetched as a fresh interface call on
        /// every read, so hold the returned wrapper when iterating rather than reading the property
        /// per item.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        global::WELRANO.TextList DeliveryConditionIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// List counterpart of VatScenarioID, returned as a TextList interface pointer and
        /// marshaled as an Interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        global::WELRANO.TextList VatScenarioIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// List counterpart of CostUnitID. Its DispId, 1745027097, is one below CostCentreIDs',
        /// following the descending run described at IsChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        global::WELRANO.TextList CostUnitIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// List counterpart of CostCentreID, get-only like the other TextList members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        global::WELRANO.TextList CostCentreIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// List counterpart of the CollectiveInvoiceSystemID value. That value has no property
        /// syntax here: it is read and written through get_CollectiveInvoiceSystemID,
        /// set_CollectiveInvoiceSystemID and the set-only CollectiveInvoiceSystemID_ByVal further
        /// down.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        global::WELRANO.TextList CollectiveInvoiceSystemIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Get-only interface pointer. This declaration offers no put for Customer, so a caller
        /// cannot assign a customer object through it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        global::WELRANO.Customer Customer
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Distinct from the Load parameter of the same name. Assigning this property goes to its
        /// own put accessor, which has a different slot and DispId from Load.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        string OrderID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// DateTime crosses COM by default as an OLE Automation DATE, a double whose integer part
        /// counts days and whose fraction is the time of day. DateTime.Kind is not carried across,
        /// so UTC and local values look the same to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        System.DateTime OrderDate
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            get;
            // The runtime converts the assigned value to DATE before the call. Time of day travels
            // as a fraction, so 18:00 becomes .75 of a day added to the day count.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR paired with the PaymentConditionIDs list above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        string PaymentConditionID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR paired with DeliveryConditionIDs. The get and put accessors share DispId
        /// 1745027090.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        string DeliveryConditionID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Enums cross as their underlying integer. The runtime does not check that a value read
        /// back is a defined ExtChargeVatTypes member, so code switching on it should handle values
        /// outside the named ones.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        global::WELRANO.ExtChargeVatTypes ChargeVatType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            get;
            // The assigned enum value is sent as its integer without range checking. Any
            // validation happens in the server.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR paired with VatScenarioIDs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        string VatScenarioID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR paired with CostUnitIDs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        string CostUnitID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR paired with CostCentreIDs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        string CostCentreID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Free string field with a get/put pair sharing DispId 1745027085. The declaration puts no
        /// length or format rule on it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        string Reference
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A plain double rather than Currency, unlike the amount properties. It crosses unscaled
        /// as an 8-byte float, so a value like 0.1 is not exact here, while Currency values keep
        /// exactly four decimal places.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        double Discount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR. Each get allocates a new managed string copied from the server's BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string InvoiceAddress
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Currency maps a decimal to COM CURRENCY, a 64-bit integer scaled by 10,000. A server
        /// value stored as 12345678 reads as 1234.5678m, so results never carry more than four
        /// decimal places. This one is get-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        decimal CreditSqueeze
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Read-write BSTR, declared separately from InvoiceAddress with its own DispId. Nothing in
        /// the interface copies one to the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        string DeliveryAddress
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write VARIANT_BOOL. Assigning true sends -1 and false sends 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        bool Blocked
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get-only Currency total. Its value comes from the COM object on each read and can only
        /// change through the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        decimal TotalGoodsAmount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Declared as a method with SpecialName instead of a property because the setter takes its
        /// value by reference, which a C# property setter cannot express. Managed callers must call
        /// set_CollectiveInvoiceSystemID(ref s) directly. With In and Out on a ref BSTR, the string
        /// is sent and whatever the server leaves in the parameter is copied back into s.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        void set_CollectiveInvoiceSystemID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// Shares DispId 1745027078 with the setter above, so IDispatch clients see one property
        /// with get and put. The getter itself is an ordinary BSTR return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CollectiveInvoiceSystemID();
        
        /// <summary>
        /// Get-only Currency total. A server value stored as 1000000 reads here as 100.0000m.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        decimal TotalDiscountAmount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Get-only Currency total; the member name is used exactly as the COM type defines it. The
        /// interface states no relation between this and the other totals.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        decimal TotalCreditSqeezeAmount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Get-only Currency total, read fresh from the server each time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        decimal TotalVatAmount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Get-only Currency total. Nothing here says it equals the sum of the other totals, so
        /// callers should not compute it from them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        decimal TotalOrderAmount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Another by-reference setter declared as a SpecialName method. The OrderTypes value goes
        /// in as its integer, and whatever the server writes back to the parameter overwrites the
        /// caller's variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        void set_OrderType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref global::WELRANO.OrderTypes p0);
        
        /// <summary>
        /// Getter half of the same DispId, returning the enum by value. As with ChargeVatType, an
        /// undefined integer from the server is not rejected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        global::WELRANO.OrderTypes get_OrderType();
        
        /// <summary>
        /// Read-write BSTR. A large document is copied across the boundary in full on every get and
        /// every set, so keep a local copy instead of reading repeatedly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string XML
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The In-only BSTR goes to the server unchanged; nothing is parsed or checked on the
            // managed side before the call.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// DispIds need not follow declaration order. This member's 1745027137 comes right after
        /// XML's 1745027072 even though it takes the very next vtable slot, which shows the two
        /// binding schemes are independent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027137)]
        global::WELRANO.OrderStates OrderState
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027137)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027137)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR at DispId 1745027139, one above its list AccountManagerIDs at
        /// 1745027138, although this member is declared first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027139)]
        string AccountManagerID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027139)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027139)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Get-only TextList companion to AccountManagerID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027138)]
        global::WELRANO.TextList AccountManagerIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027138)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Put-only property taking the string by value, with its own DispId 1745027141 separate
        /// from the by-reference accessors at 1745027078. Managed code can assign it with property
        /// syntax but cannot read it; reading goes through get_CollectiveInvoiceSystemID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027141)]
        string CollectiveInvoiceSystemID_ByVal
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027141)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Put-only by-value counterpart of set_OrderType at DispId 1745027140. Assigning it sends
        /// the enum integer without any copy-back, and reading requires get_OrderType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027140)]
        global::WELRANO.OrderTypes OrderType_ByVal
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027140)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Unlike Save, returns a BSTR. The runtime converts it to a managed string and frees the
        /// server's copy, and an error HRESULT still surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809432)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// Get-only BSTR. The declaration exposes no way to set it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027161)]
        string ProjectKey
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027161)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns a VARIANT_BOOL result as bool. Its DispId, 1610809464, puts it in the method
        /// range used by Connect and Load, not the property range, because it is a method call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809464)]
        bool CalcOrderSurcharge();
        
        /// <summary>
        /// Read-write BSTR with its own DispId. It is independent of OrderSurchargeVatCodeID below;
        /// the interface does not keep the two in step.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027165)]
        string OrderSurchargeVatCodeKey
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027165)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027165)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR paired with the VatCodeIDs list that follows.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027164)]
        string OrderSurchargeVatCodeID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027164)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027164)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Get-only TextList counterpart of OrderSurchargeVatCodeID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027163)]
        global::WELRANO.TextList VatCodeIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027163)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write Currency amount, the only settable Currency member on this interface. Reads
        /// return at most four decimal places.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027162)]
        decimal OrderSurcharge
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027162)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            // The assigned decimal is converted to CURRENCY before the call, so it must fit that
            // type's range of roughly plus or minus 922 trillion.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027162)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// Get-only TextList counterpart of CustomerPersonID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027198)]
        global::WELRANO.TextList CustomerPersonIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027198)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write BSTR. It is separate from CustomerPersonKey, and nothing in the declaration
        /// ties the two together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027197)]
        string CustomerPersonID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027197)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027197)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR with its own get/put pair on DispId 1745027196.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027196)]
        string CustomerPersonKey
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027196)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027196)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR, declared apart from SalesEmployeeID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027195)]
        string SalesEmployeeKey
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027195)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027195)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Get-only TextList counterpart of SalesEmployeeID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027194)]
        global::WELRANO.TextList SalesEmployeeIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027194)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write BSTR at DispId 1745027193, the lowest in the run that began at
        /// CustomerPersonIDs with 1745027198.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027193)]
        string SalesEmployeeID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027193)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027193)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Get-only VARIANT_BOOL, distinct from IsValid with its own DispId. The server computes
        /// the value on each read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027201)]
        bool IsValidForInvoicing
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027201)]
            get;
        }
        
        /// <summary>
        /// Read-write VARIANT_BOOL. The put sends -1 for true and 0 for false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027200)]
        bool InvoiceOrder
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027200)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027200)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get-only property returning another COM interface as a runtime callable wrapper. A null
        /// pointer from the server becomes null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027199)]
        global::WELRANO.OrderProcessData OrderProcessData
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027199)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write VARIANT_BOOL. It sits next to the get-only MatchedToPurchase, but the
        /// declaration sets no link between them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027205)]
        bool AutoUnmatchToPurchase
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027205)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027205)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get-only VARIANT_BOOL with no put accessor, so it cannot be assigned from managed or
        /// late-bound code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027204)]
        bool MatchedToPurchase
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027204)]
            get;
        }
        
        /// <summary>
        /// Read-write VARIANT_BOOL at DispId 1745027203, with the same accessor layout as
        /// AutoUnmatchToPurchase.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027203)]
        bool AutoCheckFiat
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027203)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027203)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Last vtable slot, so any new member must be appended after this one to leave earlier
        /// slots in place. This read-write BSTR's DispId, 1745027202, ends the descending run that
        /// started at IsValidForInvoicing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027202)]
        string ApprovedBy
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027202)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027202)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
}
