/*
 * Declares a managed view of an unmanaged COM interface for a journal object, so .NET code can
 * call it through interop. No member has a managed body: each is marked InternalCall with Runtime
 * code, so the runtime forwards every call to the COM object behind the reference. Strings are
 * marshalled as BSTR, object results as interface pointers, and two amounts as COM CURRENCY. The
 * members read and set journal fields, run lifecycle calls such as Load, Save, Delete, Undo and
 * Clear, expose status flags, and return related transaction objects. Several values come in two
 * forms: one passed by reference and one passed by value or as Currency.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means no managed class implements this interface. A reference is obtained by
    /// casting an existing COM object, and the runtime checks that cast with QueryInterface using
    /// this Guid, so the Guid must match the unmanaged interface or the cast throws
    /// InvalidCastException. FHidden marks the interface as hidden in the type library, so type
    /// browsers leave it out.
    /// </summary>
    [Guid("7D79CA24-C116-4CD1-8372-8AFB7A08BE93"), TypeLibType(TypeLibTypeFlags.FHidden), ComImport]
    public interface Journal___v4
    {
        /// <summary>
        /// Each DispId must match the dispatch identifier in the unmanaged type library, and a
        /// property's getter and setter share one. The TextList result arrives as a COM interface
        /// pointer, which the runtime wraps in a runtime callable wrapper.
        /// </summary>
        [DispId(0x6803001e)]
        TextList AccountIDs { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x6803001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        /// <summary>
        /// The Administration argument goes across as an input-only interface pointer. Because it
        /// is marked In, nothing is copied back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030038)]
        void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Administration);
        [DispId(0x68030018)]
        Administration Administration { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030018), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x60030039), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        [DispId(0x6003003a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Load([MarshalAs(UnmanagedType.BStr), In, Out] ref string JournalID);
        [DispId(0x6003003b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();
        [DispId(0x6003003c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        [DispId(0x6003003d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Undo();
        [DispId(0x68030017)]
        string Database { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030017), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030016)]
        short FiscalYear { [DispId(0x68030016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030015)]
        bool IsNew { [DispId(0x68030015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030014)]
        bool IsDeleted { [DispId(0x68030014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030013)]
        bool IsChanged { [DispId(0x68030013), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030012)]
        bool IsValid { [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030011)]
        string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030010)]
        TextList CurrencyIDs { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x6803000f)]
        TextList SequenceIDs { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x6803000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Read-write strings are marshalled as BSTR in both directions, and a null managed string
        /// is sent as a null BSTR.
        /// </summary>
        [DispId(0x6803000e)]
        string JournalID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000d)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6803000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000c)]
        JournalTypes JournalType { [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6803000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x6803000b)]
        TriState OpeningBalanceJournal { [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x6803000a)]
        string AccountID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030009)]
        string CurrencyID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The int getter and setter pass 32-bit values straight through, with no marshalling
        /// attribute needed.
        /// </summary>
        [DispId(0x68030008)]
        int NextTransactionID { [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x68030007)]
        int NextTransactionLineID { [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// These two properties return a 16-bit short, which holds only -32768 to 32767.
        /// OpeningBalance2 and YearBalance2 further down return decimals marshalled as Currency.
        /// </summary>
        [DispId(0x68030006)]
        short OpeningBalance { [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030005)]
        short YearBalance { [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030004)]
        string SequenceID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030003)]
        SalesInvoiceTypes SalesInvoiceType { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x68030002)]
        TriState ExportToClient { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// PageNumberDay is not written as a C# property. Its getter and setter are SpecialName
        /// methods sharing one DispId, because the setter takes its value by reference, which C#
        /// property syntax cannot express. Callers use get_PageNumberDay() and
        /// set_PageNumberDay(ref x) directly.
        /// </summary>
        [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        int get_PageNumberDay();
        /// <summary>
        /// The In, Out ref int lets the COM side change the variable passed in. PageNumberDay_ByVal
        /// offers a by-value write.
        /// </summary>
        [DispId(0x68030001), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_PageNumberDay([In, Out] ref int p0);
        /// <summary>
        /// PageNumberPeriod follows the same split-accessor pattern under its own DispId.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030000)]
        int get_PageNumberPeriod();
        [SpecialName, DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_PageNumberPeriod([In, Out] ref int p0);
        [DispId(0x68030040)]
        string XML { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030040), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030040), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Currency maps to the COM CURRENCY type, an 8-byte integer scaled by 10,000, so values
        /// carry four decimal places. For example, 12.34 travels as 123400 and comes back as
        /// 12.34m.
        /// </summary>
        [DispId(0x68030044)]
        decimal OpeningBalance2 { [return: MarshalAs(UnmanagedType.Currency)] [DispId(0x68030044), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030043)]
        decimal YearBalance2 { [return: MarshalAs(UnmanagedType.Currency)] [DispId(0x68030043), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The result is marshalled as an interface pointer and wrapped by the runtime. A null
        /// pointer from the COM side arrives as null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030068), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        FinTrans NewFinTrans();
        /// <summary>
        /// Unlike Load, the ID is marshalled in only. Literals and expressions can be passed, and
        /// the caller's string is never replaced.
        /// </summary>
        [DispId(0x60030091), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Load_ByVal([MarshalAs(UnmanagedType.BStr), In] string JournalID);
        /// <summary>
        /// This property is write-only, so reading the value goes through get_PageNumberDay. The
        /// int is passed by value.
        /// </summary>
        [DispId(0x6803006a)]
        int PageNumberDay_ByVal { [DispId(0x6803006a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x68030069)]
        int PageNumberPeriod_ByVal { [DispId(0x68030069), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// The int goes in and a bool comes back. Which IDs count as in use is decided on the COM
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x600300b8)]
        bool TransactionIDInUse([In] int FindTransactionID);
        /// <summary>
        /// The result is a plain 32-bit int computed by the COM object.
        /// </summary>
        [DispId(0x600300b9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetHighestTransactionID();
        [DispId(0x680300bc)]
        string SequenceKey { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x680300bc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// This takes no arguments and returns its result as an interface pointer wrapped by the
        /// runtime.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x600300df)]
        ProductsReceivedTrans NewProductsReceivedTrans();
        /// <summary>
        /// ProjectKey is sent as an input-only BSTR, and the returned object arrives as an
        /// interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030102)]
        ProjectMaterialsTrans NewProjectMaterialsTrans([In, MarshalAs(UnmanagedType.BStr)] string ProjectKey);
        /// <summary>
        /// The ID is a by-value BSTR, so, unlike Load, this call cannot change the caller's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030103)]
        bool Exists([MarshalAs(UnmanagedType.BStr), In] string JournalID);
        /// <summary>
        /// This has the same shape as NewProjectMaterialsTrans: an input-only ProjectKey string
        /// goes in and an interface pointer comes out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030126)]
        ProjectMutTrans NewProjectMutTrans([MarshalAs(UnmanagedType.BStr), In] string ProjectKey);
    }
}
