/*
 * Declares the COM interface through which managed code works with a supplier record held by an
 * unmanaged component. It covers record actions, status flags, lookup lists, editable fields and
 * related child objects. No member has a managed body: each call crosses the runtime's interop
 * layer to the COM object behind the interface. On the way, strings are converted to BSTRs, object
 * references to COM interface pointers, decimals to CURRENCY values and booleans to VARIANT_BOOL,
 * and the results come back converted the other way. A failing call surfaces in managed code as an
 * exception rather than a return code.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ComImport makes the Guid below the interface ID that the runtime asks the COM object for
    /// when a wrapper is cast to this type. If the object does not answer to that ID, the cast
    /// throws InvalidCastException, so the Guid must stay exactly as it is.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("5F14DD3F-F4EC-4145-A99B-20E26C0B787F")]
    public interface Supplier___v8 {
        /// <summary>
        /// InternalCall, together with ComImport, lets members be declared without bodies; the
        /// runtime routes each call to the COM object. Because PreserveSig is not set, a failure
        /// HRESULT from the COM side is turned into an exception, typically COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        void Connect([In(), MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// Read-only and interface-valued: the returned pointer is wrapped in a runtime callable
        /// wrapper. If the same COM object comes back twice, the runtime reuses one wrapper for it.
        /// </summary>
        [DispId(1745027103)]
        Administration Administration {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027103)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809393)]
        void Load([In(), MarshalAs(UnmanagedType.BStr)] string SupplierID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809394)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809395)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809396)]
        void Undo();
        [DispId(1745027102)]
        string Database {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// The bool flags below carry no MarshalAs, so on this COM interface they travel as
        /// VARIANT_BOOL, where true is -1 and false is 0. The runtime converts that back to a
        /// managed bool.
        /// </summary>
        [DispId(1745027101)]
        bool IsNew {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027101)]
            get;
        }
        [DispId(1745027100)]
        bool IsDeleted {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027100)]
            get;
        }
        [DispId(1745027099)]
        bool IsChanged {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027099)]
            get;
        }
        [DispId(1745027098)]
        bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027098)]
            get;
        }
        /// <summary>
        /// Returned BSTRs are copied into a managed string and then freed by the marshaler, so the
        /// caller owns only the managed copy.
        /// </summary>
        [DispId(1745027097)]
        string BrokenRules {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027097)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Each TextList property in this run is getter-only. The calls follow the vtable order
        /// here, not DispId order: 1745027096 down to 1745027091, then other members before
        /// BankCountryIDs.
        /// </summary>
        [DispId(1745027096)]
        TextList PaymentConditionIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027096)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027095)]
        TextList DeliveryConditionIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027095)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027094)]
        TextList CurrencyIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027094)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027093)]
        TextList SupplierGroupIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027093)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027092)]
        TextList AccountIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027091)]
        TextList VatScenarioIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027091)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The getter and setter share DispId 1745027090 but occupy two consecutive vtable slots,
        /// getter first. Removing or swapping one shifts every later member.
        /// </summary>
        [DispId(1745027090)]
        Organization Organization {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The new value is passed in only as an interface pointer; the COM object receives it
            // during the call.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            [param: In(), MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// Each editable string property follows one pattern: a BSTR copy goes out on set, and a
        /// fresh managed string comes back on get, so keeping a returned string does not track
        /// later changes.
        /// </summary>
        [DispId(1745027089)]
        string SupplierID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027088)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027087)]
        string BankAccount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027086)]
        string GiroAccount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027085)]
        string CurrencyID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027084)]
        string PaymentConditionID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027083)]
        string DeliveryConditionID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027082)]
        string VatScenarioID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027081)]
        string CustomerIDSupplier {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027080)]
        string BankName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027079)]
        string BankStreet {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027078)]
        string BankCity {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027077)]
        string BankCountryID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// This lookup list sits between BankCountryID and SwiftAddress because that is its vtable
        /// position; it must not be grouped with the other TextList getters.
        /// </summary>
        [DispId(1745027076)]
        TextList BankCountryIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027075)]
        string SwiftAddress {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027074)]
        string GiroAccountBank {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027073)]
        string AccountID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027072)]
        string SupplierGroupID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Marshaled as COM CURRENCY, a 64-bit integer scaled by 10,000. For example, 12.3456
        /// travels as 123456. Only four decimal places fit, and the range is about plus or minus
        /// 922 trillion.
        /// </summary>
        [DispId(1745027129)]
        decimal TotalUnpaidAmount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027129)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        /// <summary>
        /// Returns a COM interface pointer wrapped for managed use, like the other object-valued
        /// getters.
        /// </summary>
        [DispId(1745027128)]
        SupplierInfoInvoices UnpaidInvoices {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027128)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Both directions copy the whole string as a BSTR, so large XML values are copied on every
        /// get and set.
        /// </summary>
        [DispId(1745027127)]
        string XML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027127)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027127)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Getter-only object property; callers use the returned wrapper rather than assigning a
        /// new instance.
        /// </summary>
        [DispId(1745027130)]
        CustomFields CustomFields {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027130)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// A read-write flag marshaled as VARIANT_BOOL both ways; the setter's parameter is in
        /// only.
        /// </summary>
        [DispId(1745027131)]
        bool CombineInvoicesForTelebanking {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027131)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027131)]
            [param: In()]
            set;
        }
        /// <summary>
        /// The key goes in as a BSTR and the VARIANT_BOOL result comes back as a managed bool. Like
        /// every member here, a failure HRESULT throws instead of returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809421)]
        bool Exists([In(), MarshalAs(UnmanagedType.BStr)] string SupplierKey);
        /// <summary>
        /// Only a setter is declared, so managed code can write this flag through the interface but
        /// cannot read it back.
        /// </summary>
        [DispId(1745027150)]
        bool IncludeUnpaidInvoices {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027150)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Marshaled as an OLE Automation DATE: a double whose whole part counts days and whose
        /// fraction is the time of day, so a fraction of .5 means noon. It is converted as
        /// DateTime.FromOADate would convert it, with no time-zone adjustment.
        /// </summary>
        [DispId(1745027152)]
        System.DateTime DateCreated {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027152)]
            get;
        }
        [DispId(1745027151)]
        System.DateTime LastUpdate {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027151)]
            get;
        }
        /// <summary>
        /// Returns a BSTR that the marshaler copies into a managed string and frees. Like Save, it
        /// is a plain call whose failure surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809442)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();
        /// <summary>
        /// The OrganizationStates type has no MarshalAs here, so that type's default marshaling
        /// applies on both get and set.
        /// </summary>
        [DispId(1745027171)]
        OrganizationStates SupplierState {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027171)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027171)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Getter-only and interface-valued; the wrapper it returns follows the same wrapping rules
        /// as the other object properties.
        /// </summary>
        [DispId(1745027172)]
        Fiche28150 Fiche28150 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027172)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027173)]
        BankAccounts BankAccounts {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027173)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// IsSubContractor holds the last vtable slots of the interface. Any member added on the
        /// managed side must come after it and must match a slot the COM object actually has.
        /// </summary>
        [DispId(1745027174)]
        bool IsSubContractor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027174)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027174)]
            [param: In()]
            set;
        }
    }
}
