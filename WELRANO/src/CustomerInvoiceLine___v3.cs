#pragma warning disable 1591

namespace WELRANO
{
    /// <summary>
    /// ComImport means the runtime supplies no implementation: an instance comes from casting a COM
    /// object to this interface, and that cast only succeeds if the Guid matches an interface ID
    /// the server accepts. No InterfaceType attribute is given, so the interface is treated as
    /// dual. Early-bound calls then use vtable slots in declaration order, so reordering, inserting
    /// or removing members sends calls to the wrong slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)16)]
    [System.Runtime.InteropServices.Guid("8375FB1A-A4A3-4510-BD12-95473AD84B83")]
    public interface CustomerInvoiceLine___v3
    {
        /// <summary>
        /// Read-only. The property and its getter carry the same DispId, so late-bound IDispatch
        /// calls and vtable calls reach the same member. The returned BSTR is turned into a managed
        /// string by the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027095)]
        string Database
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027095)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Marshaled as a 16-bit integer, so a fiscal year larger than 32767 cannot be carried
        /// through this property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027094)]
        short FiscalYear
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027094)]
            get;
        }
        /// <summary>
        /// With no MarshalAs, a bool in a COM interface crosses as VARIANT_BOOL, where -1 is true
        /// and 0 is false. Each of these four flags is read by a fresh call, so a value read
        /// earlier can be out of date after later setter calls on the same line.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027093)]
        bool IsNew
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027093)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1745027092)]
        bool IsDeleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027092)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1745027091)]
        bool IsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027091)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1745027090)]
        bool IsValid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027090)]
            get;
        }
        /// <summary>
        /// Read-only text built by the server. Nothing on this side parses or splits it, so callers
        /// receive the string exactly as the server returns it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027089)]
        string BrokenRules
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// MarshalAs Interface hands back the server's list object wrapped as TextList rather than
        /// a managed copy, so reading its entries makes further COM calls. The same holds for the
        /// other TextList properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027088)]
        WELRANO.TextList AccountIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1745027087)]
        WELRANO.TextList CurrencyIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1745027086)]
        WELRANO.TextList CostUnitIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1745027085)]
        WELRANO.TextList CostCentreIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// These are explicit SpecialName methods and not a C# property, because a C# property
        /// setter cannot take its value by ref. With [In, Out] ref, the DateTime is sent as an OLE
        /// Automation DATE: a double counting days, with the time of day in the fraction, so 06:00
        /// is .25. Whatever the server leaves in the argument is copied back into the caller's
        /// variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027084)]
        void set_TransactionDate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref System.DateTime p0);
        /// <summary>
        /// Reads the DATE back and converts it to a DateTime, the fraction becoming the time of
        /// day. There is no C# TransactionDate property, so code reads through this method and
        /// writes through set_TransactionDate or TransactionDate_ByVal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027084)]
        System.DateTime get_TransactionDate();
        /// <summary>
        /// The string is converted to a BSTR, and after the call the possibly changed BSTR is
        /// converted back and assigned to the caller's variable. A variable passed here can
        /// therefore hold different text afterwards, and a literal cannot be passed directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027083)]
        void set_AccountID([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027083)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_AccountID();
        /// <summary>
        /// Same by-ref pattern as set_AccountID, sharing DispId 1745027082 with get_Description
        /// below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027082)]
        void set_Description([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027082)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Description();
        /// <summary>
        /// Same by-ref string pattern. Nothing in this declaration restricts which text may be
        /// passed, so any check on the value happens in the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027081)]
        void set_DebitOrCredit([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027081)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_DebitOrCredit();
        /// <summary>
        /// Currency marshaling sends the decimal as a 64-bit integer scaled by 10,000, so 19.99
        /// travels as 199900. Digits past the fourth decimal place cannot be carried, and
        /// magnitudes beyond about 922 trillion do not fit. The variable is updated from the
        /// server's copy after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027080)]
        void set_AmountCur([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] ref decimal p0);
        /// <summary>
        /// The returned CURRENCY is converted back to a decimal, so the result never has more than
        /// four decimal places.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027080)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
        decimal get_AmountCur();
        /// <summary>
        /// Cost unit and cost centre below use the same by-ref BSTR pattern as AccountID, each pair
        /// under its own DispId. The values to choose from are exposed by CostUnitIDs and
        /// CostCentreIDs above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027079)]
        void set_CostUnitID([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027079)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CostUnitID();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027078)]
        void set_CostCentreID([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027078)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CostCentreID();
        /// <summary>
        /// Quantity is a whole 32-bit number here. The separate QuantityDecimals property at the
        /// end of the interface carries a decimal value under its own DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027077)]
        void set_Quantity([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int p0);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027077)]
        int get_Quantity();
        /// <summary>
        /// Another server-owned list returned as a TextList wrapper, read through further COM calls
        /// like AccountIDs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027076)]
        WELRANO.TextList VatCodeIDs
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Unlike the get_/set_ pairs, this is an ordinary C# property whose setter passes the BSTR
        /// in only. Plain assignment works, and the caller's string is never changed by the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027075)]
        string VatCodeID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027075)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Read-only string with its own DispId. Nothing in this declaration links its value to
        /// VatCodeID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027074)]
        string VatCodeIDx
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// The value must be one of the WELRANO.VatTypes members, which are passed as their underlying
        /// integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027073)]
        WELRANO.VatTypes VatType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027073)]
            get;
            // The enum crosses as its integer, and C# does not restrict enum values. A cast such
            // as (VatTypes)99 compiles and is sent as 99, so the rule in the summary is not
            // enforced on this side.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027073)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-only string under its own DispId. Nothing here ties it to VatType.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        string VatTypex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Both directions move the whole value as one BSTR. No XML parsing or validation happens
        /// on the managed side, so malformed text reaches the server unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027096)]
        string XML
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027096)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027096)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Read-only reference to a server object wrapped as SubAdminEntries. Changes made through
        /// it go through that object's own COM members, not through this line.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027097)]
        WELRANO.SubAdminEntries SubAdminEntries
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Write-only, with the value passed in only. Unlike set_TransactionDate, the caller sees
        /// no value written back, and reading still needs get_TransactionDate.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027105)]
        System.DateTime TransactionDate_ByVal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027105)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Lets callers assign a literal or expression, for example AccountID_ByVal = "X", where
        /// set_AccountID needs a variable passed by ref.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027104)]
        string AccountID_ByVal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027104)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [System.Runtime.InteropServices.DispId(1745027103)]
        string Description_ByVal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027103)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [System.Runtime.InteropServices.DispId(1745027102)]
        string DebitOrCredit_ByVal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027102)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Carries the same Currency limits as set_AmountCur: four decimal places, and the same
        /// range of about 922 trillion either way.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027101)]
        decimal AmountCur_ByVal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027101)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        [System.Runtime.InteropServices.DispId(1745027100)]
        string CostUnitID_ByVal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027100)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [System.Runtime.InteropServices.DispId(1745027099)]
        string CostCentreID_ByVal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027099)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Write-only by-value counterpart of set_Quantity. It passes a 32-bit whole number in one
        /// direction only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027098)]
        int Quantity_ByVal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027098)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-write string with a DispId separate from AccountID. Nothing on this side copies or
        /// checks one against the other, and the three Key properties below follow the same
        /// pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027109)]
        string AccountKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027109)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027109)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [System.Runtime.InteropServices.DispId(1745027108)]
        string CostUnitKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027108)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027108)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [System.Runtime.InteropServices.DispId(1745027107)]
        string CostCentreKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027107)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027107)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        [System.Runtime.InteropServices.DispId(1745027106)]
        string VatCodeKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027106)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027106)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Despite being a quantity value, it crosses as COM CURRENCY in both directions. A value
        /// like 2.5 arrives intact, while 2.123456 can only be carried to four decimal places.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027110)]
        decimal QuantityDecimals
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027110)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027110)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
    }

}
