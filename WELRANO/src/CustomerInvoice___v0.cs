/*
 * Declares the managed view of a COM interface for a customer invoice object, so .NET code can
 * call into an existing COM implementation instead of carrying its own logic. No member has a
 * managed body: each is marked InternalCall, and the runtime routes the call through the COM
 * wrapper, marshaling strings as BSTR, objects as interface pointers and `decimal` amounts as COM
 * CURRENCY. Because no member uses PreserveSig, a failing HRESULT from the COM side surfaces as a
 * .NET exception rather than a return code. Several values are exposed three ways: a getter, a
 * setter method taking a `ref` argument, and a separate write-only `_ByVal` property.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With ComImport and Guid, casting a COM object to this interface makes the runtime query it
    /// for exactly this GUID. No InterfaceType attribute is given, so it is treated as dual. The
    /// declaration order of members therefore fixes the vtable slots, and adding, removing or
    /// reordering a member misroutes early-bound calls. Late-bound callers go through the DispId
    /// numbers instead, so those must stay as they are too.
    /// </summary>
    [TypeLibType(((short) (16)))]
    [Guid("5DBA9738-857A-11D4-8400-00A0C9CA15AD")]
    [ComImport()]
    public interface CustomerInvoice___v0
    {
        
        /// <summary>
        /// Receives the Administration object as a COM interface pointer and returns nothing, so
        /// any failure arrives only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809390)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Read-only, with no setter declared. The returned interface pointer is wrapped in a
        /// runtime callable wrapper for managed use.
        /// </summary>
        [DispId(1745027102)]
        Administration Administration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027101)]
        Journal Journal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027101)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A 16-bit value, so a year read here must fit in a `short`.
        /// </summary>
        [DispId(1745027100)]
        short FiscalYear
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027100)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        void Clear();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        void Save();
        
        /// <summary>
        /// Read-only string, returned as a BSTR that the marshaler converts to a managed string and
        /// frees.
        /// </summary>
        [DispId(1745027099)]
        string Database
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027099)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid are read-only flags; `bool` on a COM interface
        /// marshals by default as VARIANT_BOOL.
        /// </summary>
        [DispId(1745027098)]
        bool IsNew
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027098)]
            get;
        }
        
        [DispId(1745027097)]
        bool IsDeleted
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027097)]
            get;
        }
        
        [DispId(1745027096)]
        bool IsChanged
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027096)]
            get;
        }
        
        [DispId(1745027095)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027095)]
            get;
        }
        
        /// <summary>
        /// Read-only text. Nothing declared here says how it relates to IsValid.
        /// </summary>
        [DispId(1745027094)]
        string BrokenRules
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027094)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// CurrencyIDs, VatScenarioIDs and PaymentConditionIDs each return a TextList interface.
        /// They are read-only references, so callers cannot replace the lists through this
        /// interface.
        /// </summary>
        [DispId(1745027093)]
        TextList CurrencyIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027093)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027092)]
        TextList VatScenarioIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027091)]
        TextList PaymentConditionIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027091)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The line, VAT transaction and VAT declaration collections are exposed only through
        /// getters returning COM interfaces.
        /// </summary>
        [DispId(1745027090)]
        CustomerInvoiceLines CustomerInvoiceLines
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027089)]
        VatTransactionLines VatTransactionLines
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027088)]
        VatDeclarationLines VatDeclarationLines
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The COM setter takes its argument by reference ([In][Out]), which C# property syntax
        /// cannot express. So the setter and getter appear as a pair of special-name methods
        /// sharing DispId 1745027087. The caller must pass a variable, e.g. `int id = 7;
        /// inv.set_TransactionID(ref id);`, and the COM side may write a different value back into
        /// `id`.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027087)]
        void set_TransactionID([In()] [Out()] ref int p0);
        
        /// <summary>
        /// Getter half of the pair above; it shares the setter's DispId, which is how COM ties them
        /// into one property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027087)]
        int get_TransactionID();
        
        /// <summary>
        /// Same by-reference setter pattern as TransactionID, but with a 16-bit `short` value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027086)]
        void set_PeriodNumber([In()] [Out()] ref short p0);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027086)]
        short get_PeriodNumber();
        
        [DispId(1745027085)]
        Customer Customer
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027084)]
        string InvoiceID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// `DateTime` on a COM interface marshals by default as an OLE Automation DATE, a double
        /// counting days. The same holds for the two expiration dates below.
        /// </summary>
        [DispId(1745027083)]
        System.DateTime InvoiceDate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [param: In()]
            set;
        }
        
        [DispId(1745027082)]
        System.DateTime RebateExpirationDate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In()]
            set;
        }
        
        [DispId(1745027081)]
        System.DateTime InvoiceExpirationDate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// By-reference BSTR setter: the string variable passed in may be replaced by whatever the
        /// COM side writes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027080)]
        void set_CurrencyID([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027080)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CurrencyID();
        
        /// <summary>
        /// Paired with get_PaymentConditionID through the shared DispId 1745027079.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027079)]
        void set_PaymentConditionID([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027079)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PaymentConditionID();
        
        /// <summary>
        /// Its getter, get_Description, is declared further down after DunForPayment. The vtable
        /// depends on declaration order, so the two must not be moved together.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027078)]
        void set_Description([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// An ordinary read/write property with by-value accessors, unlike the `ref` setter methods
        /// around it.
        /// </summary>
        [DispId(1745027077)]
        bool DunForPayment
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Getter for the Description property; it shares DispId 1745027078 with set_Description
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027078)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Description();
        
        /// <summary>
        /// Paired with get_Reference through the shared DispId 1745027076.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027076)]
        void set_Reference([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027076)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Reference();
        
        /// <summary>
        /// MarshalAs Currency converts the `decimal` to COM CURRENCY, a 64-bit integer scaled by
        /// 10,000. For example, 12.5 travels as 125000, so only four decimal places survive, and
        /// values beyond about ±922 trillion cannot be represented.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027075)]
        void set_AmountCreditSqueezeCur([In()] [Out()] [MarshalAs(UnmanagedType.Currency)] ref decimal p0);
        
        /// <summary>
        /// Returns the amount as CURRENCY, converted back to `decimal`, so the result carries at
        /// most four decimal places.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027075)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_AmountCreditSqueezeCur();
        
        /// <summary>
        /// A plain double passed by reference. Unlike the CURRENCY amounts, no scaling or
        /// four-place limit applies here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027074)]
        void set_ExchangeRate([In()] [Out()] ref double p0);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027074)]
        double get_ExchangeRate();
        
        /// <summary>
        /// Read/write string property with by-value accessors, so a literal can be assigned
        /// directly.
        /// </summary>
        [DispId(1745027073)]
        string VatScenarioID
        {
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
        /// By-reference setter and getter pair for the Protected flag, sharing DispId 1745027072.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027072)]
        void set_Protected([In()] [Out()] ref bool p0);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(1745027072)]
        bool get_Protected();
        
        /// <summary>
        /// Read/write string; both directions marshal as BSTR.
        /// </summary>
        [DispId(1745027123)]
        string XML
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027123)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027123)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809416)]
        void PrepareForSubAdminUse();
        
        /// <summary>
        /// Read-only TextList, like the other ID lists above.
        /// </summary>
        [DispId(1745027125)]
        TextList AccountManagerIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027125)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read/write string property with by-value accessors.
        /// </summary>
        [DispId(1745027124)]
        string AccountManagerID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027124)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027124)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The `_ByVal` members declare only a setter, so C# code can assign but never read them
        /// through these names. They take the value by value, which allows `inv.TransactionID_ByVal
        /// = 42;` without the local variable that set_TransactionID's `ref` parameter demands. Each
        /// has its own DispId, separate from the `ref` setter.
        /// </summary>
        [DispId(1745027153)]
        int TransactionID_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027153)]
            [param: In()]
            set;
        }
        
        [DispId(1745027152)]
        short PeriodNumber_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027152)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Write-only, by-value BSTR setter; the caller's string is never written back, unlike with
        /// set_CurrencyID.
        /// </summary>
        [DispId(1745027151)]
        string CurrencyID_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027151)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027150)]
        string PaymentConditionID_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027150)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027149)]
        string Description_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027149)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027148)]
        string Reference_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027148)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Also marshaled as CURRENCY, so the same four-decimal-place limit applies as with
        /// set_AmountCreditSqueezeCur.
        /// </summary>
        [DispId(1745027147)]
        decimal AmountCreditSqueezeCur_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027147)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        [DispId(1745027146)]
        double ExchangeRate_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027146)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Write-only; the value can be read back only through get_Protected.
        /// </summary>
        [DispId(1745027145)]
        bool Protected_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027145)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. Any effect shows up only through the other
        /// members, and any error only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809472)]
        void GenerateVatTransactionLines();
        
        /// <summary>
        /// Unlike Save, this returns a string, marshaled from a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809518)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// Read-only COM interface reference; there is no setter to replace it.
        /// </summary>
        [DispId(1745027275)]
        InvoiceIntrastatEntry InvoiceIntrastatEntry
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027275)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A 32-bit read/write value with by-value accessors. It was added with a DispId far from
        /// the older members' and is declared last, so it occupies the final vtable slot.
        /// </summary>
        [DispId(1745027309)]
        int DocumentNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027309)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027309)]
            [param: In()]
            set;
        }
    }
}
