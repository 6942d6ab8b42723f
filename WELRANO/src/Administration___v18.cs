/*
 * Gives managed code a typed way to call an existing native COM component. Each member is
 * forwarded by the runtime to the COM object. Strings cross as BSTRs and money or percentage
 * values as COM currency. The members fall into connection calls, read-only settings, editable
 * descriptive strings with a Save call, and factory methods that return further COM interfaces.
 * The interface keeps no state of its own, so any order of calls that is required, such as
 * connecting before reading settings, is enforced by the native object rather than here.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the runtime reach the native object through QueryInterface
    /// for exactly this IID, so a cast fails with InvalidCastException if the GUID does not match.
    /// With no InterfaceType attribute the interface is treated as dual, so the order of the
    /// members below fixes their vtable slots. Every property accessor takes its own slot, which
    /// means reordering, inserting or removing a member shifts every later call onto the wrong
    /// native method. ComConversionLoss marks that some type-library information could not be
    /// represented in this declaration.
    /// </summary>
    [ComImport, Guid("58C2A2C6-CDBC-427A-8443-E9703FD9020E"), ComConversionLoss, TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Administration___v18
    {
        /// <summary>
        /// Each In-only string is marshaled as a freshly allocated BSTR for the duration of the
        /// call, and a null string arrives as a null BSTR. As with every member not marked
        /// PreserveSig, a failing HRESULT from the native side surfaces as an exception, typically
        /// a COMException, instead of a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002b)]
        void Connect([In, MarshalAs(UnmanagedType.BStr)] string Database, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);
        [DispId(0x6003002c), MethodImpl(MethodImplOptions.InternalCall)]
        bool CanRead([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);
        [DispId(0x6003002d), MethodImpl(MethodImplOptions.InternalCall)]
        bool CanWrite([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002e)]
        void Refresh();
        [DispId(0x68030012)]
        bool KeepConnection { [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] [param: In] set; }
        [DispId(0x68030011)]
        string Database { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030010)]
        short FiscalYear { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] get; [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6803000f)]
        short MinPeriodNumber { [DispId(0x6803000f), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803000e)]
        short MaxPeriodNumber { [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803000d)]
        bool NegativeValuesInLedger { [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803000c)]
        string Legislation { [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803000b)]
        bool SpecifyQuantities { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] get; }
        [DispId(0x6803000a)]
        bool NegativeQuantities { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a)] get; }
        [DispId(0x68030009)]
        bool VatEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] get; }
        [DispId(0x68030005)]
        string VatDeclarationPeriod { [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030004)]
        bool ICTListing { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] get; }
        [return: MarshalAs(UnmanagedType.Currency)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)]
        decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);
        [SpecialName, DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)]
        void set_MultipleEvents([In, Out] ref bool value);
        [return: MarshalAs(UnmanagedType.Currency)]
        [SpecialName, DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)]
        decimal get_VatCodePerc([MarshalAs(UnmanagedType.BStr), In, Out] ref string VatCodeID);
        [DispId(0x6003005e), MethodImpl(MethodImplOptions.InternalCall)]
        void ConnectAdmin([MarshalAs(UnmanagedType.BStr), In] string AdminID, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005f)]
        void Save();
        [DispId(0x6803003d)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003d)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803003c)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003c)] get; }
        [DispId(0x6803003b)]
        bool NetCustomerPrice { [DispId(0x6803003b), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803003a)]
        bool NetPriceListPrice { [DispId(0x6803003a), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030039)]
        bool NetStandardPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030039)] get; }
        [DispId(0x68030038)]
        CurrencySelectorTypes CurrencySelector { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030038)] [param: In] set; }
        [DispId(0x68030037)]
        string AdminID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030037)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030037)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030036)]
        string Name { [DispId(0x68030036), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030036)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030035)]
        string Street1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030035)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030035), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030034)]
        string Street2 { [DispId(0x68030034), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030034), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030033)]
        string Zipcode { [DispId(0x68030033), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030033), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030032)]
        string City { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030032)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030032)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030031)]
        string VATNumber { [DispId(0x68030031), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030031)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030030)]
        string MBCVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030030)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803002f)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002f)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030060)]
        string PreferredWarehouseIDx { [DispId(0x68030060), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030061)]
        string ModuleActivationKey { [DispId(0x68030061), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030066)]
        decimal MaxAllowedPaymentDifference { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030066)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030064)]
        string ErrorLogFolder { [DispId(0x68030064), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030063)]
        string ErrorLogFilePath { [DispId(0x68030063), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030062)]
        bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030062)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030090), MethodImpl(MethodImplOptions.InternalCall)]
        CostCentres2 NewCostCentres();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030091)]
        CostUnits2 NewCostUnits();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030092), MethodImpl(MethodImplOptions.InternalCall)]
        Employees NewEmployees();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030093)]
        HourTypes NewHourTypes();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030094), MethodImpl(MethodImplOptions.InternalCall)]
        Products2 NewProducts();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030095), MethodImpl(MethodImplOptions.InternalCall)]
        Projects NewProjects();
        [DispId(0x68030067)]
        TextList Databases { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030067)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x600300be), MethodImpl(MethodImplOptions.InternalCall)]
        Actions NewActions();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600300bf)]
        SpecPrices NewSpecPrices();
        [DispId(0x680300c0)]
        bool MultipleEvents_ByVal { [DispId(0x680300c0), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600300e9)]
        PurchaseInfoSet NewPurchaseInfoSet();
        [DispId(0x60030112), MethodImpl(MethodImplOptions.InternalCall)]
        bool GeneratePreferencesFile([MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string OutputFolder);
        [DispId(0x68030115)]
        bool NetProductPrice { [DispId(0x68030115), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030116)]
        bool TimesheetForAllProjectTypes { [DispId(0x68030116), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030118)]
        bool AutoNumCustomers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030118)] get; }
        [DispId(0x68030117)]
        bool AutoNumSuppliers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030117)] get; }
        [DispId(0x6803011a)]
        bool VatOnCreditSqueeze { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803011a)] get; }
        [DispId(0x68030119)]
        bool VatPerCustomerInvoiceLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030119)] get; }
        [return: MarshalAs(UnmanagedType.Currency)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030147)]
        decimal GetVatPercForTextListValue([MarshalAs(UnmanagedType.BStr), In] string TextListValue);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030148), MethodImpl(MethodImplOptions.InternalCall)]
        string GetTextListValueForVatPerc([In, MarshalAs(UnmanagedType.Currency)] decimal VatPerc);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030149), MethodImpl(MethodImplOptions.InternalCall)]
        ProjectGroup NewProjectGroup();
        [DispId(0x6803014a)]
        bool CostSpecPerOrderLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803014a)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030178)]
        void EmptyConnectionPool();
        [DispId(0x6803017d)]
        string GetUBCDllPath { [DispId(0x6803017d), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803017c)]
        bool AutoNumPersons { [DispId(0x6803017c), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803017b)]
        bool VatPerSupplierInvoiceLine { [DispId(0x6803017b), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803017a)]
        bool HasDocumentManagement { [DispId(0x6803017a), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030179)]
        DocumentManagement DocumentManagement { [DispId(0x68030179), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803017e)]
        bool HasIntrastat { [DispId(0x6803017e), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803017f)]
        AdministrationTools GetTools { [DispId(0x6803017f), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030183)]
        string UBCPrefs { [DispId(0x68030183), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030183), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600301bb)]
        Project2 NewProject2();
        [DispId(0x680301c0)]
        SupplierInvoiceTools GetSupplierInvoiceTools { [DispId(0x680301c0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x680301cd)]
        bool HasWorkflowManagement { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680301cd)] get; }
        [DispId(0x680301ca)]
        Tools Tools { [DispId(0x680301ca), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
