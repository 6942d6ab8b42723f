/*
 * Describes to the .NET runtime the shape of an unmanaged COM interface, so that managed code can
 * call an existing COM object through it; no logic runs in C#. Each call goes through the interop
 * layer, which converts the values on the way in and out: strings to and from BSTRs, object
 * references to interface pointers, decimal to and from CURRENCY, bool to VARIANT_BOOL and
 * DateTime to OLE dates. Early-bound calls reach the object through the vtable slot given by
 * declaration order. Late-bound IDispatch callers use the DispId numbers instead, so both the
 * order and the ids must match the unmanaged object. The members group into record operations,
 * state flags, TextList lookups and editable string and bool fields.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The GUID is the interface ID that the runtime passes to QueryInterface when a COM object is
    /// cast to this type; if the object does not support that ID, the cast throws
    /// InvalidCastException. ComImport means no managed class supplies the member bodies. FHidden
    /// only marks the interface as hidden in type-library browsers.
    /// </summary>
    [Guid("01695ACE-5547-4309-870E-7901B48D56F2"), TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface Supplier___v5
    {
        /// <summary>
        /// Because the interface is ComImport, InternalCall routes each member to the unmanaged
        /// object rather than to C# code. Inserting, removing or reordering members shifts every
        /// later vtable slot, and early-bound calls then land on the wrong method. The DispId only
        /// matters for late-bound calls.
        /// </summary>
        [DispId(1610809391), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// No setter is declared, and within this interface Connect is the only member that accepts
        /// an Administration. The value read here comes back as a runtime callable wrapper around
        /// the unmanaged interface pointer.
        /// </summary>
        [DispId(1745027103)]
        Administration Administration { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027103)] get; }
        [DispId(1610809392), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(1610809393), MethodImpl(MethodImplOptions.InternalCall)]
        void Load([MarshalAs(UnmanagedType.BStr), In] string SupplierID);
        [DispId(1610809394), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(1610809395), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(1610809396), MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        /// <summary>
        /// The unmanaged side allocates the returned BSTR. The marshaler copies it into a managed
        /// string and frees it, so the caller owns nothing that needs releasing.
        /// </summary>
        [DispId(1745027102)]
        string Database { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027102)] get; }
        /// <summary>
        /// bool members use VARIANT_BOOL on the COM side, where true is -1 and false is 0. The
        /// marshaler maps any nonzero value to true.
        /// </summary>
        [DispId(1745027101)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027101)] get; }
        [DispId(1745027100)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027100)] get; }
        [DispId(1745027099)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027099)] get; }
        [DispId(1745027098)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027098)] get; }
        [DispId(1745027097)]
        string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027097)] get; }
        /// <summary>
        /// Each read of a TextList property is a separate cross-COM call. A caller that walks one
        /// of these lists should keep the returned reference rather than read the property again
        /// for each item.
        /// </summary>
        [DispId(1745027096)]
        TextList PaymentConditionIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027096)] get; }
        [DispId(1745027095)]
        TextList DeliveryConditionIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027095)] get; }
        [DispId(1745027094)]
        TextList CurrencyIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027094)] get; }
        [DispId(1745027093)]
        TextList SupplierGroupIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027093)] get; }
        [DispId(1745027092)]
        TextList AccountIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027092)] get; }
        [DispId(1745027091)]
        TextList VatScenarioIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027091)] get; }
        [DispId(1745027090)]
        Organization Organization
        {
            // The getter and setter share one DispId, and IDispatch tells them apart by invoke
            // kind, property get versus property put. Early-bound calls use two separate vtable
            // slots instead, get first and then set, in the declared order.
            [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)] get;
            [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)] set;
        }
        [DispId(1745027089)]
        string SupplierID
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)] set;
        }
        [DispId(1745027088)]
        string Description
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)] set;
        }
        [DispId(1745027087)]
        string BankAccount
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)] set;
        }
        [DispId(1745027086)]
        string GiroAccount
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)] set;
        }
        [DispId(1745027085)]
        string CurrencyID
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)] set;
        }
        [DispId(1745027084)]
        string PaymentConditionID
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)] set;
        }
        [DispId(1745027083)]
        string DeliveryConditionID
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)] set;
        }
        [DispId(1745027082)]
        string VatScenarioID
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)] set;
        }
        [DispId(1745027081)]
        string CustomerIDSupplier
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)] set;
        }
        [DispId(1745027080)]
        string BankName
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027080)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027080)] set;
        }
        [DispId(1745027079)]
        string BankStreet
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027079)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027079)] set;
        }
        [DispId(1745027078)]
        string BankCity
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027078)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027078)] set;
        }
        [DispId(1745027077)]
        string BankCountryID
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)] set;
        }
        [DispId(1745027076)]
        TextList BankCountryIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)] get; }
        [DispId(1745027075)]
        string SwiftAddress
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)] set;
        }
        [DispId(1745027074)]
        string GiroAccountBank
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)] set;
        }
        [DispId(1745027073)]
        string AccountID
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)] set;
        }
        [DispId(1745027072)]
        string SupplierGroupID
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)] set;
        }
        /// <summary>
        /// The amount travels as a COM CURRENCY, a 64-bit integer scaled by 10,000, so the decimal
        /// received has at most four fractional digits. For example, a raw 1234567 becomes
        /// 123.4567.
        /// </summary>
        [DispId(1745027129)]
        decimal TotalUnpaidAmount { [return: MarshalAs(UnmanagedType.Currency)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027129)] get; }
        [DispId(1745027128)]
        SupplierInfoInvoices UnpaidInvoices { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027128)] get; }
        [DispId(1745027127)]
        string XML
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027127)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027127)] set;
        }
        [DispId(1745027130)]
        CustomFields CustomFields { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027130)] get; }
        [DispId(1745027131)]
        bool CombineInvoicesForTelebanking
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027131)] get;
            [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027131)] set;
        }
        /// <summary>
        /// The key goes out as an In-only BSTR, and the answer returns as a VARIANT_BOOL mapped to
        /// bool. The unmanaged object decides how keys are matched.
        /// </summary>
        [DispId(1610809421), MethodImpl(MethodImplOptions.InternalCall)]
        bool Exists([MarshalAs(UnmanagedType.BStr), In] string SupplierKey);
        /// <summary>
        /// This property is write-only. With no getter, managed code cannot read back the flag it
        /// set, so it must keep its own copy if the value is needed later.
        /// </summary>
        [DispId(1745027150)]
        bool IncludeUnpaidInvoices { [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027150)] set; }
        /// <summary>
        /// The date comes back as an OLE automation date: a double whose whole part counts days
        /// from a fixed epoch and whose fraction is the time of day, so a fraction of 0.25 is
        /// 06:00. No time zone travels with it, and the resulting DateTime has Kind Unspecified.
        /// </summary>
        [DispId(1745027152)]
        DateTime DateCreated { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027152)] get; }
        [DispId(1745027151)]
        DateTime LastUpdate { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027151)] get; }
        /// <summary>
        /// Because this is declared as a method, it takes one vtable slot at this position. Unlike
        /// Save, it returns a string from the unmanaged side, which arrives as a BSTR and is copied
        /// and freed like the string getters.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809442)]
        string SaveAndReturnKey();
        /// <summary>
        /// Neither accessor has a MarshalAs attribute, so OrganizationStates values use their
        /// default marshaling. The values passed must match what the unmanaged object expects for
        /// this property.
        /// </summary>
        [DispId(1745027171)]
        OrganizationStates SupplierState
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027171)] get;
            [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027171)] set;
        }
        [DispId(1745027172)]
        Fiche28150 Fiche28150 { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027172)] get; }
        /// <summary>
        /// BankAccounts is read-only. Each read returns a wrapper around the interface pointer the
        /// object hands out, so changes go through that returned object rather than through a
        /// setter here.
        /// </summary>
        [DispId(1745027173)]
        BankAccounts BankAccounts { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027173)] get; }
        /// <summary>
        /// This property comes last in declaration order, so its get and set take the final two
        /// vtable slots. New members may only be appended after it, and only if the unmanaged
        /// interface adds them in the same order.
        /// </summary>
        [DispId(1745027174)]
        bool IsSubContractor
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027174)] get;
            [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027174)] set;
        }
    }
}
