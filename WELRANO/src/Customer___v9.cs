/*
 * Declares the managed side of COM types so that .NET code can work with a customer record and a
 * delivery condition record through COM interop. No member here has a managed body. Each call goes
 * to the COM object and is matched by its DispId. Strings cross as BSTRs, decimals as COM Currency
 * and object references as interface pointers. DeliveryConditionProps gives a fixed field layout
 * for passing a delivery condition's data to or from native code.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport tells the runtime not to implement this interface. Casting a COM object to it
    /// makes the runtime ask that object for this Guid, so the Guid must match the server's, or the
    /// cast fails.
    /// </summary>
    [ComImport()]
    [Guid("BDB3A7E7-91DA-4BE0-9BEF-4EF1530F38A4")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Customer___v9
    {
        
        /// <summary>
        /// Administration crosses as an interface pointer. The read-only Administration property
        /// below returns an object of the same type, marshalled the same way.
        /// </summary>
        [DispId(1610809388)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// A property's getter and setter carry the same DispId as the property, which is how COM
        /// pairs the two accessors. Changing any DispId here would send late-bound calls to a
        /// different member on the server.
        /// </summary>
        [DispId(1745027100)]
        Administration Administration { [DispId(1745027100)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1610809389)]
        void Clear();
        
        /// <summary>
        /// The key arrives at the server as a BSTR. A null string crosses as a null BSTR, not as an
        /// empty one.
        /// </summary>
        [DispId(1610809390)]
        void Load([In()] [MarshalAs(UnmanagedType.BStr)] string CustomerID);
        
        [DispId(1610809391)]
        void Save();
        
        [DispId(1610809392)]
        void Delete();
        
        [DispId(1610809393)]
        void Undo();
        
        [DispId(1745027099)]
        string Database { [DispId(1745027099)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        [DispId(1745027098)]
        bool IsNew { [DispId(1745027098)] get; }
        
        [DispId(1745027097)]
        bool IsDeleted { [DispId(1745027097)] get; }
        
        [DispId(1745027096)]
        bool IsChanged { [DispId(1745027096)] get; }
        
        [DispId(1745027095)]
        bool IsValid { [DispId(1745027095)] get; }
        
        [DispId(1745027094)]
        string BrokenRules { [DispId(1745027094)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        
        /// <summary>
        /// These lists are read-only interface pointers. The interface has no setters for them.
        /// </summary>
        [DispId(1745027093)]
        TextList PaymentConditionIDs { [DispId(1745027093)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027092)]
        TextList DeliveryConditionIDs { [DispId(1745027092)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027091)]
        TextList AccountManagerIDs { [DispId(1745027091)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027090)]
        TextList CurrencyIDs { [DispId(1745027090)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027089)]
        TextList CustomerGroupIDs { [DispId(1745027089)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027088)]
        TextList PriceListIDs { [DispId(1745027088)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027087)]
        Organization Organization { [DispId(1745027087)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(1745027086)]
        string CustomerID {
            [DispId(1745027086)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027086)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027085)]
        string Description {
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027085)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027084)]
        string BankAccount {
            [DispId(1745027084)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027084)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027083)]
        string GiroAccount {
            [DispId(1745027083)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027083)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027082)]
        string CurrencyID {
            [DispId(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027082)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027081)]
        string PaymentConditionID {
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027081)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027080)]
        string DeliveryConditionID {
            [DispId(1745027080)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027080)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027079)]
        string AccountManagerID {
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027079)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027078)]
        string CustomerGroupID {
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027078)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// UnmanagedType.Currency turns the decimal into a COM CURRENCY, a 64-bit integer scaled by
        /// 10,000. Only four decimal places and magnitudes up to about 922 trillion fit. For
        /// example, 1500.25 crosses as 15,002,500.
        /// </summary>
        [DispId(1745027077)]
        decimal CreditLimit {
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027077)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// Rebate is marshalled the same way as CreditLimit, so it has the same four-place
        /// precision and the same range.
        /// </summary>
        [DispId(1745027076)]
        decimal Rebate {
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispId(1745027076)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        [DispId(1745027075)]
        string PriceListID {
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027075)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027074)]
        bool DunForPayment {
            [DispId(1745027074)]
            get;
            [DispId(1745027074)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The enum crosses as its underlying integer, so its values must line up with the
        /// server's.
        /// </summary>
        [DispId(1745027073)]
        ChargeVatTypes ChargeVatType {
            [DispId(1745027073)]
            get;
            [DispId(1745027073)]
            [param: In()]
            set;
        }
        
        [DispId(1745027072)]
        CreditSqueezeTypes CreditSqueeze {
            [DispId(1745027072)]
            get;
            [DispId(1745027072)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The list is read-only. The matching single ID is reached through the two methods below,
        /// not through a property.
        /// </summary>
        [DispId(1745027129)]
        TextList CollectiveInvoiceSystemIDs {
            [DispId(1745027129)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This is declared as a plain method because its value is passed by reference with In and
        /// Out. A C# property setter cannot take a ref parameter. Callers call
        /// set_CollectiveInvoiceSystemID directly, and the server may write a new string back into
        /// the caller's variable.
        /// </summary>
        [SpecialName]
        [DispId(1745027128)]
        void set_CollectiveInvoiceSystemID([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string value);
        
        /// <summary>
        /// The getter shares its DispId with the setter above, so COM sees the two as one property.
        /// </summary>
        [SpecialName]
        [DispId(1745027128)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CollectiveInvoiceSystemID();
        
        /// <summary>
        /// Write-only: there is no getter, so the current setting cannot be read back through this
        /// interface.
        /// </summary>
        [DispId(1745027127)]
        bool IncludeUnpaidInvoices {
            [DispId(1745027127)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-only. The value crosses as Currency, with the same four-place scale as CreditLimit.
        /// </summary>
        [DispId(1745027126)]
        decimal TotalUnpaidAmount {
            [DispId(1745027126)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        [DispId(1745027125)]
        CustomerInfoInvoices UnpaidInvoices {
            [DispId(1745027125)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The getter and setter both exchange the whole value as a single BSTR string.
        /// </summary>
        [DispId(1745027124)]
        string XML {
            [DispId(1745027124)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027124)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027130)]
        CustomFields CustomFields {
            [DispId(1745027130)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027131)]
        bool CombineInvoicesForTelebanking {
            [DispId(1745027131)]
            get;
            [DispId(1745027131)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This property takes its value by value and has its own DispId. Callers that cannot pass
        /// a ref string can set the value here instead of through set_CollectiveInvoiceSystemID.
        /// </summary>
        [DispId(1745027132)]
        string CollectiveInvoiceSystemID_ByVal {
            [DispId(1745027132)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The key is sent as a BSTR, and the answer comes back as a bool.
        /// </summary>
        [DispId(1610809423)]
        bool Exists([In()] [MarshalAs(UnmanagedType.BStr)] string CustomerKey);
        
        [DispId(1745027156)]
        DateTime LastUpdate { [DispId(1745027156)] get; }
        
        [DispId(1745027155)]
        bool IsPurchaseOrganization { [DispId(1745027155)] get; }
        
        [DispId(1745027154)]
        bool InvoiceInsteadOfMember { [DispId(1745027154)] get; }
        
        [DispId(1745027153)]
        string CustomerKeyOfPurchaseOrganization {
            [DispId(1745027153)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027152)]
        string PurchaseOrganizationMemberID {
            [DispId(1745027152)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The result comes back as a BSTR string.
        /// </summary>
        [DispId(1610809447)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// Read-write enum property, marshalled as its integer value like ChargeVatType.
        /// </summary>
        [DispId(1745027176)]
        OrganizationStates CustomerState {
            [DispId(1745027176)]
            get;
            [DispId(1745027176)]
            [param: In()]
            set;
        }
        
        [DispId(1745027177)]
        bool ApplyOrderSurcharge {
            [DispId(1745027177)]
            get;
            [DispId(1745027177)]
            [param: In()]
            set;
        }
        
        [DispId(1745027178)]
        DateTime DateCreated { [DispId(1745027178)] get; }
        
        [DispId(1745027179)]
        BankAccounts BankAccounts { [DispId(1745027179)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
    
    /// <summary>
    /// The class is marked FCanCreate, so `new DeliveryConditionClass()` asks COM to create the
    /// object from this Guid as its class ID. ClassInterfaceType.None means no extra class
    /// interface is generated, so callers reach members only through the interfaces listed. The
    /// ComSourceInterfaces string is a null-separated list, and here it names a single event source
    /// interface, __DeliveryCondition.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("47E73719-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComSourceInterfaces("WELRANO.__DeliveryCondition\0\0")]
    public class DeliveryConditionClass : _DeliveryCondition, DeliveryCondition, __DeliveryCondition_Event
    {
        
        /// <summary>
        /// InternalCall together with extern means there is no managed body. The runtime forwards
        /// each call to the COM object. The methods are virtual so that they can implement the
        /// interfaces the class lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        public virtual extern void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// The result comes back from the server as a bool. This class does not use it to guard
        /// Clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        public virtual extern bool CanClear();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The delivery condition ID is sent as a BSTR, in the same way Customer___v9.Load sends
        /// its key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        public virtual extern void Load([In()] [MarshalAs(UnmanagedType.BStr)] string DeliveryConditionID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        public virtual extern void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        public virtual extern void Delete();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        public virtual extern void Undo();
    }
    
    /// <summary>
    /// Numbering starts at 1, so default(DecimalsIDtypes) is 0. That value matches no named member,
    /// and a freshly zeroed field holding it is none of dcUnknown, dcYes or dcNo.
    /// </summary>
    [Guid("5DBA96BB-857A-11D4-8400-00A0C9CA15AD")]
    public enum DecimalsIDtypes
    {
        dcUnknown = 1,
        dcYes = 2,
        dcNo = 3,
    }
    
    /// <summary>
    /// The fields are laid out in declaration order with at most 4-byte alignment. flgNew sits at
    /// offset 0, flgDeleted at 2 and sRecordID at 4. The next BSTR starts at 8 in a 32-bit process
    /// and at 12 in a 64-bit one. Reordering fields or changing their types would move these
    /// offsets out of step with native code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("AF9A22C0-89E8-470F-A0C3-9C89A5BEFDE0")]
    public struct DeliveryConditionProps
    {
        
        /// <summary>
        /// The flag is a 16-bit short. Together with flgDeleted it fills the first 4 bytes, so
        /// sRecordID starts aligned at offset 4 with no padding.
        /// </summary>
        public short flgNew;
        
        public short flgDeleted;
        
        /// <summary>
        /// Each string field is marshalled as a BSTR pointer, so its slot holds a pointer rather
        /// than the characters themselves.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string DeliveryConditionID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Abbreviation;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
    }
}
