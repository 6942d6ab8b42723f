/*
 * Declares the COM interface through which managed code drives a customer object living in an
 * unmanaged component; nothing here runs in managed code, since each member is a runtime-supplied
 * stub. A call on a wrapped COM object is marshalled and forwarded through the interface slot
 * matching the member's declaration position. Strings travel as BSTR, money as CURRENCY and
 * related objects as interface pointers. Each value comes back already converted into its managed
 * type. Dispatch IDs on each member let late-bound IDispatch callers reach the same members by
 * number instead of by slot.
 */
namespace WELRANO
{
    /// <summary>
    /// ComImport means the runtime never expects a managed implementation; casting a runtime
    /// callable wrapper to this type makes the runtime call QueryInterface with the GUID below, and
    /// the cast fails with InvalidCastException if the object does not support it.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("5DBA9729-857A-11D4-8400-00A0C9CA15AD")]
    [global::System.Runtime.InteropServices.TypeLibType(((short)(16)))]
    public interface Customer___v0
    {
        /// <summary>
        /// InternalCall marks a member with no body whose stub the runtime generates. Connect hands
        /// over an Administration object as a plain interface pointer. The In attribute means
        /// nothing is copied back into the caller's argument after the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809388)]
        void Connect([global::System.Runtime.InteropServices.In()]
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Administration Administration);
        /// <summary>
        /// Read-only: only a getter exists, so assigning Administration from C# does not compile.
        /// The property and its getter carry the same dispatch ID, which is how IDispatch
        /// identifies a property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027100)]
        Administration Administration { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027100)]
        get; }
        /// <summary>
        /// Clear has no arguments and no managed return value. Because the signature is not marked
        /// PreserveSig, a failing HRESULT from the unmanaged side is turned into a thrown
        /// exception, typically a COMException, rather than being returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809389)]
        void Clear();
        /// <summary>
        /// The managed string is copied into a freshly allocated BSTR for the duration of the call
        /// and freed afterwards. A null reference is passed as a null BSTR rather than as an empty
        /// string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809390)]
        void Load([global::System.Runtime.InteropServices.In()]
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CustomerID);
        /// <summary>
        /// Save reports nothing back; only a thrown exception from a failing HRESULT signals a
        /// problem. SaveAndReturnKey further down is the variant that also returns a string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809391)]
        void Save();
        /// <summary>
        /// Delete and Undo follow the same parameterless pattern as Clear and Save, each with its
        /// own dispatch ID that must stay unique within the interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809392)]
        void Delete();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809393)]
        void Undo();
        /// <summary>
        /// The returned BSTR is converted into a managed string and the unmanaged copy is released
        /// by the marshaller, so the caller owns an ordinary string with no cleanup to do.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027099)]
        string Database { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispId(1745027099)]
        get; }
        /// <summary>
        /// A bool without MarshalAs is marshalled as VARIANT_BOOL in a COM interface, a 16-bit
        /// value where zero becomes false. The same default applies to every bool member of this
        /// interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027098)]
        bool IsNew { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027098)]
        get; }
        /// <summary>
        /// IsDeleted, like IsNew and IsChanged, is read-only here and can only be observed, not
        /// set, from managed code.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027097)]
        bool IsDeleted { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027097)]
        get; }
        [global::System.Runtime.InteropServices.DispId(1745027096)]
        bool IsChanged { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027096)]
        get; }
        /// <summary>
        /// IsValid is a read-only bool returned through the same VARIANT_BOOL conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027095)]
        bool IsValid { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027095)]
        get; }
        /// <summary>
        /// BrokenRules comes back as one string rather than a collection, so any splitting into
        /// separate entries is up to the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027094)]
        string BrokenRules { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispId(1745027094)]
        get; }
        /// <summary>
        /// Each TextList getter returns an interface pointer that the runtime wraps in a runtime
        /// callable wrapper. The unmanaged object lives until that wrapper is collected or
        /// released, for example with Marshal.ReleaseComObject.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027093)]
        TextList PaymentConditionIDs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027093)]
        get; }
        [global::System.Runtime.InteropServices.DispId(1745027092)]
        TextList DeliveryConditionIDs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027092)]
        get; }
        [global::System.Runtime.InteropServices.DispId(1745027091)]
        TextList AccountManagerIDs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027091)]
        get; }
        [global::System.Runtime.InteropServices.DispId(1745027090)]
        TextList CurrencyIDs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027090)]
        get; }
        [global::System.Runtime.InteropServices.DispId(1745027089)]
        TextList CustomerGroupIDs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027089)]
        get; }
        [global::System.Runtime.InteropServices.DispId(1745027088)]
        TextList PriceListIDs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027088)]
        get; }
        /// <summary>
        /// Organization is read-only and returned as an interface pointer, like the TextList
        /// getters.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027087)]
        Organization Organization { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027087)]
        get; }
        /// <summary>
        /// Getter and setter share one dispatch ID; late-bound callers tell them apart by the
        /// property-get versus property-put invoke flag, while early-bound calls use the two
        /// separate vtable slots, getter first and setter second.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027086)]
        string CustomerID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(1745027086)]
            get;
            // The setter passes the string one way as a BSTR; any change the unmanaged side makes
            // is not reflected in the caller's variable.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027086)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [global::System.Runtime.InteropServices.DispId(1745027085)]
        string Description {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(1745027085)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027085)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// BankAccount, like the surrounding string properties, is a plain BSTR value; it is
        /// unrelated at the type level to the BankAccounts collection at the end of the interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027084)]
        string BankAccount {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(1745027084)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027084)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [global::System.Runtime.InteropServices.DispId(1745027083)]
        string GiroAccount {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(1745027083)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027083)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [global::System.Runtime.InteropServices.DispId(1745027082)]
        string CurrencyID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(1745027082)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027082)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [global::System.Runtime.InteropServices.DispId(1745027081)]
        string PaymentConditionID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(1745027081)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027081)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [global::System.Runtime.InteropServices.DispId(1745027080)]
        string DeliveryConditionID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(1745027080)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027080)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [global::System.Runtime.InteropServices.DispId(1745027079)]
        string AccountManagerID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(1745027079)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027079)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [global::System.Runtime.InteropServices.DispId(1745027078)]
        string CustomerGroupID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(1745027078)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027078)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Currency marshalling converts the decimal to OLE Automation CURRENCY, a 64-bit integer
        /// scaled by 10,000. For example, 2500.75 travels as 25007500. The range is about plus or
        /// minus 922 trillion, and converting a decimal outside it throws OverflowException.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027077)]
        decimal CreditLimit {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Currency)]
            [global::System.Runtime.InteropServices.DispId(1745027077)]
            get;
            // Only four decimal places survive the CURRENCY encoding, so a value such as 0.123456
            // cannot reach the unmanaged side unchanged.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027077)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        /// <summary>
        /// Rebate uses the same scaled-integer CURRENCY encoding as CreditLimit. For example, 12.5
        /// is carried as 125000.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027076)]
        decimal Rebate {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Currency)]
            [global::System.Runtime.InteropServices.DispId(1745027076)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027076)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        [global::System.Runtime.InteropServices.DispId(1745027075)]
        string PriceListID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(1745027075)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027075)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// DunForPayment is a read-write bool marshalled as VARIANT_BOOL in both directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027074)]
        bool DunForPayment {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027074)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027074)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// An enum is marshalled as its underlying integer. The marshaller does not check the
        /// value, so an integer cast to ChargeVatTypes that matches no declared member is still
        /// passed through.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027073)]
        ChargeVatTypes ChargeVatType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027073)]
            get;
            // This setter lists its attributes in a different order from the other setters, which
            // has no effect on marshalling or slot order.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.InteropServices.DispId(1745027073)]
            set;
        }
        /// <summary>
        /// CreditSqueeze follows the same unchecked integer marshalling as ChargeVatType.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027072)]
        CreditSqueezeTypes CreditSqueeze {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027072)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.InteropServices.DispId(1745027072)]
            set;
        }
        /// <summary>
        /// Dispatch IDs here do not follow declaration order. That is harmless for late binding,
        /// but early-bound calls still depend only on where each member sits in the list.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027129)]
        TextList CollectiveInvoiceSystemIDs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027129)]
        get; }
        /// <summary>
        /// This accessor is declared as an ordinary method marked SpecialName because it takes its
        /// value by reference, which a C# property setter cannot express. Callers invoke it
        /// directly. With In and Out both set, the string goes in as a BSTR, and whatever BSTR is
        /// there after the call is copied back into the caller's variable, so the variable passed
        /// may hold a different string afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1745027128)]
        void set_CollectiveInvoiceSystemID([global::System.Runtime.InteropServices.In()]
        [global::System.Runtime.InteropServices.Out()]
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        ref string p0);
        /// <summary>
        /// The matching getter shares the setter's dispatch ID and is declared after it. Its slot
        /// follows the setter's, so swapping the two methods would swap their vtable entries.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(1745027128)]
        string get_CollectiveInvoiceSystemID();
        /// <summary>
        /// IncludeUnpaidInvoices has only a setter, so managed code can write it but reading it
        /// does not compile.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027127)]
        bool IncludeUnpaidInvoices { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027127)]
        [param: global::System.Runtime.InteropServices.In()]
        set; }
        /// <summary>
        /// TotalUnpaidAmount is read-only and arrives as CURRENCY, converted into a decimal with at
        /// most four decimal places.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027126)]
        decimal TotalUnpaidAmount { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Currency)]
        [global::System.Runtime.InteropServices.DispId(1745027126)]
        get; }
        /// <summary>
        /// UnpaidInvoices returns a CustomerInfoInvoices interface pointer wrapped like the other
        /// object-valued getters.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027125)]
        CustomerInfoInvoices UnpaidInvoices { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027125)]
        get; }
        /// <summary>
        /// XML is read and written as one whole string; nothing in this declaration checks its
        /// content before it is passed across.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027124)]
        string XML {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(1745027124)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027124)]
            [param: global::System.Runtime.InteropServices.In()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// CustomFields returns its object as an interface pointer with the usual wrapper lifetime.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027130)]
        CustomFields CustomFields { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027130)]
        get; }
        /// <summary>
        /// CombineInvoicesForTelebanking is a read-write bool using the same VARIANT_BOOL
        /// conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027131)]
        bool CombineInvoicesForTelebanking {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027131)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027131)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Write-only, by-value alternative to set_CollectiveInvoiceSystemID with its own dispatch
        /// ID. The string is passed in only, so the caller's variable is never modified, and it can
        /// be used with normal property assignment syntax.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027132)]
        string CollectiveInvoiceSystemID_ByVal { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027132)]
        [param: global::System.Runtime.InteropServices.In()]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        set; }
        /// <summary>
        /// Exists sends the key as a BSTR and converts the VARIANT_BOOL result to bool. A failing
        /// HRESULT throws rather than returning false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1610809423)]
        bool Exists([global::System.Runtime.InteropServices.In()]
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CustomerKey);
        /// <summary>
        /// DateTime is marshalled as an OLE Automation DATE, a double counting days from a fixed
        /// epoch with the fraction as time of day; 1.5 means noon on the day after the epoch. No
        /// time zone travels with it, so the managed value comes back with an unspecified kind.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027156)]
        System.DateTime LastUpdate { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027156)]
        get; }
        /// <summary>
        /// IsPurchaseOrganization and the three members after it are read-only, exposing values
        /// that managed code cannot set through this interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027155)]
        bool IsPurchaseOrganization { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027155)]
        get; }
        [global::System.Runtime.InteropServices.DispId(1745027154)]
        bool InvoiceInsteadOfMember { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027154)]
        get; }
        [global::System.Runtime.InteropServices.DispId(1745027153)]
        string CustomerKeyOfPurchaseOrganization { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispId(1745027153)]
        get; }
        [global::System.Runtime.InteropServices.DispId(1745027152)]
        string PurchaseOrganizationMemberID { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispId(1745027152)]
        get; }
        /// <summary>
        /// SaveAndReturnKey returns a BSTR converted into a managed string. Like the other methods,
        /// it reports failure only through an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispId(1610809447)]
        string SaveAndReturnKey();
        /// <summary>
        /// CustomerState is an OrganizationStates enum passed as its underlying integer without
        /// range checking, in both get and set.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027176)]
        OrganizationStates CustomerState {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027176)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            [global::System.Runtime.InteropServices.DispId(1745027176)]
            set;
        }
        /// <summary>
        /// ApplyOrderSurcharge is a read-write bool with the usual VARIANT_BOOL conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027177)]
        bool ApplyOrderSurcharge {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027177)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(1745027177)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// DateCreated is read-only and goes through the same OLE date conversion as LastUpdate.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027178)]
        System.DateTime DateCreated { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1745027178)]
        get; }
        /// <summary>
        /// BankAccounts is the last slot of the interface. Any new member would have to be appended
        /// after it to leave the existing slots in place.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027179)]
        BankAccounts BankAccounts { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(1745027179)]
        get; }
    }
}
