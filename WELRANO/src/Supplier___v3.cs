/*
 * Declares a COM interface for a supplier record that an unmanaged component implements; managed
 * code only calls through it and holds no state or logic of its own. Each call is routed through
 * COM to the implementing object. The runtime marshals strings as BSTR, object members as COM
 * interface pointers, the unpaid total as a COM CURRENCY, and dates as OLE Automation DATE values.
 * The members pair a connection point (Connect taking an Administration, readable back through the
 * Administration property) with record operations (Clear, Load, Save, Delete, Undo, Exists,
 * SaveAndReturnKey) and status flags (IsNew, IsDeleted, IsChanged, IsValid). Everything these
 * members do happens inside the implementing component.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means the runtime gets this interface by asking the COM object for this GUID, so
    /// the GUID must match the one the component registers or every cast to this interface fails.
    /// </summary>
    [ComImport, TypeLibType((short) 16), Guid("C6F4B3C4-61D4-4A91-9D71-00A086B5AA0C")]
    public interface Supplier___v3
    {
        /// <summary>
        /// No InterfaceType attribute is given, so the interface is treated as dual and calls go
        /// through vtable slots taken from declaration order. Reordering, inserting or removing
        /// members shifts the slots and makes calls land on the wrong native method, whatever their
        /// DispId. The DispId values only matter to late-bound callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002f)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// Read-only, so the Administration passed to Connect can be read back here but cannot be
        /// replaced through this property.
        /// </summary>
        [DispId(0x6803001f)]
        Administration Administration { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001f)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030030), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// SupplierID crosses as a BSTR; a null managed string is passed as a null BSTR.
        /// </summary>
        [DispId(0x60030031), MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string SupplierID);
        [DispId(0x60030032), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030033)]
        void Delete();
        [DispId(0x60030034), MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        /// <summary>
        /// Database is read-only here and is returned as a BSTR that the marshaler turns into a
        /// managed string.
        /// </summary>
        [DispId(0x6803001e)]
        string Database { [DispId(0x6803001e), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The status flags carry no MarshalAs, so COM interop marshals each one as a VARIANT_BOOL,
        /// where -1 is true and 0 is false.
        /// </summary>
        [DispId(0x6803001d)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001d)] get; }
        [DispId(0x6803001c)]
        bool IsDeleted { [DispId(0x6803001c), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803001b)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001b)] get; }
        [DispId(0x6803001a)]
        bool IsValid { [DispId(0x6803001a), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// BrokenRules arrives as a single string rather than a collection, so callers that need
        /// separate entries must split it themselves.
        /// </summary>
        [DispId(0x68030019)]
        string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] get; }
        /// <summary>
        /// Each ID-list getter returns a TextList interface pointer and has no setter, so these
        /// properties cannot be reassigned; any change must go through the returned object.
        /// </summary>
        [DispId(0x68030018)]
        TextList PaymentConditionIDs { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030018), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030017)]
        TextList DeliveryConditionIDs { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030017), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030016)]
        TextList CurrencyIDs { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030016), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030015)]
        TextList SupplierGroupIDs { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030015)] get; }
        [DispId(0x68030014)]
        TextList AccountIDs { [DispId(0x68030014)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030013)]
        TextList VatScenarioIDs { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030013)] get; }
        /// <summary>
        /// Organization is the only interface-typed property here with a setter, so a caller can
        /// attach a different Organization object to the supplier.
        /// </summary>
        [DispId(0x68030012)]
        Organization Organization { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// The string properties from here on marshal as BSTR both ways. The value passed to a
        /// setter is copied into a new BSTR for the call.
        /// </summary>
        [DispId(0x68030011)]
        string SupplierID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030011)] get; [DispId(0x68030011), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030010)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] get; [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000f)]
        string BankAccount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000f), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000e)]
        string GiroAccount { [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000d)]
        string CurrencyID { [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000c)]
        string PaymentConditionID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000c)] get; [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000b)]
        string DeliveryConditionID { [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000a)]
        string VatScenarioID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030009)]
        string CustomerIDSupplier { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030009)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030008)]
        string BankName { [DispId(0x68030008)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030007)]
        string BankStreet { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030006)]
        string BankCity { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030005)]
        string BankCountryID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030004)]
        TextList BankCountryIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030003)]
        string SwiftAddress { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030002)]
        string GiroAccountBank { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030001)]
        string AccountID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030000)]
        string SupplierGroupID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// UnmanagedType.Currency is a 64-bit integer scaled by 10,000, so the total carries at
        /// most four decimal places. For example, a native value of 123450 arrives as 12.345m.
        /// </summary>
        [DispId(0x68030039)]
        decimal TotalUnpaidAmount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030039)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        /// <summary>
        /// UnpaidInvoices returns a SupplierInfoInvoices interface. IncludeUnpaidInvoices is set
        /// through the write-only property further down.
        /// </summary>
        [DispId(0x68030038)]
        SupplierInfoInvoices UnpaidInvoices { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030038)] get; }
        /// <summary>
        /// XML can be both read and written as one BSTR, offering a text form of the record next to
        /// the individual properties.
        /// </summary>
        [DispId(0x68030037)]
        string XML { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030037), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030037)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803003a)]
        CustomFields CustomFields { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x6803003a), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This setter has no MarshalAs, so the flag crosses as a VARIANT_BOOL like the other
        /// booleans.
        /// </summary>
        [DispId(0x6803003b)]
        bool CombineInvoicesForTelebanking { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003b)] get; [DispId(0x6803003b), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Exists takes a key string and returns a VARIANT_BOOL marshaled to bool. It uses its own
        /// parameter rather than the loaded SupplierID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004d)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string SupplierKey);
        /// <summary>
        /// Write-only: there is no getter, so the current setting cannot be read back through this
        /// interface, and callers must track what they set.
        /// </summary>
        [DispId(0x6803004e)]
        bool IncludeUnpaidInvoices { [DispId(0x6803004e), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// DateTime without MarshalAs marshals as an OLE Automation DATE, a double that counts days
        /// from 30 December 1899. Its range and precision differ from those of DateTime.
        /// </summary>
        [DispId(0x68030050)]
        DateTime DateCreated { [DispId(0x68030050), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803004f)]
        DateTime LastUpdate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803004f)] get; }
        /// <summary>
        /// The return-value MarshalAs sits on its own attribute line because it applies to the
        /// method's result. The key comes back as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030062)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();
        /// <summary>
        /// SupplierState has no MarshalAs, so the default marshaling of the OrganizationStates type
        /// applies in both directions.
        /// </summary>
        [DispId(0x68030063)]
        OrganizationStates SupplierState { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030063)] get; [DispId(0x68030063), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Fiche28150 is read-only and returned as an interface pointer.
        /// </summary>
        [DispId(0x68030064)]
        Fiche28150 Fiche28150 { [DispId(0x68030064)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// BankAccounts is read-only and returned as an interface pointer.
        /// </summary>
        [DispId(0x68030065)]
        BankAccounts BankAccounts { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030065)] get; }
        /// <summary>
        /// IsSubContractor is the last vtable slot. Any new member must be added after it so that
        /// the earlier slots keep their positions.
        /// </summary>
        [DispId(0x68030066)]
        bool IsSubContractor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030066)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030066)] [param: In] set; }
    }
}
