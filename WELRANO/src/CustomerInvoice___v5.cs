/*
 * Declares a managed view of a COM dual interface for a customer invoice object, so .NET code can
 * drive an object implemented outside the runtime. None of the members has a managed body: each
 * call goes through a runtime-callable wrapper to the COM object, by vtable slot for early-bound
 * callers and by the DispId on the member for late-bound callers using IDispatch. Data crosses as
 * COM types: strings as BSTR, money as CURRENCY, dates as OLE Automation dates, flags as
 * VARIANT_BOOL, and related objects such as the customer, journal and line collections as
 * interface pointers that come back wrapped. Many writable scalar fields appear twice, once as a
 * by-reference setter method and once as a write-only by-value property, each with its own DispId.
 * Early-bound calls use slot position, so the declaration order of the members is part of the
 * binary contract and must match the COM type library.
 */
namespace WELRANO {
    
    
    /// <summary>
    /// The GUID is the interface ID the runtime asks the COM object for with QueryInterface when a
    /// wrapper is cast to this interface. If the object does not answer to this ID, the cast throws
    /// InvalidCastException. ComImport marks the type as defined in COM rather than in managed
    /// code. FHidden only hides the interface from type library browsers and does not change how
    /// calls bind. No InterfaceType attribute is given, so the runtime treats the interface as
    /// dual, with the IDispatch methods placed before the slots declared here.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3DC528CC-5638-42C1-8C4F-245965915128")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface CustomerInvoice___v5 {
        
        /// <summary>
        /// Connect passes an Administration pointer inward only, and nothing is copied back. No
        /// member here carries PreserveSig, so a failing HRESULT from the object comes back as an
        /// exception, usually a COMException, rather than as a return code the caller could check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] WELRANO.Administration Administration);
        
        /// <summary>
        /// Only a getter is declared, so assigning to this property from C# does not compile. The
        /// returned interface pointer is wrapped in a runtime-callable wrapper that keeps a COM
        /// reference until it is released or collected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        WELRANO.Administration Administration {
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
        WELRANO.Journal Journal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A short maps to a 16-bit COM integer, so the year the object reports can only lie
        /// between -32768 and 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        short FiscalYear {
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Save returns nothing, so a failed save can only be noticed as an exception raised from
        /// the object's failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// The BSTR the object returns is copied into a managed string, and the marshaller frees
        /// the native copy. A null BSTR arrives as a null string, so callers should not assume a
        /// non-null value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        string Database {
            [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A bool crosses as a VARIANT_BOOL, where COM uses -1 for true and 0 for false. The
        /// marshaller converts it, so C# callers see only true or false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        bool IsNew {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Each read of a status flag is a separate COM call, so a value read earlier can differ
        /// from one read after the object has changed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Each read goes to the COM object again. If the object returns the same COM instance, the
        /// runtime reuses one wrapper per COM identity, so repeated reads give the same managed
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        WELRANO.TextList CurrencyIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        WELRANO.TextList VatScenarioIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        WELRANO.TextList PaymentConditionIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The collection comes back as an interface pointer in its own wrapper, and its COM
        /// reference is held until that wrapper is released.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        WELRANO.CustomerInvoiceLines CustomerInvoiceLines {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        WELRANO.VatTransactionLines VatTransactionLines {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        WELRANO.VatDeclarationLines VatDeclarationLines {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// SpecialName flags this as an accessor, but no C# property ties it to get_TransactionID,
        /// so callers invoke it as a method with a variable, as in set_TransactionID(ref id). In
        /// and Out on a ref parameter send the value in and copy it back after the call, so if the
        /// object changes it, the caller's variable changes too. A literal cannot be passed this
        /// way; TransactionID_ByVal accepts one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_TransactionID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int value);
        
        /// <summary>
        /// This getter shares its DispId with set_TransactionID, so a late-bound caller sees the
        /// pair as one member with a get and a put. An int is 32-bit signed, so values above
        /// 2147483647 cannot be represented.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_TransactionID();
        
        /// <summary>
        /// This uses the same by-reference pattern as set_TransactionID, with the value copied back
        /// after the call. The short limits the number to the 16-bit signed range, and
        /// PeriodNumber_ByVal takes a plain value instead of a variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_PeriodNumber([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        short get_PeriodNumber();
        
        /// <summary>
        /// Read-only, with no setter declared, so a C# caller cannot assign this member directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        WELRANO.Customer Customer {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is an ordinary read-write property. Its setter marshals the BSTR inward only, so
        /// unlike the ref setters nothing is copied back to the caller. Assigning null sends a null
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        string InvoiceID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A DateTime travels as an OLE Automation date, a double that counts whole days with the
        /// time of day as the fraction, so 6 a.m. is .25 past the whole day. DateTime.Kind is not
        /// carried across, so local and UTC values with the same ticks reach the object
        /// identically.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        System.DateTime InvoiceDate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The same date marshalling as for InvoiceDate applies. This declaration sets each date on
        /// its own and does not enforce any order between them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        System.DateTime RebateExpirationDate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        System.DateTime InvoiceExpirationDate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A ref BStr parameter passes a pointer to a BSTR. After the call, the caller's variable
        /// holds whatever string the object left there, which may be a new instance or null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CurrencyID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_CurrencyID();
        
        /// <summary>
        /// This follows the same in-and-out BSTR pattern as set_CurrencyID, so a variable is
        /// required and its value can be replaced by the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_PaymentConditionID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_PaymentConditionID();
        
        /// <summary>
        /// set_Description and get_Description share a DispId but are declared apart, with
        /// DunForPayment between them. Early-bound calls go by slot position, so this order must be
        /// kept exactly. Moving either accessor next to its partner would shift every later slot
        /// and send calls to the wrong COM method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Description([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
        
        /// <summary>
        /// An ordinary read-write bool property. Its setter already takes a plain value, so it
        /// needs no ref setter and has no _ByVal companion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        bool DunForPayment {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This getter is bound to set_Description by the shared DispId, so late-bound callers see
        /// both as one member, whatever their slot positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_Description();
        
        /// <summary>
        /// Same in-and-out BSTR pattern as the other ref setters; the variable passed may be
        /// rewritten after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Reference([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_Reference();
        
        /// <summary>
        /// A decimal crosses as COM CURRENCY, a 64-bit integer scaled by 10000, so only four
        /// decimal places are kept: 1234.5 goes over as 12345000. The range is about plus or minus
        /// 922 trillion, and a larger decimal throws an OverflowException when converted. Because
        /// the parameter is ref, the amount is copied back into the caller's decimal after the
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_AmountCreditSqueezeCur([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)] ref decimal value);
        
        /// <summary>
        /// The returned CURRENCY is divided by 10000 into a decimal, so any value read back has at
        /// most four decimal places.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        decimal get_AmountCreditSqueezeCur();
        
        /// <summary>
        /// A double is passed as an 8-byte binary float, so a rate such as 0.1 is held only
        /// approximately, unlike the fixed-point CURRENCY amounts. The ref parameter is copied back
        /// after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_ExchangeRate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref double value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        double get_ExchangeRate();
        
        /// <summary>
        /// Unlike most of the ID fields, this one is a true property with an in-only setter, so
        /// there is no ref setter and no _ByVal companion to keep in step.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        string VatScenarioID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A by-reference VARIANT_BOOL; after the call, the caller's variable holds whatever flag
        /// the object left in it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Protected([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_Protected();
        
        /// <summary>
        /// DispIds need not follow declaration order, as this one shows. Late binding looks members
        /// up by DispId, while early binding goes by position, so both must match the object. A
        /// write followed by a read is two separate COM calls, and the read returns whatever text
        /// the object produces then.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
            [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PrepareForSubAdminUse();
        
        /// <summary>
        /// Same list-returning pattern as CurrencyIDs: a wrapped interface pointer with its own COM
        /// reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
        WELRANO.TextList AccountManagerIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// An in-only BSTR setter, so nothing is copied back and no by-reference form is declared
        /// for this field.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
        string AccountManagerID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Write-only, with only a setter declared, so reading must go through get_TransactionID.
        /// It lets C# assign with plain syntax, such as invoice.TransactionID_ByVal = 42, where the
        /// ref setter would need a variable. It has its own DispId, so late-bound callers see it as
        /// a separate member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027153)]
        int TransactionID_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027153)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// By-value counterpart in form to set_PeriodNumber; still limited to 16-bit values, and
        /// nothing is copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
        short PeriodNumber_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The BSTR goes in only, so unlike set_CurrencyID the caller's string is never replaced. A
        /// literal can be assigned directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
        string CurrencyID_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
        string PaymentConditionID_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same by-value string setter pattern; reading the description still goes through
        /// get_Description.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027149)]
        string Description_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027149)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027148)]
        string Reference_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027148)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Uses the same CURRENCY conversion as set_AmountCreditSqueezeCur, with four decimal
        /// places and the same overflow limit, but the amount is passed by value and is not copied
        /// back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027147)]
        decimal AmountCreditSqueezeCur_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027147)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// The double is passed by value, so the caller can assign a literal, as in
        /// ExchangeRate_ByVal = 1.25. Reading still goes through get_ExchangeRate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027146)]
        double ExchangeRate_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027146)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// By-value VARIANT_BOOL setter; there is no getter here, so reading goes through
        /// get_Protected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027145)]
        bool Protected_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027145)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Declared void with no parameters, so the only outcome the caller sees directly is
        /// success or an exception from a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809472)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GenerateVatTransactionLines();
        
        /// <summary>
        /// The COM method's trailing out-parameter BSTR becomes the return value. A failing HRESULT
        /// throws before any string is returned, so a normal return always carries the object's
        /// answer, which may still be null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809518)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// Read-only, returning a wrapped interface pointer like the other object-valued members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027275)]
        WELRANO.InvoiceIntrastatEntry InvoiceIntrastatEntry {
            [System.Runtime.InteropServices.DispIdAttribute(1745027275)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// An ordinary read-write int with an in-only setter, so there is neither a ref setter nor
        /// a _ByVal companion. Values are limited to the 32-bit signed range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027309)]
        int DocumentNumber {
            [System.Runtime.InteropServices.DispIdAttribute(1745027309)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
            [System.Runtime.InteropServices.DispIdAttribute(1745027309)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
