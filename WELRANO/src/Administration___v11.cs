/*
 * Declares the managed view of a COM interface through which a caller connects to a database with
 * a user and password. Through it the caller reads administration settings such as fiscal year,
 * period bounds, VAT and pricing flags, edits and saves company details, and obtains new
 * collection and tool objects. Nothing here runs in managed code: each call is forwarded to the
 * COM object behind the reference, with strings crossing as BSTR and money as CURRENCY.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with no InterfaceType attribute makes this a dual interface, so early-bound calls
    /// go through vtable slots in declaration order. Reordering, inserting or removing members
    /// would send calls to the wrong slot. The Guid must equal the COM interface identifier,
    /// because casting a COM object to this type queries for it.
    /// </summary>
    [ComImport]
    [Guid("D6B48F83-616B-45E3-BF6A-673019B51B18")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComConversionLoss]
    public interface Administration___v11
    {
        /// <summary>
        /// Each argument is marshalled as a BSTR, and a null string crosses as a null BSTR. Each
        /// DispId must match the type library so that late-bound IDispatch callers reach the same
        /// member.
        /// </summary>
        [DispId(0x6003002B)]
        void Connect([In, MarshalAs(UnmanagedType.BStr)] string Database, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);
        /// <summary>
        /// ObjectID goes both ways, so the callee may replace the string and the caller's variable
        /// then holds the new value. Only a variable can be passed, not a literal.
        /// </summary>
        [DispId(0x6003002C)]
        bool CanRead([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        [DispId(0x6003002D)]
        bool CanWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        [DispId(0x6003002E)]
        void Refresh();
        [DispId(0x68030012)]
        bool KeepConnection { [DispId(0x68030012)] get; [DispId(0x68030012)] [param: In] set; }
        [DispId(0x68030011)]
        string Database { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030011)] get; }
        /// <summary>
        /// FiscalYear is a 16-bit COM integer, so values outside -32768 to 32767 cannot be set from
        /// C#.
        /// </summary>
        [DispId(0x68030010)]
        short FiscalYear { [DispId(0x68030010)] get; [DispId(0x68030010)] [param: In] set; }
        [DispId(0x6803000F)]
        short MinPeriodNumber { [DispId(0x6803000F)] get; }
        [DispId(0x6803000E)]
        short MaxPeriodNumber { [DispId(0x6803000E)] get; }
        [DispId(0x6803000D)]
        bool NegativeValuesInLedger { [DispId(0x6803000D)] get; }
        [DispId(0x6803000C)]
        string Legislation { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000C)] get; }
        [DispId(0x6803000B)]
        bool SpecifyQuantities { [DispId(0x6803000B)] get; }
        [DispId(0x6803000A)]
        bool NegativeQuantities { [DispId(0x6803000A)] get; }
        [DispId(0x68030009)]
        bool VatEnabled { [DispId(0x68030009)] get; }
        [DispId(0x68030005)]
        string VatDeclarationPeriod { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030005)] get; }
        [DispId(0x68030004)]
        bool ICTListing { [DispId(0x68030004)] get; }
        /// <summary>
        /// Getter of CreditSqueezePerc, a method because C# has no by-reference indexer.
        /// The key goes by reference, and the result crosses as COM CURRENCY.
        /// CURRENCY is a 64-bit integer scaled by 10,000, so only four decimal places survive. For
        /// example, 2.5 arrives as 2.5000, while 0.00001 has no exact form.
        /// </summary>
        [SpecialName]
        [DispId(0x68030003)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);
        /// <summary>
        /// A property setter exposed as a method because its value goes by reference. Callers must
        /// pass a bool variable, which the callee may overwrite.
        /// </summary>
        [SpecialName]
        [DispId(0x68030002)]
        void set_MultipleEvents([In, Out] ref bool value);
        /// <summary>
        /// Like CreditSqueezePerc, the key goes by reference and the percentage comes back as
        /// CURRENCY with four decimal places, so a rate of 21 reads as 21.0000.
        /// </summary>
        [SpecialName]
        [DispId(0x68030000)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_VatCodePerc([In, Out, MarshalAs(UnmanagedType.BStr)] ref string VatCodeID);
        [DispId(0x6003005E)]
        void ConnectAdmin([In, MarshalAs(UnmanagedType.BStr)] string AdminID, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);
        [DispId(0x6003005F)]
        void Save();
        [DispId(0x6803003D)]
        string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803003D)] get; }
        [DispId(0x6803003C)]
        bool IsValid { [DispId(0x6803003C)] get; }
        [DispId(0x6803003B)]
        bool NetCustomerPrice { [DispId(0x6803003B)] get; }
        [DispId(0x6803003A)]
        bool NetPriceListPrice { [DispId(0x6803003A)] get; }
        [DispId(0x68030039)]
        bool NetStandardPrice { [DispId(0x68030039)] get; }
        /// <summary>
        /// Write-only in this interface, so C# code cannot read the current selector back through
        /// this reference.
        /// </summary>
        [DispId(0x68030038)]
        CurrencySelectorTypes CurrencySelector { [DispId(0x68030038)] [param: In] set; }
        [DispId(0x68030037)]
        string AdminID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030037)] get; [DispId(0x68030037)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030036)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030036)] get; [DispId(0x68030036)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030035)]
        string Street1 { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030035)] get; [DispId(0x68030035)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030034)]
        string Street2 { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030034)] get; [DispId(0x68030034)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030033)]
        string Zipcode { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030033)] get; [DispId(0x68030033)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030032)]
        string City { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030032)] get; [DispId(0x68030032)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030031)]
        string VATNumber { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030031)] get; [DispId(0x68030031)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030030)]
        string MBCVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030030)] get; }
        [DispId(0x6803002F)]
        string XML { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803002F)] get; }
        [DispId(0x68030060)]
        string PreferredWarehouseIDx { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030060)] get; }
        [DispId(0x68030061)]
        string ModuleActivationKey { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030061)] get; }
        /// <summary>
        /// CURRENCY limits the value to about plus or minus 922 trillion with four decimal places.
        /// Larger amounts cannot be represented across the boundary.
        /// </summary>
        [DispId(0x68030066)]
        decimal MaxAllowedPaymentDifference { [return: MarshalAs(UnmanagedType.Currency)] [DispId(0x68030066)] get; }
        /// <summary>
        /// Write-only: the folder cannot be read back here, while ErrorLogFilePath is a separate
        /// read-only member with its own DispId.
        /// </summary>
        [DispId(0x68030064)]
        string ErrorLogFolder { [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030064)] set; }
        [DispId(0x68030063)]
        string ErrorLogFilePath { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030063)] get; }
        [DispId(0x68030062)]
        bool IsConnected { [DispId(0x68030062)] get; }
        /// <summary>
        /// Each New* call returns a COM interface pointer wrapped in a runtime callable wrapper.
        /// The underlying object stays alive until that wrapper is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [DispId(0x60030090)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostCentres2 NewCostCentres();
        [DispId(0x60030091)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostUnits2 NewCostUnits();
        [DispId(0x60030092)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Employees NewEmployees();
        [DispId(0x60030093)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HourTypes NewHourTypes();
        [DispId(0x60030094)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Products2 NewProducts();
        [DispId(0x60030095)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Projects NewProjects();
        /// <summary>
        /// Read-only property returning a TextList interface, wrapped in the same way as the New*
        /// results.
        /// </summary>
        [DispId(0x68030067)]
        TextList Databases { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030067)] get; }
        [DispId(0x600300BE)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Actions NewActions();
        [DispId(0x600300BF)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpecPrices NewSpecPrices();
        /// <summary>
        /// A by-value setter with its own DispId, beside set_MultipleEvents. It lets callers pass a
        /// plain bool literal instead of a variable.
        /// </summary>
        [DispId(0x680300C0)]
        bool MultipleEvents_ByVal { [DispId(0x680300C0)] [param: In] set; }
        [DispId(0x600300E9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PurchaseInfoSet NewPurchaseInfoSet();
        /// <summary>
        /// Callers may omit OutputFolder, and the C# compiler then inserts the declared default at
        /// the call site. The bool result comes from the COM object.
        /// </summary>
        [DispId(0x60030112)]
        bool GeneratePreferencesFile([In, MarshalAs(UnmanagedType.BStr)] string OutputFolder = "");
        [DispId(0x68030115)]
        bool NetProductPrice { [DispId(0x68030115)] get; }
        [DispId(0x68030116)]
        bool TimesheetForAllProjectTypes { [DispId(0x68030116)] get; }
        [DispId(0x68030118)]
        bool AutoNumCustomers { [DispId(0x68030118)] get; }
        [DispId(0x68030117)]
        bool AutoNumSuppliers { [DispId(0x68030117)] get; }
        [DispId(0x6803011A)]
        bool VatOnCreditSqueeze { [DispId(0x6803011A)] get; }
        [DispId(0x68030119)]
        bool VatPerCustomerInvoiceLine { [DispId(0x68030119)] get; }
        /// <summary>
        /// Returns the percentage as CURRENCY, so at most four decimal places survive the crossing.
        /// </summary>
        [DispId(0x60030147)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal GetVatPercForTextListValue([In, MarshalAs(UnmanagedType.BStr)] string TextListValue);
        /// <summary>
        /// The percentage is converted from decimal to CURRENCY before the call. A value with more
        /// than four decimal places does not cross exactly, and one beyond the CURRENCY range
        /// cannot be converted.
        /// </summary>
        [DispId(0x60030148)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextListValueForVatPerc([In, MarshalAs(UnmanagedType.Currency)] decimal VatPerc);
        [DispId(0x60030149)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectGroup NewProjectGroup();
        [DispId(0x6803014A)]
        bool CostSpecPerOrderLine { [DispId(0x6803014A)] get; }
        [DispId(0x60030178)]
        void EmptyConnectionPool();
        /// <summary>
        /// Despite its name this is a read-only property, so it is read without parentheses;
        /// GetTools and GetSupplierInvoiceTools work the same way.
        /// </summary>
        [DispId(0x6803017D)]
        string GetUBCDllPath { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803017D)] get; }
        [DispId(0x6803017C)]
        bool AutoNumPersons { [DispId(0x6803017C)] get; }
        [DispId(0x6803017B)]
        bool VatPerSupplierInvoiceLine { [DispId(0x6803017B)] get; }
        [DispId(0x6803017A)]
        bool HasDocumentManagement { [DispId(0x6803017A)] get; }
        /// <summary>
        /// The property has the same name as its type, which C# accepts. Inside this interface the
        /// bare name refers to the type where a type is expected.
        /// </summary>
        [DispId(0x68030179)]
        DocumentManagement DocumentManagement { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030179)] get; }
        [DispId(0x6803017E)]
        bool HasIntrastat { [DispId(0x6803017E)] get; }
        [DispId(0x6803017F)]
        AdministrationTools GetTools { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x6803017F)] get; }
        [DispId(0x68030183)]
        string UBCPrefs { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030183)] get; [DispId(0x68030183)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x600301BB)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Project2 NewProject2();
        [DispId(0x680301C0)]
        SupplierInvoiceTools GetSupplierInvoiceTools { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x680301C0)] get; }
        [DispId(0x680301CD)]
        bool HasWorkflowManagement { [DispId(0x680301CD)] get; }
        /// <summary>
        /// Read-only property, named like its Tools type. It is distinct from GetTools, which
        /// returns AdministrationTools under another DispId.
        /// </summary>
        [DispId(0x680301CA)]
        Tools Tools { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x680301CA)] get; }
    }
}
