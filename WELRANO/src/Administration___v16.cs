/*
 * Declares the managed side of a COM interface, identified by its GUID, through which the program
 * drives a component built outside .NET: connecting to a database or administration, reading
 * settings, validating and saving, and getting further COM objects from factory members. No member
 * has a managed body. Each call crosses into the component through the runtime callable wrapper
 * the runtime puts around the object, and strings, booleans and money values are converted at that
 * boundary. Values travel as BSTR, VARIANT_BOOL and CURRENCY, so both sides must agree on these
 * layouts member by member.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// As a ComImport interface without an interface-type attribute, it is dual. Calls bind by
    /// vtable slot in declaration order, not by DispId, so members must not be reordered, inserted
    /// or removed unless the component's layout changes the same way. The GUID must match the
    /// component's interface ID, or the cast to this interface fails. Without PreserveSig, a
    /// failing HRESULT from any member is thrown as an exception instead of being returned.
    /// </summary>
    [ComImport, Guid("6676525F-E2FE-4DA1-A3E4-B708FBAE5A75"), TypeLibType((short) 0x10), ComConversionLoss]
    public interface Administration___v16
    {
        /// <summary>
        /// All three strings go in as BSTRs the callee only reads; the runtime frees them after the
        /// call returns.
        /// </summary>
        [DispId(0x6003002b), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([MarshalAs(UnmanagedType.BStr), In] string Database, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);
        /// <summary>
        /// ObjectID is passed by reference in both directions, so callers must pass a variable, and
        /// the component may replace its text before the call returns. The result is a
        /// VARIANT_BOOL, where true is -1 and false is 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003002c), MethodImpl(MethodImplOptions.InternalCall)]
        bool CanRead([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);
        /// <summary>
        /// Same by-reference rule as CanRead: pass a variable, and expect it may come back changed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x6003002d), MethodImpl(MethodImplOptions.InternalCall)]
        bool CanWrite([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);
        [DispId(0x6003002e), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        /// <summary>
        /// A bool without an explicit attribute still marshals as VARIANT_BOOL, the default for
        /// bool on COM interfaces, so it behaves like the members that carry the attribute.
        /// </summary>
        [DispId(0x68030012)]
        bool KeepConnection { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.VariantBool), In] set; }
        [DispId(0x68030011)]
        string Database { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// A 16-bit signed value on both get and set, limited to -32768..32767.
        /// </summary>
        [DispId(0x68030010)]
        short FiscalYear { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        [DispId(0x6803000f)]
        short MinPeriodNumber { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803000e)]
        short MaxPeriodNumber { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803000d)]
        bool NegativeValuesInLedger { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803000c)]
        string Legislation { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803000b)]
        bool SpecifyQuantities { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803000a)]
        bool NegativeQuantities { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030009)]
        bool VatEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030005)]
        string VatDeclarationPeriod { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030004)]
        bool ICTListing { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// An indexed property exposed as a SpecialName method, because C# cannot declare named
        /// indexed properties. The result is COM CURRENCY, an 8-byte integer scaled by 10,000: 21.5
        /// crosses as 215000, so no more than four decimal places survive. Index is by reference
        /// and may be changed by the callee.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        [DispId(0x68030003), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);
        /// <summary>
        /// A setter for an indexed-style property whose value goes by reference, so a literal
        /// cannot be passed directly. MultipleEvents_ByVal takes its value by value instead.
        /// </summary>
        [DispId(0x68030002), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_MultipleEvents([MarshalAs(UnmanagedType.VariantBool), In, Out] ref bool value);
        /// <summary>
        /// VatCodeID is by reference and may be rewritten. The returned percentage carries the
        /// four-decimal CURRENCY limit.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        [DispId(0x68030000), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        decimal get_VatCodePerc([MarshalAs(UnmanagedType.BStr), In, Out] ref string VatCodeID);
        /// <summary>
        /// Takes the same user and password pair as Connect but names its target with AdminID
        /// instead of a database name.
        /// </summary>
        [DispId(0x6003005e), MethodImpl(MethodImplOptions.InternalCall)]
        void ConnectAdmin([MarshalAs(UnmanagedType.BStr), In] string AdminID, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);
        [DispId(0x6003005f), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        /// <summary>
        /// BrokenRules and IsValid are read-only here; their values come from the component.
        /// </summary>
        [DispId(0x6803003d)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803003c)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803003b)]
        bool NetCustomerPrice { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803003a)]
        bool NetPriceListPrice { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030039)]
        bool NetStandardPrice { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Write-only: this interface gives no way to read the selector back.
        /// </summary>
        [DispId(0x68030038)]
        CurrencySelectorTypes CurrencySelector { [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        [DispId(0x68030037)]
        string AdminID { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030036)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030035)]
        string Street1 { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030034)]
        string Street2 { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030033)]
        string Zipcode { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030032)]
        string City { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030031)]
        string VATNumber { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030030)]
        string MBCVersion { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803002f)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030060)]
        string PreferredWarehouseIDx { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030061)]
        string ModuleActivationKey { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Marshaled as CURRENCY, so the decimal received has at most four decimal places.
        /// </summary>
        [DispId(0x68030066)]
        decimal MaxAllowedPaymentDifference { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Currency)] get; }
        /// <summary>
        /// Write-only folder setting. The separate ErrorLogFilePath below is the only one of the
        /// two that can be read.
        /// </summary>
        [DispId(0x68030064)]
        string ErrorLogFolder { [MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.BStr), In] set; }
        [DispId(0x68030063)]
        string ErrorLogFilePath { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030062)]
        bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Each New member returns a fresh interface pointer wrapped as a managed object. The COM
        /// reference is released only when the wrapper is finalized or explicitly released, for
        /// example with Marshal.ReleaseComObject.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030090), MethodImpl(MethodImplOptions.InternalCall)]
        CostCentres2 NewCostCentres();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030091), MethodImpl(MethodImplOptions.InternalCall)]
        CostUnits2 NewCostUnits();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030092), MethodImpl(MethodImplOptions.InternalCall)]
        Employees NewEmployees();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030093), MethodImpl(MethodImplOptions.InternalCall)]
        HourTypes NewHourTypes();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030094), MethodImpl(MethodImplOptions.InternalCall)]
        Products2 NewProducts();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030095), MethodImpl(MethodImplOptions.InternalCall)]
        Projects NewProjects();
        /// <summary>
        /// Returns the list as a TextList COM object, not a managed collection.
        /// </summary>
        [DispId(0x68030067)]
        TextList Databases { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x600300be), MethodImpl(MethodImplOptions.InternalCall)]
        Actions NewActions();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x600300bf), MethodImpl(MethodImplOptions.InternalCall)]
        SpecPrices NewSpecPrices();
        /// <summary>
        /// A by-value setter, so a plain true or false can be assigned with ordinary property
        /// syntax. It has its own DispId and vtable slot, distinct from set_MultipleEvents.
        /// </summary>
        [DispId(0x680300c0)]
        bool MultipleEvents_ByVal { [MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.VariantBool), In] set; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x600300e9), MethodImpl(MethodImplOptions.InternalCall)]
        PurchaseInfoSet NewPurchaseInfoSet();
        /// <summary>
        /// OutputFolder is an optional parameter. The C# compiler fills in an empty string at call
        /// sites that omit it, so the component receives an empty BSTR, not a missing argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x60030112), MethodImpl(MethodImplOptions.InternalCall)]
        bool GeneratePreferencesFile([MarshalAs(UnmanagedType.BStr), In] string OutputFolder = "");
        [DispId(0x68030115)]
        bool NetProductPrice { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030116)]
        bool TimesheetForAllProjectTypes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030118)]
        bool AutoNumCustomers { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030117)]
        bool AutoNumSuppliers { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803011a)]
        bool VatOnCreditSqueeze { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030119)]
        bool VatPerCustomerInvoiceLine { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Maps a text-list value to a percentage. The reverse mapping follows; the CURRENCY
        /// scaling means only four decimal places round-trip.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        [DispId(0x60030147), MethodImpl(MethodImplOptions.InternalCall)]
        decimal GetVatPercForTextListValue([MarshalAs(UnmanagedType.BStr), In] string TextListValue);
        /// <summary>
        /// VatPerc is passed by value as CURRENCY, so a decimal with more than four decimal places
        /// cannot arrive unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030148), MethodImpl(MethodImplOptions.InternalCall)]
        string GetTextListValueForVatPerc([MarshalAs(UnmanagedType.Currency), In] decimal VatPerc);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030149), MethodImpl(MethodImplOptions.InternalCall)]
        ProjectGroup NewProjectGroup();
        [DispId(0x6803014a)]
        bool CostSpecPerOrderLine { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Takes no arguments and returns nothing; any failure surfaces only as an exception.
        /// </summary>
        [DispId(0x60030178), MethodImpl(MethodImplOptions.InternalCall)]
        void EmptyConnectionPool();
        /// <summary>
        /// Despite the Get prefix this is a read-only property, read without parentheses. The same
        /// holds for GetTools and GetSupplierInvoiceTools.
        /// </summary>
        [DispId(0x6803017d)]
        string GetUBCDllPath { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803017c)]
        bool AutoNumPersons { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803017b)]
        bool VatPerSupplierInvoiceLine { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803017a)]
        bool HasDocumentManagement { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030179)]
        DocumentManagement DocumentManagement { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803017e)]
        bool HasIntrastat { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Returns an AdministrationTools interface. It is a different property and slot from Tools
        /// further down, which returns a Tools interface.
        /// </summary>
        [DispId(0x6803017f)]
        AdministrationTools GetTools { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030183)]
        string UBCPrefs { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x600301bb), MethodImpl(MethodImplOptions.InternalCall)]
        Project2 NewProject2();
        [DispId(0x680301c0)]
        SupplierInvoiceTools GetSupplierInvoiceTools { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x680301cd)]
        bool HasWorkflowManagement { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The last vtable slot: new members may only be appended after it to keep earlier slots in
        /// place.
        /// </summary>
        [DispId(0x680301ca)]
        Tools Tools { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
