/*
 * Declares a managed view of an unmanaged COM interface, so .NET code can drive a native object
 * through the runtime's COM interop instead of managed code. The runtime implements every member:
 * it converts managed values to COM ones on the way in and back on the way out, so strings become
 * BSTRs, bool becomes VARIANT_BOOL, the one decimal becomes CURRENCY and DateTime becomes an OLE
 * DATE. The methods Load, Save, SaveAndReturnKey, Delete, Undo and Clear act on the object's
 * current record. Its fields are read and written through the string properties, and the read-only
 * flags and list objects report on it. No member has a managed body, so the declaration order and
 * the DispIds must stay in step with the native type library.
 */
namespace WELRANO { 
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The GUID must equal the native interface's IID, because the runtime asks the COM object for
    /// the interface by this value; with a different value, the cast to this interface fails at run
    /// time. ComImport tells the runtime that the type is defined in COM and is not a managed
    /// interface to be implemented or exported. The short value in TypeLibType is copied from the
    /// type library's flags and has no effect on the marshalling rules below.
    /// </summary>
    [GuidAttribute("6D972E08-601A-43A0-94B2-3FBD2A52A5AE")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(16)))]
    public interface Supplier___v10 {
        /// <summary>
        /// No InterfaceType attribute is present, so the interface is treated as dual. Early-bound
        /// calls go through vtable slots that follow declaration order, and late-bound callers use
        /// the DispIds through IDispatch. Moving, inserting or deleting any member here shifts
        /// every later slot and makes calls land on the wrong native method. The [In] Interface
        /// marshalling passes a COM interface pointer for the Administration object into the native
        /// side.
        /// </summary>
        [DispIdAttribute(1610809391)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Connect([InAttribute()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// This getter returns an interface pointer wrapped as a runtime callable wrapper. Nothing
        /// shown here says that it is the same object that was passed to Connect, so compare the
        /// two only by behaviour.
        /// </summary>
        [DispIdAttribute(1745027103)]
        Administration Administration {
            [DispIdAttribute(1745027103)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Like each method in this interface, a failing HRESULT from the native side comes back as
        /// a managed exception. So a Clear, Load, Save, Delete or Undo that fails throws rather
        /// than returning a status value.
        /// </summary>
        [DispIdAttribute(1610809392)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// The SupplierID argument goes across as a BSTR, the COM length-prefixed wide string. [In]
        /// means any change the callee makes is not copied back to the managed string.
        /// </summary>
        [DispIdAttribute(1610809393)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Load([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SupplierID);
        
        /// <summary>
        /// Save returns nothing, while SaveAndReturnKey, declared further down, also hands back a
        /// string key. The two have separate DispIds and vtable slots, so keep them both.
        /// </summary>
        [DispIdAttribute(1610809394)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Save();
        
        [DispIdAttribute(1610809395)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
        
        [DispIdAttribute(1610809396)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Undo();
        
        /// <summary>
        /// This is a read-only string, so no setter slot is declared. Adding a setter would insert
        /// a slot and break the layout of every member after it.
        /// </summary>
        [DispIdAttribute(1745027102)]
        string Database {
            [DispIdAttribute(1745027102)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The bool getters here carry no MarshalAs, so COM interop uses VARIANT_BOOL, where true
        /// is -1 and false is 0. The runtime maps any nonzero value to true.
        /// </summary>
        [DispIdAttribute(1745027101)]
        bool IsNew {
            [DispIdAttribute(1745027101)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1745027100)]
        bool IsDeleted {
            [DispIdAttribute(1745027100)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1745027099)]
        bool IsChanged {
            [DispIdAttribute(1745027099)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IsValid and BrokenRules are separate native calls. Reading one does not fetch the other,
        /// and each read crosses into the native object.
        /// </summary>
        [DispIdAttribute(1745027098)]
        bool IsValid {
            [DispIdAttribute(1745027098)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Like the other BStr returns, the native BSTR is copied into a managed string and the
        /// native copy is freed by the marshaller. Later changes to the object are not reflected in
        /// a string already read.
        /// </summary>
        [DispIdAttribute(1745027097)]
        string BrokenRules {
            [DispIdAttribute(1745027097)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The six TextList getters from here down to VatScenarioIDs, and BankCountryIDs further
        /// on, each return an interface pointer. Each read crosses the COM boundary and may hand
        /// back a fresh wrapper, so cache the result if it is used in a loop.
        /// </summary>
        [DispIdAttribute(1745027096)]
        TextList PaymentConditionIDs {
            [DispIdAttribute(1745027096)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027095)]
        TextList DeliveryConditionIDs {
            [DispIdAttribute(1745027095)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027094)]
        TextList CurrencyIDs {
            [DispIdAttribute(1745027094)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027093)]
        TextList SupplierGroupIDs {
            [DispIdAttribute(1745027093)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027092)]
        TextList AccountIDs {
            [DispIdAttribute(1745027092)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027091)]
        TextList VatScenarioIDs {
            [DispIdAttribute(1745027091)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The getter and setter share one DispId, as every read/write property here does.
        /// IDispatch tells them apart by the property-get or property-put flag, while the vtable
        /// gives the getter and setter their own slots in the order they are declared.
        /// </summary>
        [DispIdAttribute(1745027090)]
        Organization Organization {
            [DispIdAttribute(1745027090)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispIdAttribute(1745027090)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// The string properties from here to SupplierGroupID each marshal both ways as BSTR. A
        /// value that is set is copied into the native object at the time of the call, so later
        /// changes to a managed variable have no effect until it is set again.
        /// </summary>
        [DispIdAttribute(1745027089)]
        string SupplierID {
            [DispIdAttribute(1745027089)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027089)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027088)]
        string Description {
            [DispIdAttribute(1745027088)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027088)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027087)]
        string BankAccount {
            [DispIdAttribute(1745027087)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027087)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027086)]
        string GiroAccount {
            [DispIdAttribute(1745027086)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027086)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027085)]
        string CurrencyID {
            [DispIdAttribute(1745027085)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027085)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027084)]
        string PaymentConditionID {
            [DispIdAttribute(1745027084)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027084)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027083)]
        string DeliveryConditionID {
            [DispIdAttribute(1745027083)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027083)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027082)]
        string VatScenarioID {
            [DispIdAttribute(1745027082)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027082)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027081)]
        string CustomerIDSupplier {
            [DispIdAttribute(1745027081)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027081)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027080)]
        string BankName {
            [DispIdAttribute(1745027080)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027080)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027079)]
        string BankStreet {
            [DispIdAttribute(1745027079)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027079)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027078)]
        string BankCity {
            [DispIdAttribute(1745027078)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027078)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027077)]
        string BankCountryID {
            [DispIdAttribute(1745027077)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027077)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027076)]
        TextList BankCountryIDs {
            [DispIdAttribute(1745027076)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027075)]
        string SwiftAddress {
            [DispIdAttribute(1745027075)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027075)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027074)]
        string GiroAccountBank {
            [DispIdAttribute(1745027074)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027074)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027073)]
        string AccountID {
            [DispIdAttribute(1745027073)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027073)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027072)]
        string SupplierGroupID {
            [DispIdAttribute(1745027072)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027072)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Currency marshalling turns the decimal into COM CURRENCY, a 64-bit integer scaled by
        /// 10,000. For example, a native value of 123456 reads as 12.3456m. Only four decimal
        /// places exist on the native side, and the range is about plus or minus 922 trillion.
        /// </summary>
        [DispIdAttribute(1745027129)]
        decimal TotalUnpaidAmount {
            [DispIdAttribute(1745027129)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        [DispIdAttribute(1745027128)]
        SupplierInfoInvoices UnpaidInvoices {
            [DispIdAttribute(1745027128)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// XML has both a getter and a setter that carry one BSTR each way. Any parsing of the text
        /// happens in the native object, and a failure there surfaces as an exception from the
        /// setter.
        /// </summary>
        [DispIdAttribute(1745027127)]
        string XML {
            [DispIdAttribute(1745027127)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027127)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027130)]
        CustomFields CustomFields {
            [DispIdAttribute(1745027130)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This read/write bool uses VARIANT_BOOL in both directions. Setting true sends -1 across
        /// the boundary.
        /// </summary>
        [DispIdAttribute(1745027131)]
        bool CombineInvoicesForTelebanking {
            [DispIdAttribute(1745027131)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1745027131)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Exists takes a BSTR key and returns a VARIANT_BOOL mapped to bool. Its DispId falls
        /// between the other method ids, but its vtable position is set by where it is declared.
        /// </summary>
        [DispIdAttribute(1610809421)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool Exists([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string SupplierKey);
        
        /// <summary>
        /// The property is write-only: only a setter slot exists, so managed code cannot read the
        /// value back through this interface. Adding a getter later would add a slot and shift
        /// everything after it.
        /// </summary>
        [DispIdAttribute(1745027150)]
        bool IncludeUnpaidInvoices {
            [DispIdAttribute(1745027150)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// DateTime with no MarshalAs maps to the OLE Automation DATE, a double whose whole part
        /// counts days and whose fraction is the time of day. For example, a fraction of 0.5 reads
        /// as 12:00. The value carries no time-zone information, so the DateTime's Kind is
        /// Unspecified.
        /// </summary>
        [DispIdAttribute(1745027152)]
        System.DateTime DateCreated {
            [DispIdAttribute(1745027152)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1745027151)]
        System.DateTime LastUpdate {
            [DispIdAttribute(1745027151)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The return is marked BStr, and the native string is copied into a managed string before
        /// the call returns.
        /// </summary>
        [DispIdAttribute(1610809442)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// No MarshalAs is applied here, so the value crosses as its underlying type. Its getter
        /// and setter occupy two adjacent slots.
        /// </summary>
        [DispIdAttribute(1745027171)]
        OrganizationStates SupplierState {
            [DispIdAttribute(1745027171)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1745027171)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a read-only getter that returns an interface pointer. Each read goes to the
        /// native object.
        /// </summary>
        [DispIdAttribute(1745027172)]
        Fiche28150 Fiche28150 {
            [DispIdAttribute(1745027172)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// BankAccounts, plural, is a separate read-only interface member from the BankAccount
        /// string property. The two have different DispIds and slots.
        /// </summary>
        [DispIdAttribute(1745027173)]
        BankAccounts BankAccounts {
            [DispIdAttribute(1745027173)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This is the last declared member, so a native member added after it in the type library
        /// can be appended here without moving any existing slot.
        /// </summary>
        [DispIdAttribute(1745027174)]
        bool IsSubContractor {
            [DispIdAttribute(1745027174)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1745027174)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
}
