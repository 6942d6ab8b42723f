/*
 * Declares, for COM interop, a supplier record that lives in an unmanaged component, so no managed
 * code implements these members and every call goes through a runtime callable wrapper to the
 * native object. Methods cover attaching an Administration, clearing, loading, saving, deleting,
 * undoing and checking whether a key exists. Properties expose status flags, TextList lookups,
 * editable string fields and related COM objects. Strings cross as BSTR, object references as
 * interface pointers, and the unpaid total as COM CURRENCY.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// The Guid is the interface IID the runtime uses in QueryInterface when a COM object is cast
    /// to this type, so if it differs from the native IID the cast fails with InvalidCastException.
    /// ComImport with no InterfaceType attribute is treated as a dual interface, so early-bound
    /// calls use vtable slots in declaration order and reordering or inserting members breaks them.
    /// </summary>
    [TypeLibType(16)]
    [Guid("5DBA96FF-857A-11D4-8400-00A0C9CA15AD")]
    [ComImport]
    public interface Supplier___v0
    {
        /// <summary>
        /// InternalCall on a ComImport member means the runtime forwards the call to the native
        /// object. The Administration argument goes in as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

        /// <summary>
        /// The getter repeats the property's DispId so late-bound IDispatch callers and early-bound
        /// callers reach the same member, and the two values must agree.
        /// </summary>
        [DispId(1745027103)]
        Administration Administration { [DispId(1745027103)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        void Clear();

        /// <summary>
        /// The identifier goes in as a BSTR, and a null string becomes a null BSTR rather than an
        /// empty one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809393)]
        void Load([In][MarshalAs(UnmanagedType.BStr)] string SupplierID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809394)]
        void Save();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809395)]
        void Delete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809396)]
        void Undo();

        /// <summary>
        /// Getter only, so Database cannot be assigned from managed code through this interface.
        /// </summary>
        [DispId(1745027102)]
        string Database { [DispId(1745027102)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// These status flags are read-only, and each bool is marshalled by default as a COM
        /// VARIANT_BOOL, where true is -1 on the native side.
        /// </summary>
        [DispId(1745027101)]
        bool IsNew { [DispId(1745027101)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027100)]
        bool IsDeleted { [DispId(1745027100)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027099)]
        bool IsChanged { [DispId(1745027099)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027098)]
        bool IsValid { [DispId(1745027098)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// BrokenRules comes back as a single BSTR that the marshaler copies into a managed string
        /// before freeing the native one.
        /// </summary>
        [DispId(1745027097)]
        string BrokenRules { [DispId(1745027097)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The TextList properties have only getters and return interface pointers, which the
        /// runtime wraps as TextList objects.
        /// </summary>
        [DispId(1745027096)]
        TextList PaymentConditionIDs { [DispId(1745027096)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027095)]
        TextList DeliveryConditionIDs { [DispId(1745027095)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027094)]
        TextList CurrencyIDs { [DispId(1745027094)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027093)]
        TextList SupplierGroupIDs { [DispId(1745027093)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027092)]
        TextList AccountIDs { [DispId(1745027092)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027091)]
        TextList VatScenarioIDs { [DispId(1745027091)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Organization is both read and written, and the setter passes the managed wrapper's
        /// underlying interface pointer to the native object.
        /// </summary>
        [DispId(1745027090)]
        Organization Organization { [DispId(1745027090)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1745027090)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// SupplierID, Description and the other string fields that follow are read-write BSTR
        /// properties, and getter and setter share one DispId.
        /// </summary>
        [DispId(1745027089)]
        string SupplierID { [DispId(1745027089)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027089)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027088)]
        string Description { [DispId(1745027088)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027088)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027087)]
        string BankAccount { [DispId(1745027087)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027087)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027086)]
        string GiroAccount { [DispId(1745027086)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027086)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027085)]
        string CurrencyID { [DispId(1745027085)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027085)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027084)]
        string PaymentConditionID { [DispId(1745027084)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027084)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027083)]
        string DeliveryConditionID { [DispId(1745027083)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027083)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027082)]
        string VatScenarioID { [DispId(1745027082)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027082)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027081)]
        string CustomerIDSupplier { [DispId(1745027081)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027081)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027080)]
        string BankName { [DispId(1745027080)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027080)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027079)]
        string BankStreet { [DispId(1745027079)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027079)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027078)]
        string BankCity { [DispId(1745027078)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027078)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027077)]
        string BankCountryID { [DispId(1745027077)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027077)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Unlike the BankCountryID string above it, BankCountryIDs has no setter.
        /// </summary>
        [DispId(1745027076)]
        TextList BankCountryIDs { [DispId(1745027076)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027075)]
        string SwiftAddress { [DispId(1745027075)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027075)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027074)]
        string GiroAccountBank { [DispId(1745027074)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027074)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027073)]
        string AccountID { [DispId(1745027073)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027073)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027072)]
        string SupplierGroupID { [DispId(1745027072)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027072)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// COM CURRENCY is a 64-bit integer scaled by 10,000, so the decimal returned has at most
        /// four fractional digits; a native value of 12345678 arrives as 1234.5678.
        /// </summary>
        [DispId(1745027129)]
        decimal TotalUnpaidAmount { [DispId(1745027129)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Currency)] get; }

        /// <summary>
        /// Read-only interface pointer to a SupplierInfoInvoices object.
        /// </summary>
        [DispId(1745027128)]
        SupplierInfoInvoices UnpaidInvoices { [DispId(1745027128)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// XML is read and written as one BSTR, so large documents are copied whole in each
        /// direction on every access.
        /// </summary>
        [DispId(1745027127)]
        string XML { [DispId(1745027127)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027127)][MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1745027130)]
        CustomFields CustomFields { [DispId(1745027130)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Read-write flag marshalled as VARIANT_BOOL, with [In] on the setter value.
        /// </summary>
        [DispId(1745027131)]
        bool CombineInvoicesForTelebanking { [DispId(1745027131)][MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027131)][MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        /// <summary>
        /// Exists takes its key as a BSTR and returns a VARIANT_BOOL that the marshaler converts to
        /// bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809421)]
        bool Exists([In][MarshalAs(UnmanagedType.BStr)] string SupplierKey);

        /// <summary>
        /// IncludeUnpaidInvoices is write-only, so callers cannot read back the value they set and
        /// must track it themselves.
        /// </summary>
        [DispId(1745027150)]
        bool IncludeUnpaidInvoices { [DispId(1745027150)][MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        /// <summary>
        /// DateTime on a COM interface is marshalled by default as an OLE DATE, a double counting
        /// days from 30 December 1899, so fractions below a millisecond do not survive the round
        /// trip.
        /// </summary>
        [DispId(1745027152)]
        DateTime DateCreated { [DispId(1745027152)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1745027151)]
        DateTime LastUpdate { [DispId(1745027151)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The return attribute marshals the result as a BSTR, and the marshaler frees the native
        /// string after copying it into the managed return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809442)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();

        /// <summary>
        /// No MarshalAs is given, so the default interop rules for OrganizationStates apply in both
        /// directions.
        /// </summary>
        [DispId(1745027171)]
        OrganizationStates SupplierState { [DispId(1745027171)][MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027171)][MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

        /// <summary>
        /// Read-only interface pointer, wrapped by the runtime as a Fiche28150 object.
        /// </summary>
        [DispId(1745027172)]
        Fiche28150 Fiche28150 { [DispId(1745027172)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1745027173)]
        BankAccounts BankAccounts { [DispId(1745027173)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// This is the last vtable slot, so any new member has to be added after it to leave the
        /// earlier slots in place.
        /// </summary>
        [DispId(1745027174)]
        bool IsSubContractor { [DispId(1745027174)][MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1745027174)][MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
    }
}
