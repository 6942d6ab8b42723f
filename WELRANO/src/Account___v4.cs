/*
 * Declares a managed view of a COM account object, so .NET code can call into an external
 * component through a runtime-callable wrapper instead of implementing the type itself. The object
 * first receives an Administration through Connect. Records are then read with Load or Load_ByVal
 * and written back with Save, Delete, Undo or Clear. Most other members are read-only or
 * read-write properties that pass strings, flags, enums, currency amounts and nested interfaces
 * across the COM boundary. Every member has no managed body, and each call goes straight to the
 * COM implementation.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// ComImport makes the runtime treat the Guid below as the interface ID it queries the COM
    /// object for, so changing that Guid makes casts to this interface fail at run time.
    /// </summary>
    [ComImport]
    [Guid("5F3A16E7-46E3-4684-AD0F-F454410F254C")]
    [TypeLibType((short)0x10)]
    public interface Account___v4
    {
        /// <summary>
        /// InternalCall with ComImport means the call is routed to the COM vtable entry for this
        /// member. The Administration is passed as a COM interface pointer, not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003002A)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// Only a getter is declared, so from managed code Connect is the only member here that
        /// accepts an Administration.
        /// </summary>
        [DispId(0x6803001D)]
        Administration Administration { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001D)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6003002B), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002C)]
        void Load([In, Out, MarshalAs(UnmanagedType.BStr)] ref string AccountID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002D)]
        void Save();
        [DispId(0x6003002E), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002F)]
        void Undo();
        [DispId(0x6803001C)]
        string Database { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001C)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803001B)]
        short FiscalYear { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001B)] get; }
        [DispId(0x6803001A)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001A)] get; }
        [DispId(0x68030019)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] get; }
        [DispId(0x68030018)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] get; }
        [DispId(0x68030017)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] get; }
        [DispId(0x68030016)]
        string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030015)]
        TextList VatCodeIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030014)]
        string AccountID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030013)]
        string ShortName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030012)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030011)]
        AccountTypes AccountType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] [param: In] set; }
        [DispId(0x68030010)]
        bool SpecifyCostCentre { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] [param: In] set; }
        [DispId(0x6803000F)]
        bool SpecifyCostUnit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000F)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000F)] [param: In] set; }
        [DispId(0x6803000E)]
        BudgetTypes BudgetType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000E)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000E)] [param: In] set; }
        [DispId(0x6803000D)]
        bool Blocked { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000D)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000D)] [param: In] set; }
        [DispId(0x6803000C)]
        short SubTotalLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)] [param: In] set; }
        [DispId(0x6803000B)]
        decimal PercNotDeductable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000B)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000B)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x6803000A)]
        string VatCodeID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000A)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000A)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030009)]
        VatTypes VatType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [param: In] set; }
        [DispId(0x68030008)]
        decimal PercVatNotDeductable { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030007)]
        string Hints { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030006)]
        int PageNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] get; }
        [DispId(0x68030005)]
        int LineNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] get; }
        [DispId(0x68030004)]
        decimal StartBalance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030003)]
        decimal CurrentBalance { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030002)]
        decimal CurrentTotalDebit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030001)]
        decimal CurrentTotalCredit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [return: MarshalAs(UnmanagedType.Currency)] get; }
        [DispId(0x68030000)]
        string DebitOrCreditPreference { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030032)]
        string XML { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030032)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030032)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030033)]
        CustomFields CustomFields { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030033)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030043), MethodImpl(MethodImplOptions.InternalCall)]
        void Load_ByVal([In, MarshalAs(UnmanagedType.BStr)] string AccountID);
        [DispId(0x68030044)]
        bool IsProjectAccount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030044)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030044)] [param: In] set; }
        [DispId(0x60030057), MethodImpl(MethodImplOptions.InternalCall)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string AccountID);
        [DispId(0x6803005D)]
        string DefaultCostCentreKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803005D)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803005D)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803005C)]
        TextList CostCentreIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803005C)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803005B)]
        string DefaultCostCentreID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803005B)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803005B)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803005A)]
        string DefaultCostUnitKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803005A)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803005A)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030059)]
        TextList CostUnitIDs { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030059)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030058)]
        string DefaultCostUnitID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030058)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030058)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030060)]
        string VatCodeKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030060)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030060)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// New members can only be appended after this one, because any change earlier in the list
        /// moves the vtable slots that existing calls depend on.
        /// </summary>
        [DispId(0x68030063)]
        bool Condensed { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030063)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030063)] [param: In] set; }
    }
}
