/*
 * Declares the managed view of a COM supplier-invoice object so .NET code can call it through a
 * runtime-callable wrapper. The interface has no code of its own: every member is marked
 * InternalCall, so the runtime forwards each call to the COM object. Data crosses the boundary by
 * the marshaling rules on each member: strings as BSTR, object references as interface pointers,
 * decimal amounts as COM CURRENCY, dates as OLE Automation dates and booleans as VARIANT_BOOL.
 * Connect takes an Administration and the Administration getter returns one. Beyond that the
 * declarations impose no call order, so any sequencing rule lives in the COM object.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this Guid makes the runtime use the Guid as the interface ID when a COM
    /// object is cast to this type. The cast throws InvalidCastException if the object does not
    /// answer QueryInterface for that ID. With no InterfaceType attribute the interface is treated
    /// as dual, which ties each member to a vtable slot by declaration order. Inserting, removing
    /// or reordering members shifts every later slot and sends calls to the wrong COM method.
    /// FHidden only records the type library's hidden flag and does not change dispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [Guid("5DBA971F-857A-11D4-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface SupplierInvoice___v0 {
        
        /// <summary>
        /// There is no managed body; the runtime calls the matching vtable slot on the wrapped COM
        /// object. The argument goes across as an interface pointer and, marked In, is not copied
        /// back afterwards. PreserveSig is not set, so a failing HRESULT from the COM side is
        /// thrown as a managed exception instead of being returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        void Connect([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Getter-only, so assigning Administration from managed code does not compile; Connect is
        /// the only member here that takes an Administration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        Administration Administration {
            // Each accessor repeats the property's DispId, so getter and setter share one dispatch
            // identifier and differ only in invoke kind (property get versus property put).
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returned as an interface pointer wrapped in a runtime-callable wrapper; a null pointer
        /// from the COM side arrives as a null reference, so callers need a null check before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        Journal Journal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A 16-bit signed value, range -32768 to 32767, and read-only here, unlike PeriodNumber,
        /// which has the same width but is settable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        short FiscalYear {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. Whatever it changes happens inside the COM
        /// object, so its effect shows only by reading members such as IsChanged or the line
        /// collections afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        void Clear();
        
        /// <summary>
        /// Returns nothing, so success shows only as the absence of an exception, since a failed
        /// HRESULT is raised as one. SaveAndReturnKey further down is the member declared to hand
        /// back a value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        void Save();
        
        /// <summary>
        /// For a BSTR return the marshaler copies the text into a managed string and frees the
        /// native BSTR, so the caller has nothing to release.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        string Database {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Marshaled as VARIANT_BOOL, the default for bool on COM interfaces: the COM side uses -1
        /// for true and 0 for false, and the marshaler maps any nonzero value to true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        bool IsNew {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            get;
        }
        
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid are all getter-only flags, so nothing in this
        /// interface sets them directly; they change only through calls into the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        bool IsDeleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        bool IsChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        bool IsValid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            get;
        }
        
        /// <summary>
        /// A null BSTR comes back as a null string, not as an empty one, so code that tests this
        /// value has to handle both null and empty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        string BrokenRules {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// CurrencyIDs, VatScenarioIDs and PaymentConditionIDs return TextList interface pointers
        /// alongside the settable strings CurrencyID, VatScenarioID and PaymentConditionID. The
        /// interface itself checks nothing about whether a written string matches a list entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        TextList CurrencyIDs {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        TextList VatScenarioIDs {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        TextList PaymentConditionIDs {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Getter-only, so the collection reference cannot be replaced from managed code; any
        /// change to the lines has to go through whatever the SupplierInvoiceLines interface
        /// exposes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        SupplierInvoiceLines SupplierInvoiceLines {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Getter-only. Apart from this getter, the only member that names these lines is
        /// GenerateVatTransactionLines, which takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        VatTransactionLines VatTransactionLines {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Same pattern as the other collections: an interface pointer returned by a getter, with
        /// no setter declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        VatDeclarationLines VatDeclarationLines {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A 32-bit signed integer passed by value in both directions. On the setter, In matches
        /// the default for by-value parameters, so nothing is copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        int TransactionID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Declared as short, so an int value needs an explicit cast. An unchecked cast of 70000
        /// wraps to 4464 (70000 - 65536) before it ever reaches COM.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        short PeriodNumber {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Read-only interface pointer; there is no setter, so the Supplier object cannot be
        /// swapped through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        Supplier Supplier {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// On set, the managed string is copied into a newly allocated BSTR for the duration of the
        /// call, and a null string goes across as a null BSTR rather than an empty one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        string InvoiceID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A DateTime with no MarshalAs crosses COM as an OLE Automation DATE: a double holding
        /// whole days plus the time of day as a fraction. For example, 18:00 becomes .75. The
        /// DateTime Kind is not carried, so a value read back has Kind Unspecified.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        System.DateTime InvoiceDate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Uses the same DATE conversion as InvoiceDate. Each date property has its own setter, and
        /// nothing in these declarations orders or links them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        System.DateTime RebateExpirationDate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Same DATE marshaling again; time of day survives only as the fractional part of the
        /// double.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        System.DateTime InvoiceExpirationDate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A settable BSTR string; as with the other string setters, the managed value is copied
        /// out and the temporary BSTR is freed after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string CurrencyID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A settable string, marshaled as a BSTR in both directions like CurrencyID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        string PaymentConditionID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A settable string, marshaled as a BSTR in both directions; a null is sent as a null
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        string Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A settable string; reading it back gives a new managed string each time, copied from the
        /// returned BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string Reference {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Marshaled as COM CURRENCY, a 64-bit integer scaled by 10,000, so only four decimal
        /// places survive. For example, 12.34567 becomes 123456.7 units, which rounds to 123457 and
        /// reads back as 12.3457.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        decimal AmountCreditSqueezeCur {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            
            // A decimal outside the CURRENCY range, roughly ±922 trillion, cannot be converted,
            // and the setter call throws OverflowException before reaching COM.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// A plain double with no CURRENCY scaling, so the value is not rounded to four places. It
        /// is, however, binary floating point, so a rate such as 0.1 is not stored exactly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        double ExchangeRate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A settable BSTR; the list of values offered for it comes from the VatScenarioIDs getter,
        /// but nothing here enforces a match.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string VatScenarioID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This DispId sits outside the descending run used by neighbouring members. DispIds need
        /// not follow declaration order, but the vtable position still does, so this member has to
        /// stay between VatScenarioID and PrepareForSubAdminUse.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
        string XML {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect can be seen only through later
        /// reads of the other members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809434)]
        void PrepareForSubAdminUse();
        
        /// <summary>
        /// The result is a VARIANT, marshaled to object, so its managed type depends on the variant
        /// type the COM object returns. For example, VT_I4 arrives as int and VT_BSTR as string, so
        /// callers must test the type before casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809477)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SaveAndReturnKey();
        
        /// <summary>
        /// Getter-only interface pointer, handled like the other object-valued properties; null
        /// comes back as a null reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027208)]
        InvoiceIntrastatEntry InvoiceIntrastatEntry {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027208)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A void call with no arguments; a failure surfaces as a managed exception from the
        /// HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809531)]
        void GenerateVatTransactionLines();
        
        /// <summary>
        /// A settable string marshaled as a BSTR both ways; a managed null goes across as a null
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027260)]
        string PaymentApprovedBy {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027260)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027260)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A 32-bit signed integer with both getter and setter, passed by value like TransactionID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027266)]
        int DocumentNumber {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027266)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027266)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The setter sends VARIANT_BOOL, so managed true travels as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027263)]
        bool AutoCheckFiat {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027263)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027263)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Another CURRENCY amount with four-place precision. For example, 1234.56789 becomes
        /// 12345678.9 units, rounds to 12345679 and reads back as 1234.5679; values beyond the
        /// CURRENCY range throw OverflowException on set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027271)]
        decimal AmountFrozenCur {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027271)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027271)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
    }
}
