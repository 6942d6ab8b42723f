/*
 * Declares the managed view of a COM interface, identified by its GUID, whose methods and
 * properties are all carried out by the COM object behind it; no managed logic runs here. Each
 * call crosses the interop boundary with strings as BSTRs, object-valued members as COM interface
 * pointers, TotalUnpaidAmount as OLE CURRENCY and the two DateTime members as OLE DATE values.
 * Early-bound calls reach a member by its position in this declaration, while late-bound callers
 * use the DispId numbers. Both the order and the numbers must therefore match the COM type
 * definition exactly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// With ComImport and no InterfaceType attribute, the runtime treats this as a dual interface:
    /// IDispatch's slots come first, then one vtable slot per method or accessor in declaration
    /// order. FHidden only hides the interface from type-library browsers and does not change how
    /// calls are made.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("E5BAAEC1-8850-4632-8DF7-D7BF63696D45")]
    [ComImport]
    public interface Supplier___v9
    {
        /// <summary>
        /// The Administration argument is passed [In], so the COM object receives the interface
        /// pointer and the caller's reference is not written back. As the first declared member,
        /// Connect takes the first slot after IDispatch's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

        /// <summary>
        /// Administration has no setter here, so Connect is the only member shown that hands an
        /// Administration object to the COM side.
        /// </summary>
        [DispId(1745027103)]
        Administration Administration
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027103)]
            get;
        }

        /// <summary>
        /// Clear, Save, Delete and Undo take nothing and return nothing. Any outcome can only be
        /// seen through other members, such as IsNew, IsChanged, IsValid or BrokenRules, or through
        /// a failing HRESULT, which interop raises as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        void Clear();

        /// <summary>
        /// The SupplierID argument is copied into a BSTR for the duration of the call and freed by
        /// the marshaler afterwards; the caller's string is untouched.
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
        /// Database, like the status flags that follow, has only a getter, so it cannot be assigned
        /// through this interface.
        /// </summary>
        [DispId(1745027102)]
        string Database
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            get;
        }

        /// <summary>
        /// Without a MarshalAs, a bool on a COM interface is marshaled as VARIANT_BOOL: the COM
        /// side's -1 reads as true and 0 reads as false.
        /// </summary>
        [DispId(1745027101)]
        bool IsNew
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027101)]
            get;
        }

        [DispId(1745027100)]
        bool IsDeleted
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027100)]
            get;
        }

        [DispId(1745027099)]
        bool IsChanged
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027099)]
            get;
        }

        [DispId(1745027098)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027098)]
            get;
        }

        /// <summary>
        /// The returned BSTR is copied into a managed string and then freed by the marshaler, so
        /// the caller owns only the managed copy.
        /// </summary>
        [DispId(1745027097)]
        string BrokenRules
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027097)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Each list-valued property returns a TextList interface pointer wrapped by the runtime,
        /// and none has a setter. TextListClass in this document implements TextList.
        /// </summary>
        [DispId(1745027096)]
        TextList PaymentConditionIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027096)]
            get;
        }

        [DispId(1745027095)]
        TextList DeliveryConditionIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027095)]
            get;
        }

        [DispId(1745027094)]
        TextList CurrencyIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027094)]
            get;
        }

        [DispId(1745027093)]
        TextList SupplierGroupIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027093)]
            get;
        }

        [DispId(1745027092)]
        TextList AccountIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            get;
        }

        [DispId(1745027091)]
        TextList VatScenarioIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027091)]
            get;
        }

        /// <summary>
        /// Organization is the first property with both accessors. Getter and setter occupy
        /// separate vtable slots but share one DispId, and IDispatch tells them apart by
        /// property-get versus property-put invocation.
        /// </summary>
        [DispId(1745027090)]
        Organization Organization
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            get;
            // The [In] setter passes the interface pointer to the COM object without taking back
            // any replacement.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Assigning SupplierID sends the string as a BSTR. Reading it back produces a new managed
        /// string copied from whatever the COM object returns.
        /// </summary>
        [DispId(1745027089)]
        string SupplierID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027088)]
        string Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027087)]
        string BankAccount
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027086)]
        string GiroAccount
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// CurrencyID, PaymentConditionID, DeliveryConditionID and VatScenarioID are plain BSTR
        /// properties. Nothing in this declaration ties a value to the matching TextList, so any
        /// such check is made by the COM object, if at all.
        /// </summary>
        [DispId(1745027085)]
        string CurrencyID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027084)]
        string PaymentConditionID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027083)]
        string DeliveryConditionID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027082)]
        string VatScenarioID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027081)]
        string CustomerIDSupplier
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027080)]
        string BankName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027079)]
        string BankStreet
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027078)]
        string BankCity
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027077)]
        string BankCountryID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// BankCountryIDs breaks the run of settable bank fields with a read-only TextList. Its
        /// slot still sits here in declaration order, between BankCountryID and SwiftAddress.
        /// </summary>
        [DispId(1745027076)]
        TextList BankCountryIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
        }

        [DispId(1745027075)]
        string SwiftAddress
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027074)]
        string GiroAccountBank
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027073)]
        string AccountID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027072)]
        string SupplierGroupID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The DispIds jump here from 1745027072 to 1745027129. Late-bound calls resolve by these
        /// numbers and early-bound calls by position, so a member added here must mirror both its
        /// DispId and its vtable position on the COM side. OLE CURRENCY is a 64-bit integer scaled
        /// by 10,000: a raw value of 1234500 arrives as 123.45m, and no result carries more than
        /// four decimal places.
        /// </summary>
        [DispId(1745027129)]
        decimal TotalUnpaidAmount
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027129)]
            get;
        }

        /// <summary>
        /// UnpaidInvoices is read-only and comes back as an interface pointer wrapped by the
        /// runtime.
        /// </summary>
        [DispId(1745027128)]
        SupplierInfoInvoices UnpaidInvoices
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027128)]
            get;
        }

        /// <summary>
        /// XML is readable and writable as a single BSTR. Each get yields a fresh managed copy, so
        /// a change to that string reaches the COM object only when it is assigned back through the
        /// setter.
        /// </summary>
        [DispId(1745027127)]
        string XML
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027127)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027127)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027130)]
        CustomFields CustomFields
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027130)]
            get;
        }

        /// <summary>
        /// The setter carries no MarshalAs, so true crosses as VARIANT_BOOL -1 and false as 0.
        /// </summary>
        [DispId(1745027131)]
        bool CombineInvoicesForTelebanking
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027131)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027131)]
            [param: In]
            set;
        }

        /// <summary>
        /// Exists returns the COM object's answer as VARIANT_BOOL. A failing HRESULT surfaces as an
        /// exception rather than as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809421)]
        bool Exists([In][MarshalAs(UnmanagedType.BStr)] string SupplierKey);

        /// <summary>
        /// IncludeUnpaidInvoices is write-only: it has a setter and no getter, so callers cannot
        /// read the value back through this interface.
        /// </summary>
        [DispId(1745027150)]
        bool IncludeUnpaidInvoices
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027150)]
            [param: In]
            set;
        }

        /// <summary>
        /// A DateTime on a COM interface defaults to OLE DATE, a double that counts days with the
        /// fraction as time of day. A fraction of 0.25, for example, reads as 06:00.
        /// </summary>
        [DispId(1745027152)]
        DateTime DateCreated
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027152)]
            get;
        }

        [DispId(1745027151)]
        DateTime LastUpdate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027151)]
            get;
        }

        /// <summary>
        /// Unlike Save, this returns a BSTR, which the marshaler copies into a managed string and
        /// frees.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809442)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();

        /// <summary>
        /// OrganizationStates has no MarshalAs here, so it crosses with that type's default
        /// marshaling in both directions.
        /// </summary>
        [DispId(1745027171)]
        OrganizationStates SupplierState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027171)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027171)]
            [param: In]
            set;
        }

        /// <summary>
        /// Fiche28150 and BankAccounts are read-only interface pointers, each wrapped by the
        /// runtime on return.
        /// </summary>
        [DispId(1745027172)]
        Fiche28150 Fiche28150
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027172)]
            get;
        }

        [DispId(1745027173)]
        BankAccounts BankAccounts
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027173)]
            get;
        }

        /// <summary>
        /// IsSubContractor is the last declared member, so its getter and setter take the final two
        /// vtable slots of the interface.
        /// </summary>
        [DispId(1745027174)]
        bool IsSubContractor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027174)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027174)]
            [param: In]
            set;
        }
    }
}
