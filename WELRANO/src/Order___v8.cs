/*
 * Gives managed code a typed view of an order object that lives in COM, so every member here is a
 * declaration with no managed body and each call is carried by the runtime's COM interop layer to
 * the object behind the interface. Values cross that boundary under per-member marshalling rules:
 * strings travel as BSTR, money amounts as COM CURRENCY, flags as booleans and related objects
 * such as lines, customer or process data as interface pointers. A handful of operations sit
 * beside a long run of properties, many of them a string value next to a read-only TextList with
 * the matching plural name. Each member's position in the declaration and its DispId must both
 * agree with the COM object's type library, so editing the interface means keeping it in step with
 * that library rather than reshaping it freely.
 */
namespace WELRANO{


    /// <summary>
    /// ComImport with this Guid makes the interface a projection of an existing COM interface whose
    /// IID is the Guid, so casting a COM object to it asks that object for this IID and raises
    /// InvalidCastException when the object does not support it. With no InterfaceType attribute
    /// the runtime treats it as dual, so calls can go through the vtable or through IDispatch by
    /// DispId. Early-bound calls pick their vtable slot from declaration order, accessors included,
    /// so moving, inserting or removing any member shifts every slot after it. The TypeLibType
    /// value is the raw flags number carried as a short.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E13ACAF3-9AB7-4C03-9D14-DCAF5C524B66")]
    [System.Runtime.InteropServices.TypeLibType((short)(16))]
    public interface Order___v8
    {
        
        #region Methods
        
        /// <summary>
        /// InternalCall with no body means the runtime supplies the call stub; the Administration
        /// argument is marked In and passed as a COM interface pointer, so the object receives it
        /// but nothing is written back into the caller's reference. A failure HRESULT from this or
        /// any member below surfaces in managed code as an exception, because no member uses
        /// PreserveSig.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003003a)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Read-only here: the only way this interface hands an Administration to the object is the
        /// Connect argument, and this getter returns one as an interface pointer wrapped for
        /// managed use. Nothing in the declaration itself forces Connect to run before other
        /// members; any such order is up to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030025)]
        Administration Administration
        {
            // The accessor repeats the property's DispId so the getter method itself carries it;
            // when editing, both attributes have to change together or late-bound and early-bound
            // callers would reach different members.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030025)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The bool comes back from a COM boolean and is converted by the marshaller. The
        /// declaration does not link this result to Clear, so whether Clear checks it itself is
        /// decided by the COM object, not here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003003b)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CanClear();
        
        [System.Runtime.InteropServices.DispId(0x6003003c)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// OrderID is passed In as a BSTR, so the object gets a copy and the caller's string is
        /// never changed; a managed null goes across as a null BSTR, which COM convention treats
        /// like an empty string. The OrderID property further down has its own DispId and is not
        /// tied to this parameter by the declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003003d)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string OrderID);
        
        /// <summary>
        /// Returns nothing, so the outcome is only visible as a thrown exception on a failing
        /// HRESULT or through properties read afterwards; SaveAndReturnKey further down is the
        /// member that returns a string on the same kind of call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003003e)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// Same pattern as Save: no result value, failure arrives only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003003f)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// The DispIds of the seven operation members run 0x6003003a to 0x60030040 in declaration
        /// order, but property DispIds do not follow position, so a new member cannot be given a
        /// DispId by counting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030040)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
        
        #endregion
        
        #region Properties
        
        /// <summary>
        /// The property DispIds from Administration at 0x68030025 count down one per member to XML
        /// at 0x68030000 while declarations run top to bottom; they are fixed identifiers from the
        /// type library, not derived from order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030024)]
        bool IsNew
        {
            // Getter-only, so C# rejects assignment; the bool is converted from the COM boolean
            // the object returns.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030024)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(0x68030023)]
        bool IsDeleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030023)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(0x68030022)]
        bool IsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030022)]
            get;
        }
        
        /// <summary>
        /// IsValid and BrokenRules are both read-only and sit side by side; the declaration exposes
        /// them separately, and any link between the flag and the text is kept by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030021)]
        bool IsValid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030021)]
            get;
        }
        
        /// <summary>
        /// Each read marshals a fresh BSTR into a new managed string, so repeated reads do not
        /// share one instance and comparing them needs string equality rather than reference
        /// equality.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030020)]
        string BrokenRules
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030020)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returned as an interface pointer; the runtime wraps it for managed use, and there is no
        /// setter, so the set of lines can only be worked with through the returned object, not
        /// replaced here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803001f)]
        OrderLines OrderLines
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803001f)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// First of several read-only TextList properties; each has a read-write string property of
        /// the singular name, such as CurrencyID just below, but the declaration does not check
        /// that a value set there appears in the list.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803001e)]
        TextList CurrencyIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803001e)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(0x6803001d)]
        string CurrencyID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803001d)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter shares the getter's DispId, which is how COM pairs a property get and put
            // under one dispatch identifier; its value is In only and marshalled as a BSTR copy.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803001d)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// These list properties from here through CollectiveInvoiceSystemIDs are grouped before
        /// their string partners, unlike CurrencyIDs, and that grouping is part of the vtable
        /// layout.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803001c)]
        TextList PaymentConditionIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803001c)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(0x6803001b)]
        TextList DeliveryConditionIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803001b)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(0x6803001a)]
        TextList VatScenarioIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803001a)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(0x68030019)]
        TextList CostUnitIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030019)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(0x68030018)]
        TextList CostCentreIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030018)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Its string partner is not a normal property: reading and writing go through the explicit
        /// get_ and set_ methods and the by-value setter declared further down.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030017)]
        TextList CollectiveInvoiceSystemIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030017)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only interface pointer, so the customer object can be read and used but not swapped
        /// through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030016)]
        Customer Customer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030016)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write BSTR on DispId 0x68030015, separate from Load's parameter; setting it and
        /// calling Load are two different calls to the object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030015)]
        string OrderID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030015)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030015)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// With no MarshalAs, a DateTime crosses as a COM DATE, a double counting days with the
        /// time as the fraction, so noon on a day travels as that day's count plus 0.5; the
        /// DateTime Kind is not carried across.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030014)]
        System.DateTime OrderDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030014)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030014)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(0x68030013)]
        string PaymentConditionID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030013)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030013)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(0x68030012)]
        string DeliveryConditionID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030012)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030012)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The enum goes across as its integral value; any number the object returns that matches
        /// no named member still arrives, cast to ExtChargeVatTypes, so switch statements over it
        /// need a default branch.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030011)]
        ExtChargeVatTypes ChargeVatType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030011)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030011)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Like the other string IDs here, the setter takes a BSTR copy; these string partners run
        /// down to CostCentreID in the same order as their lists above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030010)]
        string VatScenarioID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030010)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030010)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(0x6803000f)]
        string CostUnitID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803000f)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803000f)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(0x6803000e)]
        string CostCentreID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803000e)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803000e)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Plain read-write BSTR with no list partner, so any text is passed through and only the
        /// COM object can refuse it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803000d)]
        string Reference
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803000d)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803000d)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Unlike the money amounts this is a plain double, so binary floating point applies: a
        /// value such as 0.1 is held only approximately, and comparisons against it should allow
        /// for that.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803000c)]
        double Discount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803000c)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803000c)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR; the address is one string, so any structure inside it is up to the
        /// caller and the object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803000b)]
        string InvoiceAddress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803000b)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803000b)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// MarshalAs Currency converts the decimal to COM CURRENCY, a 64-bit integer scaled by
        /// 10,000: 12.5 travels as 125000, only four decimal places survive, and the range is about
        /// plus or minus 922 trillion. Read-only here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803000a)]
        decimal CreditSqueeze
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803000a)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Declared between CreditSqueeze and Blocked; like every member its slot depends on that
        /// position, so it must stay here even though it pairs in meaning with InvoiceAddress
        /// above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030009)]
        string DeliveryAddress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030009)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030009)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write bool, converted to and from the COM boolean on each call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030008)]
        bool Blocked
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030008)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030008)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The amounts from here to TotalOrderAmount are all read-only CURRENCY values, so they can
        /// be read but never assigned through this interface, and each read is subject to the
        /// four-decimal CURRENCY scale.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030007)]
        decimal TotalGoodsAmount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030007)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Declared as a raw accessor with SpecialName because the setter takes the string by
        /// reference, which C# property syntax cannot express; callers invoke
        /// set_CollectiveInvoiceSystemID(ref s). In plus Out means the string goes in and whatever
        /// BSTR the object leaves in the argument is copied back into the caller's variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(0x68030006)]
        void set_CollectiveInvoiceSystemID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
        
        /// <summary>
        /// Getter half of the same pair, sharing DispId 0x68030006 with the setter; it returns a
        /// new BSTR copy each call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(0x68030006)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CollectiveInvoiceSystemID();
        
        [System.Runtime.InteropServices.DispId(0x68030005)]
        decimal TotalDiscountAmount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030005)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// The name is used exactly as the type library gives it, so renaming it here would break
        /// late-bound callers that look members up by name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030004)]
        decimal TotalCreditSqeezeAmount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030004)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Read-only CURRENCY value, marshalled under the same four-place scale as the other
        /// totals.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030003)]
        decimal TotalVatAmount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030003)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(0x68030002)]
        decimal TotalOrderAmount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030002)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Same by-reference pattern as the CollectiveInvoiceSystemID pair: the enum is passed In
        /// and Out, so after the call the caller's variable holds whatever value the object wrote
        /// back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(0x68030001)]
        void set_OrderType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref OrderTypes value);
        
        /// <summary>
        /// Returns the enum's integral value cast to OrderTypes, with no check that it names a
        /// defined member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(0x68030001)]
        OrderTypes get_OrderType();
        
        /// <summary>
        /// Read-write BSTR; the whole text is copied across on every get and every set, so large
        /// values cost a full copy each time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030000)]
        string XML
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030000)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030000)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// DispId jumps to 0x68030041 after XML's 0x68030000 although it is declared right after
        /// it; its slot comes from this position, its dispatch identity from the attribute.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030041)]
        OrderStates OrderState
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030041)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030041)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Here the string property comes before its TextList, the reverse of the earlier pairs,
        /// and that order is part of the vtable layout.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030043)]
        string AccountManagerID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030043)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030043)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(0x68030042)]
        TextList AccountManagerIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030042)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Set-only, so reading the value needs get_CollectiveInvoiceSystemID; the string is passed
        /// by value, so unlike set_CollectiveInvoiceSystemID nothing is written back to the caller.
        /// The two setters have different DispIds and reach different members of the object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030045)]
        string CollectiveInvoiceSystemID_ByVal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030045)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Set-only by-value partner of set_OrderType; reading still goes through get_OrderType.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030044)]
        OrderTypes OrderType_ByVal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030044)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        #endregion
        
        /// <summary>
        /// Unlike Save this returns a BSTR, converted to a managed string. It sits between two
        /// Properties regions because its vtable slot lies between them; merging the regions would
        /// mean moving members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030058)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        #region Properties
        
        /// <summary>
        /// Read-only BSTR with no setter, so it can only be read back from the object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030059)]
        string ProjectKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030059)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        #endregion
        
        /// <summary>
        /// Returns a bool from the COM boolean; the interface does not show which properties the
        /// call changes, though OrderSurcharge and its VAT code properties follow it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030078)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool CalcOrderSurcharge();
        
        #region Properties
        
        /// <summary>
        /// Key and ID versions of the surcharge VAT code are two separate read-write strings on
        /// their own DispIds, and the declaration does not relate one to the other.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803005d)]
        string OrderSurchargeVatCodeKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803005d)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803005d)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(0x6803005c)]
        string OrderSurchargeVatCodeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803005c)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803005c)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-only TextList placed after the two surcharge VAT code strings, in the order the
        /// vtable needs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803005b)]
        TextList VatCodeIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803005b)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write CURRENCY: a decimal assigned here is scaled by 10,000 into a 64-bit integer,
        /// so 3.14159 keeps only four decimal places.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803005a)]
        decimal OrderSurcharge
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803005a)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803005a)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        #endregion
        
        #region Properties
        
        /// <summary>
        /// List first, then ID and Key strings for the customer person; both strings are separately
        /// settable and nothing here keeps them in step.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803007e)]
        TextList CustomerPersonIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803007e)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(0x6803007d)]
        string CustomerPersonID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803007d)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803007d)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(0x6803007c)]
        string CustomerPersonKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803007c)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803007c)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Key comes before the list and ID for the sales employee, a different order from the
        /// customer person group above, and both orders must be kept as written.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803007b)]
        string SalesEmployeeKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803007b)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803007b)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(0x6803007a)]
        TextList SalesEmployeeIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803007a)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(0x68030079)]
        string SalesEmployeeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030079)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030079)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        #endregion
        
        #region Properties
        
        /// <summary>
        /// Read-only bool, separate from IsValid near the top; each has its own DispId and the
        /// object answers them independently.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030081)]
        bool IsValidForInvoicing
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030081)]
            get;
        }
        
        /// <summary>
        /// Read-write bool, converted to and from the COM boolean on each get and set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030080)]
        bool InvoiceOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030080)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030080)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only interface pointer to a process data object, wrapped for managed use on each
        /// read.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803007f)]
        OrderProcessData OrderProcessData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x6803007f)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write bool paired by name with MatchedToPurchase below, which is read-only, so that
        /// one can only be observed here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030085)]
        bool AutoUnmatchToPurchase
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030085)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030085)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(0x68030084)]
        bool MatchedToPurchase
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030084)]
            get;
        }
        
        /// <summary>
        /// Read-write bool; like every member its slot follows from its place in the declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030083)]
        bool AutoCheckFiat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030083)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030083)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Last declared member and so the last vtable slot; adding members after it is the only
        /// way to extend the interface without moving the slots of those already here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030082)]
        string ApprovedBy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030082)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0x68030082)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        #endregion
    } 

    }
