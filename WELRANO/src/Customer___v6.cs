/*
 * Declares the managed face of a COM customer-record object, so .NET code can drive an
 * implementation that lives outside the runtime. A caller holds the object through this interface.
 * It passes an Administration in through Connect, reads and writes the record's fields as
 * properties, and acts on the whole record through Clear, Load, Save, Delete, Undo and
 * SaveAndReturnKey. The managed side keeps no state: every accessor and method is an InternalCall
 * into the COM object, with strings carried as BSTRs, money as OLE currency and dates as OLE
 * dates.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FHidden keeps the interface out of type library browsers. ComImport with this Guid makes the
    /// runtime treat it as an existing COM interface identified by that IID. With no InterfaceType
    /// attribute it is treated as dual, so early-bound calls go through vtable slots in declaration
    /// order. Inserting, removing or reordering any member shifts every later slot and sends calls
    /// to the wrong native method. The DispId numbers matter only to late-bound callers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("881DF5B4-AB53-4782-A42D-AAFAA81872ED")]
    [ComImport()]
    public interface Customer___v6
    {
        /// <summary>
        /// MarshalAs(Interface) hands the Administration reference across as a COM interface
        /// pointer. The method has no managed body; the runtime forwards the call to the object's
        /// vtable slot.
        /// </summary>
        [DispId(1610809388)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// Only a getter is declared, so from this interface an Administration can be handed in
        /// only through Connect.
        /// </summary>
        [DispId(1745027100)]
        Administration Administration
        {
            // Both accessors of a property share one DispId; a late-bound caller tells get from
            // set by the invoke kind, not by the number.
            [DispId(1745027100)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1610809389)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// The key crosses as a BSTR and nothing is returned. A failing HRESULT from the COM side
        /// reaches the managed caller as a thrown exception rather than a return value.
        /// </summary>
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In()] [MarshalAs(UnmanagedType.BStr)] string CustomerID);
        /// <summary>
        /// Returns nothing; SaveAndReturnKey further down also hands back a string.
        /// </summary>
        [DispId(1610809391)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(1610809392)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(1610809393)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        [DispId(1745027099)]
        string Database
        {
            [DispId(1745027099)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// A bool with no MarshalAs marshals in a COM interface as VARIANT_BOOL, where true is -1
        /// and false is 0; the caller sees an ordinary bool. This holds for every bool member here.
        /// </summary>
        [DispId(1745027098)]
        bool IsNew
        {
            [DispId(1745027098)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(1745027097)]
        bool IsDeleted
        {
            [DispId(1745027097)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(1745027096)]
        bool IsChanged
        {
            [DispId(1745027096)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(1745027095)]
        bool IsValid
        {
            [DispId(1745027095)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(1745027094)]
        string BrokenRules
        {
            [DispId(1745027094)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This and the five getters after it return TextList interface pointers, which the runtime
        /// wraps as managed objects. None of the six has a setter.
        /// </summary>
        [DispId(1745027093)]
        TextList PaymentConditionIDs
        {
            [DispId(1745027093)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027092)]
        TextList DeliveryConditionIDs
        {
            [DispId(1745027092)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027091)]
        TextList AccountManagerIDs
        {
            [DispId(1745027091)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027090)]
        TextList CurrencyIDs
        {
            [DispId(1745027090)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027089)]
        TextList CustomerGroupIDs
        {
            [DispId(1745027089)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027088)]
        TextList PriceListIDs
        {
            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Read-only interface pointer; there is no way to replace the Organization through this
        /// interface.
        /// </summary>
        [DispId(1745027087)]
        Organization Organization
        {
            [DispId(1745027087)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The setter's value is marked In, so the string only travels into the COM object and
        /// nothing comes back through it. The string properties after this one follow the same
        /// pattern.
        /// </summary>
        [DispId(1745027086)]
        string CustomerID
        {
            [DispId(1745027086)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027086)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027085)]
        string Description
        {
            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027084)]
        string BankAccount
        {
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027083)]
        string GiroAccount
        {
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027082)]
        string CurrencyID
        {
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027081)]
        string PaymentConditionID
        {
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027080)]
        string DeliveryConditionID
        {
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027079)]
        string AccountManagerID
        {
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027078)]
        string CustomerGroupID
        {
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// MarshalAs(Currency) sends the decimal as an OLE CY, a 64-bit integer scaled by 10000.
        /// For example, 1500.25 crosses as 15002500. Only four decimal places survive, and a value
        /// beyond about ±922 trillion cannot be represented and fails to convert.
        /// </summary>
        [DispId(1745027077)]
        decimal CreditLimit
        {
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        /// <summary>
        /// Same currency marshaling and four-decimal limit as CreditLimit.
        /// </summary>
        [DispId(1745027076)]
        decimal Rebate
        {
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        [DispId(1745027075)]
        string PriceListID
        {
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027074)]
        bool DunForPayment
        {
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Enum values cross as their underlying integer. The members of ChargeVatTypes must
        /// therefore keep the numbers the COM side expects, or a stored value will read back as a
        /// different member.
        /// </summary>
        [DispId(1745027073)]
        ChargeVatTypes ChargeVatType
        {
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Same integer marshaling as ChargeVatType, so CreditSqueezeTypes numbering must match the
        /// COM side.
        /// </summary>
        [DispId(1745027072)]
        CreditSqueezeTypes CreditSqueeze
        {
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Read-only TextList like the six earlier ones, with a DispId from a separate, higher
        /// range.
        /// </summary>
        [DispId(1745027129)]
        TextList CollectiveInvoiceSystemIDs
        {
            [DispId(1745027129)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// A C# property setter cannot take its value by reference, so this put is declared as a
        /// SpecialName method instead of a property accessor. With In and Out on the ref parameter,
        /// the string is sent and whatever the COM object leaves in it is copied back into the
        /// caller's variable. Call it as set_CollectiveInvoiceSystemID(ref id).
        /// </summary>
        [DispId(1745027128)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CollectiveInvoiceSystemID([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// The getter half of the pair shares DispId 1745027128 with the setter above. It must keep
        /// this position right after it to preserve the vtable order.
        /// </summary>
        [DispId(1745027128)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_CollectiveInvoiceSystemID();
        /// <summary>
        /// Only a setter exists, so the value written here cannot be read back through this
        /// interface.
        /// </summary>
        [DispId(1745027127)]
        bool IncludeUnpaidInvoices
        {
            [DispId(1745027127)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Read-only and marshaled as OLE currency, so the amount arrives with at most four decimal
        /// places.
        /// </summary>
        [DispId(1745027126)]
        decimal TotalUnpaidAmount
        {
            [DispId(1745027126)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        /// <summary>
        /// Read-only interface pointer to a CustomerInfoInvoices object.
        /// </summary>
        [DispId(1745027125)]
        CustomerInfoInvoices UnpaidInvoices
        {
            [DispId(1745027125)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// A whole string in both directions, as BSTRs like the other text properties.
        /// </summary>
        [DispId(1745027124)]
        string XML
        {
            [DispId(1745027124)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027124)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Read-only interface pointer; the CustomFields object is obtained here but cannot be
        /// replaced.
        /// </summary>
        [DispId(1745027130)]
        CustomFields CustomFields
        {
            [DispId(1745027130)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027131)]
        bool CombineInvoicesForTelebanking
        {
            [DispId(1745027131)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027131)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Write-only setter that takes the string by value and marks it In only. Unlike
        /// set_CollectiveInvoiceSystemID, the callee cannot change the caller's variable, so it
        /// suits callers with no variable to pass by reference.
        /// </summary>
        [DispId(1745027132)]
        string CollectiveInvoiceSystemID_ByVal
        {
            [DispId(1745027132)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Takes a string named CustomerKey and returns a VARIANT_BOOL converted to bool. Unlike
        /// Load, it reports an answer instead of returning nothing.
        /// </summary>
        [DispId(1610809423)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Exists([In()] [MarshalAs(UnmanagedType.BStr)] string CustomerKey);
        /// <summary>
        /// DateTime in a COM signature marshals as an OLE DATE, a double counting whole days with
        /// the time of day as the fraction; a value ending in .5 is noon. Read-only.
        /// </summary>
        [DispId(1745027156)]
        DateTime LastUpdate
        {
            [DispId(1745027156)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// This and the three properties after it have getters only, so they cannot be set through
        /// this interface.
        /// </summary>
        [DispId(1745027155)]
        bool IsPurchaseOrganization
        {
            [DispId(1745027155)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(1745027154)]
        bool InvoiceInsteadOfMember
        {
            [DispId(1745027154)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(1745027153)]
        string CustomerKeyOfPurchaseOrganization
        {
            [DispId(1745027153)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027152)]
        string PurchaseOrganizationMemberID
        {
            [DispId(1745027152)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Returns a BSTR where Save returns nothing; the returned string comes back as a managed
        /// string.
        /// </summary>
        [DispId(1610809447)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string SaveAndReturnKey();
        /// <summary>
        /// OrganizationStates crosses as its underlying integer, so its member values must match
        /// the numbers the COM object uses.
        /// </summary>
        [DispId(1745027176)]
        OrganizationStates CustomerState
        {
            [DispId(1745027176)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027176)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Read/write bool marshaled as VARIANT_BOOL, with getter and setter sharing DispId
        /// 1745027177.
        /// </summary>
        [DispId(1745027177)]
        bool ApplyOrderSurcharge
        {
            [DispId(1745027177)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027177)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Read-only OLE DATE, marshaled the same way as LastUpdate.
        /// </summary>
        [DispId(1745027178)]
        DateTime DateCreated
        {
            [DispId(1745027178)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Read-only collection interface. It is separate from the single BankAccount string
        /// property, which is read and written as plain text.
        /// </summary>
        [DispId(1745027179)]
        BankAccounts BankAccounts
        {
            [DispId(1745027179)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
