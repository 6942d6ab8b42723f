/*
 * Declares the managed view of a COM invoice object, so .NET code can drive an object that lives
 * outside the runtime through a runtime-callable wrapper. Nothing here has a body: every member is
 * marked InternalCall, and the runtime forwards each call to the COM object through the
 * interface's slot table, marshalling arguments on the way in and out. Reads and writes come in
 * three shapes. Some are ordinary C# properties, some are explicit get_/set_ method pairs whose
 * setter takes a by-reference argument, and some are write-only _ByVal properties that take a
 * plain value. Connect, Clear, Save, SaveAndReturnKey, PrepareForSubAdminUse and
 * GenerateVatTransactionLines are the operations; the rest expose the object's fields, lookup
 * lists and child line collections.
 */
namespace WELRANO
{

    /// <summary>
    /// ComImport tells the runtime that no managed class implements this interface, so instances
    /// come only from casting a COM object. The Guid is the interface ID sent in QueryInterface
    /// during that cast, and a different value would make the cast fail. No InterfaceType is given,
    /// so the interface is treated as dual and calls go through slots in declaration order. Members
    /// must therefore stay in exactly this order, and moving, adding or removing one shifts every
    /// later slot. FHidden only marks the type as hidden in type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("336E3922-FE89-44FA-91A5-EEEAE4ABE394")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface CustomerInvoice___v2
    {

        /// <summary>
        /// Passes the Administration argument as a COM interface pointer, and a null reference
        /// arrives as a null pointer. Nothing is returned, so failure can only show as an
        /// exception. Without PreserveSig, a failing HRESULT from any member here is raised as an
        /// exception, usually a COMException, rather than being returned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809390)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] WELRANO.Administration Administration);

        /// <summary>
        /// Read-only here; the matching slot returns an interface pointer that the runtime wraps,
        /// so callers get a wrapper object rather than a managed Administration instance.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027102)]
        WELRANO.Administration Administration
        {
            [System.Runtime.InteropServices.DispId(1745027102)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only interface pointer, wrapped like Administration; the interface offers no way to
        /// set it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027101)]
        WELRANO.Journal Journal
        {
            [System.Runtime.InteropServices.DispId(1745027101)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Short is a 16-bit signed value, so this property can only ever carry -32768 to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027100)]
        short FiscalYear
        {
            [System.Runtime.InteropServices.DispId(1745027100)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing, so callers can only learn its effect by reading
        /// the state properties afterwards, such as IsChanged or IsNew.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809391)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Returns nothing. Any key the save produces is only available through SaveAndReturnKey
        /// further down, which has its own slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809392)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();

        /// <summary>
        /// The string comes back as a BSTR that the marshaller copies into a managed string and
        /// frees, so the caller owns an independent copy.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027099)]
        string Database
        {
            [System.Runtime.InteropServices.DispId(1745027099)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Booleans on this interface travel as COM VARIANT_BOOL values and are converted to and
        /// from C# bool by the marshaller. IsNew, IsDeleted, IsChanged and IsValid are all
        /// read-only here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027098)]
        bool IsNew
        {
            [System.Runtime.InteropServices.DispId(1745027098)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027097)]
        bool IsDeleted
        {
            [System.Runtime.InteropServices.DispId(1745027097)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027096)]
        bool IsChanged
        {
            [System.Runtime.InteropServices.DispId(1745027096)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027095)]
        bool IsValid
        {
            [System.Runtime.InteropServices.DispId(1745027095)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returned as a single BSTR string rather than as a list.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027094)]
        string BrokenRules
        {
            [System.Runtime.InteropServices.DispId(1745027094)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Each TextList getter, this one and those for VAT scenarios, payment conditions and
        /// account managers, returns a wrapped interface pointer. A caller holding one keeps the
        /// COM object alive until the wrapper is released.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027093)]
        WELRANO.TextList CurrencyIDs
        {
            [System.Runtime.InteropServices.DispId(1745027093)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027092)]
        WELRANO.TextList VatScenarioIDs
        {
            [System.Runtime.InteropServices.DispId(1745027092)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027091)]
        WELRANO.TextList PaymentConditionIDs
        {
            [System.Runtime.InteropServices.DispId(1745027091)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Child collections are exposed read-only. Callers can reach the collection object but
        /// cannot replace it through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027090)]
        WELRANO.CustomerInvoiceLines CustomerInvoiceLines
        {
            [System.Runtime.InteropServices.DispId(1745027090)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027089)]
        WELRANO.VatTransactionLines VatTransactionLines
        {
            [System.Runtime.InteropServices.DispId(1745027089)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1745027088)]
        WELRANO.VatDeclarationLines VatDeclarationLines
        {
            [System.Runtime.InteropServices.DispId(1745027088)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// [In, Out] ref means the value is sent to the COM object and whatever the callee leaves
        /// there is copied back, so the caller's variable may change after the call. A ref argument
        /// must be a variable, never a literal; TransactionID_ByVal exists for passing a plain
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027087)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_TransactionID([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref int p0);

        /// <summary>
        /// Shares its DispId with set_TransactionID, so the two form one COM property. They are
        /// declared as methods here because a C# property cannot pair a ref setter with a getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027087)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int get_TransactionID();

        /// <summary>
        /// Same by-reference setter pattern as set_TransactionID, limited to the 16-bit range of
        /// short; PeriodNumber_ByVal is the by-value write.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027086)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_PeriodNumber([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref short p0);

        [System.Runtime.InteropServices.DispId(1745027086)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short get_PeriodNumber();

        /// <summary>
        /// Read-only interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027085)]
        WELRANO.Customer Customer
        {
            [System.Runtime.InteropServices.DispId(1745027085)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// An ordinary read-write property whose value travels as BSTR in both directions; the
        /// setter is In only, so nothing is written back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027084)]
        string InvoiceID
        {
            [System.Runtime.InteropServices.DispId(1745027084)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027084)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// DateTime crosses COM as an OLE Automation date, a double counting days from a fixed base
        /// date. Values pass through that conversion in both directions, and the setter is In only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027083)]
        System.DateTime InvoiceDate
        {
            [System.Runtime.InteropServices.DispId(1745027083)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027083)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Same DATE marshalling as InvoiceDate; get and set share one DispId and so form one COM
        /// property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027082)]
        System.DateTime RebateExpirationDate
        {
            [System.Runtime.InteropServices.DispId(1745027082)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027082)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Same DATE marshalling and read-write pattern as the two date properties above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027081)]
        System.DateTime InvoiceExpirationDate
        {
            [System.Runtime.InteropServices.DispId(1745027081)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027081)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// By-reference BSTR. The string is copied out to COM, and if the callee replaces it, the
        /// caller's variable receives a new managed string built from the returned BSTR.
        /// CurrencyID_ByVal passes a value without the write-back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027080)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_CurrencyID([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Getter half of the CurrencyID property; it returns a fresh managed copy of the BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027080)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CurrencyID();

        /// <summary>
        /// Same by-reference BSTR setter pattern as set_CurrencyID. PaymentConditionID_ByVal is the
        /// value-only alternative.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027079)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_PaymentConditionID([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Getter half of PaymentConditionID, sharing its DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027079)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_PaymentConditionID();

        /// <summary>
        /// By-reference BSTR setter for Description. Its getter is declared after DunForPayment,
        /// and that split has to stay because slot order follows declaration order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027078)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_Description([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Plain read-write bool marshalled as VARIANT_BOOL; the setter is In only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027077)]
        bool DunForPayment
        {
            [System.Runtime.InteropServices.DispId(1745027077)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027077)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Shares DispId 1745027078 with set_Description, completing that COM property even though
        /// DunForPayment sits between the two halves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027078)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Description();

        /// <summary>
        /// Same by-reference BSTR setter pattern; Reference_ByVal passes the value without
        /// write-back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027076)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_Reference([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Getter half of Reference; returns a managed copy of the BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027076)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Reference();

        /// <summary>
        /// The decimal crosses COM as the Currency type, a 64-bit integer scaled by 10,000, so only
        /// four decimal places survive. For example, 1234.5 travels as 12345000. Values beyond
        /// roughly 922 trillion cannot be represented and the conversion fails. Because the
        /// argument is [In, Out] ref, the caller's variable is overwritten with whatever comes
        /// back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027075)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_AmountCreditSqueezeCur([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] ref decimal p0);

        /// <summary>
        /// Returns the Currency value converted back to decimal, still with at most four decimal
        /// places.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027075)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        decimal get_AmountCreditSqueezeCur();

        /// <summary>
        /// A double passed by reference with no MarshalAs, so it goes over as a plain 64-bit float
        /// and may be rewritten on return. ExchangeRate_ByVal sends a value only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027074)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_ExchangeRate([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref double p0);

        /// <summary>
        /// Getter half of ExchangeRate, sharing its DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027074)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double get_ExchangeRate();

        /// <summary>
        /// Singular string property with a normal getter and an In-only setter. It is distinct from
        /// the VatScenarioIDs list getter above, which has its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027073)]
        string VatScenarioID
        {
            [System.Runtime.InteropServices.DispId(1745027073)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027073)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// By-reference bool setter; the caller's variable may be changed on return.
        /// Protected_ByVal passes a literal or a computed value instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_Protected([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()] ref bool p0);

        /// <summary>
        /// Getter half of Protected.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool get_Protected();

        /// <summary>
        /// Read-write BSTR property, carrying the whole value as one string in each direction.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027123)]
        string XML
        {
            [System.Runtime.InteropServices.DispId(1745027123)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027123)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Takes and returns nothing, like Clear.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809416)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PrepareForSubAdminUse();

        /// <summary>
        /// List getter with the same wrapper and lifetime behaviour as the other TextList
        /// properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027125)]
        WELRANO.TextList AccountManagerIDs
        {
            [System.Runtime.InteropServices.DispId(1745027125)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-write BSTR property with an In-only setter; it is separate from the
        /// AccountManagerIDs list above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027124)]
        string AccountManagerID
        {
            [System.Runtime.InteropServices.DispId(1745027124)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027124)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Write-only: C# allows a setter-only property, so this interface has no way to read it,
        /// and get_TransactionID is the read path. It uses its own DispId, unlike
        /// set_TransactionID, and takes the value In only, so a literal can be passed and nothing
        /// comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027153)]
        int TransactionID_ByVal
        {
            [System.Runtime.InteropServices.DispId(1745027153)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Value-only write for the period number, within the same short range; read it back with
        /// get_PeriodNumber.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027152)]
        short PeriodNumber_ByVal
        {
            [System.Runtime.InteropServices.DispId(1745027152)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Value-only BSTR write; unlike set_CurrencyID, the caller's string is never replaced.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027151)]
        string CurrencyID_ByVal
        {
            [System.Runtime.InteropServices.DispId(1745027151)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Value-only BSTR write counterpart to set_PaymentConditionID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027150)]
        string PaymentConditionID_ByVal
        {
            [System.Runtime.InteropServices.DispId(1745027150)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Value-only BSTR write counterpart to set_Description.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027149)]
        string Description_ByVal
        {
            [System.Runtime.InteropServices.DispId(1745027149)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Value-only BSTR write counterpart to set_Reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027148)]
        string Reference_ByVal
        {
            [System.Runtime.InteropServices.DispId(1745027148)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Same Currency marshalling as set_AmountCreditSqueezeCur, with four decimal places and
        /// the same range limit, but In only, so the argument is never written back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027147)]
        decimal AmountCreditSqueezeCur_ByVal
        {
            [System.Runtime.InteropServices.DispId(1745027147)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// Value-only double write; read it back through get_ExchangeRate.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027146)]
        double ExchangeRate_ByVal
        {
            [System.Runtime.InteropServices.DispId(1745027146)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Value-only bool write counterpart to set_Protected.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027145)]
        bool Protected_ByVal
        {
            [System.Runtime.InteropServices.DispId(1745027145)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Takes and returns nothing. Its effect can only be seen by reading VatTransactionLines
        /// afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809472)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GenerateVatTransactionLines();

        /// <summary>
        /// Unlike Save, this returns a BSTR copied into a managed string. A failure raises an
        /// exception instead of returning a value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809518)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SaveAndReturnKey();

        /// <summary>
        /// Read-only interface pointer, wrapped like the other object getters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027275)]
        WELRANO.InvoiceIntrastatEntry InvoiceIntrastatEntry
        {
            [System.Runtime.InteropServices.DispId(1745027275)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Plain read-write 32-bit int property, whose setter is In only. It sits at the end of the
        /// declaration order, so new members must not be inserted before it without matching the
        /// COM slot layout.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027309)]
        int DocumentNumber
        {
            [System.Runtime.InteropServices.DispId(1745027309)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1745027309)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
