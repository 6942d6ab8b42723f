/*
 * Declares, for .NET callers, a COM interface that a native component implements, so that a COM
 * object can be cast to it and its members called through the interop runtime. Calls go through
 * the interface's slots in the order the members are declared here. Strings cross as BSTRs, money
 * values as COM CURRENCY, and object-valued members come back as runtime callable wrappers. No
 * state lives in this code, and each member forwards to the native object.
 */
namespace WELRANO { 
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// When a wrapper is cast to this interface, the runtime asks the COM object for exactly this
  /// identifier. If the object does not implement it, the cast throws InvalidCastException, so the
  /// value must match the native interface.
  /// </summary>
  [Guid("5A70B4CD-09AD-453A-940A-EF5C39857961")]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ComImport()]
  public interface Customer___v5 {
    
    /// <summary>
    /// The argument is marshaled as a COM interface pointer, so any managed object passed here must
    /// be exposable to COM.
    /// </summary>
    [DispId(1610809388)]
    void Connect([In(), MarshalAs(UnmanagedType.Interface)] Administration Administration);
    
    /// <summary>
    /// A property and its accessors share one DispId. An interface-typed getter returns a wrapper
    /// around the native pointer, or null when the native side returns a null pointer.
    /// </summary>
    [DispId(1745027100)]
    Administration Administration {
      [DispId(1745027100)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(1610809389)]
    void Clear();
    
    [DispId(1610809390)]
    void Load([In(), MarshalAs(UnmanagedType.BStr)] string CustomerID);
    
    [DispId(1610809391)]
    void Save();
    
    [DispId(1610809392)]
    void Delete();
    
    [DispId(1610809393)]
    void Undo();
    
    [DispId(1745027099)]
    string Database {
      [DispId(1745027099)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
    
    /// <summary>
    /// A bool without MarshalAs uses the COM default VARIANT_BOOL, two bytes where true is -1, and
    /// the marshaler converts it to a .NET bool in both directions.
    /// </summary>
    [DispId(1745027098)]
    bool IsNew {
      [DispId(1745027098)]
      get;
    }
    
    [DispId(1745027097)]
    bool IsDeleted {
      [DispId(1745027097)]
      get;
    }
    
    [DispId(1745027096)]
    bool IsChanged {
      [DispId(1745027096)]
      get;
    }
    
    [DispId(1745027095)]
    bool IsValid {
      [DispId(1745027095)]
      get;
    }
    
    [DispId(1745027094)]
    string BrokenRules {
      [DispId(1745027094)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
    
    [DispId(1745027093)]
    TextList PaymentConditionIDs {
      [DispId(1745027093)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(1745027092)]
    TextList DeliveryConditionIDs {
      [DispId(1745027092)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(1745027091)]
    TextList AccountManagerIDs {
      [DispId(1745027091)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(1745027090)]
    TextList CurrencyIDs {
      [DispId(1745027090)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(1745027089)]
    TextList CustomerGroupIDs {
      [DispId(1745027089)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(1745027088)]
    TextList PriceListIDs {
      [DispId(1745027088)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    [DispId(1745027087)]
    Organization Organization {
      [DispId(1745027087)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    /// <summary>
    /// In read-write string properties, the setter's argument is an input BSTR, and a null managed
    /// string crosses as a null BSTR.
    /// </summary>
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
    /// COM CURRENCY is a 64-bit integer scaled by 10,000, so only four decimal places survive the
    /// trip. For example, 12.5 travels as 125000, and the range is about plus or minus 922
    /// trillion.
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
    /// Enum values travel as their underlying integer, and the marshaler does not check that a
    /// value returned from native code is a defined member.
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
    
    [DispId(1745027129)]
    TextList CollectiveInvoiceSystemIDs {
      [DispId(1745027129)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    
    /// <summary>
    /// The accessors are declared as separate methods so that the setter can take the string by
    /// reference. The native side receives a pointer to the BSTR and may replace it, and the
    /// caller's variable shows that change after the call. The setter is declared first, so it
    /// occupies the earlier slot.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    [DispId(1745027128)]
    void set_CollectiveInvoiceSystemID([In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string p0);
    
    [System.Runtime.CompilerServices.SpecialName()]
    [DispId(1745027128)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_CollectiveInvoiceSystemID();
    
    /// <summary>
    /// This property has only a setter, so no getter slot exists, and reading it from .NET does not
    /// compile.
    /// </summary>
    [DispId(1745027127)]
    bool IncludeUnpaidInvoices {
      [DispId(1745027127)]
      [param: In()]
      set;
    }
    
    /// <summary>
    /// This read-only value uses the same CURRENCY scaling as the other money properties, so it
    /// carries at most four decimal places.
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
    /// This property is the by-value counterpart of the by-reference setter above: the string goes
    /// in only, and any change the native side makes to it is not seen by the caller.
    /// </summary>
    [DispId(1745027132)]
    string CollectiveInvoiceSystemID_ByVal {
      [DispId(1745027132)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    /// <summary>
    /// The key is passed in as a BSTR, and the VARIANT_BOOL result is converted to a .NET bool.
    /// </summary>
    [DispId(1610809423)]
    bool Exists([In(), MarshalAs(UnmanagedType.BStr)] string CustomerKey);
    
    /// <summary>
    /// DateTime crosses as an OLE Automation DATE, a double counting days, and the marshaler
    /// converts between the two formats.
    /// </summary>
    [DispId(1745027156)]
    System.DateTime LastUpdate {
      [DispId(1745027156)]
      get;
    }
    
    [DispId(1745027155)]
    bool IsPurchaseOrganization {
      [DispId(1745027155)]
      get;
    }
    
    [DispId(1745027154)]
    bool InvoiceInsteadOfMember {
      [DispId(1745027154)]
      get;
    }
    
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
    /// The marshaler converts the returned BSTR to a managed string and frees the native copy, and
    /// a null BSTR becomes null.
    /// </summary>
    [DispId(1610809447)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string SaveAndReturnKey();
    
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
    System.DateTime DateCreated {
      [DispId(1745027178)]
      get;
    }
    
    /// <summary>
    /// This is the last declared slot, so new members added after it leave the positions of all
    /// earlier members unchanged.
    /// </summary>
    [DispId(1745027179)]
    BankAccounts BankAccounts {
      [DispId(1745027179)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }
}
