/*
 * Declares a managed interface onto an unmanaged COM object: it loads, saves, clears, deletes and
 * undoes a record keyed by a string id, and exposes status flags, editable fields, lookup lists
 * and factories that return further COM interfaces. No member has a managed body. Each call
 * crosses into the COM object, which holds all state. Strings cross as BSTRs, flags as COM
 * booleans, and the second pair of balances as OLE currency.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid means the runtime queries the COM object for that IID and routes
    /// calls through it rather than building a class. TypeLibType 0x10 is the hidden flag of
    /// TypeLibTypeFlags. With no InterfaceType attribute the interface is treated as dual, so
    /// declaration order fixes the vtable slots. Inserting, removing or reordering a member shifts
    /// every later slot, and early-bound calls would then land on the wrong function.
    /// </summary>
    [ComImport, Guid("7ECB0E5D-7C1A-4CC8-803B-FA5501E5455A"), TypeLibType((short) 0x10)]
    public interface Journal___v5
    {
        /// <summary>
        /// The DispId serves late-bound IDispatch calls. On read-write properties the getter and
        /// setter share one DispId, and the invoke kind (property get or put) tells them apart.
        /// </summary>
        [DispId(0x6803001e)]
        TextList AccountIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001e)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The Administration pointer is marshaled In only, as a COM interface; the callee gets a
        /// reference but nothing comes back through the parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030038)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        [DispId(0x68030018)]
        Administration Administration { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030039), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// JournalID is In/Out. The caller's string goes across as a BSTR, and whatever BSTR the
        /// COM side leaves there replaces the caller's variable after the call. Pass a variable,
        /// not a value you need unchanged. Load_ByVal below takes the id one way only.
        /// </summary>
        [DispId(0x6003003a), MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, Out, MarshalAs(UnmanagedType.BStr)] ref string JournalID);
        [DispId(0x6003003b), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(0x6003003c), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003d)]
        void Undo();
        [DispId(0x68030017)]
        string Database { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030016)]
        short FiscalYear { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] get; }
        /// <summary>
        /// In COM interop a bool marshals by default as VARIANT_BOOL, where true is -1 and false is
        /// 0. The managed caller still sees an ordinary bool.
        /// </summary>
        [DispId(0x68030015)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] get; }
        [DispId(0x68030014)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] get; }
        [DispId(0x68030013)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] get; }
        [DispId(0x68030012)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] get; }
        [DispId(0x68030011)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030010)]
        TextList CurrencyIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803000f)]
        TextList SequenceIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803000e)]
        string JournalID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(0x6803000d)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(0x6803000c)]
        JournalTypes JournalType
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] [param: In] set;
        }
        [DispId(0x6803000b)]
        TriState OpeningBalanceJournal
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] [param: In] set;
        }
        [DispId(0x6803000a)]
        string AccountID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(0x68030009)]
        string CurrencyID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(0x68030008)]
        int NextTransactionID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] [param: In] set;
        }
        [DispId(0x68030007)]
        int NextTransactionLineID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] [param: In] set;
        }
        /// <summary>
        /// This is a 16-bit value, limited to -32768..32767, unlike the currency-typed
        /// OpeningBalance2 further down.
        /// </summary>
        [DispId(0x68030006)]
        short OpeningBalance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] get; }
        [DispId(0x68030005)]
        short YearBalance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] get; }
        [DispId(0x68030004)]
        string SequenceID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
        [DispId(0x68030003)]
        SalesInvoiceTypes SalesInvoiceType
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [param: In] set;
        }
        [DispId(0x68030002)]
        TriState ExportToClient
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] [param: In] set;
        }
        /// <summary>
        /// This pair is declared as SpecialName accessor methods, not a property, because the
        /// setter takes its argument by ref, which a C# property setter cannot express. Callers
        /// write set_PageNumberDay(ref n), and n may hold a changed value afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030001)]
        int get_PageNumberDay();
        [DispId(0x68030001), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_PageNumberDay([In, Out] ref int p0);
        /// <summary>
        /// The same ref-setter pattern holds here; PageNumberPeriod_ByVal below offers a write-only
        /// by-value setter under a separate DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030000)]
        int get_PageNumberPeriod();
        [DispId(0x68030000), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_PageNumberPeriod([In, Out] ref int p0);
        [DispId(0x68030040)]
        string XML
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030040)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030040)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
        /// <summary>
        /// UnmanagedType.Currency carries the decimal as an OLE CURRENCY, a 64-bit integer scaled
        /// by 10,000. For example, 12.3456 travels as 123456, so only four decimal places survive.
        /// </summary>
        [DispId(0x68030044)]
        decimal OpeningBalance2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030044)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030043)]
        decimal YearBalance2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030043)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. The COM object
        /// stays alive while that wrapper is reachable, or until Marshal.ReleaseComObject releases
        /// it.
        /// </summary>
        [DispId(0x60030068), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinTrans NewFinTrans();
        /// <summary>
        /// This is the by-value counterpart of Load: the id is copied into a BSTR for the call, and
        /// the caller's string is never replaced.
        /// </summary>
        [DispId(0x60030091), MethodImpl(MethodImplOptions.InternalCall)]
        void Load_ByVal([In, MarshalAs(UnmanagedType.BStr)] string JournalID);
        /// <summary>
        /// Write-only: it has a setter and no getter, so reading goes through get_PageNumberDay.
        /// </summary>
        [DispId(0x6803006a)]
        int PageNumberDay_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803006a)] [param: In] set; }
        [DispId(0x68030069)]
        int PageNumberPeriod_ByVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030069)] [param: In] set; }
        /// <summary>
        /// The id is passed as a 32-bit int by value; the answer comes back as a COM boolean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600300b8)]
        bool TransactionIDInUse([In] int FindTransactionID);
        [DispId(0x600300b9), MethodImpl(MethodImplOptions.InternalCall)]
        int GetHighestTransactionID();
        [DispId(0x680300bc)]
        string SequenceKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680300bc)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600300df)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProductsReceivedTrans NewProductsReceivedTrans();
        /// <summary>
        /// ProjectKey is copied into a BSTR for the duration of the call; the result is another COM
        /// interface wrapped as at NewFinTrans.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMaterialsTrans NewProjectMaterialsTrans([In, MarshalAs(UnmanagedType.BStr)] string ProjectKey);
        /// <summary>
        /// Exists takes the id by value, so unlike Load it cannot rewrite the caller's string.
        /// </summary>
        [DispId(0x60030103), MethodImpl(MethodImplOptions.InternalCall)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string JournalID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030126)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMutTrans NewProjectMutTrans([In, MarshalAs(UnmanagedType.BStr)] string ProjectKey);
    }
}
