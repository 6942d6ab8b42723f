/*
 * Declares the managed face of a native COM product object. Each call is forwarded by the runtime,
 * which marshals the arguments (strings as BSTRs, decimals as CURRENCY, DateTime as OLE Automation
 * DATE, interface types as COM pointers, ref object as VARIANT), invokes the native member and
 * converts the results back. Members cover lifecycle calls such as Connect, Load, Save, Delete and
 * Undo, pricing and translation queries that answer through reference arguments, status flags, and
 * field and collection properties. No state is held on the managed side; every value read or
 * written lives in the native object.
 */
namespace WELRANO {
    /// <summary>
    /// ComImport means the runtime supplies no managed bodies: it wraps the native object and
    /// routes every call to it, and each member's InternalCall flag matches that. With no
    /// InterfaceType attribute the interface is treated as dual, so early-bound calls use vtable
    /// slots assigned in declaration order, not by DispId; moving, inserting or deleting a member
    /// shifts every later slot and sends calls to the wrong native method. The Guid is the
    /// interface ID the wrapper asks the native object for, so it must stay identical, or a cast to
    /// this type throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(16)))]
    [System.Runtime.InteropServices.Guid("47E736C9-3EEA-11D5-8400-00A0C9CA15AD")]
    public interface Product___v0 {
        /// <summary>
        /// Passes an Administration interface pointer into the native object; In means nothing is
        /// copied back to the caller, and null goes across as a null pointer. Like every method
        /// here without PreserveSig, a failing HRESULT from the native side is turned into a .NET
        /// exception rather than returned, so callers see errors only as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809397)]
        void Connect([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] WELRANO.Administration Administration);
        
        /// <summary>
        /// Only a getter is declared, so this interface cannot assign the Administration reference
        /// directly; Connect is the one member here that passes an Administration in. Reading it
        /// returns a runtime callable wrapper around the native pointer, or null if the native side
        /// returns a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027104)]
        WELRANO.Administration Administration {
            // Accessor DispIds repeat the property's own; late-bound IDispatch clients use this
            // number with a property-get flag, while early-bound C# calls ignore it and use the
            // vtable slot.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027104)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Takes and returns nothing; to learn what state the native object is in afterwards, read
        /// the flag properties such as IsNew and IsChanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809398)]
        void Clear();
        
        /// <summary>
        /// ProductID and CustomerID both travel inward as BSTRs, so the native code receives its
        /// own copies and cannot change the caller's strings. CustomerID carries Optional, which
        /// lets late-bound callers and languages that honour the attribute omit it. Nothing comes
        /// back, so the outcome can only be seen through an exception or through the properties
        /// read afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809399)]
        void Load([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CustomerID);
        
        /// <summary>
        /// Save, Delete and Undo share this shape: no arguments, no result. The flags IsNew,
        /// IsDeleted, IsChanged and IsValid, together with BrokenRules, are the readable state a
        /// caller can inspect around these calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809400)]
        void Save();
        
        /// <summary>
        /// Delete returns nothing; IsDeleted is the getter a caller can read afterwards to see how
        /// the native object reports its state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809401)]
        void Delete();
        
        /// <summary>
        /// Undo has no parameters, so whatever it restores is chosen entirely by the native object;
        /// IsChanged can be read before and after to compare.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809402)]
        void Undo();
        
        /// <summary>
        /// Returns a SpecialPrices interface pointer; the property reference itself is read-only,
        /// but that does not stop calls on the returned object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027103)]
        WELRANO.SpecialPrices SpecialPrices {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027103)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Inputs go by value: CurrencyID as a BSTR, Quantity as an 8-byte double, OrderDate as an
        /// OLE Automation DATE and VatIncluded as a VARIANT_BOOL. Price and Discount are in/out
        /// VARIANTs: the runtime converts the caller's object to a VARIANT (null becomes an empty
        /// VARIANT), and after the call copies the native result back into the same variable. The
        /// boxed type the caller gets depends on the VARIANT type the native code stored; for
        /// example a CURRENCY holding 12.5 comes back as a decimal 12.5 and a double as a double,
        /// so cast with care.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809403)]
        void CalcSpecialPrice([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CurrencyID, [System.Runtime.InteropServices.In()] double Quantity, [System.Runtime.InteropServices.In()] System.DateTime OrderDate, [System.Runtime.InteropServices.In()] bool VatIncluded, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Price, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Discount);
        
        /// <summary>
        /// Read-only flag marshaled as a VARIANT_BOOL, the COM interop default for bool; the
        /// runtime maps zero to false and any nonzero value to true, so the native -1 for true
        /// arrives as true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027102)]
        bool IsNew {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027102)]
            get;
        }
        
        /// <summary>
        /// IsDeleted has no setter; it cannot be changed by assignment through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027101)]
        bool IsDeleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027101)]
            get;
        }
        
        /// <summary>
        /// Getter only; each read is a fresh call into the native object, so its value reflects the
        /// native state at that moment rather than a cached copy.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027100)]
        bool IsChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027100)]
            get;
        }
        
        /// <summary>
        /// Like IsChanged this is a VARIANT_BOOL getter with no setter, so a caller can read it but
        /// never force it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027099)]
        bool IsValid {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027099)]
            get;
        }
        
        /// <summary>
        /// A null BSTR returned by the native object arrives as a null string rather than an empty
        /// one, so test with string.IsNullOrEmpty before using the text.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027098)]
        string BrokenRules {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027098)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The returned runtime callable wrapper holds a native reference until it is
        /// garbage-collected or released with Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027097)]
        WELRANO.ProductDescriptions ProductDescriptions {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Separate from PreferredProductSupplier, which returns a single ProductSupplier rather
        /// than this collection type; the declaration does not link the two.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027096)]
        WELRANO.ProductSuppliers ProductSuppliers {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027096)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This and the next four properties return TextList interface pointers and have no
        /// setters; their contents are reached through the returned TextList objects.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027095)]
        WELRANO.TextList ProductGroupIDs {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027095)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027094)]
        WELRANO.TextList ProductDiscountGroupIDs {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027094)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027093)]
        WELRANO.TextList VatCodeIDs {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027093)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027092)]
        WELRANO.TextList AccountIDs {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027091)]
        WELRANO.TextList CurrencyIDs {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write: getter and setter share one DispId, and late-bound clients tell them apart
        /// by the property-get or property-put flag. The setter marshals the string inward only, as
        /// a newly allocated BSTR, and nothing is written back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027090)]
        string ProductID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027090)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// String field with its own DispId; ProductGroupKey and ProductGroupIDx are declared as
        /// separate members, so any effect a write here has on them comes from the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027089)]
        string ProductGroupID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027089)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Assigning null sends a null BSTR and assigning string.Empty sends a zero-length one; the
        /// native setter receives those as two different pointers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027088)]
        string AccountID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027088)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027087)]
        string ProductDiscountGroupID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027087)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027086)]
        string ShortName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027086)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Holds one stored text; TranslatedDescription below looks up text per LanguageID through
        /// a method instead of a property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027085)]
        string Description {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027085)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// LanguageID goes in as a BSTR; XDescription and XUnit are in/out VARIANTs handled like
        /// Price and Discount in CalcSpecialPrice, so pass object variables and read them after the
        /// call. The bool result comes from the native method's retval VARIANT_BOOL, while the
        /// HRESULT itself is consumed by the runtime and raised as an exception on failure, so
        /// false and an exception are different outcomes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809404)]
        bool TranslatedDescription([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LanguageID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object XDescription, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object XUnit);
        
        /// <summary>
        /// Enum values cross as their integer value with no check: casting an integer that names no
        /// member of ProductTypes compiles and reaches the native setter unchanged, so range
        /// checking is left to the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027084)]
        WELRANO.ProductTypes ProductType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027084)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027084)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Marshaled as COM CURRENCY, a 64-bit integer scaled by 10,000: only four fractional
        /// digits survive and the range is roughly plus or minus 922 trillion. For example 19.99
        /// travels as the integer 199900, while 1.23456 cannot arrive as given; a decimal beyond
        /// the range makes the conversion fail with an exception before the native setter is
        /// called.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027083)]
        decimal PricePer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027083)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// A 16-bit short passed as is, so values are limited to -32768 through 32767; the
        /// declaration puts no further bound on it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027082)]
        short QuantityScale {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027082)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027082)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// PriceVatIncl and PriceVatExcl have separate DispIds and setters, so this declaration
        /// does not keep them consistent; any relation between them is computed by the native
        /// object, and code that sets one should read the other back rather than assume it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027081)]
        decimal PriceVatIncl {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027081)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// The same four-decimal CURRENCY limit applies: a value such as 8.2644628 can only be
        /// stored as a four-decimal value like 8.2645.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027080)]
        decimal PriceVatExcl {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027080)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// Read-write CURRENCY like the other prices; nothing in the declaration ties it to
        /// PricePer, PriceVatIncl or PriceVatExcl.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027079)]
        decimal StockTransferPrice {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027079)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// CurrentStock, MinStock and MaxStock have getters only, so stock levels cannot be written
        /// through this interface; as CURRENCY values they carry at most four decimals, which also
        /// bounds fractional quantities.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027078)]
        decimal CurrentStock {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027077)]
        decimal MinStock {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027076)]
        decimal MaxStock {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Plain string field; TranslatedDescription returns a separate XUnit value through a
        /// VARIANT, so the two are read through different members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027075)]
        string Unit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027075)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Has its own DispId, distinct from VatCodeKey further down; the VatCodeIDs list above is
        /// a separate get-only TextList.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027074)]
        string VatCodeID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027074)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Get-only single ProductSupplier; a null native pointer comes back as a null reference,
        /// so check before use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027073)]
        WELRANO.ProductSupplier PreferredProductSupplier {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027073)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The whole value crosses as one BSTR in each direction and is copied into or out of a
        /// managed string, so large documents cost a full copy on every get and set; the format
        /// expected is decided by the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        string XML {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027072)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Its DispId jumps to 1745027135 right after XML's 1745027072; the vtable slot still
        /// follows declaration order, so the DispId sequence must not be used to reorder members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027135)]
        string ProductGroupIDx {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027135)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Get-only Stocks interface pointer; each read calls the native getter again.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027134)]
        WELRANO.Stocks Stocks {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027134)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Enum property marshaled as its integer value; as with ProductType, undefined values are
        /// not rejected on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027133)]
        WELRANO.ProductStates ProductState {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027133)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027133)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Its DispId 1745027136 comes after ProductState's 1745027133 but before PublishOnWeb's
        /// 1745027137, again showing that DispIds and declaration order are independent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027136)]
        WELRANO.CustomFields CustomFields {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027136)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Declared as a pair of SpecialName methods instead of a C# property, so C# code calls
        /// set_PublishOnWeb and get_PublishOnWeb directly. The setter takes its TriState by
        /// reference with In and Out, so the caller must pass an assignable variable, and the
        /// native side may write a value back into it during the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(1745027137)]
        void set_PublishOnWeb([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref WELRANO.TriState p0);
        
        /// <summary>
        /// Getter for the same DispId 1745027137 as set_PublishOnWeb, which late-bound clients
        /// reach with the property-get flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(1745027137)]
        WELRANO.TriState get_PublishOnWeb();
        
        /// <summary>
        /// A 32-bit int passed by value, range -2147483648 through 2147483647; as an integer it
        /// keeps no leading zeros.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027138)]
        int IntrastatCode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027138)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027138)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Set-only property with its own DispId 1745027139; it passes TriState by value, so a
        /// constant or expression can be assigned without a variable. It cannot be read in C#;
        /// reading goes through get_PublishOnWeb, and the declaration itself does not state that
        /// both setters store the same value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027139)]
        WELRANO.TriState PublishOnWeb_ByVal {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027139)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ProductKey goes in as a BSTR and the bool comes from the native retval VARIANT_BOOL; it
        /// takes a key rather than a ProductID, and nothing here says the two are the same value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809432)]
        bool Exists([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductKey);
        
        /// <summary>
        /// String field paired by name with DiscountAccountKey below; each has its own DispId and
        /// setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027165)]
        string DiscountAccountID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027165)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027165)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027164)]
        string CoverageAccountID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027164)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027164)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Enum of type ProjectEntryTypes; like ProductType, any integer cast to it is passed
        /// through unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027163)]
        WELRANO.ProjectEntryTypes ProjectEntryType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027163)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027163)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// CURRENCY again, so whatever scale the native object uses, only four fractional digits
        /// survive: 12.3456 fits, 12.34567 does not arrive as given.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027162)]
        decimal ProjectSurchargePerc {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027162)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027162)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// Read-only DATE converted to DateTime. A native DATE of 0 does not map to
        /// DateTime.MinValue, so an unset date cannot be detected by comparing with MinValue; the
        /// DateTimeKind of the result is Unspecified.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027161)]
        System.DateTime LastUpdate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027161)]
            get;
        }
        
        /// <summary>
        /// CURRENCY-marshaled like the prices, with the same four-decimal limit and range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027167)]
        decimal Weight {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027167)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027167)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027166)]
        decimal AdditionalUnits {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027166)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027166)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// This and the next five properties, ProductGroupKey through CoverageAccountKey, are
        /// read-write strings with their own DispIds, separate from the matching ID properties; the
        /// declaration does not tie a Key to its ID, so code that sets one should read the other
        /// back before relying on it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027173)]
        string ProductGroupKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027173)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027173)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027172)]
        string AccountKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027172)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027172)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027171)]
        string ProductDiscountGroupKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027171)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027171)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027170)]
        string VatCodeKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027170)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027170)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027169)]
        string DiscountAccountKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027169)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027169)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027168)]
        string CoverageAccountKey {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027168)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027168)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-only like LastUpdate and converted from DATE the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027175)]
        System.DateTime DateCreated {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027175)]
            get;
        }
        
        /// <summary>
        /// Get-only Components interface pointer; a null native pointer arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027177)]
        WELRANO.Components Components {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027177)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Passed as a free-form string; the declaration applies no length or digit check, so any
        /// validation happens in the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027178)]
        string EANCode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027178)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027178)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027184)]
        string CompositionDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027184)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027184)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write bool marshaled as VARIANT_BOOL; setting true sends -1 and false sends 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027183)]
        bool AutoCalcPrice {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027183)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027183)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// This and the next three flags are independent read-write bools with separate DispIds; as
        /// far as this declaration goes, setting one does not touch the others.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027182)]
        bool PrintComponentsOnPackingList {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027182)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027182)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027181)]
        bool PrintComponentsOnShippingList {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027181)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027181)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027180)]
        bool PrintComponentsOnInvoice {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027180)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027180)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Declared last, so it occupies the final vtable slot; members appended after it leave
        /// every existing slot unchanged, while anything inserted above it moves this one.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027179)]
        bool PrintComponentsOnOffer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027179)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027179)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
