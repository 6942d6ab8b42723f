/*
 * Declares the managed view of a COM component that handles financial entries: value structs
 * passed by value across the boundary, one hidden interface for a basic entry, imported classes
 * for single entries and payments, and collections of them. No method here has a managed body.
 * Each accessor and method is marked InternalCall with Runtime code, so the runtime forwards every
 * call to the COM object behind the reference. Collections hand out items through Item and Add,
 * and they support foreach through the enumerator. Struct field order, interface member order and
 * the DispIds make up the binary contract, so changing any of them breaks calls into the existing
 * server.
 */
namespace WELRANO {
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// Pack=4 keeps every 8-byte field on a 4-byte boundary, so no padding is inserted. The field
    /// sizes are two BSTR pointers, two doubles, two DateTimes that marshal as 8-byte OLE DATE
    /// values, and eleven 8-byte Currency values. That makes 8 + 120 = 128 bytes in a 32-bit
    /// process and 136 bytes in a 64-bit one. Reordering or inserting fields shifts every later
    /// offset.
    /// </summary>
    [Guid("FD4997AB-C7C0-4495-B90F-707E11C4FEC6")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct FteCustomerInvoiceData
    {
        
        /// <summary>
        /// Marshaled as a BSTR pointer. The managed string is converted on each copy, so the
        /// struct's managed and unmanaged forms are different layouts.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string InvoiceKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string InvoiceCurKey;
        
        /// <summary>
        /// The two exchange rates are plain 8-byte doubles, not Currency, so they keep full
        /// floating-point precision instead of being fixed at four decimals.
        /// </summary>
        public double ExchRateInvDate;
        
        public double CurrentExchangeRate;
        
        /// <summary>
        /// UnmanagedType.Currency sends the decimal as an 8-byte integer scaled by 10,000, so only
        /// four decimal places survive: 12.3456 travels as 123456. A decimal outside the CURRENCY
        /// range cannot be converted.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal BalCurInv;
        
        /// <summary>
        /// A DateTime field in a marshaled struct becomes an OLE DATE double, so precision finer
        /// than that format carries is lost on the way across.
        /// </summary>
        public System.DateTime RebateExpDate;
        
        public System.DateTime CredSqExpDate;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal RebateAmtCurInv;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal RebateAmt;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CredSqAmtCurInv;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CredSqAmt;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal RebateUsedCurInv;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal RebateUsed;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CredSqUsedCurInv;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CredSqUsed;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal InvoiceAmtCurInv;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal InvoicePaymentsCurInv;
    }
    
    /// <summary>
    /// The interface is imported with the default dual layout, so managed calls bind by vtable slot
    /// in declaration order, while late-bound callers use the DispIds. Moving a member changes
    /// which COM function a call reaches, even if its DispId stays the same. FHidden only keeps the
    /// interface out of type-library browsers.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("9E50FC9A-FD4E-439E-8A42-2225805815F2")]
    public interface FteBasicEntry___v0
    {
        
        /// <summary>
        /// The getter and setter share one DispId, and COM tells them apart by invoke kind
        /// (property get or put). The setter's In attribute makes the value flow one way only.
        /// </summary>
        [DispId(1745027109)]
        bool EventsEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027109)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027109)]
            [param: In()]
            set;
        }
        
        [DispId(1745027108)]
        InvoiceTypes InvoiceType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027108)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027108)]
            [param: In()]
            set;
        }
        
        [DispId(1745027107)]
        System.DateTime TransactionDate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027107)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027107)]
            [param: In()]
            set;
        }
        
        [DispId(1745027106)]
        string Description
        {
            // The getter returns a BSTR that the marshaler turns into a string and frees. The
            // setter converts the managed string into a new BSTR for the call.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027106)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027106)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027105)]
        string AccountKey
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027105)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027105)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027104)]
        string Account
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027104)]
            get;
        }
        
        /// <summary>
        /// AmountDebet, AmountCredit and VatAmount are read-only here. SetAmount is the only member
        /// of this interface that takes an amount, and its IsCredit flag decides the side.
        /// </summary>
        [DispId(1745027103)]
        decimal AmountDebet
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027103)]
            get;
        }
        
        [DispId(1745027102)]
        decimal AmountCredit
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027102)]
            get;
        }
        
        [DispId(1745027101)]
        decimal VatAmount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027101)]
            get;
        }
        
        [DispId(1745027100)]
        string CostCentreKey
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027100)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027100)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027099)]
        string CostCentre
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027099)]
            get;
        }
        
        [DispId(1745027098)]
        string CostUnitKey
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027098)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027098)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027097)]
        string CostUnit
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027097)]
            get;
        }
        
        /// <summary>
        /// Quantity is a plain double, unlike the Currency-marshaled amounts, so it is not limited
        /// to four decimals.
        /// </summary>
        [DispId(1745027096)]
        double Quantity
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027096)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027096)]
            [param: In()]
            set;
        }
        
        [DispId(1745027095)]
        string DocumentKey
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027095)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027095)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// IsValid, BrokenRules and IsDeleted have getters only. Their values come from the COM
        /// object and cannot be set through this interface.
        /// </summary>
        [DispId(1745027094)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027094)]
            get;
        }
        
        [DispId(1745027093)]
        string BrokenRules
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027093)]
            get;
        }
        
        [DispId(1745027092)]
        bool IsDeleted
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027092)]
            get;
        }
        
        [DispId(1745027091)]
        int ChildIndex
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027091)]
            get;
        }
        
        /// <summary>
        /// The returned reference is an interface pointer wrapped in a runtime-callable wrapper.
        /// Each call to this getter goes back to the COM object.
        /// </summary>
        [DispId(1745027090)]
        FteVatEntries FteVatEntries
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027090)]
            get;
        }
        
        /// <summary>
        /// The amount is sent as an 8-byte CURRENCY, so it is rounded to four decimals before the
        /// COM side sees it. IsCredit marshals with the default bool conversion for this interface.
        /// </summary>
        [DispId(1610809401)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetAmount([In()] [MarshalAs(UnmanagedType.Currency)] decimal Amount, [In()] bool IsCredit);
        
        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        
        /// <summary>
        /// Takes the property name as a BSTR and returns the COM object's answer as a bool. Nothing
        /// checks on the managed side whether the name matches a real member.
        /// </summary>
        [DispId(1610809403)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsRequired([In()] [MarshalAs(UnmanagedType.BStr)] string PropertyName);
        
        /// <summary>
        /// SubAdminEntries is declared after the methods and carries a DispId outside the
        /// descending sequence above. Its vtable slot still follows declaration order, so it must
        /// stay last.
        /// </summary>
        [DispId(1745027132)]
        SubAdminEntries SubAdminEntries
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027132)]
            get;
        }
    }
    
    /// <summary>
    /// ComImport with a class-level Guid means that constructing this type with new creates the COM
    /// object from that CLSID. ClassInterfaceType.None exposes only the listed interfaces.
    /// ComSourceInterfaces takes a double-null-terminated list of source interface names, here one,
    /// and the _Event interface turns those callbacks into .NET events.
    /// </summary>
    [ComImport()]
    [ComSourceInterfaces("WELRANO.__FteBasicEntry\0\0")]
    [Guid("B7F699A3-FB36-4362-BACA-9AF8BC272232")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FteBasicEntryClass : _FteBasicEntry, FteBasicEntry, __FteBasicEntry_Event, _FinTransEntry
    {
        
        [DispId(1610809401)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetAmount([In()] [MarshalAs(UnmanagedType.Currency)] decimal Amount, [In()] bool IsCredit);
        
        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        
        /// <summary>
        /// This explicit implementation fills the _FinTransEntry slot separately from the public
        /// Delete. A call through a _FinTransEntry reference lands here, while the class's own
        /// Delete binds to the FteBasicEntry contract with DispId 1610809402.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _FinTransEntry.Delete();
        
        [DispId(1610809403)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsRequired([In()] [MarshalAs(UnmanagedType.BStr)] string PropertyName);
        
        /// <summary>
        /// CastToFteBasicEntry and CastToFteCustomerEntry carry no DispId attribute. They bind by
        /// interface slot only, and each returns the COM object's result as an interface reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteBasicEntry CastToFteBasicEntry();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteCustomerEntry CastToFteCustomerEntry();
    }
    
    /// <summary>
    /// DefaultMember("Item") makes Item the default member for late-bound and indexer-style
    /// callers, and it matches Item's DispId 0.
    /// </summary>
    [Guid("B6DD6D22-FBCD-40DB-AF3D-3625A6876242")]
    [ComImport()]
    [DefaultMember("Item")]
    [ComSourceInterfaces("WELRANO.__FteBasicEntries\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FteBasicEntriesClass : _FteBasicEntries, FteBasicEntries, __FteBasicEntries_Event, IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is the COM new-enum ID. The custom marshaler wraps the returned IEnumVARIANT
        /// in an IEnumerator, so foreach over this collection yields each element as an object that
        /// must be cast.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter sends it as a VARIANT, so the index may be
        /// any value that converts to one. Which kinds and ranges are accepted is decided by the
        /// COM side.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteBasicEntry Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Count is a method, not a property, so callers must write Count() to read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809349)]
        public virtual extern int Count();
        
        /// <summary>
        /// Add takes no arguments and returns the new entry as an interface reference. Its
        /// placement and fields are determined by the COM object.
        /// </summary>
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteBasicEntry Add();
    }
    
    /// <summary>
    /// Layout with Pack=4: the int at 0, AmountPaid at 4, AmountPaidCur at 12, the 16-bit IsAdvance
    /// at 20, and two bytes of padding. The four ints follow at 24, 28, 32 and 36, for 40 bytes in
    /// total.
    /// </summary>
    [Guid("F39A95A8-C0DD-4772-8E01-F2A1378762F5")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct FteCustomerPaymentProps
    {
        
        public int JournalEntryLineIndex;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountPaid;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountPaidCur;
        
        /// <summary>
        /// IsAdvance is a 16-bit integer, not a bool, so it marshals as a plain short with no bool
        /// conversion.
        /// </summary>
        public short IsAdvance;
        
        public int RebateJournalEntryLineIndex;
        
        public int CredSqJournalEntryLineIndex;
        
        public int PaymentDiffJournalEntryLineIndex;
        
        public int ExchRateDiffJournalEntryLineIndex;
    }
    
    /// <summary>
    /// Inserting AmountPaidCurPreEuro after AmountPaidCur moves every later field by 8 bytes.
    /// IsAdvance sits at 28 and the ints at 32 through 44, for 48 bytes in total. This struct and
    /// FteCustomerPaymentProps are therefore not interchangeable.
    /// </summary>
    [Guid("87C74160-5919-4E33-B4CE-2A08C107CABE")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct FteCustomerPaymentProps2
    {
        
        public int JournalEntryLineIndex;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountPaid;
        
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountPaidCur;
        
        /// <summary>
        /// Like the other amounts, this is an 8-byte CURRENCY fixed at four decimal places.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountPaidCurPreEuro;
        
        public short IsAdvance;
        
        public int RebateJournalEntryLineIndex;
        
        public int CredSqJournalEntryLineIndex;
        
        public int PaymentDiffJournalEntryLineIndex;
        
        public int ExchRateDiffJournalEntryLineIndex;
    }
    
    /// <summary>
    /// Like FteBasicEntriesClass, except that Item and Add return FteCustomerEntry references and
    /// Add requires a customer key.
    /// </summary>
    [DefaultMember("Item")]
    [ComSourceInterfaces("WELRANO.__FteCustomerEntries\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CB367DCE-56D0-4E89-A6A1-412867E1978E")]
    [ComImport()]
    public class FteCustomerEntriesClass : _FteCustomerEntries, FteCustomerEntries, __FteCustomerEntries_Event, IEnumerable
    {
        
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteCustomerEntry Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809349)]
        public virtual extern int Count();
        
        /// <summary>
        /// The key crosses as a BSTR. What happens if it is unknown is decided by the COM object,
        /// not by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteCustomerEntry Add([In()] [MarshalAs(UnmanagedType.BStr)] string CustomerKey);
    }
    
    /// <summary>
    /// The entry object's Delete and IsRequired use DispIds 1610809397 and 1610809398. These are
    /// its own IDs, not the ones FteBasicEntryClass uses for the same names.
    /// </summary>
    [Guid("A6B84861-B6D7-4561-BE92-2540D3329C1B")]
    [ComSourceInterfaces("WELRANO.__FteCustomerEntry\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class FteCustomerEntryClass : _FteCustomerEntry, FteCustomerEntry, __FteCustomerEntry_Event, _FinTransEntry
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809397)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Fills the _FinTransEntry slot separately from the public Delete above, so calls through
        /// that interface reach this implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _FinTransEntry.Delete();
        
        [DispId(1610809398)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsRequired([In()] [MarshalAs(UnmanagedType.BStr)] string PropertyName);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteBasicEntry CastToFteBasicEntry();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteCustomerEntry CastToFteCustomerEntry();
    }
    
    /// <summary>
    /// Marshals as a 32-bit integer. The explicit values 0, 1 and 2 are what the COM side receives,
    /// so renumbering a member changes the meaning of every value sent or stored.
    /// </summary>
    [Guid("023FDD15-7B18-406A-9D83-C3A4F77EBBEA")]
    public enum FteTypes
    {
        
        FteBasic = 0,
        
        FteCustomer = 1,
        
        FteSupplier = 2,
    }
    
    /// <summary>
    /// Payment collection with the new-enum enumerator and a default Item. Here Count and Add use
    /// DispIds one higher than in the entry collections, and AddAdvance is an extra creation path.
    /// </summary>
    [DefaultMember("Item")]
    [Guid("17079DFB-2DC6-42A3-9702-02315D65A3F4")]
    [ComSourceInterfaces("WELRANO.__FteCustomerPayments\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class FteCustomerPaymentsClass : _FteCustomerPayments, FteCustomerPayments, __FteCustomerPayments_Event, IEnumerable
    {
        
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteCustomerPayment Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809350)]
        public virtual extern int Count();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteCustomerPayment Add([In()] [MarshalAs(UnmanagedType.BStr)] string InvoiceKey);
        
        /// <summary>
        /// The default value of CurrencyKey is compiled into each C# call site that omits it.
        /// Late-bound callers see the parameter as optional in the type library.
        /// </summary>
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteCustomerPayment AddAdvance([In()] [MarshalAs(UnmanagedType.BStr)] string CurrencyKey = "");
    }
    
    /// <summary>
    /// The only member declared directly is Delete. It binds through the FteCustomerPayment
    /// contract under DispId 1610809406.
    /// </summary>
    [Guid("561C80AC-239B-4240-BA62-5397D118698F")]
    [ComSourceInterfaces("WELRANO.__FteCustomerPayment\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class FteCustomerPaymentClass : _FteCustomerPayment, FteCustomerPayment, __FteCustomerPayment_Event
    {
        
        /// <summary>
        /// Removal is carried out entirely by the COM object. Managed references to the payment
        /// stay valid wrappers after the call.
        /// </summary>
        [DispId(1610809406)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }
}
