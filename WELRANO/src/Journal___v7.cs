/*
 * Lets managed code drive a native COM journal object: the runtime binds the members to the native
 * interface's slots in the order they are declared, and late-bound callers reach the same members
 * through the dispatch IDs attached to them. Strings cross as BSTRs, object-valued members as
 * interface pointers wrapped in runtime callable wrappers, counters as 16- or 32-bit integers, and
 * the two balance members ending in 2 as COM CURRENCY values. Some members come in pairs: one
 * takes a ref argument the native side may write back into, and a _ByVal twin accepts a plain
 * value. The interface keeps no managed state, so every read and write goes to the native object.
 */
namespace WELRANO {
    /// <summary>
    /// ComImport makes the runtime forward calls to the native object's slots in declaration order,
    /// so inserting, removing or reordering members here sends every later call to the wrong native
    /// method. The Guid must match the native interface ID, or casting a COM object to this
    /// interface throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(16)))]
    [System.Runtime.InteropServices.Guid("2C80AF6D-CBC5-4491-8837-07B73E347899")]
    public interface Journal___v7 {
        /// <summary>
        /// The property and its getter carry the same dispatch ID, so late-bound and early-bound
        /// callers reach one member. There is no setter, so assigning AccountIDs does not compile.
        /// The value comes back as a runtime callable wrapper around a native interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027102)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.TextList AccountIDs {
            // InternalCall marks the accessor as having no managed body. The runtime makes the
            // native call and, because PreserveSig is not used, turns a failing HRESULT into a
            // managed exception. The same holds for every accessor and method below.
            [System.Runtime.InteropServices.DispId(1745027102)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Administration argument is [In] only, so the native side cannot replace the caller's
        /// reference. A null argument is sent as a null interface pointer. Within this interface,
        /// Connect is the only member that accepts an Administration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809400)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] WELRANO.Administration Administration);
        /// <summary>
        /// This is a read-only property of the same type that Connect accepts. Without a setter, it
        /// cannot be assigned through this property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027096)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.Administration Administration {
            [System.Runtime.InteropServices.DispId(1745027096)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Clear returns nothing, so a failure reported by the native object reaches the caller
        /// only as an exception, not as a status value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809401)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// JournalID is an in/out BSTR passed by ref. The runtime copies the caller's string in,
        /// then copies whatever string the native side leaves back into the same variable. The
        /// argument must therefore be a writable variable, and its content may differ after the
        /// call. Load_ByVal below accepts a literal or expression instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809402)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Load([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref string JournalID);
        /// <summary>
        /// Like Clear, Save has no arguments and no return value, so native failures surface as
        /// exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809403)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        /// <summary>
        /// Delete has the same shape: no arguments, no return value, and native failures arrive as
        /// exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809404)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        /// <summary>
        /// Undo follows the same pattern as Save and Delete.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809405)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
        /// <summary>
        /// This is a read-only BSTR property. A null BSTR from the native side arrives as a null
        /// managed string, so code using the value has to allow for null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027095)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Database {
            [System.Runtime.InteropServices.DispId(1745027095)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// FiscalYear is a 16-bit short, so it can only hold -32,768 to 32,767. There is no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027094)]
        short FiscalYear {
            [System.Runtime.InteropServices.DispId(1745027094)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// On a COM interface, bool marshals as VARIANT_BOOL, with 0 meaning false and -1 meaning
        /// true. The runtime converts it to a managed bool. This is a read-only flag.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027093)]
        bool IsNew {
            [System.Runtime.InteropServices.DispId(1745027093)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// This is another read-only VARIANT_BOOL flag, with no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027092)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispId(1745027092)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// This is a read-only VARIANT_BOOL flag, read through the getter only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027091)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispId(1745027091)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// This is a read-only VARIANT_BOOL flag. The interface does not tie it to BrokenRules, so
        /// each is read separately.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027090)]
        bool IsValid {
            [System.Runtime.InteropServices.DispId(1745027090)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// This is a read-only BSTR. A null result arrives as a null string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispId(1745027089)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Like AccountIDs, this is a read-only interface-valued list returned as a runtime
        /// callable wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027088)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.TextList CurrencyIDs {
            [System.Runtime.InteropServices.DispId(1745027088)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Like CurrencyIDs, this is a read-only list property with no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027087)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.TextList SequenceIDs {
            [System.Runtime.InteropServices.DispId(1745027087)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// JournalID has both a getter and a setter, and both accessors reuse the property's
        /// dispatch ID. Assigning it marshals a fresh BSTR copy to the native side. This property
        /// is separate from the ref argument of the same name that Load takes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027086)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string JournalID {
            // The getter returns a BSTR, which the runtime turns into a managed string.
            [System.Runtime.InteropServices.DispId(1745027086)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter sends the managed string as a BSTR. A null string is sent as a null BSTR.
            [System.Runtime.InteropServices.DispId(1745027086)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Description is a read-write BSTR property; both accessors share one dispatch ID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027085)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Description {
            [System.Runtime.InteropServices.DispId(1745027085)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027085)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// JournalType is an enum that marshals as its underlying integer without range checks. A
        /// number cast to JournalTypes reaches the native side even if no named value matches it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027084)]
        WELRANO.JournalTypes JournalType {
            [System.Runtime.InteropServices.DispId(1745027084)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027084)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// OpeningBalanceJournal is a TriState enum that crosses as an integer. As with
        /// JournalType, an undefined value is not rejected by marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027083)]
        WELRANO.TriState OpeningBalanceJournal {
            [System.Runtime.InteropServices.DispId(1745027083)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027083)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// AccountID is a read-write BSTR. It is separate from the AccountIDs list above, which is
        /// read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027082)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string AccountID {
            [System.Runtime.InteropServices.DispId(1745027082)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027082)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// CurrencyID is a read-write BSTR, paired by name with the read-only CurrencyIDs list.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027081)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CurrencyID {
            [System.Runtime.InteropServices.DispId(1745027081)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027081)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// NextTransactionID is a 32-bit int, from -2,147,483,648 to 2,147,483,647, and can be read
        /// and written.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027080)]
        int NextTransactionID {
            [System.Runtime.InteropServices.DispId(1745027080)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027080)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// NextTransactionLineID is also a read-write 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027079)]
        int NextTransactionLineID {
            [System.Runtime.InteropServices.DispId(1745027079)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027079)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// OpeningBalance is a 16-bit short, which holds whole numbers from -32,768 to 32,767.
        /// OpeningBalance2 below is a CURRENCY with four decimal places, so the two differ in both
        /// type and range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027078)]
        short OpeningBalance {
            [System.Runtime.InteropServices.DispId(1745027078)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// YearBalance is read-only and also 16-bit. It is paired with YearBalance2, which returns
        /// a decimal marshaled from CURRENCY.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027077)]
        short YearBalance {
            [System.Runtime.InteropServices.DispId(1745027077)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// SequenceID is a read-write BSTR. SequenceKey further down is a separate, read-only
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027076)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SequenceID {
            [System.Runtime.InteropServices.DispId(1745027076)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027076)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// SalesInvoiceType is an enum that crosses as its underlying integer, unvalidated, in both
        /// directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027075)]
        WELRANO.SalesInvoiceTypes SalesInvoiceType {
            [System.Runtime.InteropServices.DispId(1745027075)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027075)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// ExportToClient is a read-write TriState; like OpeningBalanceJournal, it crosses as an
        /// integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027074)]
        WELRANO.TriState ExportToClient {
            [System.Runtime.InteropServices.DispId(1745027074)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027074)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// PageNumberDay is declared as a SpecialName get/set method pair, not a C# property,
        /// because its setter takes the value by ref and a property setter cannot. Callers
        /// therefore call get_PageNumberDay and set_PageNumberDay directly. Both methods share one
        /// dispatch ID, so late-bound callers see a single property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027073)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        int get_PageNumberDay();
        /// <summary>
        /// The setter takes an in/out int, so the argument must be a variable. The native side may
        /// change that variable, so its value after the call is whatever the native side left
        /// there. PageNumberDay_ByVal below accepts a plain int instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027073)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_PageNumberDay([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int p0);
        /// <summary>
        /// This getter follows the same SpecialName pattern as get_PageNumberDay, returning a
        /// 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        int get_PageNumberPeriod();
        /// <summary>
        /// Like set_PageNumberDay, this setter needs a writable int variable, which comes back
        /// holding the native side's value. PageNumberPeriod_ByVal accepts a literal.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_PageNumberPeriod([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int p0);
        /// <summary>
        /// XML is a read-write BSTR. Its dispatch ID is outside the range used by the members
        /// above, so late-bound callers must use exactly this ID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027136)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string XML {
            [System.Runtime.InteropServices.DispId(1745027136)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027136)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// CURRENCY is a 64-bit integer scaled by 10,000, so a native value of 12,345,678 arrives
        /// as 1234.5678m. Results carry at most four decimal places. This property has only a
        /// getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027140)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        decimal OpeningBalance2 {
            [System.Runtime.InteropServices.DispId(1745027140)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        /// <summary>
        /// YearBalance2 is a read-only CURRENCY. For example, a stored 2,500,000 arrives as 250m.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027139)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        decimal YearBalance2 {
            [System.Runtime.InteropServices.DispId(1745027139)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        /// <summary>
        /// NewFinTrans takes no arguments and returns an interface pointer wrapped by the runtime.
        /// The native reference is released when the wrapper is released through
        /// Marshal.ReleaseComObject or collected.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809448)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        WELRANO.FinTrans NewFinTrans();
        /// <summary>
        /// JournalID is passed by value, [In] only, so the caller's variable is left untouched.
        /// This differs from Load, which may write a string back into it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809489)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Load_ByVal([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string JournalID);
        /// <summary>
        /// PageNumberDay_ByVal is write-only: it declares only a setter, so it can be assigned a
        /// literal or expression but cannot be read.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027178)]
        int PageNumberDay_ByVal {
            [System.Runtime.InteropServices.DispId(1745027178)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// PageNumberPeriod_ByVal is also write-only and takes a plain int. It is the by-value
        /// counterpart in shape to set_PageNumberPeriod.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027177)]
        int PageNumberPeriod_ByVal {
            [System.Runtime.InteropServices.DispId(1745027177)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// FindTransactionID is passed in by value as a 32-bit int. The VARIANT_BOOL result is
        /// returned as a managed bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809528)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool TransactionIDInUse([System.Runtime.InteropServices.In()] int FindTransactionID);
        /// <summary>
        /// GetHighestTransactionID takes no arguments and returns a 32-bit int as the method's
        /// return value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809529)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetHighestTransactionID();
        /// <summary>
        /// SequenceKey is a read-only BSTR, with no setter declared.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027260)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SequenceKey {
            [System.Runtime.InteropServices.DispId(1745027260)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// NewProductsReceivedTrans takes no arguments and returns a wrapped interface pointer,
        /// like NewFinTrans.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809567)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        WELRANO.ProductsReceivedTrans NewProductsReceivedTrans();
        /// <summary>
        /// ProjectKey is passed in as a BSTR by value, and a null key is sent as a null BSTR. The
        /// result is a wrapped interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809602)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        WELRANO.ProjectMaterialsTrans NewProjectMaterialsTrans([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string ProjectKey);
        /// <summary>
        /// JournalID is passed by value, so Exists cannot alter the caller's variable. The
        /// VARIANT_BOOL result comes back as a bool, and a native failure raises an exception
        /// instead of returning false.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809603)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Exists([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string JournalID);
        /// <summary>
        /// NewProjectMutTrans has the same argument shape as NewProjectMaterialsTrans but a
        /// different dispatch ID and return type. It is the last slot, so a member added here must
        /// also sit after it in the native interface, or the slots in between shift.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809638)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        WELRANO.ProjectMutTrans NewProjectMutTrans([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string ProjectKey);
    }
}
