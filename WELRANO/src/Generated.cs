/*
 * Declares .NET views of COM objects for supplier invoice lines, for collections of those lines
 * and for a read-side collection of line info, so managed code can read and change them through
 * COM interop. Every member is extern with InternalCall and has no managed body: each property
 * read, property write or method call is handed by the runtime to the COM object, which holds all
 * state and does all work. The collection types hand out SupplierInvoiceLine objects through Item
 * and Add, and their GetEnumerator results are turned into .NET enumerators so foreach works. The
 * attributes fix how values cross: strings as BSTR, AmountCur and QuantityDecimals as CURRENCY, an
 * Item index as VARIANT, and returned objects as interface pointers. Guids, DispIds and signatures
 * must stay as they are, because the runtime uses them to find the COM type and the member each
 * call lands on.
 */
namespace WELRANO {
    
    
    /// <summary>
    /// One invoice line as seen through COM. With no InterfaceTypeAttribute the runtime treats this
    /// interface as dual, so early-bound calls go through the vtable in declaration order;
    /// reordering, inserting or removing members makes each call land on a different COM method.
    /// The DispIds do not follow declaration order (1745027095 first, counting down to 1745027072,
    /// then 1745027097 to 1745027104), so vtable position and DispId are independent and both must
    /// be kept when editing.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("FF16B2FF-688E-406B-9FF0-499ECD10FF62")]
    [System.Runtime.InteropServices.ComImport()]
    public interface SupplierInvoiceLine___v4 {
        
        /// <summary>
        /// Read-only; the BStr return marshaling turns the COM string into a .NET string, and a
        /// null BSTR arrives as null, so callers should not assume a non-empty value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        string Database {
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A 16-bit signed value, so it holds -32768 to 32767; short maps straight to the COM
        /// 16-bit integer and needs no MarshalAs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        short FiscalYear {
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This flag and the three after it are read-only and are read from the COM object on every
        /// access; nothing is cached on the managed side, so two reads can differ if the object
        /// changed in between.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        bool IsNew {
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only flag; the managed side does no validation of its own and only reports what the
        /// COM object returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only text from the COM object; nothing on the managed side builds or parses it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a TextList as an interface pointer wrapped by the runtime; the COM object behind
        /// it stays alive while the managed reference is held, and the managed side keeps no copy
        /// of its contents.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        TextList AccountIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Another read-only TextList, fetched through COM on each access like AccountIDs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        TextList CurrencyIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        TextList CostUnitIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        TextList CostCentreIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// With no MarshalAs, DateTime crosses as a COM DATE: a floating-point day count whose
        /// fraction is the time of day, so 0.5 is noon; DateTimeKind is not carried across.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        System.DateTime TransactionDate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The InAttribute on the setter's value means data flows only into the COM call, never
            // back out.
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Readable and writable string; the getter and setter share one DispId, as COM properties
        /// do, so late-bound callers reach both through the same member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string AccountID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The BStr marshaling on the setter matches the getter's, so the text crosses in the
            // same form both ways.
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Free text; the managed side checks nothing, and any string, including empty or null, is
        /// passed straight to the COM setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        string Description {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Declared as a string rather than an enum, so the compiler cannot restrict which values
        /// are set; what the COM side accepts is up to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        string DebitOrCredit {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Marshaled as COM CURRENCY, a 64-bit integer scaled by 10,000, so only four decimal
        /// places cross: 12.5 travels as 125000. A decimal beyond roughly plus or minus 922
        /// trillion cannot be represented and the conversion fails.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        decimal AmountCur {
            // On read the scaled integer is divided back by 10,000, so 125000 returns as 12.5.
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter uses the same Currency marshaling as the getter, so a value written and
            // read back keeps at most four decimal places.
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// String identifier set and read through COM; the managed side does no lookup against any
        /// list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string CostUnitID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same shape as CostUnitID: a BSTR string in both directions, passed through unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string CostCentreID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A 32-bit integer, so it holds whole numbers only; QuantityDecimals further down is a
        /// separate decimal property with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        int Quantity {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only TextList fetched through COM on each access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        TextList VatCodeIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Readable and writable BSTR string, passed through unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string VatCodeID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-only string with no setter; its value comes only from the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        string VatCodeIDx {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// VatTypes crosses as its underlying integer, so a number with no named member still
        /// arrives as a VatTypes value; a switch over it needs a default branch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        VatTypes VatType {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only string with no setter, read from the COM object on each access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string VatTypex {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only here, whereas the collection interfaces in this namespace give their XML
        /// property a setter as well.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The property shares its name with its type, which C# allows; the result is an interface
        /// pointer to a COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        SubAdminEntries SubAdminEntries {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Readable and writable string. This property and the three after it use DispIds
        /// 1745027103 down to 1745027100, counting down as declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        string AccountKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same BSTR get/set shape as AccountKey, one DispId lower.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        string CostUnitKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same BSTR get/set shape, DispId 1745027101.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
        string CostCentreKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Last of the four key strings, DispId 1745027100.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        string VatCodeKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Currency marshaling gives four decimal places, so 2.75 crosses as 27500; unlike Quantity
        /// it can hold fractions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
        decimal QuantityDecimals {
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
    }
    
    /// <summary>
    /// COM class for a collection of invoice lines. Because it is ComImport, `new
    /// SupplierInvoiceLinesClass()` asks the runtime to create the COM class registered under this
    /// Guid, which fails if no such class is registered. ComSourceInterfaces names the event source
    /// interface as a null-separated list ending in a double null, and IEnumerable lets foreach
    /// walk the lines.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2349BB5B-57D1-11D4-83FF-00A0C9CA15AD")]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("WELRANO.__SupplierInvoiceLines\0\0")]
    [System.Runtime.InteropServices.ComImport()]
    public class SupplierInvoiceLinesClass : _SupplierInvoiceLines, SupplierInvoiceLines, __SupplierInvoiceLines_Event, System.Collections.IEnumerable {
        
        /// <summary>
        /// Default member: DispId 0 together with DefaultMember("Item") marks it as the value
        /// member. Index crosses as a VARIANT, so the caller can pass for example a boxed int or a
        /// string, and the COM object decides how to read it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern SupplierInvoiceLine Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Count is a method, not a property, so callers write Count() and every call asks the COM
        /// object afresh.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        
        /// <summary>
        /// The custom marshaler wraps the COM enumerator as a .NET IEnumerator. Each element
        /// arrives as object, so foreach (SupplierInvoiceLine line in lines) casts each one. The
        /// MarshalType assembly name is split over two literals that C# joins into one exact
        /// string; it must stay exact.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Clear takes and returns nothing; any failure comes back from COM as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Takes no arguments and returns the new line; the caller gives it values by setting
        /// properties on the returned reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern SupplierInvoiceLine Add();
        
        /// <summary>
        /// Unlike Item, the index here is a plain 32-bit int rather than a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern SupplierInvoiceProjectEntry GetProjectEntry([System.Runtime.InteropServices.InAttribute()] int Index);
    }
    
    /// <summary>
    /// COM class for a read-side collection of line info: it declares only an enumerator, Item and
    /// Count, with no DefaultMember and no event source.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    [System.Runtime.InteropServices.GuidAttribute("1C8058CF-ABF4-41C1-BF4F-AC8089D69B66")]
    [System.Runtime.InteropServices.ComImport()]
    public class SupplierInvoiceLinesInfoClass : _SupplierInvoiceLinesInfo, SupplierInvoiceLinesInfo, System.Collections.IEnumerable {
        
        /// <summary>
        /// Same custom enumerator marshaling as the lines collection; elements arrive as object and
        /// need a cast to SupplierInvoiceLineInfo.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Item here takes an int and uses an ordinary DispId rather than 0, so it is reached only
        /// by name, not as a default member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern SupplierInvoiceLineInfo Item([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// A method call to the COM object each time, like Count on the lines collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();
    }
    
    /// <summary>
    /// Interface for the lines collection with the same DispIds as SupplierInvoiceLinesClass.
    /// Casting a COM object to it makes the runtime query for this Guid, and the cast throws
    /// InvalidCastException if the object does not support it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5DBA9703-857A-11D4-8400-00A0C9CA15AD")]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface SupplierInvoiceLines___v0 : System.Collections.IEnumerable {
        
        /// <summary>
        /// Item through this interface: VARIANT index, DispId 0, and the same default-member
        /// marking as on the class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        SupplierInvoiceLine Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Same DispId as Count on the class, so late-bound calls through either reach the same COM
        /// member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Count();
        
        /// <summary>
        /// Enumerator with the same custom marshaler; foreach over this interface casts each
        /// element.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// IsChanged, IsValid and BrokenRules use DispIds 1745027074 to 1745027072, numbers that
        /// SupplierInvoiceLine___v4 gives to other members; DispIds are scoped per interface, so
        /// there is no clash.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read from the COM object on each access, not cached.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only BSTR string from the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Same DispId as Clear on the class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Returns the new line as an interface pointer; the caller fills it in through its
        /// setters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        SupplierInvoiceLine Add();
        
        /// <summary>
        /// XML is readable and writable here, unlike the read-only XML on a single line.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Setting XML passes the whole string as a BSTR into the COM object; the managed side
            // does not parse it.
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Takes an int position and returns a SupplierInvoiceProjectEntry interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        SupplierInvoiceProjectEntry GetProjectEntry([System.Runtime.InteropServices.InAttribute()] int Index);
    }
    
    /// <summary>
    /// Declares the same members, in the same order and with the same DispIds, as
    /// SupplierInvoiceLines___v0; only the Guid differs, so a cast to this interface succeeds only
    /// if the COM object answers a query for this Guid.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("47E73730-3EEA-11D5-8400-00A0C9CA15AD")]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ComImport()]
    public interface SupplierInvoiceLines___v1 : System.Collections.IEnumerable {
        
        /// <summary>
        /// Default member with a VARIANT index, the same as on SupplierInvoiceLines___v0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        SupplierInvoiceLine Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Count as a method, DispId shared with the other lines collection types.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Count();
        
        /// <summary>
        /// Enumerator marshaled as in the other collections; the multi-part assembly name must stay
        /// exact or the marshaler cannot be loaded.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Read-only flag, read from the COM object on every access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only flag, read from the COM object on every access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only BSTR string, fetched anew on each access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Clear with the same DispId as on SupplierInvoiceLinesClass.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Returns a new line object to be filled in through its setters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        SupplierInvoiceLine Add();
        
        /// <summary>
        /// Read and write both go through the BSTR marshaling; the managed side does not cache the
        /// text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter's InAttribute means the string flows only into the COM call.
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Int-indexed lookup returning a project entry interface, with the same DispId as in the
        /// class and in SupplierInvoiceLines___v0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        SupplierInvoiceProjectEntry GetProjectEntry([System.Runtime.InteropServices.InAttribute()] int Index);
    }
}
