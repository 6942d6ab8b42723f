/*
 * Declares the managed side of a COM component for a set of account records. It has a record
 * struct laid out for native code, and a creatable class whose extern methods the runtime forwards
 * to the COM object. A hidden interface uses the same dispatch IDs and adds position,
 * active-record and text members, and an enumeration lists account types. A caller creates
 * AccountSetClass, hands an Administration object to Connect, and reads Account objects through
 * Item, Count and the Move methods. All record state lives in the COM object, not in these
 * declarations.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sequential layout with Pack=4 puts fields in declaration order, with no field aligned beyond
    /// 4 bytes. Reordering, adding or removing a field, or changing a field's type shifts every
    /// later offset that native code reads.
    /// </summary>
    [Guid("B4130FE6-6350-427E-9FBA-DE16E9843E83"), StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct AccountProps3
    {
        // Fields
        public short flgNew;
        public short flgDeleted;
        /// <summary>
        /// Each BStr field crosses as a length-prefixed COM string that the interop marshaler
        /// allocates and frees on the way in and out. A null string marshals as a null BSTR.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        public short FiscalYear;
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountID;
        [MarshalAs(UnmanagedType.BStr)]
        public string ShortName;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountType;
        public short SpecifyCostCentre;
        public short SpecifyCostUnit;
        [MarshalAs(UnmanagedType.BStr)]
        public string BudgetType;
        public short Blocked;
        public short SubTotalLevel;
        /// <summary>
        /// Currency marshals the decimal as a 64-bit integer scaled by 10,000, so only four decimal
        /// places survive. For example, 12.5 reaches native code as 125000. A value too large for
        /// that integer cannot be converted and the marshaling call fails.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal PercNotDeductable;
        [MarshalAs(UnmanagedType.BStr)]
        public string DebitOrCreditPreference;
        public int PageNumber;
        public int LineNumber;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal StartBalance;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CurrentBalance;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CurrentTotalDebit;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CurrentTotalCredit;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Hints;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatType;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal PercVatNotDeductable;
        public int TransactionCount;
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalID;
        public int FixedAccountCount;
        [MarshalAs(UnmanagedType.BStr)]
        public string CashDiscount;
        [MarshalAs(UnmanagedType.BStr)]
        public string IsProjectAccount;
    }

    /// <summary>
    /// ComImport with this GUID makes constructing AccountSetClass create the COM object with that
    /// class ID. The FCanCreate flag marks the class as creatable. Each extern method has no
    /// managed body: the runtime routes the call to the COM object, and a failure HRESULT from the
    /// call surfaces as an exception.
    /// </summary>
    [ComImport, Guid("2349BBBB-57D1-11D4-83FF-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class AccountSetClass : _AccountSet, AccountSet
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Admin);
        /// <summary>
        /// Index is marshaled as a VARIANT, so the argument may be any value the runtime can
        /// convert to one, such as an int or a string. How that value selects an account is up to
        /// the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Account Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030005)]
        public virtual extern int Count();
        /// <summary>
        /// The enumerator comes back as a raw IUnknown and is hidden from type library browsers.
        /// Callers must cast it to the interface they expect before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030006), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object NewEnum();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030008)]
        public virtual extern int SelectQBE();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        public virtual extern void Remove();
        /// <summary>
        /// MoveFirst, MoveNext, MovePrev and MoveLast each return the Account reached as a COM
        /// interface, with no managed wrapper in between.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Account MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Account MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Account MovePrev();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Account MoveLast();
    }

    /// <summary>
    /// The interface is hidden from type library browsers. Its method dispatch IDs equal those on
    /// AccountSetClass, so a late-bound call by ID reaches the same member through either
    /// declaration.
    /// </summary>
    [ComImport, Guid("5DBA972E-857A-11D4-8400-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface AccountSet___v0
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Admin);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Account Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030005)]
        int Count();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030006), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object NewEnum();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        void Clear();
        /// <summary>
        /// ActiveAccount is read-only, and its getter carries the property's dispatch ID.
        /// </summary>
        [DispId(0x68030001)]
        Account ActiveAccount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030001)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The getter and setter of Pos share one dispatch ID, which is how COM pairs a property
        /// get and put.
        /// </summary>
        [DispId(0x68030000)]
        int Pos
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030000)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030000)]
            [param: In]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030008)]
        int SelectQBE();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        void Remove();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Account MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Account MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Account MovePrev();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Account MoveLast();
        /// <summary>
        /// IndexerName gives this indexer the name XML for COM and for languages without indexers.
        /// C# reads it as set[start, count]. Omitted arguments arrive as Start 1 and Count 0 from
        /// the parameter defaults, for example set[] passes (1, 0) and set[5] passes (5, 0).
        /// </summary>
        [IndexerName("XML"), DispId(0x6803000f)]
        string this[[In] int Start = 1, [In] int Count = 0]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000f)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    [Guid("5DBA96B2-857A-11D4-8400-00A0C9CA15AD")]
    public enum AccountTypes
    {
        /// <summary>
        /// Numbering starts at 1, so default(AccountTypes) is 0 and matches no member.
        /// Enum.IsDefined separates such values from the five named ones.
        /// </summary>
        atUnknown = 1,
        atBalance = 2,
        atResult = 3,
        atSubTotal = 4,
        atNotApplicable = 5
    }
}
