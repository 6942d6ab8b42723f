/*
 * Declares the managed binding for a COM interface with a fixed GUID, so .NET code can call an
 * external component's administration object through the runtime's COM interop. Each call goes
 * through a runtime callable wrapper. String arguments are marshaled as BSTRs, decimal values as
 * OLE CURRENCY, and returned objects as COM interface pointers. The members cover connecting
 * (Connect, ConnectAdmin), reading settings, editing header fields and calling Save, and factories
 * that hand out further COM objects. No body lives here, because the registered COM server
 * supplies every member.
 */
namespace WELRANO
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
    
  /// <summary>
  /// ComImport without an InterfaceType attribute makes the runtime treat this as a dual interface,
  /// so the order of declarations fixes the vtable slots. Inserting, removing or reordering
  /// members, or the get/set order inside a property, would send calls to the wrong native method.
  /// The GUID must match the server's interface ID, or casting the COM object to this interface
  /// throws InvalidCastException.
  /// </summary>
  [ComImport]
  [Guid("10A2713B-C578-4ABD-AE0A-D17F3A450219")]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ComConversionLoss]
  public interface Administration___v3
  {
    /// <summary>
    /// All three strings are converted to BSTRs for the call. A failure HRESULT from the server
    /// surfaces in .NET as a COMException.
    /// </summary>
    [DispId(1610809387)]
    void Connect([MarshalAs(UnmanagedType.BStr), In] string Database, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);
    /// <summary>
    /// ObjectID is passed by reference in both directions, so the server may overwrite the caller's
    /// variable. Pass a copy if the original must stay unchanged; CanWrite below behaves the same
    /// way.
    /// </summary>
    [DispId(1610809388)]
    bool CanRead([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);
    [DispId(1610809389)]
    bool CanWrite([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);
    [DispId(1610809390)]
    void Refresh();
    [DispId(1745027090)]
    bool KeepConnection { [DispId(1745027090)] get; [DispId(1745027090)] [param: In] set; }
    [DispId(1745027089)]
    string Database { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027089)] get; }
    [DispId(1745027088)]
    short FiscalYear { [DispId(1745027088)] get; [DispId(1745027088)] [param: In] set; }
    [DispId(1745027087)]
    short MinPeriodNumber { [DispId(1745027087)] get; }
    [DispId(1745027086)]
    short MaxPeriodNumber { [DispId(1745027086)] get; }
    [DispId(1745027085)]
    bool NegativeValuesInLedger { [DispId(1745027085)] get; }
    [DispId(1745027084)]
    string Legislation { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027084)] get; }
    [DispId(1745027083)]
    bool SpecifyQuantities { [DispId(1745027083)] get; }
    [DispId(1745027082)]
    bool NegativeQuantities { [DispId(1745027082)] get; }
    [DispId(1745027081)]
    bool VatEnabled { [DispId(1745027081)] get; }
    [DispId(1745027077)]
    string VatDeclarationPeriod { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027077)] get; }
    [DispId(1745027076)]
    bool ICTListing { [DispId(1745027076)] get; }
    /// <summary>
    /// C# cannot declare a parameterized property other than an indexer. This indexed COM property
    /// getter therefore appears as a plain method marked SpecialName, with the enum index passed by
    /// reference.
    /// </summary>
    [DispId(1745027075)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Currency)]
    decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);
    /// <summary>
    /// Only a setter is declared, and it takes its value by reference, so callers need a bool
    /// variable rather than a literal. MultipleEvents_ByVal further down accepts a value directly.
    /// </summary>
    [DispId(1745027074)]
    [SpecialName]
    void set_MultipleEvents([In, Out] ref bool value);
    /// <summary>
    /// InternalCall with MethodCodeType.Runtime means the CLR supplies the body by forwarding the
    /// call to the COM server. The CURRENCY return is fixed-point with four decimal places, so a
    /// returned 21.5 arrives exactly as 21.5m.
    /// </summary>
    [DispId(1745027072)]
    [return: MarshalAs(UnmanagedType.Currency)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    decimal get_VatCodePerc([MarshalAs(UnmanagedType.BStr), In, Out] ref string VatCodeID);
    [DispId(1610809438)]
    void ConnectAdmin([MarshalAs(UnmanagedType.BStr), In] string AdminID, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);
    [DispId(1610809439)]
    void Save();
    [DispId(1745027133)]
    string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027133)] get; }
    [DispId(1745027132)]
    bool IsValid { [DispId(1745027132)] get; }
    [DispId(1745027131)]
    bool NetCustomerPrice { [DispId(1745027131)] get; }
    [DispId(1745027130)]
    bool NetPriceListPrice { [DispId(1745027130)] get; }
    [DispId(1745027129)]
    bool NetStandardPrice { [DispId(1745027129)] get; }
    /// <summary>
    /// Only a setter is declared, so C# callers can assign this value but cannot read it back;
    /// ErrorLogFolder and MultipleEvents_ByVal are likewise write-only.
    /// </summary>
    [DispId(1745027128)]
    CurrencySelectorTypes CurrencySelector { [DispId(1745027128)] [param: In] set; }
    [DispId(1745027127)]
    string AdminID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027127)] get; [DispId(1745027127)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(1745027126)]
    string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027126)] get; [DispId(1745027126)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(1745027125)]
    string Street1 { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027125)] get; [DispId(1745027125)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(1745027124)]
    string Street2 { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027124)] get; [DispId(1745027124)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(1745027123)]
    string Zipcode { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027123)] get; [DispId(1745027123)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(1745027122)]
    string City { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027122)] get; [DispId(1745027122)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(1745027121)]
    string VATNumber { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027121)] get; [DispId(1745027121)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(1745027120)]
    string MBCVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027120)] get; }
    [DispId(1745027119)]
    string XML { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027119)] get; }
    [DispId(1745027168)]
    string PreferredWarehouseIDx { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027168)] get; }
    [DispId(1745027169)]
    string ModuleActivationKey { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027169)] get; }
    /// <summary>
    /// CURRENCY is a 64-bit integer scaled by 10,000. Values therefore carry at most four decimal
    /// places and stay within about plus or minus 922 trillion.
    /// </summary>
    [DispId(1745027174)]
    decimal MaxAllowedPaymentDifference { [return: MarshalAs(UnmanagedType.Currency)] [DispId(1745027174)] get; }
    [DispId(1745027172)]
    string ErrorLogFolder { [DispId(1745027172)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(1745027171)]
    string ErrorLogFilePath { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027171)] get; }
    [DispId(1745027170)]
    bool IsConnected { [DispId(1745027170)] get; }
    /// <summary>
    /// Each factory returns a COM interface pointer wrapped in a runtime callable wrapper. That
    /// wrapper keeps its COM reference until it is collected or released with
    /// Marshal.ReleaseComObject, which matters when many objects are created in a loop.
    /// </summary>
    [DispId(1610809488)]
    [return: MarshalAs(UnmanagedType.Interface)]
    CostCentres2 NewCostCentres();
    [DispId(1610809489)]
    [return: MarshalAs(UnmanagedType.Interface)]
    CostUnits2 NewCostUnits();
    [DispId(1610809490)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Employees NewEmployees();
    [DispId(1610809491)]
    [return: MarshalAs(UnmanagedType.Interface)]
    HourTypes NewHourTypes();
    [DispId(1610809492)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Products2 NewProducts();
    [DispId(1610809493)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Projects NewProjects();
    /// <summary>
    /// The TextList comes back as an interface pointer, so its contents are read through further
    /// COM calls rather than as a managed collection.
    /// </summary>
    [DispId(1745027175)]
    TextList Databases { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1745027175)] get; }
    [DispId(1610809534)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Actions NewActions();
    [DispId(1610809535)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SpecPrices NewSpecPrices();
    [DispId(1745027264)]
    bool MultipleEvents_ByVal { [DispId(1745027264)] [param: In] set; }
    [DispId(1610809577)]
    [return: MarshalAs(UnmanagedType.Interface)]
    PurchaseInfoSet NewPurchaseInfoSet();
    /// <summary>
    /// The optional argument's default is compiled into each calling site. Changing it here only
    /// affects callers once they are recompiled.
    /// </summary>
    [DispId(1610809618)]
    bool GeneratePreferencesFile([MarshalAs(UnmanagedType.BStr), In] string OutputFolder = "");
    [DispId(1745027349)]
    bool NetProductPrice { [DispId(1745027349)] get; }
    [DispId(1745027350)]
    bool TimesheetForAllProjectTypes { [DispId(1745027350)] get; }
    [DispId(1745027352)]
    bool AutoNumCustomers { [DispId(1745027352)] get; }
    [DispId(1745027351)]
    bool AutoNumSuppliers { [DispId(1745027351)] get; }
    [DispId(1745027354)]
    bool VatOnCreditSqueeze { [DispId(1745027354)] get; }
    [DispId(1745027353)]
    bool VatPerCustomerInvoiceLine { [DispId(1745027353)] get; }
    [DispId(1610809671)]
    [return: MarshalAs(UnmanagedType.Currency)]
    decimal GetVatPercForTextListValue([MarshalAs(UnmanagedType.BStr), In] string TextListValue);
    /// <summary>
    /// VatPerc is converted to CURRENCY before the call, so fractional digits beyond the fourth are
    /// not carried to the server. A value outside the CURRENCY range fails conversion instead of
    /// reaching it.
    /// </summary>
    [DispId(1610809672)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetTextListValueForVatPerc([MarshalAs(UnmanagedType.Currency), In] decimal VatPerc);
    [DispId(1610809673)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ProjectGroup NewProjectGroup();
    [DispId(1745027402)]
    bool CostSpecPerOrderLine { [DispId(1745027402)] get; }
    [DispId(1610809720)]
    void EmptyConnectionPool();
    [DispId(1745027453)]
    string GetUBCDllPath { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027453)] get; }
    [DispId(1745027452)]
    bool AutoNumPersons { [DispId(1745027452)] get; }
    [DispId(1745027451)]
    bool VatPerSupplierInvoiceLine { [DispId(1745027451)] get; }
    [DispId(1745027450)]
    bool HasDocumentManagement { [DispId(1745027450)] get; }
    [DispId(1745027449)]
    DocumentManagement DocumentManagement { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1745027449)] get; }
    [DispId(1745027454)]
    bool HasIntrastat { [DispId(1745027454)] get; }
    /// <summary>
    /// Despite its verb-like name, GetTools is a read-only property and is read without
    /// parentheses; GetSupplierInvoiceTools and GetUBCDllPath work the same way.
    /// </summary>
    [DispId(1745027455)]
    AdministrationTools GetTools { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1745027455)] get; }
    [DispId(1745027459)]
    string UBCPrefs { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027459)] get; [DispId(1745027459)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(1610809787)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Project2 NewProject2();
    [DispId(1745027520)]
    SupplierInvoiceTools GetSupplierInvoiceTools { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1745027520)] get; }
    [DispId(1745027533)]
    bool HasWorkflowManagement { [DispId(1745027533)] get; }
    /// <summary>
    /// Any member added to this binding must go after this one, so that every earlier member keeps
    /// its vtable slot.
    /// </summary>
    [DispId(1745027530)]
    Tools Tools { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1745027530)] get; }
  }
}
