/*
 * Declares a managed view of a COM interface so .NET code can drive a COM object through typed
 * methods and properties instead of late-bound calls. A caller casts a runtime callable wrapper to
 * this interface, and each call then crosses into unmanaged code: strings travel as BSTRs,
 * decimals as COM CURRENCY values, and object arguments and results as interface pointers
 * (Administration, TextList, CustomFields). The members hold no managed state. Anything read or
 * written, including the ID passed to Load, lives in the COM object, and failures come back as
 * HRESULTs that the interop layer turns into managed exceptions.
 */
namespace WELRANO
{
    /// <summary>
    /// Casting a COM object to this interface makes the runtime query it for the interface ID in
    /// the Guid attribute, so a changed GUID turns the cast into an InvalidCastException. With
    /// ComImport and no InterfaceType attribute the interface is treated as dual, so declaration
    /// order fixes the vtable slots and reordering members breaks early-bound calls. The
    /// TypeLibType attribute only records a raw type-library flag value in metadata and adds no
    /// behaviour.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("58571A07-F6D7-4F0B-9327-CA694B0303CD")]
    [System.Runtime.InteropServices.TypeLibType(16)]
    public interface Account___v6
    {
        /// <summary>
        /// InternalCall means there is no managed body; the runtime forwards the call to the COM
        /// object. The Administration argument goes in only, as an interface pointer taken from the
        /// wrapper the caller passes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809386)]
        void Connect([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// No setter is declared, so within this interface Connect is the only member that takes an
        /// Administration in.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027101)]        Administration Administration { 
            // The result arrives as an interface pointer and is handed back wrapped for managed
            // use.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027101)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; } 
        /// <summary>
        /// Returns nothing; a failing HRESULT from the COM side surfaces as an exception rather
        /// than a return code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809387)]
        void Clear();
        /// <summary>
        /// AccountID is both In and Out: the BSTR goes to the COM object and whatever it holds
        /// afterwards replaces the caller's variable. So the caller must pass a variable, not a
        /// literal. For example, with id = "1000", Load(ref id) leaves id holding the value written
        /// back, which may differ. Load_ByVal takes the same input without writing it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809388)]
        void Load([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string AccountID);
        /// <summary>
        /// Takes no arguments, so whatever it acts on is the state already held in the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809389)]
        void Save();
        /// <summary>
        /// Connect through Undo use the consecutive DispIds 1610809386 to 1610809391; late-bound
        /// callers find members by these numbers, so a new member must not reuse one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809390)]
        void Delete();
        /// <summary>
        /// Like Save and Delete, it reports failure only as an exception mapped from the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809391)]
        void Undo();
        /// <summary>
        /// Read-only on this interface; the value comes back as a BSTR converted to a managed
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027100)]        string Database { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027100)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; } 
        /// <summary>
        /// A short is 16-bit signed, so values outside -32768 to 32767 cannot be returned through
        /// this property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027099)]        short FiscalYear { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027099)]get; } 
        /// <summary>
        /// For COM interop a bool defaults to VARIANT_BOOL, a 2-byte value where true is -1. IsNew
        /// through IsValid are read-only flags taken from the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027098)]        bool IsNew { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027098)]get; } 
        /// <summary>
        /// Read-only; no setter exists on this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027097)]        bool IsDeleted { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027097)]get; } 
        /// <summary>
        /// Read-only flag marshaled as VARIANT_BOOL, like its neighbours.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027096)]        bool IsChanged { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027096)]get; } 
        /// <summary>
        /// Read-only flag; how it relates to BrokenRules cannot be seen from this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027095)]        bool IsValid { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027095)]get; } 
        /// <summary>
        /// Returned as a single string, not a list, so any splitting into separate entries is the
        /// caller's job.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027094)]        string BrokenRules { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027094)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; } 
        /// <summary>
        /// Read-only reference to a TextList object: callers can use the list they get but cannot
        /// assign another through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027093)]        TextList VatCodeIDs { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027093)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]get; } 
        /// <summary>
        /// Get and set share one DispId, as COM property get/put pairs do. The setter sends the new
        /// string in only, as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027092)]
        string AccountID { 
            // Getter returns a fresh managed string converted from the BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027092)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// Read/write string property, marshaled as a BSTR in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027091)]
        string ShortName { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027091)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// Read/write string property; no length or format rule is enforced on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027090)]
        string Description { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027090)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// The enum is passed as its underlying integer. A C# enum variable can hold values outside
        /// its named members, and there is no managed check before the value reaches the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027089)]
        AccountTypes AccountType { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027089)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027089)]
            [param: System.Runtime.InteropServices.In] set; } 
        /// <summary>
        /// Read/write flag marshaled as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027088)]
        bool SpecifyCostCentre { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027088)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027088)]
            [param: System.Runtime.InteropServices.In] set; } 
        /// <summary>
        /// Read/write flag, same marshaling as SpecifyCostCentre.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027087)]
        bool SpecifyCostUnit { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027087)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027087)]
            [param: System.Runtime.InteropServices.In] set; } 
        /// <summary>
        /// Enum-typed like AccountType, so the same rule holds: an unnamed integer value is passed
        /// through unchanged by the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027086)]
        BudgetTypes BudgetType { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027086)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027086)]
            [param: System.Runtime.InteropServices.In] set; } 
        /// <summary>
        /// Read/write flag marshaled as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027085)]
        bool Blocked { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027085)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027085)]
            [param: System.Runtime.InteropServices.In] set; } 
        /// <summary>
        /// 16-bit signed value; a managed int must be narrowed to short before assignment, and the
        /// compiler demands an explicit cast for that.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027084)]
        short SubTotalLevel { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027084)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027084)]
            [param: System.Runtime.InteropServices.In] set; } 
        /// <summary>
        /// Marshaled as COM CURRENCY, a 64-bit integer scaled by 10,000, so only four decimal
        /// places survive. For example, 12.5 travels as 125000. A decimal outside about
        /// ±922,337,203,685,477 cannot be converted and raises an OverflowException on set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027083)]
        decimal PercNotDeductable { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            // The setter converts the decimal to CURRENCY before the call, so precision beyond
            // four decimal places is lost at this point, not in the COM object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027083)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] set; } 
        /// <summary>
        /// Read/write string, separate from VatCodeKey and from the VatCodeIDs list; how they
        /// relate is not visible here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027082)]
        string VatCodeID { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027082)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// Enum passed as its underlying integer, with no managed range check.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027081)]
        VatTypes VatType { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027081)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027081)]
            [param: System.Runtime.InteropServices.In] set; } 
        /// <summary>
        /// Same CURRENCY marshaling as PercNotDeductable: four decimal places, 64-bit range,
        /// overflow on out-of-range set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027080)]
        decimal PercVatNotDeductable { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027080)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] set; } 
        /// <summary>
        /// Read/write BSTR property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027079)]
        string Hints { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027079)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// 32-bit signed, read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027078)]        int PageNumber { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027078)]get; } 
        /// <summary>
        /// 32-bit signed, read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027077)]        int LineNumber { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027077)]get; } 
        /// <summary>
        /// Read-only CURRENCY converted to decimal, so the value has at most four decimal places.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027076)]        decimal StartBalance { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027076)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]get; } 
        /// <summary>
        /// Read-only; same CURRENCY conversion as StartBalance.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027075)]        decimal CurrentBalance { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027075)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]get; } 
        /// <summary>
        /// Read-only CURRENCY total converted to decimal.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027074)]        decimal CurrentTotalDebit { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027074)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]get; } 
        /// <summary>
        /// Read-only CURRENCY total converted to decimal; no relation to the other balances is
        /// enforced here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027073)]        decimal CurrentTotalCredit { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027073)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]get; } 
        /// <summary>
        /// Typed as a free string rather than an enum, so the managed side cannot restrict what is
        /// assigned; only the COM object can accept or reject it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        string DebitOrCreditPreference { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027072)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// Its DispId lies outside the descending run used above; DispIds need not be contiguous,
        /// only stable, since late-bound callers bind by number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027122)]
        string XML { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027122)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter sends the whole string in as one BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027122)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// Read-only interface reference; the CustomFields object cannot be swapped through this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027123)]        CustomFields CustomFields { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027123)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]get; } 
        /// <summary>
        /// Takes AccountID by value and In only, so unlike Load the caller's variable is never
        /// written back and a literal can be passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809411)]
        void Load_ByVal([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AccountID);
        /// <summary>
        /// Read/write flag marshaled as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027140)]        bool IsProjectAccount { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027140)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027140)]
            [param: System.Runtime.InteropServices.In] set; } 
        /// <summary>
        /// Returns a VARIANT_BOOL converted to bool; the ID goes in only and is not written back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809431)]
        bool Exists([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AccountID);
        /// <summary>
        /// Read/write BSTR, kept separate from DefaultCostCentreID below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027165)]        string DefaultCostCentreKey { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027165)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027165)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// Read-only TextList reference; the list is obtained from the COM object, not assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027164)]        TextList CostCentreIDs { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027164)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]get; } 
        /// <summary>
        /// Read/write BSTR; whether it must match an entry in CostCentreIDs is not checked on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027163)]
        string DefaultCostCentreID { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027163)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027163)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// Read/write BSTR, kept separate from DefaultCostUnitID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027162)]
        string DefaultCostUnitKey { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027162)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027162)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// Read-only TextList reference, like CostCentreIDs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027161)]        TextList CostUnitIDs { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027161)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]get; } 
        /// <summary>
        /// Read/write BSTR; there is no managed check against CostUnitIDs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027160)]
        string DefaultCostUnitID { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027160)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027160)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// Read/write BSTR, kept separate from VatCodeID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027168)]
        string VatCodeKey { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027168)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027168)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; } 
        /// <summary>
        /// Last declared member, so it takes the final vtable slot; a member added later must go
        /// after it to keep earlier slots in place.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027171)]
        bool Condensed { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027171)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027171)]
            [param: System.Runtime.InteropServices.In] set; } 
    }
}
