/*
 * Describes the contract of an existing COM object whose members carry an account ID, description,
 * debit-or-credit marker, amount, quantity, cost unit, cost centre and VAT settings, plus
 * read-only state flags, lookup lists, keys and an XML form. No managed class implements these
 * members: the runtime wraps the COM object and turns each call into a call across the COM
 * boundary, with strings as BSTR, amounts as CURRENCY and lists as interface pointers. Most
 * editable fields appear in three forms that work together: a get_ method, a set_ method taking
 * the value by reference, and a write-only _ByVal property taking it by value.
 */
using System;

namespace WELRANO {
    /// <summary>
    /// ComImport makes the runtime wrap an existing COM object instead of letting managed code
    /// implement this interface, and the Guid is the interface ID it queries for, so a changed Guid
    /// makes the cast to this interface fail. FDual marks the interface as dual: callers bind
    /// either early through the vtable, where the declaration order below fixes each member's slot,
    /// or late through IDispatch by DispId. Reordering, inserting or removing members therefore
    /// shifts slots and sends early-bound calls to the wrong member.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("5DBA9733-857A-11D4-8400-00A0C9CA15AD"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface CustomerInvoiceLine___v0 {
        /// <summary>
        /// Each DispId must equal the identifier the COM object reports for that member, and a
        /// property's accessors repeat it. InternalCall means the runtime supplies the body, and
        /// the BStr return is converted into a new managed string on every read.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030017)]
        string Database { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030017)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// FiscalYear crosses as a 16-bit signed integer, so it can only hold values from -32768 to
        /// 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030016)]
        short FiscalYear { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030016)] get; }
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid have getters only, so managed code can read
        /// these flags but never set them. With no MarshalAs, each bool crosses as VARIANT_BOOL,
        /// the COM default, where -1 means true and 0 false. Every read is a separate call into the
        /// COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030015)]
        bool IsNew { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030015)] get; }
        [System.Runtime.InteropServices.DispId(0x68030014)]
        bool IsDeleted { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030014)] get; }
        [System.Runtime.InteropServices.DispId(0x68030013)]
        bool IsChanged { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030013)] get; }
        [System.Runtime.InteropServices.DispId(0x68030012)]
        bool IsValid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030012)] get; }
        /// <summary>
        /// BrokenRules returns a single string rather than a list, and its text is built entirely
        /// on the COM side of the boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030011)]
        string BrokenRules { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030011)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// AccountIDs and the other TextList properties return COM interface pointers, which the
        /// runtime wraps in a managed wrapper. That wrapper keeps a COM reference alive until it is
        /// released or collected.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030010)]
        TextList AccountIDs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030010)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(0x6803000f)]
        TextList CurrencyIDs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x6803000f)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(0x6803000e)]
        TextList CostUnitIDs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x6803000e)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(0x6803000d)]
        TextList CostCentreIDs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x6803000d)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// The set_ methods are written as explicit accessors marked SpecialName rather than in
        /// property syntax because they take their value by reference. With [In, Out], the date is
        /// sent to the COM object and whatever is in that slot on return is copied back into the
        /// caller's variable. A caller must therefore pass a variable, not a literal, and should
        /// expect it may change. DateTime crosses as the COM DATE type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x6803000c)]
        void set_TransactionDate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref DateTime p0);
        /// <summary>
        /// get_TransactionDate shares its DispId with set_TransactionDate, so late-bound callers
        /// see a single property. Early-bound callers reach the two through separate vtable slots,
        /// so their relative order is part of the layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x6803000c)]
        DateTime get_TransactionDate();
        /// <summary>
        /// On return, the runtime builds a new managed string from the BSTR the COM object left in
        /// the parameter and stores it in the caller's variable. A reference held from before the
        /// call may therefore no longer be the same object. A null string is sent as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x6803000b)]
        void set_AccountID([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x6803000b)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_AccountID();
        /// <summary>
        /// set_Description follows the same by-reference BSTR rule as set_AccountID, so the
        /// caller's string variable can be replaced when the call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x6803000a)]
        void set_Description([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x6803000a)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Description();
        /// <summary>
        /// DebitOrCredit is an unrestricted string at this boundary. Nothing in this interface
        /// limits which values are allowed, so any such check can only happen inside the COM
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x68030009)]
        void set_DebitOrCredit([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x68030009)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_DebitOrCredit();
        /// <summary>
        /// Currency marshalling turns the decimal into an OLE CURRENCY, a 64-bit integer scaled by
        /// 10,000. It keeps at most four decimal places and spans roughly plus or minus 922
        /// trillion; for example, 19.99 travels as 199900. Because the parameter is [In, Out], the
        /// caller's decimal is overwritten with the value converted back on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x68030008)]
        void set_AmountCur([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] ref decimal p0);
        /// <summary>
        /// get_AmountCur converts the other way, dividing the 64-bit CURRENCY value by 10,000, so
        /// 199900 arrives as 19.99.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x68030008)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        decimal get_AmountCur();
        /// <summary>
        /// set_CostUnitID and set_CostCentreID follow the same by-reference BSTR pattern as
        /// set_AccountID, including the write-back into the caller's variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x68030007)]
        void set_CostUnitID([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x68030007)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CostUnitID();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x68030006)]
        void set_CostCentreID([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x68030006)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CostCentreID();
        /// <summary>
        /// Quantity crosses as a 32-bit signed integer, so it holds whole numbers only, from
        /// -2,147,483,648 to 2,147,483,647. QuantityDecimals, declared last, is a separate member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x68030005)]
        void set_Quantity([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(0x68030005)]
        int get_Quantity();
        /// <summary>
        /// VatCodeIDs is another read-only list returned as a wrapped COM interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030004)]
        TextList VatCodeIDs { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030004)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Unlike the fields above, VatCodeID uses ordinary property syntax with an [In] setter, so
        /// the value goes in by value and nothing is copied back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030003)]
        string VatCodeID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030003)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030003)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// VatCodeIDx is read-only, with its own DispId separate from VatCodeID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030002)]
        string VatCodeIDx { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030002)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// VatType has no MarshalAs, so it crosses with the default marshalling of its VatTypes
        /// type. Its [In] setter sends the value one way only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030001)]
        VatTypes VatType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030001)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030001)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// VatTypex is read-only and comes back as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030000)]
        string VatTypex { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030000)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// XML is read and written as a single BSTR in both directions. The string is passed whole,
        /// so any parsing or validation of it happens in the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030018)]
        string XML { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030018)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030018)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// The property shares its name with its type, which C# allows. The getter returns a
        /// wrapped COM interface pointer, one per call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030019)]
        SubAdminEntries SubAdminEntries { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030019)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Each _ByVal member is a write-only setter taking its value by value with [In], so
        /// nothing flows back and a caller may pass a literal or an expression. Each has a DispId
        /// distinct from the by-reference set_ method for the same field, so late-bound callers
        /// choose the form by name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030021)]
        DateTime TransactionDate_ByVal { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030021)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// AccountID_ByVal sends the string as a BSTR that the caller keeps ownership of. A null
        /// string is sent as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030020)]
        string AccountID_ByVal { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030020)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        [System.Runtime.InteropServices.DispId(0x6803001f)]
        string Description_ByVal { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x6803001f)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        [System.Runtime.InteropServices.DispId(0x6803001e)]
        string DebitOrCredit_ByVal { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x6803001e)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// AmountCur_ByVal obeys the same CURRENCY limits as set_AmountCur. For example, 0.12345
        /// has a fifth decimal place that CURRENCY cannot store.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803001d)]
        decimal AmountCur_ByVal { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x6803001d)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] set; }
        [System.Runtime.InteropServices.DispId(0x6803001c)]
        string CostUnitID_ByVal { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x6803001c)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        [System.Runtime.InteropServices.DispId(0x6803001b)]
        string CostCentreID_ByVal { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x6803001b)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// Quantity_ByVal passes a 32-bit integer by value, with the same whole-number range as
        /// set_Quantity.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6803001a)]
        int Quantity_ByVal { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x6803001a)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// The Key properties are plain read-write strings whose getter and setter share one
        /// DispId. This interface declares them apart from the matching ID members and defines no
        /// link between the two.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030025)]
        string AccountKey { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030025)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030025)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        [System.Runtime.InteropServices.DispId(0x68030024)]
        string CostUnitKey { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030024)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030024)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        [System.Runtime.InteropServices.DispId(0x68030023)]
        string CostCentreKey { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030023)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030023)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        [System.Runtime.InteropServices.DispId(0x68030022)]
        string VatCodeKey { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030022)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030022)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// QuantityDecimals is a decimal marshalled as CURRENCY in both directions, so the
        /// four-decimal-place limit and range described for AmountCur apply to it as well.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x68030026)]
        decimal QuantityDecimals { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030026)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0x68030026)] [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] set; }
    }
}
