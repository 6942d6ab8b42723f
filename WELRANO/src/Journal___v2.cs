/*
 * Declares the managed view of a COM journal object. Every member is an InternalCall stub with no
 * C# body, so all behaviour lives in the COM component. The interface offers three kinds of
 * members: editable journal fields, state flags such as IsNew and IsValid, and factory methods
 * that return transaction interfaces of other types in this namespace. Strings cross the boundary
 * as BSTRs, objects as interface pointers and two amounts as OLE CURRENCY.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x10 is TypeLibTypeFlags.FHidden, and the Guid is the IID the runtime passes to
    /// QueryInterface. No InterfaceType attribute is given, so the runtime treats the interface as
    /// dual. Member order therefore fixes the vtable slots, and adding, removing or reordering
    /// members makes calls land on the wrong native function.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10), Guid("26B0B6A3-5645-442C-AF3E-40C5F621ECB6")]
    public interface Journal___v2
    {
        /// <summary>
        /// Each DispId is the dispatch identifier used for late-bound IDispatch calls. A property
        /// and its accessors repeat the same id, and the caller's invoke kind tells a read from a
        /// write.
        /// </summary>
        [DispId(0x6803001E)]
        TextList AccountIDs { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x6803001E), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60030038), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        [DispId(0x68030018)]
        Administration Administration { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030018), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60030039), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(0x6003003A), MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, Out, MarshalAs(UnmanagedType.BStr)] ref string JournalID);
        [DispId(0x6003003B), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(0x6003003C), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(0x6003003D), MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        [DispId(0x68030017)]
        string Database { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030017), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030016)]
        short FiscalYear { [DispId(0x68030016), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030015)]
        bool IsNew { [DispId(0x68030015), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030014)]
        bool IsDeleted { [DispId(0x68030014), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030013)]
        bool IsChanged { [DispId(0x68030013), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030012)]
        bool IsValid { [DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Rule failures come back as a single BSTR rather than a list. Any parsing of its contents
        /// is left to the caller.
        /// </summary>
        [DispId(0x68030011)]
        string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030011), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030010)]
        TextList CurrencyIDs { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803000F)]
        TextList SequenceIDs { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x6803000F), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6803000E)]
        string JournalID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000E), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000E), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x6803000D)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000D), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000D), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x6803000C)]
        JournalTypes JournalType { [DispId(0x6803000C), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x6803000C), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x6803000B)]
        TriState OpeningBalanceJournal { [DispId(0x6803000B), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x6803000B), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x6803000A)]
        string AccountID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000A), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x6803000A), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x68030009)]
        string CurrencyID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x68030009), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x68030008)]
        int NextTransactionID { [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x68030008), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x68030007)]
        int NextTransactionLineID { [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x68030007), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x68030006)]
        short OpeningBalance { [DispId(0x68030006), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030005)]
        short YearBalance { [DispId(0x68030005), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030004)]
        string SequenceID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x68030003)]
        SalesInvoiceTypes SalesInvoiceType { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x68030002)]
        TriState ExportToClient { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// PageNumberDay is declared as explicit get_ and set_ methods marked SpecialName, because
        /// its setter takes the value by reference and a C# property setter cannot do that. Both
        /// methods share DispId 0x68030001.
        /// </summary>
        [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_PageNumberDay();
        [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_PageNumberDay([In, Out] ref int p0);
        /// <summary>
        /// PageNumberPeriod follows the same by-reference setter pattern as PageNumberDay.
        /// PageNumberPeriod_ByVal is a write-only alternative under its own DispId.
        /// </summary>
        [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_PageNumberPeriod();
        [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_PageNumberPeriod([In, Out] ref int p0);
        [DispId(0x68030040)]
        string XML { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030040), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x68030040), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// UnmanagedType.Currency reads an OLE CURRENCY, a 64-bit integer scaled by 10,000, so the
        /// value keeps four decimal places. For example, a stored 12345678 becomes 1234.5678m.
        /// </summary>
        [DispId(0x68030044)]
        decimal OpeningBalance2 { [return: MarshalAs(UnmanagedType.Currency)] [DispId(0x68030044), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x68030043)]
        decimal YearBalance2 { [return: MarshalAs(UnmanagedType.Currency)] [DispId(0x68030043), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. That wrapper
        /// holds a COM reference until it is collected or explicitly released.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030068), MethodImpl(MethodImplOptions.InternalCall)]
        FinTrans NewFinTrans();
        /// <summary>
        /// This overload is the by-value form of Load. It lets callers pass a literal or a
        /// read-only value without a ref variable.
        /// </summary>
        [DispId(0x60030091), MethodImpl(MethodImplOptions.InternalCall)]
        void Load_ByVal([In, MarshalAs(UnmanagedType.BStr)] string JournalID);
        /// <summary>
        /// This property is write-only, having a setter and no getter. Reading the page number
        /// still goes through get_PageNumberDay.
        /// </summary>
        [DispId(0x6803006A)]
        int PageNumberDay_ByVal { [param: In] [DispId(0x6803006A), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x68030069)]
        int PageNumberPeriod_ByVal { [param: In] [DispId(0x68030069), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The int is passed by value, and any range check on it happens inside the COM object.
        /// </summary>
        [DispId(0x600300B8), MethodImpl(MethodImplOptions.InternalCall)]
        bool TransactionIDInUse([In] int FindTransactionID);
        [DispId(0x600300B9), MethodImpl(MethodImplOptions.InternalCall)]
        int GetHighestTransactionID();
        [DispId(0x680300BC)]
        string SequenceKey { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x680300BC), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x600300DF), MethodImpl(MethodImplOptions.InternalCall)]
        ProductsReceivedTrans NewProductsReceivedTrans();
        /// <summary>
        /// ProjectKey is marshalled as a BSTR, and a null string is passed as a null BSTR pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030102), MethodImpl(MethodImplOptions.InternalCall)]
        ProjectMaterialsTrans NewProjectMaterialsTrans([In, MarshalAs(UnmanagedType.BStr)] string ProjectKey);
        /// <summary>
        /// Unlike Load, Exists takes the ID by value, so the caller's string is never written back.
        /// </summary>
        [DispId(0x60030103), MethodImpl(MethodImplOptions.InternalCall)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string JournalID);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030126), MethodImpl(MethodImplOptions.InternalCall)]
        ProjectMutTrans NewProjectMutTrans([In, MarshalAs(UnmanagedType.BStr)] string ProjectKey);
    }
}
