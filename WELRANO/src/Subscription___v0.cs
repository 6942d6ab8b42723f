/*
 * Declares, for .NET code, a COM interface through which a subscription held by an unmanaged COM
 * object is read and changed: its keys, amount, dates, blocking flag, invoice text lines and cost
 * assignments, plus several status flags that can only be read. No managed code sits behind any
 * member, because the runtime forwards every call to the COM object. Connect takes an
 * Administration interface pointer, and Load, Save, SaveAndReturnKey, Delete, Clear and Exists act
 * on the object; the declaration itself enforces no order among these calls. Strings cross as
 * BSTRs, the amount as COM CURRENCY, dates as OLE Automation DATE values, and two members as
 * VARIANTs.
 */
namespace WELRANO {
    /// <summary>
    /// ComImport means the runtime never builds an implementation. The Guid must equal the IID of
    /// the COM interface, or QueryInterface fails and casting the COM object to this type throws
    /// InvalidCastException. There is no InterfaceType attribute, so the interface is treated as
    /// dual and early-bound calls use vtable slots in declaration order. Adding, removing or
    /// reordering members here shifts those slots, and calls then reach the wrong COM method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(16)))]
    [System.Runtime.InteropServices.Guid("9B56D36A-2114-4366-9F5D-FC99DC1857CF")]
    public interface Subscription___v0 {

        /// <summary>
        /// InternalCall on a ComImport member makes the runtime dispatch the call to the COM
        /// object. The DispId is used only by late-bound callers going through IDispatch, and it
        /// must match the type library. The Administration argument is marshalled In as an
        /// interface pointer, so the COM side receives a reference to the caller's object, not a
        /// copy of it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809362)]
        void Connect([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration) ;
        
        /// <summary>
        /// There is no PreserveSig, so a failing HRESULT from the COM object is turned into a
        /// COMException or a mapped .NET exception. The only sign that the call failed is that
        /// exception; there is no return value to check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809363)]
        void Save() ;
        
        /// <summary>
        /// This property has only a getter, so assigning it does not compile and the value always
        /// comes from the COM object. A bool in a COM interface defaults to VARIANT_BOOL
        /// marshalling, where any nonzero value reads as true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027087)]
        bool IsValid {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027087)]
            get;
        }
        
        /// <summary>
        /// The returned BSTR is copied into a managed string and then freed by the marshaller. A
        /// null BSTR arrives as null rather than an empty string, so callers should test for both.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027086)]
        string BrokenRules {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The getter and setter share one DispId, and late-bound calls tell them apart by invoke
        /// kind (property get or property put). On set, the managed string is copied into a new
        /// BSTR for the call, and null is passed as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027085)]
        string SubscriptionKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027085)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027084)]
        string CustomerKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027084)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027084)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Like the other key properties, this one carries only text. Any check that the text names
        /// an existing entry would have to happen inside the COM object, because nothing in the
        /// declaration performs one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027083)]
        string SubscriptionTypeKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027083)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027082)]
        string PaymentConditionKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027082)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027081)]
        string CurrencyKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027081)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// COM CURRENCY is a 64-bit integer scaled by 10,000, so only four decimal places survive.
        /// For example, setting 12.34567m sends 12.3457, held as 123457. Values beyond about
        /// ±922,337,203,685,477.5807 cannot be represented and raise an OverflowException on set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027080)]
        decimal Amount {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027080)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// DateTime without MarshalAs is passed as an OLE Automation DATE, a double counting days.
        /// DateTimeKind is not carried across, so values read back come with Kind Unspecified even
        /// if a Utc value was set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027079)]
        System.DateTime StartDate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027079)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027079)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// This uses the same DATE marshalling as StartDate. Nothing in the declaration links the
        /// two dates or orders them; any such rule lives in the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027078)]
        System.DateTime FirstInvoiceDate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027078)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027078)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// This is a settable bool using VARIANT_BOOL. A managed true is sent as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027077)]
        bool Blocked {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027077)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027077)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// This is a plain BSTR property. No length limit is declared, so text the COM object
        /// cannot store is reported, if at all, only through an exception on set or Save.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027076)]
        string InvoiceTextLine5 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027076)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027075)]
        string InvoiceTextLine6 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027075)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This key is passed as a BSTR in both directions, like the other keys. Null and empty
        /// strings are distinct values on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027074)]
        string CostCentreKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027074)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027073)]
        string CostUnitKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027073)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027073)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Unlike Amount, this is marshalled as a VARIANT, so it can hold no value at all. A
        /// managed null is sent as VT_EMPTY, DBNull as VT_NULL, and a decimal as VT_DECIMAL rather
        /// than CURRENCY. Reading returns whatever variant type the COM object stored, so check the
        /// runtime type before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        object AmountFirstInvoice {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027072)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The key arrives as a BSTR parameter that shares its name with the SubscriptionKey
        /// property. Nothing is returned, so a key that cannot be loaded shows up only as an
        /// exception, or not at all, depending on the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809375)]
        void Load([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SubscriptionKey) ;
        
        /// <summary>
        /// Delete takes no key, so whatever it removes is chosen by state the COM object already
        /// holds, for example after a Load.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809376)]
        void Delete() ;
        
        /// <summary>
        /// Unlike Save, this returns a BSTR, copied into a managed string. A null BSTR comes back
        /// as null, so callers relying on the returned key should check for that.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809377)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SaveAndReturnKey() ;
        
        /// <summary>
        /// This uses DATE marshalling in both directions like the other date properties. Its DispId
        /// lies outside the run used by the earlier properties, but only uniqueness and agreement
        /// with the type library matter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027100)]
        System.DateTime NextInvoiceDate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027100)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027100)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// This is a settable DATE property. Nothing in the declaration forbids an end date earlier
        /// than StartDate.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027099)]
        System.DateTime EndDate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027099)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027099)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// This is free text passed as a BSTR. It is not tied to EndDate by anything in this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027098)]
        string EndReason {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027098)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027098)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This flag is read-only and supplied by the COM object, so managed code can inspect it
        /// but never set it directly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027095)]
        bool HasBeenInvoiced {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027095)]
            get;
        }
        
        /// <summary>
        /// This read-only VARIANT_BOOL flag has no setter. Whether it changes between calls depends
        /// entirely on the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027094)]
        bool InvoiceInProcess {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027094)]
            get;
        }
        
        /// <summary>
        /// This read-only flag is returned by the COM object as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027093)]
        bool IsNew {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027093)]
            get;
        }
        
        /// <summary>
        /// This read-only flag comes from the COM object like the others. Reading it does not
        /// reload anything through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027092)]
        bool IsDeleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027092)]
            get;
        }
        
        /// <summary>
        /// Clear takes no arguments and returns nothing; its effect is confined to the state of the
        /// COM object behind this reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809387)]
        void Clear() ;
        
        /// <summary>
        /// The result is a VARIANT, not a bool, so it arrives as object. If the COM object leaves
        /// it VT_EMPTY, the caller gets null, and a direct (bool) cast then throws a
        /// NullReferenceException. Use Convert.ToBoolean or check the type first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809388)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Exists([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SubscriptionKey) ;
        
        /// <summary>
        /// This is the last declared member and so occupies the last vtable slot. Any new member
        /// must be added after it to keep the earlier slots where the COM object expects them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027117)]
        string CollectiveInvoiceSystemKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027117)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027117)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
}
