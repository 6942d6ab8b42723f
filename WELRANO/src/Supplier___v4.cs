/*
 * Declares the managed view of an unmanaged COM interface through which .NET code works on one
 * supplier record held by an external component. A caller binds the object to an Administration
 * with Connect, then reads or edits one record through Load, the settable string and flag
 * properties, and Save, SaveAndReturnKey, Delete or Undo. Read-only flags such as IsNew, IsChanged
 * and IsValid, and the BrokenRules text, report the record's state between those calls. Read-only
 * TextList properties expose lists of IDs, and further interface-typed properties expose related
 * objects. No logic lives here: every call crosses into the COM object and all behaviour and state
 * belong to that object.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID the runtime uses in QueryInterface when a COM object is cast to
    /// this type, so it must match the unmanaged type library exactly or the cast fails with an
    /// InvalidCastException. ComImport marks the interface as defined in unmanaged code, so no
    /// managed class is expected to provide its behaviour.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3D389F4E-FD77-4B69-82DD-5811B6BE4058")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public interface Supplier___v4 {
        
        /// <summary>
        /// The Administration argument is passed as a COM interface pointer and, being marked In,
        /// only flows into the component; the caller keeps its own reference to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Read-only, so the component's Administration can be read back here but only changed
        /// through Connect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        Administration Administration {
            // Accessors carry the same DispId as their property so late-bound IDispatch callers
            // reach the get and put of one member under one ID; the same pattern repeats for every
            // property below.
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        void Clear();
        
        /// <summary>
        /// SupplierID is marshaled as a BSTR, which the runtime allocates for the call and frees
        /// afterwards; the In attribute means no changes made by the callee are copied back into
        /// the managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SupplierID);
        
        /// <summary>
        /// Save returns nothing, whereas SaveAndReturnKey further down returns a BSTR; a caller
        /// that needs the stored key after saving uses that method instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        void Save();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        void Delete();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        void Undo();
        
        /// <summary>
        /// Database is a read-only BSTR; there is no setter on this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        string Database {
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid are read-only booleans; with no MarshalAs given,
        /// a bool in a COM interface is marshaled as VARIANT_BOOL, where true is -1 and false is 0
        /// on the unmanaged side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
        bool IsNew {
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            get;
        }
        
        /// <summary>
        /// BrokenRules comes back as a single BSTR rather than a list, so any splitting into
        /// separate items is left to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Each TextList getter returns a COM interface pointer wrapped in a runtime callable
        /// wrapper; the list itself lives in the component, and this interface offers no setter for
        /// any of these lists.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        TextList PaymentConditionIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        TextList DeliveryConditionIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        TextList CurrencyIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        TextList SupplierGroupIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        TextList AccountIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        TextList VatScenarioIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Organization is the only interface-typed property here with a setter; the value goes in
        /// as a COM interface pointer, so the component receives a reference to the caller's
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        Organization Organization {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Unlike the Load argument of the same name, this is a read-write property; setting it
        /// passes a BSTR into the component and getting it returns a freshly allocated string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        string SupplierID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Description and the string properties that follow share one shape: a BSTR getter and an
        /// In BSTR setter under a single DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        string Description {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        string BankAccount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        string GiroAccount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        string CurrencyID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        string PaymentConditionID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string DeliveryConditionID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        string VatScenarioID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        string CustomerIDSupplier {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        string BankName {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string BankStreet {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string BankCity {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        string BankCountryID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// BankCountryIDs returns a TextList like the lists above, but it is declared after the
        /// bank fields, so its vtable slot falls here and not with the other lists.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        TextList BankCountryIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string SwiftAddress {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        string GiroAccountBank {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        string AccountID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string SupplierGroupID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The DispId jumps from 1745027072 to 1745027129 at this point; DispIds only identify
        /// members for IDispatch calls and need not follow declaration order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
        decimal TotalUnpaidAmount {
            // Currency marshals the value as an OLE CURRENCY, a 64-bit integer scaled by 10,000,
            // so the decimal has at most four fractional digits; for example a raw value of
            // 12345678 arrives as 1234.5678.
            [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// UnpaidInvoices is returned as a SupplierInfoInvoices interface pointer; the
        /// IncludeUnpaidInvoices setter further down is a separate member of the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        SupplierInfoInvoices UnpaidInvoices {
            [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// XML is read-write and travels as a BSTR in both directions; the string is passed as-is
        /// and nothing here parses it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// CustomFields is a read-only interface pointer, so callers change custom values through
        /// the returned object and cannot replace it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        CustomFields CustomFields {
            [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A read-write VARIANT_BOOL; the setter's In attribute means the value is only sent to the
        /// component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        bool CombineInvoicesForTelebanking {
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Exists takes its key as an In BSTR and returns a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809421)]
        bool Exists([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SupplierKey);
        
        /// <summary>
        /// Write-only: the interface declares no getter, so a caller cannot read the value back
        /// through this interface and must track what it set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
        bool IncludeUnpaidInvoices {
            [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// DateTime values cross COM as the OLE Automation DATE type, a double counting days since
        /// 30 December 1899, and both date properties are read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
        System.DateTime DateCreated {
            [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
        System.DateTime LastUpdate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
            get;
        }
        
        /// <summary>
        /// The method-level return attribute makes the runtime take the result as a BSTR and free
        /// the unmanaged copy after building the managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809442)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// SupplierState uses the OrganizationStates enum, which is passed by its underlying
        /// integer value in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
        OrganizationStates SupplierState {
            [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Fiche28150 and BankAccounts are read-only interface pointers to objects held by the
        /// component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
        Fiche28150 Fiche28150 {
            [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027173)]
        BankAccounts BankAccounts {
            [System.Runtime.InteropServices.DispIdAttribute(1745027173)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The last member, so new members appended after it are the only additions that keep every
        /// existing vtable slot in place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
        bool IsSubContractor {
            [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
