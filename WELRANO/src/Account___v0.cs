/*
 * Declares the managed view of an account object supplied by a COM component, as an interface
 * whose members have no managed body and are all run through the runtime's COM interop layer.
 * Callers get operations to connect to an Administration, clear, load (by reference or by value),
 * check existence, save, delete and undo, along with read-only state flags, balances and lists,
 * and settable account fields. Strings cross the boundary as BSTRs, money as OLE CURRENCY values,
 * and related objects such as TextList, CustomFields and Administration as interface pointers.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the component's interface ID, and TypeLibType 0x10 is
    /// TypeLibTypeFlags.FHidden. With no InterfaceType attribute the interface defaults to dual, so
    /// the order in which members are declared fixes their vtable slots: reordering, inserting or
    /// removing a member makes early-bound calls land on the wrong COM method, while the DispId
    /// values serve late-bound callers.
    /// </summary>
    [ComImport, Guid("5DBA972C-857A-11D4-8400-00A0C9CA15AD"), TypeLibType(0x10)]
    public interface Account___v0
    {
        /// <summary>
        /// The Administration is passed as a raw interface pointer, not as a managed copy, so the
        /// component works on the caller's live object.
        /// </summary>
        [DispId(0x6003002a), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// Each accessor repeats the property's DispId, so a COM property get and put share one
        /// dispatch ID; a changed ID must be changed on the property and on each of its accessors.
        /// </summary>
        [DispId(0x6803001d)]
        Administration Administration { [DispId(0x6803001d), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6003002b), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// Because of [In, Out] and ref, the BSTR is sent in and then read back after the call, so
        /// the caller's AccountID variable can hold a different string when Load returns.
        /// </summary>
        [DispId(0x6003002c), MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, Out, MarshalAs(UnmanagedType.BStr)] ref string AccountID);
        [DispId(0x6003002d), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(0x6003002e), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(0x6003002f), MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        /// <summary>
        /// Properties declared with only a getter, such as Database, FiscalYear and the Is* flags,
        /// are read-only through this interface, and code that assigns them will not compile.
        /// </summary>
        [DispId(0x6803001c)]
        string Database { [DispId(0x6803001c), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803001b)]
        short FiscalYear { [DispId(0x6803001b), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803001a)]
        bool IsNew { [DispId(0x6803001a), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030019)]
        bool IsDeleted { [DispId(0x68030019), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030018)]
        bool IsChanged { [DispId(0x68030018), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030017)]
        bool IsValid { [DispId(0x68030017), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// BrokenRules arrives as one BSTR, so any structure inside it has to be parsed by the
        /// caller.
        /// </summary>
        [DispId(0x68030016)]
        string BrokenRules { [DispId(0x68030016), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// VatCodeIDs and the other TextList properties return an interface to a component object,
        /// so changes made through it act on the component's list and not on a copy.
        /// </summary>
        [DispId(0x68030015)]
        TextList VatCodeIDs { [DispId(0x68030015), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// AccountID can be assigned directly here, and is also the key passed to Load, Load_ByVal
        /// and Exists.
        /// </summary>
        [DispId(0x68030014)]
        string AccountID { [DispId(0x68030014), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030014), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030013)]
        string ShortName { [DispId(0x68030013), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030013), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030012)]
        string Description { [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Enum-typed properties such as AccountType, BudgetType and VatType travel as their
        /// underlying integer value, so an integer outside the enum's defined members passes
        /// through without an error.
        /// </summary>
        [DispId(0x68030011)]
        AccountTypes AccountType { [DispId(0x68030011), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030011), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x68030010)]
        bool SpecifyCostCentre { [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6803000f)]
        bool SpecifyCostUnit { [DispId(0x6803000f), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803000f), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6803000e)]
        BudgetTypes BudgetType { [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6803000d)]
        bool Blocked { [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6803000c)]
        short SubTotalLevel { [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Currency marshalling stores the decimal as a 64-bit integer scaled by 10,000, so 12.5
        /// crosses as 125000; a value with more than four decimal places cannot be carried exactly,
        /// and one beyond roughly ±922 trillion cannot be represented.
        /// </summary>
        [DispId(0x6803000b)]
        decimal PercNotDeductable { [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x6803000a)]
        string VatCodeID { [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030009)]
        VatTypes VatType { [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x68030008)]
        decimal PercVatNotDeductable { [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030007)]
        string Hints { [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// PageNumber and LineNumber can only be read and are set by the component.
        /// </summary>
        [DispId(0x68030006)]
        int PageNumber { [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030005)]
        int LineNumber { [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The four balance and total properties are read-only Currency values, so they obey the
        /// same four-decimal scaling as PercNotDeductable.
        /// </summary>
        [DispId(0x68030004)]
        decimal StartBalance { [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030003)]
        decimal CurrentBalance { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030002)]
        decimal CurrentTotalDebit { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030001)]
        decimal CurrentTotalCredit { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030000)]
        string DebitOrCreditPreference { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// XML is a BSTR in both directions, so setting it hands the component a whole document
        /// string in one call.
        /// </summary>
        [DispId(0x68030032)]
        string XML { [DispId(0x68030032), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030032), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// CustomFields is returned as an interface pointer to a component-owned object.
        /// </summary>
        [DispId(0x68030033)]
        CustomFields CustomFields { [DispId(0x68030033), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Load_ByVal passes AccountID by value, so unlike Load the caller's string never changes.
        /// This suits callers such as scripting clients that cannot pass a variable by reference.
        /// </summary>
        [DispId(0x60030043), MethodImpl(MethodImplOptions.InternalCall)]
        void Load_ByVal([In, MarshalAs(UnmanagedType.BStr)] string AccountID);
        [DispId(0x68030044)]
        bool IsProjectAccount { [DispId(0x68030044), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030044), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Exists takes the same BSTR key as Load_ByVal and returns a boolean answer.
        /// </summary>
        [DispId(0x60030057), MethodImpl(MethodImplOptions.InternalCall)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string AccountID);
        /// <summary>
        /// Each default cost centre and cost unit comes as a Key and ID pair of separate settable
        /// BSTRs, next to a read-only TextList of the available IDs.
        /// </summary>
        [DispId(0x6803005d)]
        string DefaultCostCentreKey { [DispId(0x6803005d), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005d), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803005c)]
        TextList CostCentreIDs { [DispId(0x6803005c), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803005b)]
        string DefaultCostCentreID { [DispId(0x6803005b), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005b), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803005a)]
        string DefaultCostUnitKey { [DispId(0x6803005a), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803005a), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030059)]
        TextList CostUnitIDs { [DispId(0x68030059), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030058)]
        string DefaultCostUnitID { [DispId(0x68030058), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030058), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030060)]
        string VatCodeKey { [DispId(0x68030060), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030060), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Condensed is the last declared member and so occupies the final vtable slot, so any new
        /// member belongs after it.
        /// </summary>
        [DispId(0x68030063)]
        bool Condensed { [DispId(0x68030063), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030063), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
