/*
 * Declares two COM interop interfaces through which .NET code reads and writes the fields of a
 * financial transaction line held by an unmanaged COM object. Every accessor is marked
 * InternalCall, so nothing here runs managed code: each get or set is passed by the runtime into
 * the COM object, and the marshaling attributes set how each value crosses that boundary. The two
 * interfaces declare the same members with the same DispIds in the same order and differ only in
 * their GUIDs. A caller gets one of them by casting a COM object reference to it.
 */
namespace WELRANO
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid means the runtime builds no implementation of its own. Casting a
    /// COM object to this type calls QueryInterface with the GUID and throws InvalidCastException
    /// if the object does not answer. With no InterfaceType attribute the interface is treated as
    /// dual, so the order of declaration is the vtable order. Moving, adding or removing a member
    /// shifts every later slot and makes calls land on the wrong method. FHidden only hides the
    /// type from type-library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("5DBA9715-857A-11D4-8400-00A0C9CA15AD"), ComImport]
    public interface FinancialTransactionLine___v0
    {
        /// <summary>
        /// Each property and its accessors carry the same DispId, so late-bound IDispatch calls and
        /// early-bound vtable calls reach the same member. The BStr return is turned into a managed
        /// string. The property has only a getter, so callers cannot assign it.
        /// </summary>
        [DispId(0x6803001e)]
        string Database { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001e)] get; }
        /// <summary>
        /// FiscalYear comes back as a 16-bit short and is read-only here.
        /// </summary>
        [DispId(0x6803001d)]
        short FiscalYear { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001d)] get; }
        /// <summary>
        /// With COM marshaling, a bool travels as a two-byte VARIANT_BOOL, not as a four-byte Win32
        /// BOOL.
        /// </summary>
        [DispId(0x6803001c)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001c)] get; }
        [DispId(0x6803001b)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001b)] get; }
        /// <summary>
        /// IsValid and BrokenRules have getters only, so through this interface they can be read
        /// but not assigned.
        /// </summary>
        [DispId(0x6803001a)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001a)] get; }
        [DispId(0x68030019)]
        string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] get; }
        /// <summary>
        /// Each get returns a COM interface pointer that the runtime wraps in a callable wrapper.
        /// The list comes from the COM object on every call; nothing is cached on the managed side.
        /// </summary>
        [DispId(0x68030018)]
        TextList AccountIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] get; }
        [DispId(0x68030017)]
        TextList CurrencyIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] get; }
        [DispId(0x68030016)]
        TextList CostUnitIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] get; }
        [DispId(0x68030015)]
        TextList CostCentreIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] get; }
        /// <summary>
        /// DateTime is marshaled as an OLE Automation DATE, a double that counts days and fractions
        /// of a day. The [param: In] on the setter means the value is only passed in and nothing is
        /// copied back.
        /// </summary>
        [DispId(0x68030013)]
        System.DateTime TransactionDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] [param: In] set; }
        [DispId(0x68030011)]
        string AccountID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000f)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000e)]
        string Document { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// DebitOrCredit is a free string at this boundary. The interface itself places no limit on
        /// its values.
        /// </summary>
        [DispId(0x6803000d)]
        string DebitOrCredit { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// UnmanagedType.Currency sends the decimal as a 64-bit integer scaled by 10,000, so only
        /// four fractional digits cross the boundary. For example, 12.5 travels as 125000 and
        /// 0.00001 cannot be carried exactly. Values outside the 64-bit scaled range cannot be
        /// converted.
        /// </summary>
        [DispId(0x6803000c)]
        decimal Amount { [return: MarshalAs(UnmanagedType.Currency)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x6803000b)]
        string CurrencyID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// AmountCur uses the same Currency marshaling as Amount, with the same four-digit
        /// precision, as a separate member with its own DispId.
        /// </summary>
        [DispId(0x68030009)]
        decimal AmountCur { [return: MarshalAs(UnmanagedType.Currency)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030008)]
        string CostUnitID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030007)]
        string CostCentreID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Quantity is a 32-bit int. QuantityDbl further down is a separate double member with its
        /// own DispId, and the interface does not link the two.
        /// </summary>
        [DispId(0x68030006)]
        int Quantity { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] [param: In] set; }
        /// <summary>
        /// The DispIds do not rise in declaration order because declaration order follows the
        /// vtable. Sorting members by DispId would break early-bound calls even though late-bound
        /// calls would still resolve.
        /// </summary>
        [DispId(0x68030021)]
        string XML { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// A double needs no MarshalAs, since it matches the COM double directly.
        /// </summary>
        [DispId(0x6803002a)]
        double QuantityDbl { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002a)] [param: In] set; }
        /// <summary>
        /// VatScenarioID follows the same BStr pattern as the other identifier strings, with a
        /// getter and a setter.
        /// </summary>
        [DispId(0x6803002d)]
        string VatScenarioID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803002c)]
        TextList VatScenarioIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002c)] get; }
        /// <summary>
        /// The property shares its name with its interface type, which C# allows. The getter
        /// returns a wrapped COM interface pointer.
        /// </summary>
        [DispId(0x6803002b)]
        VatTransactionLines VatTransactionLines { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002b)] get; }
    }

    /// <summary>
    /// Repeats every member of the first interface with the same types, DispIds and order, under a
    /// different GUID. Code written against member names therefore compiles the same against either
    /// one, but a cast succeeds only for the interface whose GUID the COM object supports. Its
    /// layout has to match the COM interface this GUID identifies, separately from the first.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("47E73687-3EEA-11D5-8400-00A0C9CA15AD"), ComImport]
    public interface FinancialTransactionLine___v1
    {
        /// <summary>
        /// The DispId matches the first interface, so IDispatch lookups by these numbers give the
        /// same member through either interface.
        /// </summary>
        [DispId(0x6803001e)]
        string Database { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001e)] get; }
        [DispId(0x6803001d)]
        short FiscalYear { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001d)] get; }
        [DispId(0x6803001c)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001c)] get; }
        [DispId(0x6803001b)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001b)] get; }
        [DispId(0x6803001a)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001a)] get; }
        [DispId(0x68030019)]
        string BrokenRules { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] get; }
        [DispId(0x68030018)]
        TextList AccountIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] get; }
        [DispId(0x68030017)]
        TextList CurrencyIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] get; }
        [DispId(0x68030016)]
        TextList CostUnitIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030016)] get; }
        [DispId(0x68030015)]
        TextList CostCentreIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] get; }
        /// <summary>
        /// TransactionDate is marshaled as an OLE DATE, the same as in the first interface.
        /// </summary>
        [DispId(0x68030013)]
        System.DateTime TransactionDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] [param: In] set; }
        [DispId(0x68030011)]
        string AccountID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000f)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000e)]
        string Document { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803000d)]
        string DebitOrCredit { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Amount is a Currency-marshaled decimal here as well, limited to four fractional digits.
        /// </summary>
        [DispId(0x6803000c)]
        decimal Amount { [return: MarshalAs(UnmanagedType.Currency)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x6803000b)]
        string CurrencyID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030009)]
        decimal AmountCur { [return: MarshalAs(UnmanagedType.Currency)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [param: In, MarshalAs(UnmanagedType.Currency)] set; }
        [DispId(0x68030008)]
        string CostUnitID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030007)]
        string CostCentreID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030006)]
        int Quantity { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] [param: In] set; }
        [DispId(0x68030021)]
        string XML { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// QuantityDbl and Quantity remain two members with separate DispIds.
        /// </summary>
        [DispId(0x6803002a)]
        double QuantityDbl { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002a)] [param: In] set; }
        [DispId(0x6803002d)]
        string VatScenarioID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002d)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803002c)]
        TextList VatScenarioIDs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002c)] get; }
        /// <summary>
        /// This is the last vtable slot of the interface. A member added after it would need a
        /// matching slot in the COM interface behind this GUID.
        /// </summary>
        [DispId(0x6803002b)]
        VatTransactionLines VatTransactionLines { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002b)] get; }
    }
}
