/*
 * Declares the managed view of a COM interface for an administration object, so .NET code can call
 * it through a runtime callable wrapper. A caller connects with Connect or ConnectAdmin, reads
 * settings such as fiscal year, period range, VAT and numbering flags, edits name and address
 * fields, and gets collection and tool objects through the New... factory methods and the
 * interface-valued properties. Strings cross as BSTRs and money or percentage values as COM CY.
 * Every member carries a DispId for late-bound IDispatch calls. Without an InterfaceType attribute
 * the interface counts as dual, so early-bound calls use vtable slots that follow the declaration
 * order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// ComImport means no managed implementation exists; instances come only from COM. Casting a
    /// COM object to this type makes the runtime call QueryInterface with this Guid, and an object
    /// that lacks it makes the cast throw InvalidCastException. Because vtable slots follow member
    /// order, inserting, removing or reordering members here breaks early-bound calls even when
    /// every DispId stays the same.
    /// </summary>
    [ComImport()]
    [Guid("CE3F2187-987C-4091-AAFA-1D4D734A108D")]
    [TypeLibType(16)]
    [ComConversionLoss()]
    public interface Administration___v13
    {
        /// <summary>
        /// All three arguments are input-only BSTRs; a null C# string marshals as a null BSTR, not
        /// as an empty one.
        /// </summary>
        [DispId(1610809387)]
        void Connect([MarshalAs(UnmanagedType.BStr), In] string Database, [MarshalAs(UnmanagedType.BStr), In] string User, [MarshalAs(UnmanagedType.BStr), In] string Password);
        /// <summary>
        /// ObjectID is passed in and out by reference, so the callee may replace the caller's
        /// string. Pass a local copy whenever the original value must stay unchanged after the
        /// call.
        /// </summary>
        [DispId(1610809388)]
        bool CanRead([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        [DispId(1610809389)]
        bool CanWrite([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ObjectID);
        [DispId(1610809390)]
        void Refresh();
        [DispId(1745027090)]
        bool KeepConnection
        {
            [DispId(1745027090)]
            get;
            [DispId(1745027090)]
            [param: In]
            set;
        }
        [DispId(1745027089)]
        string Database
        {
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Held as a 16-bit short, so any year above 32767 cannot be stored or set through this
        /// property.
        /// </summary>
        [DispId(1745027088)]
        short FiscalYear
        {
            [DispId(1745027088)]
            get;
            [DispId(1745027088)]
            [param: In]
            set;
        }
        /// <summary>
        /// Read-only here; MinPeriodNumber and MaxPeriodNumber can only be read and have no setter
        /// on this interface.
        /// </summary>
        [DispId(1745027087)]
        short MinPeriodNumber
        {
            [DispId(1745027087)]
            get;
        }
        [DispId(1745027086)]
        short MaxPeriodNumber
        {
            [DispId(1745027086)]
            get;
        }
        [DispId(1745027085)]
        bool NegativeValuesInLedger
        {
            [DispId(1745027085)]
            get;
        }
        [DispId(1745027084)]
        string Legislation
        {
            [DispId(1745027084)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027083)]
        bool SpecifyQuantities
        {
            [DispId(1745027083)]
            get;
        }
        [DispId(1745027082)]
        bool NegativeQuantities
        {
            [DispId(1745027082)]
            get;
        }
        [DispId(1745027081)]
        bool VatEnabled
        {
            [DispId(1745027081)]
            get;
        }
        [DispId(1745027077)]
        string VatDeclarationPeriod
        {
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027076)]
        bool ICTListing
        {
            [DispId(1745027076)]
            get;
        }
        /// <summary>
        /// Getter of CreditSqueezePerc, a method because C# has no by-reference indexer. The index is
        /// passed by reference, so callers need a local variable and cannot pass an enum literal
        /// directly.
        /// </summary>
        [SpecialName]
        [DispId(1745027075)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_CreditSqueezePerc([In, Out] ref CreditSqueezeTypes Index);
        /// <summary>
        /// A setter exposed as a method so that its value can travel by reference; callers must
        /// pass a bool variable, not a literal. MultipleEvents_ByVal, under its own DispId, takes
        /// the value by value instead.
        /// </summary>
        [SpecialName]
        [DispId(1745027074)]
        void set_MultipleEvents([In, Out] ref bool value);

        /// <summary>
        /// This is a parameterised property getter, exposed as a method because C# properties cannot
        /// take a by-reference argument. The Currency marshalling means
        /// the value travels as a COM CY, a fixed-point number with four decimal places. Precision
        /// beyond that is lost.
        /// </summary>
        [SpecialName]
        [DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_VatCodePerc([MarshalAs(UnmanagedType.BStr), In, Out] ref string VatCodeID);
        /// <summary>
        /// Takes the same user and password pair as Connect, but with an AdminID in place of the
        /// database name; all arguments are input-only BSTRs.
        /// </summary>
        [DispId(1610809438)]
        void ConnectAdmin([In, MarshalAs(UnmanagedType.BStr)] string AdminID, [In, MarshalAs(UnmanagedType.BStr)] string User, [In, MarshalAs(UnmanagedType.BStr)] string Password);
        [DispId(1610809439)]
        void Save();
        [DispId(1745027133)]
        string BrokenRules
        {
            [DispId(1745027133)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027132)]
        bool IsValid
        {
            [DispId(1745027132)]
            get;
        }
        [DispId(1745027131)]
        bool NetCustomerPrice
        {
            [DispId(1745027131)]
            get;
        }
        [DispId(1745027130)]
        bool NetPriceListPrice
        {
            [DispId(1745027130)]
            get;
        }
        [DispId(1745027129)]
        bool NetStandardPrice
        {
            [DispId(1745027129)]
            get;
        }
        /// <summary>
        /// Write-only: there is no getter, so the selector that was set cannot be read back through
        /// this interface.
        /// </summary>
        [DispId(1745027128)]
        CurrencySelectorTypes CurrencySelector
        {
            [DispId(1745027128)]
            [param: In]
            set;
        }
        [DispId(1745027127)]
        string AdminID
        {
            // The setter is declared before the getter. For a dual interface, accessor order fixes
            // the vtable slots, so swapping the two would make early-bound callers invoke the
            // wrong method. The same holds for the other set-then-get string properties below.
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027127)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027127)]
            get;
        }
        [DispId(1745027126)]
        string Name
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027126)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027126)]
            get;
        }
        [DispId(1745027125)]
        string Street1
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027125)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027125)]
            get;
        }
        [DispId(1745027124)]
        string Street2
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027124)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027124)]
            get;
        }
        [DispId(1745027123)]
        string Zipcode
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027123)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027123)]
            get;
        }
        [DispId(1745027122)]
        string City
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027122)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027122)]
            get;
        }
        [DispId(1745027121)]
        string VATNumber
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027121)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027121)]
            get;
        }
        [DispId(1745027120)]
        string MBCVersion
        {
            [DispId(1745027120)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027119)]
        string XML
        {
            [DispId(1745027119)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027168)]
        string PreferredWarehouseIDx
        {
            [DispId(1745027168)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027169)]
        string ModuleActivationKey
        {
            [DispId(1745027169)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Arrives as a CY and is converted to decimal, so it never carries more than four decimal
        /// places.
        /// </summary>
        [DispId(1745027174)]
        decimal MaxAllowedPaymentDifference
        {
            [DispId(1745027174)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        /// <summary>
        /// Write-only; the folder set here cannot be read back. ErrorLogFilePath is a separate
        /// read-only property under its own DispId.
        /// </summary>
        [DispId(1745027172)]
        string ErrorLogFolder
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027172)]
            set;
        }
        [DispId(1745027171)]
        string ErrorLogFilePath
        {
            [DispId(1745027171)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027170)]
        bool IsConnected
        {
            [DispId(1745027170)]
            get;
        }

        /// <summary>
        /// Each New... method returns an interface pointer wrapped in a runtime callable wrapper.
        /// The COM object stays alive until that wrapper is collected or released, for example with
        /// Marshal.ReleaseComObject, so long-running callers may need to release wrappers
        /// explicitly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809488)]
        CostCentres2 NewCostCentres();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809489)]
        CostUnits2 NewCostUnits();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809490)]
        Employees NewEmployees();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809491)]
        HourTypes NewHourTypes();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809492)]
        Products2 NewProducts();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809493)]
        Projects NewProjects();
        
        /// <summary>
        /// Returned as a COM interface wrapped in a TextList wrapper; read it after connecting,
        /// like the other settings.
        /// </summary>
        [DispId(1745027175)]
        TextList Databases
        {
            [DispId(1745027175)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809534)]
        Actions NewActions();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809535)]
        SpecPrices NewSpecPrices();

        /// <summary>
        /// Write-only, by-value counterpart to set_MultipleEvents. It has its own DispId, so
        /// late-bound callers reach it separately from the by-reference setter.
        /// </summary>
        [DispId(1745027264)]
        bool MultipleEvents_ByVal
        {
            [DispId(1745027264)]
            [param: In]
            set;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809577)]
        PurchaseInfoSet NewPurchaseInfoSet();

        /// <summary>
        /// The C# default lets callers omit OutputFolder, in which case the empty string is sent as
        /// the argument.
        /// </summary>
        [DispId(1610809618)]
        bool GeneratePreferencesFile([In, MarshalAs(UnmanagedType.BStr)] string OutputFolder = "");

        [DispId(1745027349)]
        bool NetProductPrice
        {
            [DispId(1745027349)]
            get;
        }
        [DispId(1745027350)]
        bool TimesheetForAllProjectTypes
        {
            [DispId(1745027350)]
            get;
        }
        [DispId(1745027352)]
        bool AutoNumCustomers
        {
            [DispId(1745027352)]
            get;
        }
        [DispId(1745027351)]
        bool AutoNumSuppliers
        {
            [DispId(1745027351)]
            get;
        }
        [DispId(1745027354)]
        bool VatOnCreditSqueeze
        {
            [DispId(1745027354)]
            get;
        }
        [DispId(1745027353)]
        bool VatPerCustomerInvoiceLine
        {
            [DispId(1745027353)]
            get;
        }

        /// <summary>
        /// The percentage comes back as CY, so at most four decimal places reach the caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Currency)]
        [DispId(1610809671)]
        decimal GetVatPercForTextListValue([In, MarshalAs(UnmanagedType.BStr)] string TextListValue);

        /// <summary>
        /// VatPerc is converted to CY before the call. A value such as 21.123456 cannot cross
        /// intact, because only four decimal places survive, and a decimal outside the CY range
        /// fails to marshal with an OverflowException before the call is made.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809672)]
        string GetTextListValueForVatPerc([In, MarshalAs(UnmanagedType.Currency)] decimal VatPerc);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809673)]
        ProjectGroup NewProjectGroup();

        [DispId(1745027402)]
        bool CostSpecPerOrderLine
        {
            [DispId(1745027402)]
            get;
        }

        [DispId(1610809720)]
        void EmptyConnectionPool();
        /// <summary>
        /// Despite its name this is a read-only property, not a method: read it without
        /// parentheses.
        /// </summary>
        [DispId(1745027453)]
        string GetUBCDllPath
        {
            [DispId(1745027453)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027452)]
        bool AutoNumPersons
        {
            [DispId(1745027452)]
            get;
        }
        [DispId(1745027451)]
        bool VatPerSupplierInvoiceLine
        {
            [DispId(1745027451)]
            get;
        }
        [DispId(1745027450)]
        bool HasDocumentManagement
        {
            [DispId(1745027450)]
            get;
        }
        [DispId(1745027449)]
        DocumentManagement DocumentManagement
        {
            [DispId(1745027449)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027454)]
        bool HasIntrastat
        {
            [DispId(1745027454)]
            get;
        }
        /// <summary>
        /// Another read-only property with a method-like name. It returns an interface wrapper, and
        /// each read goes through COM.
        /// </summary>
        [DispId(1745027455)]
        AdministrationTools GetTools
        {
            [DispId(1745027455)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Read-write string; the setter precedes the getter for the same vtable-order reason as
        /// AdminID.
        /// </summary>
        [DispId(1745027459)]
        string UBCPrefs
        {
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027459)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027459)]
            get;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809787)]
        Project2 NewProject2();
        /// <summary>
        /// A read-only property despite the Get prefix; it returns a SupplierInvoiceTools wrapper.
        /// </summary>
        [DispId(1745027520)]
        SupplierInvoiceTools GetSupplierInvoiceTools
        {
            [DispId(1745027520)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027533)]
        bool HasWorkflowManagement
        {
            [DispId(1745027533)]
            get;
        }
        /// <summary>
        /// The property shares its name with its type; C# resolves Tools to the property on an
        /// instance and to the type elsewhere.
        /// </summary>
        [DispId(1745027530)]
        Tools Tools
        {
            [DispId(1745027530)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
