/*
 * Declares the COM interop surface for a financial transaction object and for a custom table
 * record class, so managed code can call into an existing COM component. The three transaction
 * interfaces are identical member for member, with the same DispIds, and differ only in their
 * interface GUIDs. A caller gets a transaction through whichever of the three interfaces the COM
 * object answers for. The record class is a creatable coclass whose two extern methods are
 * forwarded by the runtime to the COM object behind it. None of these types has managed bodies, so
 * all behaviour comes from the COM server.
 */
namespace WELRANO {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface ID that the runtime asks the COM object for when casting to this
    /// type. No InterfaceType attribute is given, so the interface is treated as dual. Early-bound
    /// calls use vtable slots in the order the members are declared here, and late-bound calls use
    /// the DispId values. Reordering, inserting or removing a member shifts every later slot and
    /// sends calls to the wrong native method.
    /// </summary>
    [Guid("5DBA971C-857A-11D4-8400-00A0C9CA15AD")]
    [TypeLibType(((short)(16)))]
    [ComImport()]
    public interface FinancialTransaction___v0 {
        
        /// <summary>
        /// Read-only, so it takes one vtable slot. The Currency marshaling turns the decimal into a
        /// COM CURRENCY, a 64-bit integer scaled by 10,000. The value therefore carries at most
        /// four decimal places.
        /// </summary>
        [DispId(1745027085)]
        decimal BalanceTotal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// The Administration object crosses as a COM interface pointer. The DispIds of the three
        /// methods come from a different numeric range than the property DispIds, but the vtable
        /// still follows declaration order, so BalanceTotal's getter comes before Connect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Takes no arguments and returns nothing managed. Any failure HRESULT from the COM object
        /// surfaces as a managed exception, because PreserveSig is not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        void Clear();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        void Save();
        
        /// <summary>
        /// With no MarshalAs, a bool in a COM interface crosses as a VARIANT_BOOL, where true is -1
        /// and false is 0. The four state flags from here to IsValid are all read-only, one slot
        /// each.
        /// </summary>
        [DispId(1745027083)]
        bool IsNew {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            get;
        }
        
        [DispId(1745027082)]
        bool IsDeleted {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
        }
        
        [DispId(1745027081)]
        bool IsChanged {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
        }
        
        [DispId(1745027080)]
        bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
        }
        
        /// <summary>
        /// The text arrives as a BSTR and is copied into a managed string by the marshaler. Its
        /// format is set by the COM object.
        /// </summary>
        [DispId(1745027079)]
        string BrokenRules {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Only a getter is declared, so on this interface the reference can be set only through
        /// Connect.
        /// </summary>
        [DispId(1745027078)]
        Administration Administration {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returned as an interface pointer and wrapped in a runtime callable wrapper. The native
        /// object stays referenced until that wrapper is released or collected.
        /// </summary>
        [DispId(1745027084)]
        Journal Journal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027077)]
        FinancialTransactionLines FinancialTransactionLines {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A property with both accessors uses two consecutive vtable slots, getter first and
        /// setter second, matching the order written here. Swapping get and set would swap the
        /// native slots.
        /// </summary>
        [DispId(1745027076)]
        bool OpeningBalanceEntry {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A 32-bit signed value, so IDs up to 2,147,483,647 fit. Both accessors share one DispId,
        /// as late binding tells get from put by the invoke kind.
        /// </summary>
        [DispId(1745027075)]
        int TransactionID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Only 16 bits cross the boundary, so callers holding an int must narrow it first. For
        /// example, an unchecked (short)40000 becomes 40000 - 65536 = -25536 before it reaches the
        /// COM object.
        /// </summary>
        [DispId(1745027074)]
        short PeriodNumber {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The setter's In and BStr attributes mean a new BSTR is allocated from the managed string
        /// for the call. The COM side receives a copy, not the managed buffer.
        /// </summary>
        [DispId(1745027073)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// With no MarshalAs, the DateTime crosses as an OLE Automation DATE, which is a double
        /// counting days. Time of day is kept as the fractional part, so precision is finer than a
        /// day but is not full DateTime tick precision.
        /// </summary>
        [DispId(1745027072)]
        System.DateTime TransactionDate {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-only BSTR; nothing on this interface sets it.
        /// </summary>
        [DispId(1745027107)]
        string Database {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027107)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Readable and writable as a single BSTR. Setting it hands the whole string to the COM
        /// object, and how the object parses it is up to that object.
        /// </summary>
        [DispId(1745027106)]
        string XML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027106)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027106)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A settable VARIANT_BOOL flag. What it blocks is enforced inside the COM object, not
        /// here.
        /// </summary>
        [DispId(1745027108)]
        bool PreventEdits {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027108)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027108)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Uses the same CURRENCY scaling as BalanceTotal in both directions. A value such as
        /// 12.34567 cannot keep its fifth decimal place, and values beyond the 64-bit scaled range
        /// of about ±922 trillion cannot be represented.
        /// </summary>
        [DispId(1745027111)]
        decimal PreviousBalance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027111)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027111)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
    }
    
    /// <summary>
    /// Shares v0's members, order and DispIds exactly; only the interface GUID differs. A change to
    /// one member must be mirrored in all three interfaces, or callers using different ones will
    /// see different vtable layouts.
    /// </summary>
    [Guid("47E736DE-3EEA-11D5-8400-00A0C9CA15AD")]
    [TypeLibType(((short)(16)))]
    [ComImport()]
    public interface FinancialTransaction___v1 {

        /// <summary>
        /// This is the first declared member even though its DispId is not the lowest. Declaration
        /// order, not DispId order, fixes its vtable slot.
        /// </summary>
        [DispId(1745027085)]
        decimal BalanceTotal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        /// <summary>
        /// Identical in signature to v0's Connect, so code written against one interface can call
        /// it on another once the object is cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        void Clear();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        void Save();

        [DispId(1745027083)]
        bool IsNew {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            get;
        }

        [DispId(1745027082)]
        bool IsDeleted {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
        }

        [DispId(1745027081)]
        bool IsChanged {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
        }

        [DispId(1745027080)]
        bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
        }

        [DispId(1745027079)]
        string BrokenRules {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027078)]
        Administration Administration {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027084)]
        Journal Journal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027077)]
        FinancialTransactionLines FinancialTransactionLines {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Keeps the same getter-then-setter slot pair as in v0; the pair must stay adjacent and in
        /// this order.
        /// </summary>
        [DispId(1745027076)]
        bool OpeningBalanceEntry {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In()]
            set;
        }

        [DispId(1745027075)]
        int TransactionID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In()]
            set;
        }

        [DispId(1745027074)]
        short PeriodNumber {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In()]
            set;
        }

        [DispId(1745027073)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Marshaled as an OLE Automation DATE here as well, so the same day-count precision limit
        /// applies.
        /// </summary>
        [DispId(1745027072)]
        System.DateTime TransactionDate {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In()]
            set;
        }

        [DispId(1745027107)]
        string Database {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027107)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027106)]
        string XML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027106)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027106)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027108)]
        bool PreventEdits {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027108)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027108)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The last slot pair of the interface; new members added after it would take fresh slots
        /// without moving existing ones.
        /// </summary>
        [DispId(1745027111)]
        decimal PreviousBalance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027111)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027111)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
    }
    
    /// <summary>
    /// A third interface GUID over the same member layout. Casting a COM object to this type
    /// succeeds only if the object reports support for this particular ID.
    /// </summary>
    [Guid("C83AC123-AC34-44E8-97CF-F406E69EEB06")]
    [TypeLibType(((short)(16)))]
    [ComImport()]
    public interface FinancialTransaction___v2 {

        [DispId(1745027085)]
        decimal BalanceTotal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        void Clear();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        void Save();

        [DispId(1745027083)]
        bool IsNew {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            get;
        }

        [DispId(1745027082)]
        bool IsDeleted {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
        }

        [DispId(1745027081)]
        bool IsChanged {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
        }

        /// <summary>
        /// Read-only VARIANT_BOOL like the other state flags. Its DispId matches v0 and v1, so
        /// late-bound callers reach the same member whichever interface they started from.
        /// </summary>
        [DispId(1745027080)]
        bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
        }

        [DispId(1745027079)]
        string BrokenRules {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027078)]
        Administration Administration {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027084)]
        Journal Journal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027077)]
        FinancialTransactionLines FinancialTransactionLines {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027076)]
        bool OpeningBalanceEntry {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In()]
            set;
        }

        [DispId(1745027075)]
        int TransactionID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Still a 16-bit field on this interface, so the same narrowing applies to values outside
        /// -32768 to 32767.
        /// </summary>
        [DispId(1745027074)]
        short PeriodNumber {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In()]
            set;
        }

        [DispId(1745027073)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027072)]
        System.DateTime TransactionDate {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In()]
            set;
        }

        [DispId(1745027107)]
        string Database {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027107)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027106)]
        string XML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027106)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027106)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027108)]
        bool PreventEdits {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027108)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027108)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Currency-marshaled in both directions; the four-decimal limit applies to values read
        /// back as well as values written.
        /// </summary>
        [DispId(1745027111)]
        decimal PreviousBalance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027111)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027111)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
    }
    
    /// <summary>
    /// The Guid is the class ID, so constructing this class with new has the runtime create the COM
    /// object. ClassInterfaceType.None means no extra class interface is generated, and callers
    /// reach the object only through the two implemented interfaces and the members below.
    /// </summary>
    [Guid("72C1D9E2-CE75-42F2-88F9-7569ED69B142")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class FloatingCustomTableRecordClass : _FloatingCustomTableRecord, FloatingCustomTableRecord {
        
        /// <summary>
        /// The value is marshaled as a VARIANT, so it must be a type the COM Automation variant can
        /// hold. The field name crosses as a BSTR, and the bool result comes back as a
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        public virtual extern bool SetValue([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] [MarshalAs(UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// Declared virtual extern with no managed body; the runtime forwards the call to the COM
        /// object, and the returned flag comes from that object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        public virtual extern bool Save();
    }
}
