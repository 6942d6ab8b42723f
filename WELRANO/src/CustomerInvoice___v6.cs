#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// ComImport means instances are never created in managed code; they come from the COM runtime
    /// as wrappers, and casting to this interface issues a QueryInterface for the Guid below. With
    /// no InterfaceType attribute the interface is treated as dual, so declaration order sets the
    /// vtable slot of every member. Adding, removing or reordering members would send calls to the
    /// wrong slots.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("F52C3C86-F77D-43BC-BAB4-169C98DD7AAE")]
    public interface CustomerInvoice___v6
    {
        /// <summary>
        /// The Administration argument is passed as a COM interface pointer, not copied. The COM
        /// object receives a reference to the same object the caller holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809390)]
        void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// A property and its accessors repeat one DispId because IDispatch resolves the property
        /// by that id. With only a getter declared, this property cannot be assigned through this
        /// interface.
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
        /// Returned as a 16-bit integer, so the value range is -32768 to 32767.
        /// </summary>
        [DispId(1745027100)]
        short FiscalYear
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027100)]
            get;
        }
        /// <summary>
        /// Clear and Save take and return nothing. Any outcome or failure reaches the caller only
        /// as a COM error, which surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809392)]
        void Save();
        [DispId(1745027099)]
        string Database
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027099)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// In COM interop, bool in an interface defaults to VARIANT_BOOL, a 2-byte value where true
        /// is -1. The interop layer converts it, so managed code sees an ordinary bool.
        /// </summary>
        [DispId(1745027098)]
        bool IsNew { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027098)] get; }
        [DispId(1745027097)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027097)] get; }
        [DispId(1745027096)]
        bool IsChanged { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027096)] get; }
        [DispId(1745027095)]
        bool IsValid { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027095)] get; }
        [DispId(1745027094)]
        string BrokenRules
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027094)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Interface-typed results come back as runtime callable wrappers around the COM objects,
        /// so the objects' lifetime follows COM reference counting, not managed garbage collection.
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
        /// The setter takes its value by reference because the COM property put is declared
        /// by-reference, which a C# property cannot express. SpecialName and the DispId shared with
        /// get_TransactionID let COM treat the two methods as one property. With [In][Out], a value
        /// changed on the COM side is copied back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027087)]
        void set_TransactionID([In] [Out] ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027087)]
        int get_TransactionID();
        /// <summary>
        /// Same get_/set_ pairing as TransactionID, here with a 16-bit period number passed by
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027086)]
        void set_PeriodNumber([In] [Out] ref short p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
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
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// DateTime crosses COM as an OLE Automation DATE, a double counting days since 30 December
        /// 1899. The getter and setter share DispId 1745027083, so they form a single property.
        /// </summary>
        [DispId(1745027083)]
        System.DateTime InvoiceDate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027083)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027083)] [param: In] set; }
        [DispId(1745027082)]
        System.DateTime RebateExpirationDate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027082)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027082)] [param: In] set; }
        [DispId(1745027081)]
        System.DateTime InvoiceExpirationDate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] [param: In] set; }
        /// <summary>
        /// The string is passed as a BSTR pointer in both directions. If the COM side replaces it,
        /// the caller's string variable receives the new text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027080)]
        void set_CurrencyID([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027080)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CurrencyID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027079)]
        void set_PaymentConditionID([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027079)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PaymentConditionID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027078)]
        void set_Description([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// DunForPayment is declared between set_Description and get_Description. Because
        /// declaration order fixes vtable slots, it must stay in that position.
        /// </summary>
        [DispId(1745027077)]
        bool DunForPayment { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027077)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027077)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027078)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Description();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027076)]
        void set_Reference([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027076)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Reference();
        /// <summary>
        /// Marshalled as COM CURRENCY, a 64-bit integer scaled by 10,000. The value therefore keeps
        /// four decimal places, so 12.5 crosses as 125000, and the range is about ±922 trillion.
        /// Converting a decimal outside that range fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027075)]
        void set_AmountCreditSqueezeCur([In] [Out] [MarshalAs(UnmanagedType.Currency)] ref decimal p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027075)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_AmountCreditSqueezeCur();
        /// <summary>
        /// ExchangeRate crosses as an 8-byte double both ways. Unlike the CURRENCY amounts, it is
        /// not limited to four decimal places.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027074)]
        void set_ExchangeRate([In] [Out] ref double p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027074)]
        double get_ExchangeRate();
        [DispId(1745027073)]
        string VatScenarioID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// The bool is passed by reference as a VARIANT_BOOL, so any change the COM side makes is
        /// copied back as a managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027072)]
        void set_Protected([In] [Out] ref bool p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027072)]
        bool get_Protected();
        /// <summary>
        /// The getter and setter share DispId 1745027123, and the text crosses as a BSTR in both
        /// directions.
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
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809416)]
        void PrepareForSubAdminUse();
        [DispId(1745027125)]
        TextList AccountManagerIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027125)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027124)]
        string AccountManagerID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027124)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027124)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Write-only setters with their own DispIds let callers pass plain values. For example,
        /// TransactionID_ByVal = 42 replaces declaring int id = 42 and calling
        /// set_TransactionID(ref id).
        /// </summary>
        [DispId(1745027153)]
        int TransactionID_ByVal { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027153)] [param: In] set; }
        [DispId(1745027152)]
        short PeriodNumber_ByVal { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027152)] [param: In] set; }
        [DispId(1745027151)]
        string CurrencyID_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027151)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027150)]
        string PaymentConditionID_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027150)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027149)]
        string Description_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027149)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027148)]
        string Reference_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027148)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Takes the same CURRENCY conversion as set_AmountCreditSqueezeCur, with the same
        /// four-decimal precision and range, but by value.
        /// </summary>
        [DispId(1745027147)]
        decimal AmountCreditSqueezeCur_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027147)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        [DispId(1745027146)]
        double ExchangeRate_ByVal { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027146)] [param: In] set; }
        [DispId(1745027145)]
        bool Protected_ByVal { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027145)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809472)]
        void GenerateVatTransactionLines();
        /// <summary>
        /// The returned BSTR is converted into a managed string, and the native string is released
        /// by the interop layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809518)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();
        [DispId(1745027275)]
        InvoiceIntrastatEntry InvoiceIntrastatEntry
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027275)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// A C# int crosses COM as a 32-bit integer, so values are limited to the Int32 range.
        /// </summary>
        [DispId(1745027309)]
        int DocumentNumber { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027309)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027309)] [param: In] set; }
    }

    /// <summary>
    /// Fields are laid out in declaration order, and Pack = 4 caps alignment at 4 bytes, so 8-byte
    /// CURRENCY fields may start on 4-byte boundaries. The Guid identifies this record type to COM.
    /// Reordering fields or changing their types changes the layout the COM side reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("3AC5A5A8-E777-4220-B992-92F166F90769")]
    public struct CustomerPaymentProps
    {
        /// <summary>
        /// Both flags are 16-bit integers, not bool, so each takes 2 bytes. Together they fill
        /// offsets 0 to 3, which puts InvoiceID at offset 4.
        /// </summary>
        public short flgNew;
        public short flgDeleted;
        /// <summary>
        /// Each BStr string field is a pointer, 4 bytes in a 32-bit process and 8 in a 64-bit one.
        /// In 32-bit, the three strings sit at offsets 4, 8 and 12 and Amount at 16. In 64-bit,
        /// they sit at 4, 12 and 20 and Amount at 28.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string InvoiceID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID2;
        /// <summary>
        /// Each CURRENCY field takes 8 bytes and carries at most four decimal places. The eighteen
        /// amount fields, Amount through AmountExchangeDifferenceCurX, thus occupy 144 bytes in a
        /// row.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Amount;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebate;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueeze;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCur2;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCur2;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCur2;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountPaymentDifference;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountPaymentDifferenceCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountPaymentDifferenceCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountExchangeDifference;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountExchangeDifferenceCurX;
        /// <summary>
        /// These two 16-bit fields take 4 bytes together, so the Description pointer that follows
        /// stays on a 4-byte boundary.
        /// </summary>
        public short ExtentPaymentPeriod;
        public short AcceptPaymentDifference;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        /// <summary>
        /// LineID is the last field and takes 2 bytes. The struct's total size is rounded up to a
        /// multiple of 4, so 2 bytes of padding follow it.
        /// </summary>
        public short LineID;
    }
}

#pragma warning restore 1591
