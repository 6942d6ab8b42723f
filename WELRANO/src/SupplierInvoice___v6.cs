/*
 * Declares, for managed callers, a COM interface over a supplier invoice record whose behaviour
 * lives entirely in an external COM component. No member here has a managed body, and the runtime
 * interop layer routes every call across to that component. Connect is the only member that
 * accepts an Administration. Header fields are read or written through scalar and string
 * properties, while lines and lookup lists come back as interface-typed, get-only properties, and
 * parameterless operations such as Clear, Save and SaveAndReturnKey act on the record. The GUID,
 * the order of the members and their dispatch IDs together form the binary contract with the
 * component, so none of them can be changed or reordered without breaking calls.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// FHidden only hides the interface in type-library browsers and does not change how calls are
    /// made. ComImport declares the type as defined by COM rather than implemented in managed code.
    /// The Guid is the interface identifier the runtime asks the COM object for, so changing it
    /// makes every cast to this interface throw InvalidCastException. With no InterfaceType
    /// attribute the interface is treated as dual, so both the declaration order below (vtable
    /// slots) and the DispIds must match the component.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.GuidAttribute("807D636E-D9B1-4F4C-9E8B-004709B25C72")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface SupplierInvoice___v6 {
        
        /// <summary>
        /// The Administration argument crosses as a COM interface pointer, and In limits
        /// marshalling to the caller-to-component direction. The method does not use PreserveSig,
        /// so a failing HRESULT from the component arrives as an exception rather than a return
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Get-only, so the Administration cannot be replaced through this property. The value
        /// returns as an interface pointer wrapped by the runtime. The property and its getter
        /// carry the same DispId, and that shared number is how late-bound IDispatch callers reach
        /// the getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        Administration Administration {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Get-only and returned as an interface pointer, like Administration, so the Journal
        /// reference cannot be swapped through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        Journal Journal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A 16-bit short with no setter, so values lie between -32768 and 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        short FiscalYear {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            get;
        }
        
        /// <summary>
        /// Clear and Save take no arguments and return nothing, so success is signalled only by the
        /// absence of an exception. A failure reported by the component surfaces as a COMException
        /// or a mapped .NET exception, and callers that must react to a failed Save have to catch
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Save hands nothing back. SaveAndReturnKey further down is the member that returns a
        /// value to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// Get-only string marshalled as a BSTR, which the runtime copies into a managed string on
        /// each read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        string Database {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid are all get-only bools, so the component alone
        /// decides their values. On a COM interface a bool crosses by default as VARIANT_BOOL,
        /// where 0 reads as false and any nonzero value reads as true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        bool IsNew {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            get;
        }
        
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
        /// BrokenRules is one get-only BSTR and not a collection, so any structure inside it has to
        /// be parsed by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        string BrokenRules {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// CurrencyIDs, VatScenarioIDs and PaymentConditionIDs each return a TextList interface.
        /// Every read of such a property is a fresh call across the interop boundary rather than a
        /// managed field access, so a caller that loops over a list can keep the returned reference
        /// instead of re-reading the property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        TextList CurrencyIDs {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        TextList VatScenarioIDs {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        TextList PaymentConditionIDs {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// SupplierInvoiceLines, VatTransactionLines and VatDeclarationLines have no setters, so a
        /// collection reference cannot be replaced through this interface, only read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        SupplierInvoiceLines SupplierInvoiceLines {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        VatTransactionLines VatTransactionLines {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        VatDeclarationLines VatDeclarationLines {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write 32-bit int. The getter and the setter occupy separate vtable slots in
        /// declaration order, so the get-before-set order shown here must be kept.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        int TransactionID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            get;
            // In on the setter parameter marks it as caller-to-component only, and each setter in
            // this interface is declared the same way.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A 16-bit short, so an int must be cast before assignment. An unchecked cast wraps
        /// instead of failing: (short)40000 becomes 40000 - 65536 = -25536.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        short PeriodNumber {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Get-only interface pointer, so the Supplier cannot be assigned through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        Supplier Supplier {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write string marshalled as a BSTR in both directions. The managed string is copied
        /// into a newly allocated BSTR on set, and the returned BSTR is copied into a managed
        /// string on get.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        string InvoiceID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// DateTime with no MarshalAs attribute crosses by default as an OLE DATE. That is a double
        /// whose whole part counts days and whose fractional part is the time of day, so a fraction
        /// of .5 means noon. DateTime.Kind is not carried through that conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        System.DateTime InvoiceDate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Uses the same OLE DATE marshalling as InvoiceDate. Nothing in this interface links it to
        /// InvoiceDate or InvoiceExpirationDate, so any ordering between the dates is up to the
        /// component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        System.DateTime RebateExpirationDate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write date with the same OLE DATE conversion as the two dates above, and each is
        /// set independently.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        System.DateTime InvoiceExpirationDate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR. The get-only CurrencyIDs list above is exposed separately, and this
        /// interface declares no link between the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string CurrencyID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR, declared the same way as CurrencyID and independent of the
        /// PaymentConditionIDs list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        string PaymentConditionID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR. Description and Reference below are declared identically.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        string Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR, marshalled like Description.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string Reference {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The decimal crosses as an OLE CURRENCY, a 64-bit integer scaled by 10,000, so only four
        /// decimal places survive. For example, 12.34567 becomes 123457 units and reads back as
        /// 12.3457. A decimal outside roughly plus or minus 922 trillion cannot be represented and
        /// raises an OverflowException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        decimal AmountCreditSqueezeCur {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// A double with no MarshalAs attribute, passed as an eight-byte binary float. Unlike the
        /// Currency amounts it is not decimal-exact, so a rate such as 0.1 is stored only
        /// approximately.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        double ExchangeRate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR, independent of the VatScenarioIDs list in the same way CurrencyID is of
        /// CurrencyIDs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string VatScenarioID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR holding the whole value as one string, so the caller builds or parses
        /// any XML content. Its DispId does not follow the descending run of the properties above,
        /// but only a match with the component matters to callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
        string XML {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Parameterless and returns nothing. Like the other void methods here, it reports failure
        /// only through an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809434)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PrepareForSubAdminUse();
        
        /// <summary>
        /// UnmanagedType.Struct on an object return means the component returns a VARIANT. The
        /// runtime converts it to a managed value whose type follows the variant type: VT_I4
        /// becomes an int, VT_BSTR becomes a string and VT_EMPTY becomes null. Callers therefore
        /// have to test the returned type before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809477)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object SaveAndReturnKey();
        
        /// <summary>
        /// Get-only interface pointer, so the InvoiceIntrastatEntry reference cannot be replaced
        /// through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027208)]
        InvoiceIntrastatEntry InvoiceIntrastatEntry {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027208)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Parameterless and returns nothing, so anything it produces can be observed only by
        /// reading other members afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809531)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GenerateVatTransactionLines();
        
        /// <summary>
        /// Read-write BSTR, marshalled like the other text fields.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027260)]
        string PaymentApprovedBy {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027260)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027260)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write 32-bit int, so values range from -2147483648 to 2147483647.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027266)]
        int DocumentNumber {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027266)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027266)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write bool marshalled as VARIANT_BOOL. Setting true sends -1 and setting false
        /// sends 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027263)]
        bool AutoCheckFiat {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027263)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027263)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Uses the same OLE CURRENCY marshalling as AmountCreditSqueezeCur. Values keep four
        /// decimal places, and anything beyond the CURRENCY range throws an OverflowException on
        /// set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027271)]
        decimal AmountFrozenCur {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027271)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027271)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
    }
}
