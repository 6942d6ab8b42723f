/*
 * Declares the managed view of a COM administration object. It lets callers connect with a
 * database or administration ID plus credentials, read company settings, check permissions, edit
 * and save address fields, and obtain collection and tool objects through its New... methods and
 * interface-typed properties. No member has a managed body: the runtime forwards each call to the
 * COM object, through the vtable slot fixed by declaration order or through the DispId when
 * late-bound. Strings cross as BSTRs and decimals as OLE Currency. All state between calls lives
 * in the COM object.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport without an InterfaceType attribute makes this a dual interface, so declaration
    /// order fixes the vtable layout. Inserting, removing or reordering members shifts every later
    /// slot, and early-bound calls then land on the wrong native method even though every DispId
    /// stays correct. The Guid is the interface ID the runtime queries the COM object for. FHidden
    /// only keeps the type out of type-library browsers.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), ComConversionLoss, Guid("a2c8abe8-69d6-427e-b4a9-7baaa880388e")]
    public interface Administration___v8
    {
        /// <summary>
        /// All three strings are input-only BSTRs, so the COM side cannot write them back. A null
        /// C# string arrives as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002b)]
        void Connect([MarshalAs(UnmanagedType.BStr), In] string Database, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);
        /// <summary>
        /// ObjectID is marshaled in both directions, so the caller must pass a variable, not a
        /// literal. Whatever string the COM object leaves in it is copied back over the caller's
        /// value after the call. The bool result comes back as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002c)]
        bool CanRead([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);
        /// <summary>
        /// Uses the same two-way marshaling of ObjectID as CanRead, so the caller's variable may be
        /// changed by the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002d)]
        bool CanWrite([MarshalAs(UnmanagedType.BStr), In, Out] ref string ObjectID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002e)]
        void Refresh();
        /// <summary>
        /// Getter and setter share one DispId, as COM property get and put do. Late-bound calls
        /// tell them apart by invoke kind, not by id.
        /// </summary>
        [DispId(0x68030012)]
        bool KeepConnection { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] [param: In] set; }
        [DispId(0x68030011)]
        string Database { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// FiscalYear is a 16-bit short, so any value assigned must lie between -32768 and 32767.
        /// </summary>
        [DispId(0x68030010)]
        short FiscalYear { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] [param: In] set; }
        /// <summary>
        /// MinPeriodNumber and MaxPeriodNumber are read-only and fetched from the COM object on
        /// every access, since nothing is cached in managed code.
        /// </summary>
        [DispId(0x6803000f)]
        short MinPeriodNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] get; }
        [DispId(0x6803000e)]
        short MaxPeriodNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] get; }
        [DispId(0x6803000d)]
        bool NegativeValuesInLedger { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] get; }
        [DispId(0x6803000c)]
        string Legislation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803000b)]
        bool SpecifyQuantities { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] get; }
        [DispId(0x6803000a)]
        bool NegativeQuantities { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a)] get; }
        [DispId(0x68030009)]
        bool VatEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] get; }
        [DispId(0x68030005)]
        string VatDeclarationPeriod { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030004)]
        bool ICTListing { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] get; }
        /// <summary>
        /// C# cannot declare a named property that takes an argument, so this parameterised COM
        /// property getter appears as a plain SpecialName method called directly. The
        /// CreditSqueezeTypes argument is passed by reference and may be rewritten. The Currency
        /// result is a 64-bit integer scaled by 10,000: for example 25000 arrives as 2.5m, so
        /// results never carry more than four decimal places.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030003)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);
        /// <summary>
        /// Setter-only accessor that passes the new bool by reference. MultipleEvents_ByVal below
        /// sets a similarly named value by plain value under a different DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030002)]
        void set_MultipleEvents([In, Out] ref bool value);
        /// <summary>
        /// Follows the same indexed-getter pattern as get_CreditSqueezePerc, but is keyed by a VAT
        /// code string passed by reference, so the caller's VatCodeID variable may be overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030000)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_VatCodePerc([MarshalAs(UnmanagedType.BStr), In, Out] ref string VatCodeID);
        /// <summary>
        /// Takes the same user and password pair as Connect, but identifies the target by AdminID
        /// instead of by database name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005e)]
        void ConnectAdmin([MarshalAs(UnmanagedType.BStr), In] string AdminID, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);
        /// <summary>
        /// Void COM methods report failure only through their HRESULT, which the runtime turns into
        /// a thrown exception. A failed Save therefore shows up as an exception, not as a return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005f)]
        void Save();
        /// <summary>
        /// BrokenRules and IsValid are read-only and re-read from the COM object on each access.
        /// </summary>
        [DispId(0x6803003d)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003d)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803003c)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003c)] get; }
        [DispId(0x6803003b)]
        bool NetCustomerPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003b)] get; }
        [DispId(0x6803003a)]
        bool NetPriceListPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003a)] get; }
        [DispId(0x68030039)]
        bool NetStandardPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030039)] get; }
        /// <summary>
        /// Write-only, because only a setter is declared, so the current selector cannot be read
        /// back through this interface.
        /// </summary>
        [DispId(0x68030038)]
        CurrencySelectorTypes CurrencySelector { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030038)] [param: In] set; }
        /// <summary>
        /// AdminID through VATNumber are read-write BSTR properties. Each set sends the new string
        /// as input only, and a null string arrives as a null BSTR.
        /// </summary>
        [DispId(0x68030037)]
        string AdminID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030037)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030037)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030036)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030036)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030036)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030035)]
        string Street1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030035)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030035)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030034)]
        string Street2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030034)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030034)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030033)]
        string Zipcode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030033)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030033)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030032)]
        string City { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030032)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030032)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030031)]
        string VATNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030031)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030031)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030030)]
        string MBCVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030030)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803002f)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002f)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030060)]
        string PreferredWarehouseIDx { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030060)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030061)]
        string ModuleActivationKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030061)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Read-only Currency value, converted from the scaled 64-bit integer on return, so it has
        /// at most four decimal places.
        /// </summary>
        [DispId(0x68030066)]
        decimal MaxAllowedPaymentDifference { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030066)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        /// <summary>
        /// Write-only folder setting. ErrorLogFilePath just below can only be read, and this
        /// interface offers no way to read back the folder itself.
        /// </summary>
        [DispId(0x68030064)]
        string ErrorLogFolder { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030064)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030063)]
        string ErrorLogFilePath { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030063)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030062)]
        bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030062)] get; }
        /// <summary>
        /// Each New... method returns a COM interface pointer wrapped in a runtime callable
        /// wrapper. The underlying reference is released when that wrapper is collected or when
        /// Marshal.ReleaseComObject is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030090)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostCentres2 NewCostCentres();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030091)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CostUnits2 NewCostUnits();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030092)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Employees NewEmployees();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030093)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HourTypes NewHourTypes();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030094)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Products2 NewProducts();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030095)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Projects NewProjects();
        /// <summary>
        /// Databases is a property, not a method, but its TextList result is marshaled as an
        /// interface exactly like the New... results.
        /// </summary>
        [DispId(0x68030067)]
        TextList Databases { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030067)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600300be)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Actions NewActions();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600300bf)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SpecPrices NewSpecPrices();
        /// <summary>
        /// Set-only, and passes the bool by value, unlike set_MultipleEvents above.
        /// </summary>
        [DispId(0x680300c0)]
        bool MultipleEvents_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680300c0)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600300e9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PurchaseInfoSet NewPurchaseInfoSet();
        /// <summary>
        /// The optional parameter is a C# default, so a call that omits OutputFolder sends an empty
        /// BSTR rather than null. The bool result is converted from a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030112)]
        bool GeneratePreferencesFile([MarshalAs(UnmanagedType.BStr), In] string OutputFolder = "");
        [DispId(0x68030115)]
        bool NetProductPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030115)] get; }
        [DispId(0x68030116)]
        bool TimesheetForAllProjectTypes { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030116)] get; }
        [DispId(0x68030118)]
        bool AutoNumCustomers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030118)] get; }
        [DispId(0x68030117)]
        bool AutoNumSuppliers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030117)] get; }
        [DispId(0x6803011a)]
        bool VatOnCreditSqueeze { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803011a)] get; }
        [DispId(0x68030119)]
        bool VatPerCustomerInvoiceLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030119)] get; }
        /// <summary>
        /// This method and GetTextListValueForVatPerc convert in opposite directions between a
        /// text-list string and a VAT percentage. The percentage crosses as Currency, so it must
        /// fit that 64-bit range and is carried with at most four decimal places.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030147)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal GetVatPercForTextListValue([MarshalAs(UnmanagedType.BStr), In] string TextListValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030148)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTextListValueForVatPerc([MarshalAs(UnmanagedType.Currency), In] decimal VatPerc);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030149)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectGroup NewProjectGroup();
        [DispId(0x6803014a)]
        bool CostSpecPerOrderLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803014a)] get; }
        /// <summary>
        /// Takes no arguments and returns nothing, so as with Save, any failure reaches .NET only
        /// as an exception mapped from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030178)]
        void EmptyConnectionPool();
        [DispId(0x6803017d)]
        string GetUBCDllPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803017d)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803017c)]
        bool AutoNumPersons { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803017c)] get; }
        [DispId(0x6803017b)]
        bool VatPerSupplierInvoiceLine { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803017b)] get; }
        [DispId(0x6803017a)]
        bool HasDocumentManagement { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803017a)] get; }
        /// <summary>
        /// Read-only interface property. HasDocumentManagement just above is a separate read, and
        /// nothing in this declaration ties the two together.
        /// </summary>
        [DispId(0x68030179)]
        DocumentManagement DocumentManagement { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030179)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803017e)]
        bool HasIntrastat { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803017e)] get; }
        /// <summary>
        /// GetTools, GetSupplierInvoiceTools and Tools are all properties despite the Get prefix on
        /// two of them, so callers read them without parentheses.
        /// </summary>
        [DispId(0x6803017f)]
        AdministrationTools GetTools { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803017f)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030183)]
        string UBCPrefs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030183)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030183)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600301bb)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Project2 NewProject2();
        [DispId(0x680301c0)]
        SupplierInvoiceTools GetSupplierInvoiceTools { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680301c0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x680301cd)]
        bool HasWorkflowManagement { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680301cd)] get; }
        [DispId(0x680301ca)]
        Tools Tools { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680301ca)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
